/*
 * Runs the in-game menu of a free-ride scene. Each frame it shows either the tilt brake or the
 * brake and turn buttons, according to the MainMenu flags. Start sets up the ad networks and finds
 * the Player-tagged object, whose PlayerControls Pause disables and Resume re-enables. The other
 * handlers remove the pause banners and load another scene.
 */
using UnityEngine;

public class FreeRideGui : MonoBehaviour {

	public GameObject pausePanel;
	public GameObject brakesTilt;
	public GameObject brakeButtons;
	public GameObject leftTurn,rightTurn;
	public GameObject player;
	/// <summary>
	/// Allows one full-screen ad per scene load: set true in Start and cleared the first time Pause
	/// shows an ad.
	/// </summary>
	bool adBool;

	void Start () {
		// Resets time because Pause sets it to 0, and that value would otherwise carry into a
		// scene loaded from the pause menu.
		Time.timeScale = 1;
		adBool = true;
		player = GameObject.FindGameObjectWithTag ("Player");
		Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID",Heyzap.HeyzapAds.FLAG_NO_OPTIONS); 
		Heyzap.HZInterstitialAd.Fetch();
		UnityEngine.Advertisements.Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		StartApp.StartAppWrapper.init();
		StartApp.StartAppWrapper.loadAd();
	}

	void Update () {
		if (MainMenu.ButtonsSelected) {
			brakesTilt.SetActive (false);
			brakeButtons.SetActive (true);
			rightTurn.SetActive (true);
			leftTurn.SetActive (true);
		} 
		// Checked after the button flag, so if both flags are true the tilt layout wins.
		if (MainMenu.tiltSelected) {
			brakesTilt.SetActive (true);
			brakeButtons.SetActive (false);
			leftTurn.SetActive (false);
			rightTurn.SetActive (false);
		}

	}
	public void Pause()
	{
		admob.Admob.Instance().removeNativeBanner("gamePlay");
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(450,360),admob.AdPosition.BOTTOM_LEFT,0,"YOUR_ADMOB_PAUSE_AD_UNIT_ID","pause1");
		
		// Unity Ads is tried first; if it isn't ready, StartApp shows an ad and loads the next
		// one.
		if (adBool && PlayerPrefs.GetInt ("rads") != 1) {
			if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
				UnityEngine.Advertisements.Advertisement.Show ();
				adBool = false;
			} else {
				StartApp.StartAppWrapper.showAd ();
				StartApp.StartAppWrapper.loadAd ();
				adBool = false;
			}
		}
		pausePanel.SetActive (true);
		player.GetComponent<PlayerControls> ().enabled = false;
		Time.timeScale = 0;
	}
	public void Resume()
	{
		Time.timeScale = 1;
		admob.Admob.Instance().removeNativeBanner("fail");
		admob.Admob.Instance().removeNativeBanner("pause1");
		admob.Admob.Instance().removeNativeBanner("pause2");
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(380,80),admob.AdPosition.TOP_CENTER,0,"YOUR_ADMOB_GAMEPLAY_AD_UNIT_ID","gamePlay");
		pausePanel.SetActive (false);
		player.GetComponent<PlayerControls> ().enabled = true;
	}

	public void MainMenuClick()
	{
		admob.Admob.Instance().removeNativeBanner("fail");
		admob.Admob.Instance().removeNativeBanner("pause1");
		admob.Admob.Instance().removeNativeBanner("pause2");
		Application.LoadLevel ("MainMenu");
	}
	public void Garage()
	{
		admob.Admob.Instance().removeNativeBanner("fail");
		admob.Admob.Instance().removeNativeBanner("pause1");
		admob.Admob.Instance().removeNativeBanner("pause2");
		Application.LoadLevel ("CarSelection");
	}
	public void Resrart()
	{
		admob.Admob.Instance().removeNativeBanner("fail");
		admob.Admob.Instance().removeNativeBanner("pause1");
		admob.Admob.Instance().removeNativeBanner("pause2");
		// Reloads the current scene, so Start runs again and resets time and adBool.
		Application.LoadLevel (Application.loadedLevel);
	}
}
