// Does the engine's part for the game's scripts, one command a line from standard input, and prints
// after each what a player would see:
//   scene DemoManager|FreeRideGui|TimeTrial|inAppHandler   builds that scene and calls its script's Start
//   frames N [SECONDS]                                      N frames of Update, 1/60 s each unless given
//   click METHOD [NUMBER]                                   a UI button calling the script's public method
//   set CLASS.FIELD VALUE                                   a static field another scene would have left
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using admob;
using Heyzap;
using StartApp;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Engine
{
	/// <summary>
	/// The order is the build order: LoadScene copies it into SceneManager.scenesInBuild, so a
	/// script's LoadLevel by index and loadedLevel map through it, with DemoManager at index 0.
	/// </summary>
	public static readonly string[] Scenes = { "DemoManager", "FreeRideGui", "TimeTrial", "inAppHandler" };
	static readonly string Usage = "usage: scene " + string.Join("|", Scenes) + " | frames N [SECONDS] | click METHOD [NUMBER] | set CLASS.FIELD VALUE";
	/// <summary>
	/// Scene scripts and the CLASS of a set command are looked up by type name in the assembly that
	/// holds DemoManager.
	/// </summary>
	static readonly Assembly game = typeof(DemoManager).Assembly;

	// Builds the scene as its Unity scene holds it, from blank placeholders, and calls the script's Start.
	public static MonoBehaviour LoadScene(string name)
	{
		// scenesInBuild is set before BeginScene because BeginScene finds the active index in it.
		// BeginScene also empties the object list, so the tag lookup in Report sees only objects
		// made from here on.
		SceneManager.scenesInBuild = Scenes;
		SceneManager.BeginScene(name);
		// The script sits on an object named after the scene. Run admits only names from Scenes.
		var script = (MonoBehaviour)new GameObject(name).AddComponent(game.GetType(name));
		// Array and value fields are left as the type gives them. Component fields such as Text
		// and Image each get a fresh object carrying that component.
		foreach (FieldInfo field in Fields(script))
		{
			if (field.FieldType == typeof(GameObject))
			{
				var placeholder = new GameObject(field.Name);
				// Panels start hidden, as the scene holds them, until the script shows them.
				placeholder.SetActive(!field.Name.EndsWith("Panel"));
				field.SetValue(script, placeholder);
			}
			else if (typeof(Component).IsAssignableFrom(field.FieldType))
				field.SetValue(script, new GameObject(field.Name).AddComponent(field.FieldType));
		}
		// Tagging the player lets FindGameObjectWithTag find it. Its name does not end in Panel,
		// so it stays active, which that lookup requires. The added PlayerControls is what
		// FreeRideGui and TimeTrial switch off.
		if (script.GetType().GetField("player")?.GetValue(script) is GameObject player)
		{
			player.tag = "Player";
			player.AddComponent<PlayerControls>();
		}
		// The field loop does not fill arrays, so DemoManager's cars, buttons and textures are
		// built here. Each car gets the seven named parts, each with a MeshRenderer whose material
		// the script can paint and Report can read back.
		if (script is DemoManager demo)
		{
			demo.sportsCars = new GameObject[8];
			for (int i = 0; i < demo.sportsCars.Length; i++)
			{
				demo.sportsCars[i] = new GameObject("car" + (i + 1));
				foreach (string part in new[] { "body", "wheel", "wheel1", "wheel2", "wheel3", "TatooLeft", "TatooRight" })
				{
					var child = new GameObject(part);
					child.transform.SetParent(demo.sportsCars[i].transform);
					child.AddComponent<MeshRenderer>();
				}
			}
			// The tints step red up and green down by ninths, for example i = 5 gives (0.556,
			// 0.444, 0.5). With blue at 0.5, no button matches the white that materials start
			// with.
			demo.colorButtons = new Image[10];
			for (int i = 0; i < demo.colorButtons.Length; i++)
			{
				demo.colorButtons[i] = new GameObject("color" + (i + 1)).AddComponent<Image>();
				demo.colorButtons[i].color = new Color(i / 9f, 1 - i / 9f, 0.5f);
			}
			demo.RimTexture = Enumerable.Range(1, 10).Select(i => new Texture { name = "rim" + i }).ToArray();
			// There are eleven decal textures (0 to 10) against ten rims, so ChangeTatoo(10) has a
			// texture.
			demo.TatooTexture = Enumerable.Range(0, 11).Select(i => new Texture { name = "tatoo" + i }).ToArray();
			// The browsing test counts on this value: three frames leave the shown car at 3
			// degrees about y.
			demo.rotationSpeed = 1;
		}
		// Start runs last because the script reads the filled fields there.
		Call(script, "Start");
		return script;
	}

	/// <summary>
	/// DeclaredOnly keeps the inherited enabled and gameObject fields out of the filling and out of
	/// the report.
	/// </summary>
	static FieldInfo[] Fields(MonoBehaviour script) => script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);

	public static void Frames(MonoBehaviour script, int count, float seconds = 1 / 60f)
	{
		for (int i = 0; i < count; i++)
		{
			// timeScale is read every frame, so once a script pauses (timeScale 0), later frames
			// pass no time. For example, 1 s frames at timeScale 1 give deltaTime 1.
			Time.deltaTime = seconds * Time.timeScale;
			Call(script, "Update");
		}
	}

	/// <summary>
	/// A script without the method is skipped silently. Non-public methods are searched because
	/// Unity calls private Start and Update.
	/// </summary>
	static void Call(MonoBehaviour script, string message) =>
		script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)?.Invoke(script, null);

	// A UI button's click: the script's public method, with the number the button passes, if any.
	static bool Click(MonoBehaviour script, string name, string number)
	{
		MethodInfo method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
		if (method == null)
			return false;
		ParameterInfo[] parameters = method.GetParameters();
		object[] arguments = null;
		// A button passes either one int or nothing: "click changeColor 3" passes 3. "click Pause
		// 3", or changeColor with no number or a non-number, is refused.
		if (parameters.Length == 1 && parameters[0].ParameterType == typeof(int) && int.TryParse(number, out int value))
			arguments = new object[] { value };
		else if (parameters.Length != 0 || number != null)
			return false;
		// An exception thrown inside the script becomes a usage line rather than ending the run.
		// Changes made before the throw stay.
		try
		{
			method.Invoke(script, arguments);
			return true;
		}
		catch (TargetInvocationException)
		{
			return false;
		}
	}

	static bool Set(string target, string value)
	{
		string[] parts = target.Split('.');
		// Exactly one dot is accepted, and only public static fields. Constants are refused
		// because they cannot be set.
		FieldInfo field = parts.Length == 2 ? game.GetType(parts[0])?.GetField(parts[1], BindingFlags.Public | BindingFlags.Static) : null;
		if (field == null || field.IsLiteral)
			return false;
		try
		{
			// Parsing uses the invariant culture, so "set GameController.distance 1.5" stores 1.5
			// and "set MainMenu.tiltSelected true" stores true.
			field.SetValue(null, Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
			return true;
		}
		catch (Exception e) when (e is FormatException || e is OverflowException)
		{
			return false;
		}
	}

	static bool Run(ref MonoBehaviour script, string[] words)
	{
		// An empty line matches no case and prints the usage.
		switch (words.Length > 0 ? words[0] : "")
		{
			case "scene" when words.Length == 2 && Scenes.Contains(words[1]):
				script = LoadScene(words[1]);
				return true;
			// frames and click need a loaded scene. "frames 0" runs nothing and only reports.
			case "frames" when script != null && words.Length is 2 or 3 && int.TryParse(words[1], out int count) && count >= 0:
				float seconds = 1 / 60f;
				// A malformed or negative length refuses the whole command before any frame runs.
				if (words.Length == 3 && !(float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) && seconds >= 0))
					return false;
				Frames(script, count, seconds);
				return true;
			case "click" when script != null && words.Length is 2 or 3:
				return Click(script, words[1], words.Length == 3 ? words[2] : null);
			// set needs no scene, so a result another scene would leave can be put in place before
			// loading.
			case "set" when words.Length == 3:
				return Set(words[1], words[2]);
		}
		return false;
	}

	static string Report(MonoBehaviour script)
	{
		var lines = new List<string>();
		if (script != null)
		{
			FieldInfo[] fields = Fields(script);
			// Single GameObject fields and arrays such as sportsCars are gathered together. A null
			// field contributes nothing.
			var objects = fields.SelectMany(f => f.GetValue(script) switch
			{
				GameObject one => new[] { one },
				GameObject[] many => many,
				_ => new GameObject[0],
			}).ToList();
			// Shown and hidden go by each object's own flag, not by its parents.
			lines.Add("shown: " + string.Join(", ", objects.Where(o => o.activeSelf).Select(o => o.name)));
			lines.Add("hidden: " + string.Join(", ", objects.Where(o => !o.activeSelf).Select(o => o.name)));
			foreach (FieldInfo field in fields.Where(f => f.FieldType == typeof(Text)))
				lines.Add(field.Name + ": " + ((Text)field.GetValue(script)).text);
			// A hidden player gives no controls line.
			if (GameObject.FindGameObjectWithTag("Player") is GameObject player)
				lines.Add("controls: " + (player.GetComponent<PlayerControls>().enabled ? "on" : "off"));
			if (script is DemoManager demo)
			{
				Transform car = demo.sportsCars[demo.index].transform;
				// A part whose material has no texture reads "none".
				string Textures(params string[] parts) =>
					string.Join(" ", parts.Select(p => car.FindChild(p).GetComponent<MeshRenderer>().material.mainTexture?.name ?? "none"));
				lines.Add($"car: {car.gameObject.name}, rotation {car.rotation.eulerAngles}, body {car.FindChild("body").GetComponent<MeshRenderer>().material.color}, "
					+ $"wheels {Textures("wheel", "wheel1", "wheel2", "wheel3")}, decals {Textures("TatooLeft", "TatooRight")}");
			}
		}
		// These lines come from static state, so they print even before any scene, such as after a
		// set.
		lines.Add("timeScale: " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
		// Keys print in sorted order.
		lines.Add("PlayerPrefs: " + string.Join(", ", PlayerPrefs.All.Select(p => p.Key + "=" + p.Value)));
		lines.Add("scene asked for: " + (SceneManager.requestedScene ?? "none"));
		lines.Add("banners: " + string.Join(", ", Admob.Instance().banners));
		lines.Add($"interstitials: Heyzap {HZInterstitialAd.shown}, Unity Ads {Advertisement.shown}, StartApp {StartAppWrapper.shown}");
		return string.Join(Environment.NewLine, lines);
	}

	static void Main()
	{
		MonoBehaviour script = null;
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Repeated spaces are dropped, so "frames  3" works.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			Console.WriteLine("> " + line);
			// A rejected command prints the usage instead of a report.
			Console.WriteLine(Run(ref script, words) ? Report(script) : Usage);
		}
	}
}
