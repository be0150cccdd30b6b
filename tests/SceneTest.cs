using admob;
using Heyzap;
using StartApp;
using UnityEngine;
using UnityEngine.Advertisements;

// The stand-ins hold static state, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on a device with nothing saved, no ad shown and no result left by another scene.
public abstract class SceneTest
{
	protected SceneTest()
	{
		PlayerPrefs.DeleteAll();
		Admob.Instance().banners.Clear();
		HZInterstitialAd.shown = Advertisement.shown = StartAppWrapper.shown = 0;
		Time.timeScale = 1;
		PlayerControls.score = CloseOverTake.count = CloseOverTake.CloseOverTakescore = 0;
		GameController.distance = 0;
		MainMenu.ButtonsSelected = MainMenu.tiltSelected = false;
	}

	protected static T Load<T>() where T : MonoBehaviour => (T)Engine.LoadScene(typeof(T).Name);

	protected static int Interstitials => HZInterstitialAd.shown + Advertisement.shown + StartAppWrapper.shown;
}
