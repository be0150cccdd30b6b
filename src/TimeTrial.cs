/*
 * Runs a timed round that counts down from 100 seconds and shows the whole seconds left. When the
 * time runs out, it disables the player's controls and opens the game-over panel. It then turns
 * the round's counters into a coin reward, read from static values on CloseOverTake,
 * GameController and PlayerControls. The reward is added to the saved "TotalMoney" and shown.
 * After that it shows one interstitial ad, picked from the providers in a fixed order. The adBool
 * flag, set in Start, ensures all of this happens only once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using Heyzap;
using admob;
using StartApp;

public class TimeTrial : MonoBehaviour
{

    /// <summary>
    /// Public, but Start always resets it to 100, so any value set in the Inspector is replaced.
    /// </summary>
    public float Timer;

    public Text timerText;

    public Text CloseOverTakeCounterText, distanceCoverCounterText, scoreCounterText, totalAmountCounterText;
    public GameObject gameOverPanel;

    public GameObject player;
    private float closeOverTakeCounter;
    private float distanceCoverCounter;


    private float scoreCounter;
    private int totalAmountCounter;

    /// <summary>
    /// Every branch of the ad chain clears this flag, so the reward is never paid twice.
    /// </summary>
    private bool adBool;


    // Use this for initialization
    void Start()
    {
        // Replaces whatever was assigned in the Inspector. If no object has the "Player" tag, this
        // returns null and the next line throws.
        player = GameObject.FindGameObjectWithTag("Player");

        Timer = 100f;

        player.GetComponent<PlayerControls>().enabled = true;


        adBool = true;
        // The ad SDKs are started and their first ads loaded here, so an ad can be ready when the
        // round ends.
        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        HZInterstitialAd.Fetch();
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");


        //startApp  


        StartAppWrapper.init();

        //Use this method if you want to load InterstitialAd 
        StartAppWrapper.loadAd();

    }

    // Update is called once per frame
    void Update()
    {



        // Clamping at zero keeps the display from going negative. It also keeps the end condition
        // true on every later frame.
        Timer = Mathf.Max(Timer - Time.deltaTime, 0f);

        // The cast truncates, so 3.7 seconds shows as "3".
        int secondsLeft = (int)Timer;
        timerText.text = secondsLeft.ToString();


        if (Timer <= 0f)
        {

            // This sits outside the adBool guard, so it runs on every frame once time is up.
            Admob.Instance().removeNativeBanner("gamePlay");
            // Every ad branch clears adBool, so this block, which adds coins to TotalMoney, runs
            // only once even though Timer stays at or below zero on later frames. When "rads" is 1
            // only the interstitial is skipped, and that branch clears adBool too.
            if (adBool)
            {
                player.GetComponent<PlayerControls>().enabled = false;
                gameOverPanel.SetActive(true);

                closeOverTakeCounter = CloseOverTake.count;
                distanceCoverCounter = GameController.distance;
                scoreCounter = PlayerControls.score + CloseOverTake.CloseOverTakescore;



                // For example, a score of 2500, 1.5 distance and 4 close overtakes give 25 + 18 +
                // 40 = 83 coins.
                float ScoreAmount = scoreCounter / 100;
                float DistanceAmount = distanceCoverCounter * 12;
                float CloseOverTakeAmount = closeOverTakeCounter * 10;

                

                totalAmountCounter = Mathf.RoundToInt(ScoreAmount + DistanceAmount + CloseOverTakeAmount);




                CloseOverTakeCounterText.text = "" + closeOverTakeCounter;
                // Formatted to two decimals, for example "1.50KM".
                distanceCoverCounterText.text = "" + distanceCoverCounter.ToString("F2") + "KM";
                scoreCounterText.text = "" + scoreCounter;
                totalAmountCounterText.text = "" + totalAmountCounter;



                // GetInt returns 0 when the key is missing, so the first reward starts from zero.
                int _total = PlayerPrefs.GetInt("TotalMoney");
                _total += totalAmountCounter;



                PlayerPrefs.SetInt("TotalMoney", _total);

                Admob.Instance().showNativeBannerRelative(new AdSize(330, 280), AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_NATIVE_AD_UNIT_ID", "fail");

                // The chain tries Heyzap first, then Unity Ads, and falls back to StartApp only
                // when neither is ready.
                if (PlayerPrefs.GetInt("rads") == 1)
                {
                    adBool = false;
                }
                else if (HZInterstitialAd.IsAvailable())
                {
                    HZInterstitialAd.Show();
                    // A new interstitial is fetched straight after showing one, ready for the next
                    // use.
                    HZInterstitialAd.Fetch();
                    adBool = false;
                }


                else if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                    adBool = false;
                }

                else
                {
                    StartAppWrapper.showAd();
                    StartAppWrapper.loadAd();

                    adBool = false;
                }

            }
        }

    }
}
