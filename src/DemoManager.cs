/*
 * Runs a car selection and customization screen. One car from sportsCars is shown at a time and
 * spun, and the player can change its body color, rim texture and side decal ("tatoo"), with three
 * option panels to switch between. Each frame, Update reads the saved coin balance "TotalMoney"
 * from PlayerPrefs and the current colorNo, RimNo, tatooNo and index, then shows either the play
 * or the notplay button, a price label and lock overlays. BuyEveryThing and BuyCars spend coins
 * and set unlock flags such as "color4", "rim2", "tatoo1" or "car2" to 1, and Update picks these
 * up on the next frame. Select saves the chosen indices for later scenes and loads the next scene;
 * Select and Back also remove the native banner that Start shows through the admob plugin.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GooglePlayGames;
using UnityEngine.Advertisements;

public class DemoManager : MonoBehaviour {
	/// <summary>
	/// Car models, with only the one at index active. Start activates element 0 without a length
	/// check, so the array needs at least one entry.
	/// </summary>
	public GameObject[] sportsCars;
	/// <summary>
	/// Position of the shown car in sportsCars. The unlock keys are offset by one, so index 1
	/// checks "car2" and index 7 checks "car8". Index 0 has no price block in Update or BuyCars.
	/// </summary>
	public int index = 0;
	/// <summary>
	/// Color swatches, read by position: changeColor copies colorButtons[colorNo].color onto the
	/// car body, so the array order must match the numbers the buttons pass in.
	/// </summary>
	public Image[] colorButtons;
	/// <summary>
	/// Both arrays are indexed directly by RimNo and tatooNo, so element 0 is the texture applied
	/// by ChangeRim(0) or ChangeTatoo(0), the selection Update never treats as locked.
	/// </summary>
	public Texture[] RimTexture,TatooTexture;
	/// <summary>
	/// Amount passed to Rotate each frame in Update with no deltaTime factor, so the spin speed
	/// follows the frame rate.
	/// </summary>
	public float rotationSpeed;
	bool toggle;
	public MouseOrbit  mouseOrbit;
	/// <summary>
	/// Holds the outgoing car's rotation during showNextCar and showPreviousCar so the incoming car
	/// starts at the same angle.
	/// </summary>
	Quaternion lastCarRot;
	/// <summary>
	/// Update locks colors 3 to 9 unless the key "color{colorNo+1}" equals 1; for example, colorNo
	/// 3 checks "color4" and costs 100. Colors 0 to 2 have no lock.
	/// </summary>
	public int colorNo;
	/// <summary>
	/// Rims 1 to 9 check the key "rim{RimNo+1}"; for example, RimNo 5 checks "rim6" and costs 150.
	/// </summary>
	public int RimNo;
	/// <summary>
	/// Unlike colors and rims, decals use the same number in the key: tatooNo 4 checks "tatoo4".
	/// Values 1 to 10 can be locked.
	/// </summary>
	public int tatooNo;
	/// <summary>
	/// play and notplay are always set as a pair by Update, one active and the other inactive.
	/// </summary>
	public GameObject play;
	public GameObject notplay;
	/// <summary>
	/// Price badge for a locked color, rim or decal. The car blocks in Update leave it alone and
	/// use carUnlockBtn and CarPrice instead.
	/// </summary>
	public GameObject amounHandlerImg;
	public GameObject ColorsPanel,RimPanel,TatoosPanel;
	public GameObject storePanel;
	/// <summary>
	/// Lock overlays for colors 4 to 10, named after the key number, so colorLock4 goes with
	/// colorNo 3. Update turns one on only while its item is selected and unbought, and turns any
	/// owned one off every frame.
	/// </summary>
	public GameObject colorLock4;
	public GameObject colorLock5;
	public GameObject colorLock6;
	public GameObject colorLock7;
	public GameObject colorLock8;
	public GameObject colorLock9;
	public GameObject colorLock10;
	public GameObject rimLock2,rimLock3,rimLock4,rimLock5,rimLock6,rimLock7,rimLock8,rimLock9,rimLock10;
	public GameObject tatooLock1,tatooLock2,tatooLock3,tatooLock4,tatooLock5,tatooLock6,tatooLock7,tatooLock8,tatooLock9,tatooLock10;
	/// <summary>
	/// Shown by Update only while a locked car is displayed; hidden for index 0 and for cars whose
	/// "carN" flag is 1.
	/// </summary>
	public GameObject carUnlockBtn;
	/// <summary>
	/// AmountText shows the balance, colorTatooandRimAmountText shows the price of the selected
	/// locked color, rim or decal, and CarPrice shows the price of a locked car.
	/// </summary>
	public Text AmountText,colorTatooandRimAmountText,CarPrice;
	/// <summary>
	/// Working copy of "TotalMoney", reloaded at the start of every Update. The buy methods
	/// subtract from it and write it straight back to PlayerPrefs, so the two stay equal after each
	/// purchase.
	/// </summary>
	public int AmountHandler;
	// Use this for initialization
	void Start () {
		// Time.timeScale is static and survives scene loads, so it is set back to 1 when this
		// screen starts.
		Time.timeScale = 1;
		// Hides every car and then shows element 0, which matches index's default of 0.
		for (int j = 0; j < sportsCars.Length; j++) {
			sportsCars [j].SetActive (false);
		}
		sportsCars [0].SetActive (true);
		// Starting all three selections at 0 means Update begins with the free items selected and
		// play shown, unless the car section says otherwise.
		colorNo = 0;
		RimNo = 0;
		tatooNo = 0;
		play.SetActive (true);
		notplay.SetActive (false);
		amounHandlerImg.SetActive (false);
		// Only the colors panel is switched on here; the rim and decal panels keep the state they
		// have in the scene until Color, Rims or Tatoos is called.
		ColorsPanel.SetActive (true);

		// "carSelection" is the name Select and Back pass to removeNativeBanner, and all must stay
		// the same.
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize (320, 80), admob.AdPosition.BOTTOM_CENTER, 0, "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX","carSelection");
	}

	/// <summary>
	/// Sections run in a fixed order (reset, colors, rims, decals, cars), and each one writes the
	/// same play and notplay buttons, so the last matching block wins. For example, with index 1
	/// unbought and everything else at 0, the reset at the top shows play, and the car block then
	/// switches it to notplay.
	/// </summary>
	void Update () {
		// Re-enabled every frame, so turning mouseOrbit off from elsewhere lasts at most until the
		// next Update.
		mouseOrbit.enabled = true;
		// Rotates around this manager's own up axis, not the car's, by rotationSpeed degrees per
		// frame.
		sportsCars [index].transform.Rotate (transform.up * rotationSpeed);
		// PlayerPrefs.GetInt returns 0 for a missing key, so a new player sees a balance of 0
		// until something writes "TotalMoney".
		AmountHandler = PlayerPrefs.GetInt ("TotalMoney");
		AmountText.text = AmountHandler.ToString ();

		// True when any single one of these is at its free value, not only when all are. It resets
		// the buttons to play, but later blocks can still lock. For example, colorNo 5 with RimNo
		// 0 passes here, and then the colorNo 5 block shows notplay if "color6" is not 1.
		if (colorNo == 0 || colorNo == 1 || colorNo == 2 || RimNo == 0 || tatooNo == 0 || index == 0) {
			play.SetActive (true);
			notplay.SetActive (false);
			amounHandlerImg.SetActive (false);
			colorLock4.SetActive (false);
		}
		// Car 0 has no price, so its unlock button is hidden here. For other cars, only the
		// bought-car blocks at the end hide it.
		if (index == 0)
			carUnlockBtn.SetActive (false);
		// Locked-color blocks. Prices are 100 for colors 3 to 6 and 150 for colors 7 to 9, and
		// they must match the amounts BuyEveryThing charges. A flag counts as bought only when it
		// is exactly 1.
		if (colorNo == 3 && PlayerPrefs.GetInt ("color4") != 1) {
			play.SetActive (false);
			notplay.SetActive (true);
			amounHandlerImg.SetActive (true);
			colorTatooandRimAmountText.text = 100.ToString ();
			colorLock4.SetActive (true);
		}
		if (colorNo == 4 && PlayerPrefs.GetInt ("color5") != 1) {
			play.SetActive (false);
			notplay.SetActive (true);
			amounHandlerImg.SetActive (true);
			colorTatooandRimAmountText.text = 100.ToString ();
			colorLock5.SetActive (true);
		}
		if (colorNo == 5 && PlayerPrefs.GetInt ("color6") != 1) {
			play.SetActive (false);
			notplay.SetActive (true);
			amounHandlerImg.SetActive (true);
			colorTatooandRimAmountText.text = 100.ToString ();
			colorLock6.SetActive (true);
		}
		if (colorNo == 6 && PlayerPrefs.GetInt ("color7") != 1) {
			play.SetActive (false);
			notplay.SetActive (true);
			amounHandlerImg.SetActive (true);
			colorTatooandRimAmountText.text = 100.ToString ();
			colorLock7.SetActive (true);
		}
		if (colorNo == 7 && PlayerPrefs.GetInt ("color8") != 1) {
			play.SetActive (false);
			notplay.SetActive (true);
			amounHandlerImg.SetActive (true);
			colorTatooandRimAmountText.text = 150.ToString ();
			colorLock8.SetActive (true);
		}
		if (colorNo == 8 && PlayerPrefs.GetInt ("color9") != 1) {
			play.SetActive (false);
			notplay.SetActive (true);
			amounHandlerImg.SetActive (true);
			colorTatooandRimAmountText.text = 150.ToString ();
			colorLock9.SetActive (true);
		}
		if (colorNo == 9 && PlayerPrefs.GetInt ("color10") != 1) {
			play.SetActive (false);
			notplay.SetActive (true);
			amounHandlerImg.SetActive (true);
			colorTatooandRimAmountText.text = 150.ToString ();
			colorLock10.SetActive (true);
		}


		// Bought-color blocks. They bring back play and hide the overlay for the selected color
		// once its flag is 1, which is what happens on the frame after a purchase.
		if (colorNo == 3 &&PlayerPrefs.GetInt ("color4") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			amounHandlerImg.SetActive (false);
			colorLock4.SetActive (false);
		}
		if (colorNo == 4 &&PlayerPrefs.GetInt ("color5") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			amounHandlerImg.SetActive (false);
			colorLock5.SetActive (false);
		}
		if (colorNo == 5 &&PlayerPrefs.GetInt ("color6") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			amounHandlerImg.SetActive (false);
			colorLock6.SetActive (false);
		}
		if (colorNo == 6 &&PlayerPrefs.GetInt ("color7") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			amounHandlerImg.SetActive (false);
			colorLock7.SetActive (false);
		}
		if (colorNo == 7 && PlayerPrefs.GetInt ("color8") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			amounHandlerImg.SetActive (false);
			colorLock8.SetActive (false);
		}
		if (colorNo == 8 && PlayerPrefs.GetInt ("color9") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			amounHandlerImg.SetActive (false);
			colorLock9.SetActive (false);
		}
		if (colorNo == 9 && PlayerPrefs.GetInt ("color10") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			amounHandlerImg.SetActive (false);
			colorLock10.SetActive (false);
		}
		// Hides the overlay of every owned color whatever is selected. Overlays of unbought colors
		// are only turned on by the locked blocks above while selected; otherwise they keep their
		// scene state.
		if(PlayerPrefs.GetInt ("color4") == 1)
			colorLock4.SetActive (false);
		if(PlayerPrefs.GetInt ("color5") == 1)
			colorLock5.SetActive (false);
		if(PlayerPrefs.GetInt ("color6") == 1)
			colorLock6.SetActive (false);
		if(PlayerPrefs.GetInt ("color7") == 1)
			colorLock7.SetActive (false);
		if(PlayerPrefs.GetInt ("color8") == 1)
			colorLock8.SetActive (false);
		if(PlayerPrefs.GetInt ("color9") == 1)
			colorLock9.SetActive (false);
		if(PlayerPrefs.GetInt ("color10") == 1)
			colorLock10.SetActive (false);
		
		// Locked-rim blocks. Prices are 100 for rims 1 to 4, 150 for 5 to 6, 200 for 7 to 8 and
		// 250 for 9, matching BuyEveryThing.
		if (RimNo == 1 && PlayerPrefs.GetInt ("rim2") != 1) {
			play.SetActive (false);
			notplay.SetActive (true);
			amounHandlerImg.SetActive (true);
			colorTatooandRimAmountText.text = 100.ToString ();
			rimLock2.SetActive (true);
		}
		if (RimNo == 2 && PlayerPrefs.GetInt ("rim3") != 1) {
			play.SetActive (false);
			notplay.SetActive (true);
			amounHandlerImg.SetActive (true);
			colorTatooandRimAmountText.text = 100.ToString ();
			rimLock3.SetActive (true);
		}
		if (RimNo == 3 && PlayerPrefs.GetInt ("rim4") != 1) {
			play.SetActive (false);
			notplay.SetActive (true);
			amounHandlerImg.SetActive (true);
			colorTatooandRimAmountText.text = 100.ToString ();
			rimLock4.SetActive (true);
		}
		if (RimNo == 4 && PlayerPrefs.GetInt ("rim5") != 1) {
			play.SetActive (false);
			notplay.SetActive (true);
			amounHandlerImg.SetActive (true);
			colorTatooandRimAmountText.text = 100.ToString ();
			rimLock5.SetActive (true);
		}
		if (RimNo == 5 && PlayerPrefs.GetInt ("rim6") != 1) {
			play.SetActive (false);
			notplay.SetActive (true);
			amounHandlerImg.SetActive (true);
			colorTatooandRimAmountText.text = 150.ToString ();
			rimLock6.SetActive (true);
		}
		if (RimNo == 6 && PlayerPrefs.GetInt ("rim7") != 1) {
			play.SetActive (false);
			notplay.SetActive (true);
			amounHandlerImg.SetActive (true);
			colorTatooandRimAmountText.text = 150.ToString ();
			rimLock7.SetActive (true);
		}
		if (RimNo == 7 && PlayerPrefs.GetInt ("rim8") != 1) {
			play.SetActive (false);
			notplay.SetActive (true);
			amounHandlerImg.SetActive (true);
			colorTatooandRimAmountText.text = 200.ToString ();
			rimLock8.SetActive (true);
		}
		if (RimNo == 8 && PlayerPrefs.GetInt ("rim9") != 1) {
			play.SetActive (false);
			notplay.SetActive (true);
			amounHandlerImg.SetActive (true);
			colorTatooandRimAmountText.text = 200.ToString ();
			rimLock9.SetActive (true);
		}
		if (RimNo == 9 && PlayerPrefs.GetInt ("rim10") != 1) {
			play.SetActive (false);
			notplay.SetActive (true);
			amounHandlerImg.SetActive (true);
			colorTatooandRimAmountText.text = 250.ToString ();
			rimLock10.SetActive (true);
		}


		// Bought-rim blocks. Because they run after the color blocks, a bought rim selection shows
		// play even when the color section above chose notplay.
		if (RimNo == 1 &&PlayerPrefs.GetInt ("rim2") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			amounHandlerImg.SetActive (false);
			rimLock2.SetActive (false);
		}
		if (RimNo == 2 &&PlayerPrefs.GetInt ("rim3") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			amounHandlerImg.SetActive (false);
			rimLock3.SetActive (false);
		}
		if (RimNo == 3 &&PlayerPrefs.GetInt ("rim4") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			amounHandlerImg.SetActive (false);
			rimLock4.SetActive (false);
		}
		if (RimNo == 4 &&PlayerPrefs.GetInt ("rim5") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			amounHandlerImg.SetActive (false);
			rimLock5.SetActive (false);
		}
		if (RimNo == 5 &&PlayerPrefs.GetInt ("rim6") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			amounHandlerImg.SetActive (false);
			rimLock6.SetActive (false);
		}
		if (RimNo == 6 && PlayerPrefs.GetInt ("rim7") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			amounHandlerImg.SetActive (false);
			rimLock7.SetActive (false);
		}
		if (RimNo == 7 && PlayerPrefs.GetInt ("rim8") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			amounHandlerImg.SetActive (false);
			rimLock8.SetActive (false);
		}
		if (RimNo == 8 && PlayerPrefs.GetInt ("rim9") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			amounHandlerImg.SetActive (false);
			rimLock9.SetActive (false);
		}
		if (RimNo == 9 && PlayerPrefs.GetInt ("rim10") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			amounHandlerImg.SetActive (false);
			rimLock10.SetActive (false);
		}
		// Clears the overlays of all owned rims, whatever rim is currently selected.
		if (PlayerPrefs.GetInt ("rim2") == 1)
			rimLock2.SetActive (false);
		if (PlayerPrefs.GetInt ("rim3") == 1)
			rimLock3.SetActive (false);
		if (PlayerPrefs.GetInt ("rim4") == 1)
			rimLock4.SetActive (false);
		if (PlayerPrefs.GetInt ("rim5") == 1)
			rimLock5.SetActive (false);
		if (PlayerPrefs.GetInt ("rim6") == 1)
			rimLock6.SetActive (false);
		if (PlayerPrefs.GetInt ("rim7") == 1)
			rimLock7.SetActive (false);
		if (PlayerPrefs.GetInt ("rim8") == 1)
			rimLock8.SetActive (false);
		if (PlayerPrefs.GetInt ("rim9") == 1)
			rimLock9.SetActive (false);
		if (PlayerPrefs.GetInt ("rim10") == 1)
			rimLock10.SetActive (false);


		// Locked-decal blocks. Prices are 100 for decals 1 to 3, 150 for 4 to 5, 200 for 6 to 7,
		// 250 for 8 to 9 and 300 for 10, matching BuyEveryThing.
		if (tatooNo == 1 && PlayerPrefs.GetInt ("tatoo1") != 1) {
			play.SetActive (false);
			notplay.SetActive (true);
			amounHandlerImg.SetActive (true);
			colorTatooandRimAmountText.text = 100.ToString ();
			tatooLock1.SetActive (true);
		}
		if (tatooNo == 2 && PlayerPrefs.GetInt ("tatoo2") != 1) {
			play.SetActive (false);
			notplay.SetActive (true);
			amounHandlerImg.SetActive (true);
			colorTatooandRimAmountText.text = 100.ToString ();
			tatooLock2.SetActive (true);
		}
		if (tatooNo == 3 && PlayerPrefs.GetInt ("tatoo3") != 1) {
			play.SetActive (false);
			notplay.SetActive (true);
			amounHandlerImg.SetActive (true);
			colorTatooandRimAmountText.text = 100.ToString ();
			tatooLock3.SetActive (true);
		}
		if (tatooNo == 4 && PlayerPrefs.GetInt ("tatoo4") != 1) {
			play.SetActive (false);
			notplay.SetActive (true);
			amounHandlerImg.SetActive (true);
			colorTatooandRimAmountText.text = 150.ToString ();
			tatooLock4.SetActive (true);
		}
		if (tatooNo == 5 && PlayerPrefs.GetInt ("tatoo5") != 1) {
			play.SetActive (false);
			notplay.SetActive (true);
			amounHandlerImg.SetActive (true);
			colorTatooandRimAmountText.text = 150.ToString ();
			tatooLock5.SetActive (true);
		}
		if (tatooNo == 6 && PlayerPrefs.GetInt ("tatoo6") != 1) {
			play.SetActive (false);
			notplay.SetActive (true);
			amounHandlerImg.SetActive (true);
			colorTatooandRimAmountText.text = 200.ToString ();
			tatooLock6.SetActive (true);
		}
		if (tatooNo == 7 && PlayerPrefs.GetInt ("tatoo7") != 1) {
			play.SetActive (false);
			notplay.SetActive (true);
			amounHandlerImg.SetActive (true);
			colorTatooandRimAmountText.text = 200.ToString ();
			tatooLock7.SetActive (true);
		}
		if (tatooNo == 8 && PlayerPrefs.GetInt ("tatoo8") != 1) {
			play.SetActive (false);
			notplay.SetActive (true);
			amounHandlerImg.SetActive (true);
			colorTatooandRimAmountText.text = 250.ToString ();
			tatooLock8.SetActive (true);
		}
		if (tatooNo == 9 && PlayerPrefs.GetInt ("tatoo9") != 1) {
			play.SetActive (false);
			notplay.SetActive (true);
			amounHandlerImg.SetActive (true);
			colorTatooandRimAmountText.text = 250.ToString ();
			tatooLock9.SetActive (true);
		}
		if (tatooNo == 10 && PlayerPrefs.GetInt ("tatoo10") != 1) {
			play.SetActive (false);
			notplay.SetActive (true);
			amounHandlerImg.SetActive (true);
			colorTatooandRimAmountText.text = 300.ToString ();
			tatooLock10.SetActive (true);
		}


		// Bought-decal blocks. They bring back play and hide the overlay for the selected decal.
		if (tatooNo == 1 &&PlayerPrefs.GetInt ("tatoo1") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			amounHandlerImg.SetActive (false);
			tatooLock1.SetActive (false);
		}
		if (tatooNo == 2 &&PlayerPrefs.GetInt ("tatoo2") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			amounHandlerImg.SetActive (false);
			tatooLock2.SetActive (false);
		}
		if (tatooNo == 3 &&PlayerPrefs.GetInt ("tatoo3") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			amounHandlerImg.SetActive (false);
			tatooLock3.SetActive (false);
		}
		if (tatooNo == 4 &&PlayerPrefs.GetInt ("tatoo4") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			amounHandlerImg.SetActive (false);
			tatooLock4.SetActive (false);
		}
		if (tatooNo == 5 &&PlayerPrefs.GetInt ("tatoo5") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			amounHandlerImg.SetActive (false);
			tatooLock5.SetActive (false);
		}
		if (tatooNo == 6 &&PlayerPrefs.GetInt ("tatoo6") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			amounHandlerImg.SetActive (false);
			tatooLock6.SetActive (false);
		}
		if (tatooNo == 7 &&PlayerPrefs.GetInt ("tatoo7") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			amounHandlerImg.SetActive (false);
			tatooLock7.SetActive (false);
		}
		if (tatooNo == 8 &&PlayerPrefs.GetInt ("tatoo8") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			amounHandlerImg.SetActive (false);
			tatooLock8.SetActive (false);
		}
		if (tatooNo == 9 &&PlayerPrefs.GetInt ("tatoo9") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			amounHandlerImg.SetActive (false);
			tatooLock9.SetActive (false);
		}
		if (tatooNo == 10 && PlayerPrefs.GetInt ("tatoo10") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			amounHandlerImg.SetActive (false);
			tatooLock10.SetActive (false);
		}
		// Clears the overlays of all owned decals, including the ones not currently selected.
		if (PlayerPrefs.GetInt ("tatoo1") == 1)
			tatooLock1.SetActive (false);
		if (PlayerPrefs.GetInt ("tatoo2") == 1)
			tatooLock2.SetActive (false);
		if (PlayerPrefs.GetInt ("tatoo3") == 1)
			tatooLock3.SetActive (false);
		if (PlayerPrefs.GetInt ("tatoo4") == 1)
			tatooLock4.SetActive (false);
		if (PlayerPrefs.GetInt ("tatoo5") == 1)
			tatooLock5.SetActive (false);
		if (PlayerPrefs.GetInt ("tatoo6") == 1)
			tatooLock6.SetActive (false);
		if (PlayerPrefs.GetInt ("tatoo7") == 1)
			tatooLock7.SetActive (false);
		if (PlayerPrefs.GetInt ("tatoo8") == 1)
			tatooLock8.SetActive (false);
		if (PlayerPrefs.GetInt ("tatoo9") == 1)
			tatooLock9.SetActive (false);
		if (PlayerPrefs.GetInt ("tatoo10") == 1)
			tatooLock10.SetActive (false);
		
		
		// Locked-car blocks, run last so they override everything above. Prices for indices 1 to 7
		// are 500, 750, 850, 1000, 1250, 1400 and 1500, matching BuyCars. An index of 8 or more
		// has no block.
		if (index == 1 && PlayerPrefs.GetInt ("car2") != 1) {
			play.SetActive (false);
			notplay.SetActive (true);
			carUnlockBtn.SetActive (true);
			CarPrice.text = "500"; 
		}
		if (index == 2 && PlayerPrefs.GetInt ("car3") != 1) {
			carUnlockBtn.SetActive (true);
			play.SetActive (false);
			notplay.SetActive (true);
			CarPrice.text = "750"; 
		}
		if (index == 3 && PlayerPrefs.GetInt ("car4") != 1) {
			carUnlockBtn.SetActive (true);
			play.SetActive (false);
			notplay.SetActive (true);
			CarPrice.text = "850"; 
		}
		if (index == 4 && PlayerPrefs.GetInt ("car5") != 1) {
			carUnlockBtn.SetActive (true);
			play.SetActive (false);
			notplay.SetActive (true);
			CarPrice.text = "1000"; 
		}
		if (index == 5 && PlayerPrefs.GetInt ("car6") != 1) {
			carUnlockBtn.SetActive (true);
			play.SetActive (false);
			notplay.SetActive (true);
			CarPrice.text = "1250"; 
		}
		if (index == 6 && PlayerPrefs.GetInt ("car7") != 1) {
			carUnlockBtn.SetActive (true);
			play.SetActive (false);
			notplay.SetActive (true);
			CarPrice.text = "1400"; 
		}
		if (index == 7 && PlayerPrefs.GetInt ("car8") != 1) {
			carUnlockBtn.SetActive (true);
			play.SetActive (false);
			notplay.SetActive (true);
			CarPrice.text = "1500"; 
		}


		// Bought-car blocks. They hide the unlock button; CarPrice keeps its last text, but the
		// button is hidden anyway.
		if (index == 1 && PlayerPrefs.GetInt ("car2") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			carUnlockBtn.SetActive (false);
		}
		if (index == 2 && PlayerPrefs.GetInt ("car3") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			carUnlockBtn.SetActive (false);
		}
		if (index == 3 && PlayerPrefs.GetInt ("car4") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			carUnlockBtn.SetActive (false);
		}
		if (index == 4 && PlayerPrefs.GetInt ("car5") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			carUnlockBtn.SetActive (false);
		}
		if (index == 5 && PlayerPrefs.GetInt ("car6") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			carUnlockBtn.SetActive (false);
		}
		if (index == 6 && PlayerPrefs.GetInt ("car7") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			carUnlockBtn.SetActive (false);
		}
		if (index == 7 && PlayerPrefs.GetInt ("car8") == 1) {
			play.SetActive (true);
			notplay.SetActive (false);
			carUnlockBtn.SetActive (false);
		}
	}


	/// <summary>
	/// Wraps from the last car to the first; with 8 cars, index 7 becomes 0. colorNo, RimNo and
	/// tatooNo are not changed, so the lock state in Update still follows the last choices and not
	/// the new car's look.
	/// </summary>
	public void showNextCar()
	{
		// The rotation is captured before the current car is deactivated and applied after the new
		// one is activated, so the turntable angle carries over.
		lastCarRot = sportsCars [index].transform.rotation;
		sportsCars [index].SetActive (false);

		if (index >= sportsCars.Length - 1) {
			index = 0;
		} 
		else {
			index++;
		}
		sportsCars [index].SetActive (true);
		sportsCars [index].transform.rotation = lastCarRot;
	}	

	/// <summary>
	/// Wraps from the first car to the last; with 8 cars, index 0 becomes 7.
	/// </summary>
	public void showPreviousCar()
	{
		lastCarRot = sportsCars [index].transform.rotation;
		sportsCars [index].SetActive (false);

		if (index <= 0) {
			index = sportsCars.Length - 1;
		} 
		else {
			index--;
		}
		sportsCars [index].SetActive (true);
		sportsCars [index].transform.rotation = lastCarRot;
	}

	/// <summary>
	/// Stores the number first, so Update checks its lock on the next frame, and applies the color
	/// at once as a preview whether or not it is owned. no must be a valid index into colorButtons,
	/// and the shown car needs a direct child named "body" with a MeshRenderer.
	/// </summary>
	public void changeColor( int no)
	{
		colorNo = no;
		 sportsCars [index].transform.FindChild ("body").GetComponent<MeshRenderer> ().materials [0].color = colorButtons [colorNo].color;
	}
		
	/// <summary>
	/// Applies RimTexture[num] to the four children named "wheel", "wheel1", "wheel2" and "wheel3"
	/// of the shown car, even when the rim is not owned; Update then decides whether play is
	/// offered.
	/// </summary>
	public void ChangeRim( int num)
	{
		RimNo = num;
		sportsCars [index].transform.FindChild ("wheel").GetComponent<MeshRenderer> ().material.mainTexture = RimTexture[RimNo];
		sportsCars [index].transform.FindChild ("wheel1").GetComponent<MeshRenderer> ().material.mainTexture = RimTexture[RimNo];
		sportsCars [index].transform.FindChild ("wheel2").GetComponent<MeshRenderer> ().material.mainTexture = RimTexture[RimNo];
		sportsCars [index].transform.FindChild ("wheel3").GetComponent<MeshRenderer> ().material.mainTexture = RimTexture[RimNo];
	}

	/// <summary>
	/// Sets the same decal texture on both the "TatooLeft" and "TatooRight" children, so the two
	/// sides always match. number must be a valid index into TatooTexture.
	/// </summary>
	public void ChangeTatoo( int number)
	{
		tatooNo = number;
		sportsCars [index].transform.FindChild ("TatooLeft").GetComponent<MeshRenderer> ().material.mainTexture = TatooTexture[tatooNo];
		sportsCars [index].transform.FindChild ("TatooRight").GetComponent<MeshRenderer> ().material.mainTexture = TatooTexture[tatooNo];
	}

	/// <summary>
	/// Checks the selected color, then rim, then decal. Every affordable match is bought in that
	/// order, and each check uses the balance left after the ones before it. For example, with 220
	/// coins, colorNo 7 (150) and RimNo 1 (100), the color is bought leaving 70, and the rim check
	/// 70 &gt;= 100 fails.
	/// </summary>
	public void BuyEveryThing()
	{
		// TotalMoney is written right after each deduction, so the saved balance and the unlock
		// flag change together within one block.
		if (colorNo == 3 && AmountHandler >= 100) {
			AmountHandler = AmountHandler - 100;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("color4", 1);
			colorLock4.SetActive (false);
		}
		if (colorNo == 4 && AmountHandler >= 100) {
			AmountHandler = AmountHandler - 100;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("color5", 1);
			colorLock5.SetActive (false);
		}
		if (colorNo == 5 && AmountHandler >= 100) {
			AmountHandler = AmountHandler - 100;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("color6", 1);
			colorLock6.SetActive (false);
		}
		if (colorNo == 6 && AmountHandler >= 100) {
			AmountHandler = AmountHandler - 100;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("color7", 1);
			colorLock7.SetActive (false);
		}
		if (colorNo == 7 && AmountHandler >= 150) {
			AmountHandler = AmountHandler - 150;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("color8", 1);
			colorLock8.SetActive (false);
		}
		if (colorNo == 8 && AmountHandler >= 150) {
			AmountHandler = AmountHandler - 150;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("color9", 1);
			colorLock9.SetActive (false);
		}
		if (colorNo == 9 && AmountHandler >= 150) {
			AmountHandler = AmountHandler - 150;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("color10", 1);
			colorLock10.SetActive (false);
		}


		// Rim purchases. The flag key is one above RimNo, the same mapping Update uses.
		if (RimNo == 1 && AmountHandler >= 100) {
			AmountHandler = AmountHandler - 100;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("rim2", 1);
			rimLock2.SetActive (false);
		}
		if (RimNo == 2 && AmountHandler >= 100) {
			AmountHandler = AmountHandler - 100;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("rim3", 1);
			rimLock3.SetActive (false);
		}
		if (RimNo == 3 && AmountHandler >= 100) {
			AmountHandler = AmountHandler - 100;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("rim4", 1);
			rimLock4.SetActive (false);
		}
		if (RimNo == 4 && AmountHandler >= 100) {
			AmountHandler = AmountHandler - 100;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("rim5", 1);
			rimLock5.SetActive (false);
		}
		if (RimNo == 5 && AmountHandler >= 150) {
			AmountHandler = AmountHandler - 150;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("rim6", 1);
			rimLock6.SetActive (false);
		}
		if (RimNo == 6 && AmountHandler >= 150) {
			AmountHandler = AmountHandler - 150;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("rim7", 1);
			rimLock7.SetActive (false);
		}
		if (RimNo == 7 && AmountHandler >= 200) {
			AmountHandler = AmountHandler - 200;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("rim8", 1);
			rimLock8.SetActive (false);
		}
		if (RimNo == 8 && AmountHandler >= 200) {
			AmountHandler = AmountHandler - 200;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("rim9", 1);
			rimLock9.SetActive (false);
		}
		if (RimNo == 9 && AmountHandler >= 250) {
			AmountHandler = AmountHandler - 250;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("rim10", 1);
			rimLock10.SetActive (false);
		}



		// Decal purchases. The flag key uses the same number as tatooNo.
		if (tatooNo == 1 && AmountHandler >= 100) {
			AmountHandler = AmountHandler - 100;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("tatoo1", 1);
			tatooLock1.SetActive (false);
		}
		if (tatooNo == 2 && AmountHandler >= 100) {
			AmountHandler = AmountHandler - 100;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("tatoo2", 1);
			tatooLock2.SetActive (false);
		}
		if (tatooNo == 3 && AmountHandler >= 100) {
			AmountHandler = AmountHandler - 100;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("tatoo3", 1);
			tatooLock3.SetActive (false);
		}
		if (tatooNo == 4 && AmountHandler >= 150) {
			AmountHandler = AmountHandler - 150;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("tatoo4", 1);
			tatooLock4.SetActive (false);
		}
		if (tatooNo == 5 && AmountHandler >= 150) {
			AmountHandler = AmountHandler - 150;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("tatoo5", 1);
			tatooLock5.SetActive (false);
		}
		if (tatooNo == 6 && AmountHandler >= 200) {
			AmountHandler = AmountHandler - 200;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("tatoo6", 1);
			tatooLock6.SetActive (false);
		}
		if (tatooNo == 7 && AmountHandler >= 200) {
			AmountHandler = AmountHandler - 200;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("tatoo7", 1);
			tatooLock7.SetActive (false);
		}
		if (tatooNo == 8 && AmountHandler >= 250) {
			AmountHandler = AmountHandler - 250;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("tatoo8", 1);
			tatooLock8.SetActive (false);
		}
		if (tatooNo == 9 && AmountHandler >= 250) {
			AmountHandler = AmountHandler - 250;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("tatoo9", 1);
			tatooLock9.SetActive (false);
		}
		if (tatooNo == 10 && AmountHandler >= 300) {
			AmountHandler = AmountHandler - 300;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("tatoo10", 1);
			tatooLock10.SetActive (false);
		}
	}

	/// <summary>
	/// Color, Tatoos and Rims each switch on one option panel and switch off the other two, so
	/// exactly one is visible after any of them.
	/// </summary>
	public void Color(){
		ColorsPanel.SetActive (true);
		RimPanel.SetActive (false);
		TatoosPanel.SetActive (false);
	}

	public void Tatoos(){
		TatoosPanel.SetActive (true);
		RimPanel.SetActive (false);
		ColorsPanel.SetActive (false);
	}


	public void Rims(){
		RimPanel.SetActive (true);
		TatoosPanel.SetActive (false);
		ColorsPanel.SetActive (false);
	}

	/// <summary>
	/// At most one block can match because index has a single value, so a call buys at most one
	/// car. No button is changed here; the next Update sees the new "carN" flag and hides
	/// carUnlockBtn.
	/// </summary>
	public void BuyCars(){
		if (index == 1 && AmountHandler >= 500) {
			AmountHandler = AmountHandler - 500;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("car2", 1);
		}
		if (index == 2 && AmountHandler >= 750) {
			AmountHandler = AmountHandler - 750;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("car3", 1);
		}
		if (index == 3 && AmountHandler >= 850) {
			AmountHandler = AmountHandler - 850;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("car4", 1);
		}
		if (index == 4 && AmountHandler >= 1000) {
			AmountHandler = AmountHandler - 1000;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("car5", 1);
		}
		if (index == 5 && AmountHandler >= 1250) {
			AmountHandler = AmountHandler - 1250;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("car6", 1);
		}
		if (index == 6 && AmountHandler >= 1400) {
			AmountHandler = AmountHandler - 1400;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("car7", 1);
		}
		if (index == 7 && AmountHandler >= 1500) {
			AmountHandler = AmountHandler - 1500;
			PlayerPrefs.SetInt ("TotalMoney", AmountHandler);
			PlayerPrefs.SetInt ("car8", 1);
		}

	}
					
	public void AddCash(){

	}

	/// <summary>
	/// Saves the four selections under fixed keys for the scenes that follow, then requests
	/// "ModeSelection". The banner removal still runs because LoadLevel returns to this method.
	/// </summary>
	public void Select()
	{
		PlayerPrefs.SetInt("RimSelected", RimNo);
		PlayerPrefs.SetInt("ColorSelected", colorNo);
		PlayerPrefs.SetInt("TatooSelected", tatooNo);
		PlayerPrefs.SetInt("CarSelected", index);
		Application.LoadLevel ("ModeSelection");
		admob.Admob.Instance().removeNativeBanner("carSelection");
	}

	/// <summary>
	/// Goes to "MainMenu" without saving any selection, and removes the same named banner as
	/// Select.
	/// </summary>
	public void Back()
	{
		Application.LoadLevel ("MainMenu");
		admob.Admob.Instance().removeNativeBanner("carSelection");
	}


	/// <summary>
	/// Store and StoreBack only toggle storePanel; no balance or unlock state is touched here.
	/// </summary>
	public void Store()
	{
		storePanel.SetActive (true);
	}

	public void StoreBack()
	{
		storePanel.SetActive (false);
	}
		
}
