/*
 * Checks FreeRideGui's control layout, pause flow and scene buttons. It reads the player's
 * PlayerControls, Time.timeScale, the interstitial counts, the banner list and the requested
 * scene.
 */
using System.Linq;
using admob;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class FreeRideGuiTests : SceneTest
{
	/// <summary>
	/// PlayerControls is the component LoadScene put on the player.
	/// </summary>
	static bool ControlsOn(FreeRideGui gui) => gui.player.GetComponent<PlayerControls>().enabled;

	[Fact]
	public void ControlModeFollowsTheMainMenuAndTiltWinsWhenBothAreSet()
	{
		MainMenu.ButtonsSelected = true;
		var gui = Load<FreeRideGui>();
		GameObject[] controls = { gui.brakesTilt, gui.brakeButtons, gui.leftTurn, gui.rightTurn };
		Engine.Frames(gui, 1);
		Assert.Equal(new[] { false, true, true, true }, controls.Select(control => control.activeSelf));
		// The mode is read again each frame, so the next frame switches to tilt.
		MainMenu.tiltSelected = true;
		Engine.Frames(gui, 1);
		Assert.Equal(new[] { true, false, false, false }, controls.Select(control => control.activeSelf));
	}

	[Fact]
	public void PauseShowsThePanelStopsTheCarAndShowsOneInterstitial()
	{
		var gui = Load<FreeRideGui>();
		gui.Pause();
		Assert.True(gui.pausePanel.activeSelf);
		Assert.False(ControlsOn(gui));
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(1, Interstitials);
	}

	[Fact]
	public void ResumeRestartsTimeAndControlsAndSwapsThePauseBannerForTheGameplayOne()
	{
		var gui = Load<FreeRideGui>();
		gui.Pause();
		gui.Resume();
		Assert.Equal(1f, Time.timeScale);
		Assert.True(ControlsOn(gui));
		Assert.False(gui.pausePanel.activeSelf);
		// Resuming removes every banner but the gameplay one.
		Assert.Equal(new[] { "gamePlay" }, Admob.Instance().banners);
	}

	[Fact]
	public void MenuButtonsAskForTheirScenes()
	{
		var gui = Load<FreeRideGui>();
		gui.MainMenuClick();
		Assert.Equal("MainMenu", SceneManager.requestedScene);
		gui.Garage();
		Assert.Equal("CarSelection", SceneManager.requestedScene);
		gui.Resrart();
		Assert.Equal("FreeRideGui", SceneManager.requestedScene);
	}

	[Fact]
	public void OneInterstitialPerSceneAndNoneWhenAdsAreRemoved()
	{
		var gui = Load<FreeRideGui>();
		gui.Pause();
		gui.Resume();
		// A second pause in the same scene shows no further interstitial.
		gui.Pause();
		Assert.Equal(1, Interstitials);
		// With rads set before loading, pausing still opens the panel but shows no ad.
		PlayerPrefs.SetInt("rads", 1);
		gui = Load<FreeRideGui>();
		gui.Pause();
		Assert.Equal(1, Interstitials);
		Assert.True(gui.pausePanel.activeSelf);
	}
}
