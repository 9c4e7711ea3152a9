/*
 * In the "menu" scene, this polls GUIscript2 flags every frame and logs each matching screen to
 * GoogleAnalytics once, using one latch bool per event. A rewarded-video request (GS.showVideoAd)
 * goes through ShowAd; the static result callback sets adFinished, and the next Update stores that
 * in PlayerPrefs and raises GS.MinecraftPopup. In any other scene it only calls admob.showBanner
 * once. Awake caches the scene name so that Start and Update can branch on it.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class clickToShowBanner : MonoBehaviour {
    AdmobVNTIS admob;

    string currentLevelAdmob;
    public GameObject JS1;
    public GUIscript2 GS;
    /// <summary>
    /// Each latch turns a flag that stays true into a single action. stopMassLoadingShow is shared
    /// by the high-scores, credits and rate screens, and stopMassLoadingRateQuit is shared by both
    /// quit outcomes. stopMassLoading and stopMassLoadingShow re-arm each other. The other latches
    /// are never cleared, so their events fire at most once per scene load.
    /// </summary>
    bool stopMassLoading, stopMassLoadingShow, stopMassLoadingGPon, stopMassLoadingGPon2, stopMassLoadingUserRated, stopMassLoadingRetro,
    stopMassLoadingMute, stopMassLoadingRateQuit, stopMassLoadingUnityAds, stopMassLoadingMinecraftPopup, stopMassLoadingFB, stopMassLoadingShowBanner;
    /// <summary>
    /// Static because the static HandleShowResult callback writes it. Update consumes it and resets
    /// it.
    /// </summary>
    static bool adFinished;
    bool isInternetEstablished;

    void Awake()
    {
        // Read in Awake so the value is set before this component's Start or Update runs.
        currentLevelAdmob = Application.loadedLevelName;
    }

	void Start () {

        if (!PlayerPrefs.HasKey("AdFinished") && currentLevelAdmob == "menu" && Advertisement.isSupported)
        {

            // The false argument turns off Unity Ads test mode. Once "AdFinished" is stored, this
            // call is skipped on later menu loads, so a video request can then reach the
            // not-initialized branch in Update.
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);         // Unity Ads Initialization

        }

        // Update calls admob and GS every frame, so both objects must exist or Update throws.
        admob = GameObject.Find("AdmobVNTISObject").GetComponent<AdmobVNTIS>();

        //Analytics
        if (currentLevelAdmob == "menu" && GoogleAnalytics.instance)
            GoogleAnalytics.instance.LogScreen("Main Menu Maze");

        stopMassLoading = false;
        stopMassLoadingGPon = false;
        stopMassLoadingGPon2 = false;
        stopMassLoadingRetro = false;
        stopMassLoadingUserRated = false;
        stopMassLoadingShow = false;
        stopMassLoadingMute = false;
        stopMassLoadingRateQuit = false;
        stopMassLoadingUnityAds= false;
        stopMassLoadingMinecraftPopup = false;
        stopMassLoadingFB = false;
        stopMassLoadingShowBanner = false;

        JS1 = GameObject.Find("GUI_new");
        GS = JS1.GetComponent<GUIscript2>(); // get a reference to the script you want to work with
    }

    // UnityAds general function
    public static bool ShowAd(string zone = null, bool pauseGameDuringAd = true)
    {
        // An empty zone is turned into null, so isReady and Show use the default placement.
        if (string.IsNullOrEmpty(zone)) { zone = null; }

        // Check if the ad placement zone is ready.
        if (!Advertisement.isReady(zone))
        {
            Debug.LogWarning(string.Format("Unable to show ad. The ad placement zone ({0}) is not ready.", zone == null ? "default" : zone));
            return false;
        }

        // An options object allows you to control what happens when an ad is finished being shown.
        var options = new ShowOptions()
        {
            pause = pauseGameDuringAd,

            // Callback function when the ad is complete.
            resultCallback = (result) => {
                HandleShowResult(result);
            }
        };

        // Signal that the ad is ready to be shown to the user.
        Advertisement.Show(zone, options);
        // True only means Show was requested. The outcome arrives later through HandleShowResult.
        return true;
    }

    // Called when the 'ShowAd' has lapsed.
    private static void HandleShowResult(ShowResult result)
    {
        // Only Finished sets adFinished. A skipped ad is just logged, so it grants no reward.
        switch (result)
        {
            case ShowResult.Finished:
                adFinished = true;
                if (GoogleAnalytics.instance)
                    GoogleAnalytics.instance.LogScreen("UnityAd_Finished Maze");
                Debug.Log("The ad was successfully shown.");
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                if (GoogleAnalytics.instance)
                    GoogleAnalytics.instance.LogScreen("UnityAd_Failed Maze");
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }

    public static bool isInitialized
    {
        get
        {
            return Advertisement.isInitialized;
        }
    }

    // Optional utility method.
    public static bool isReady(string zone = null)
    {
        if (string.IsNullOrEmpty(zone)) { zone = null; }
        return Advertisement.isReady(zone);
    }


    void Update ()
    {

        if (currentLevelAdmob == "menu")
        {

            // Hides the banner when the menu starts, except while the high-score menu is open.
            // Setting stopMassLoadingShow back to false lets the next screen visit be logged.
            if (GS.menuStart && !stopMassLoading && !GS.HighScoreMenu)
            {
                admob.hideBanner();
                stopMassLoading = true;
                stopMassLoadingShow = false;

            }

            if (adFinished)
            {
                // Persisting this key stops Start from initializing Unity Ads on later menu loads.
                PlayerPrefs.SetString("AdFinished", "Ad_Fi");
                 adFinished = false;
                GS.MinecraftPopup = true;

            }

            if (GS.showVideoAd && !stopMassLoadingUnityAds)
            {
                // Stays armed when the zone is not ready, so a later press can still play the ad.
                stopMassLoadingUnityAds = ShowAd("rewardedVideoZone");
                // The request flag is cleared on every attempt, so one press makes at most one
                // ShowAd call.
                GS.showVideoAd = false;
                if (GoogleAnalytics.instance)
                    GoogleAnalytics.instance.LogScreen("UnityAds Maze");

                // When the SDK is not initialized, the popup is raised and the latch is re-armed
                // so that a later press tries again.
                if (!Advertisement.isInitialized)
                {
                    GS.LackOfInternetPopup = true;
                    stopMassLoadingUnityAds = false;
                    if (GoogleAnalytics.instance)
                        GoogleAnalytics.instance.LogScreen("UnityAds No Internet Maze");
                }

            }

            if (GS.MinecraftPopup && !stopMassLoadingMinecraftPopup)
            {
               
                // Set either by a finished ad (above) or directly by GUIscript2. It is logged only
                // once per scene load.
                stopMassLoadingMinecraftPopup = true;
                if (GoogleAnalytics.instance)
                    GoogleAnalytics.instance.LogScreen("Minecraft Icon Maze");

            }

            if (GS.FB_GA && !stopMassLoadingFB)
            {

                stopMassLoadingFB = true;

                if (GoogleAnalytics.instance)
                    GoogleAnalytics.instance.LogScreen("Facebook Maze");

            }

            // This block, Credits and Rate share one latch. If two of those flags are true in the
            // same frame, only the first in this order is logged. Clearing stopMassLoading lets
            // the banner be hidden again on the next menuStart.
            if (GS.HighScoresWindow && !stopMassLoadingShow)
            {

                stopMassLoadingShow = true;
                stopMassLoading = false;

                if (GoogleAnalytics.instance)
                    GoogleAnalytics.instance.LogScreen("High Scores Local Maze");

            }

            if (GS.CreditsMenu && !stopMassLoadingShow)
            {

                stopMassLoadingShow = true;
                stopMassLoading = false;

                if (GoogleAnalytics.instance)
                    GoogleAnalytics.instance.LogScreen("Credits Maze");

            }

            if (GS.RateMenu && !stopMassLoadingShow)
            {

                stopMassLoadingShow = true;
                stopMassLoading = false;

                if (GoogleAnalytics.instance)
                    GoogleAnalytics.instance.LogScreen("Rate Maze");


            }

            if (GS.MazeRated && !stopMassLoadingUserRated)
            {
                stopMassLoadingUserRated = true;
                if (GoogleAnalytics.instance)
                    GoogleAnalytics.instance.LogScreen("User rated Maze");

            }

            // MazeRatedonQuit and NoRateExit share a latch, so only whichever comes first is
            // logged.
            if (GS.MazeRatedonQuit && !stopMassLoadingRateQuit)
            {
                stopMassLoadingRateQuit = true;
                if (GoogleAnalytics.instance)
                    GoogleAnalytics.instance.LogScreen("User rated on Quit Maze");

            }

            if (GS.NoRateExit && !stopMassLoadingRateQuit)
            {
                stopMassLoadingRateQuit = true;
                if (GoogleAnalytics.instance)
                    GoogleAnalytics.instance.LogScreen("Not rated on Quit Maze");

            }

            if (GS.MazeWarPopup && !stopMassLoadingRetro)
            {
                stopMassLoadingRetro = true;
                if (GoogleAnalytics.instance)
                    GoogleAnalytics.instance.LogScreen("War AD Maze");

            }

            if (GS.MazeWarGPon && !stopMassLoadingGPon2)
            {
                stopMassLoadingGPon2 = true;
                if (GoogleAnalytics.instance)
                    GoogleAnalytics.instance.LogScreen("War GP store Maze");

            }

            if (GS.MazeRetroGPon && !stopMassLoadingGPon)
            {
                stopMassLoadingGPon = true;
                if (GoogleAnalytics.instance)
                    GoogleAnalytics.instance.LogScreen("Facebook Unlock Maze");

            }

            if (GS.isMuted && !stopMassLoadingMute)
            {
                stopMassLoadingMute = true;
                if (GoogleAnalytics.instance)
                    GoogleAnalytics.instance.LogScreen("Mute Maze");

            }


        }
        else if (currentLevelAdmob != "menu" && !stopMassLoadingShowBanner) //set minigames
        {
            // Outside the menu scene, admob (found in Start for every scene) shows the banner on
            // the first frame only.
            admob.showBanner();
            stopMassLoadingShowBanner = true;
        }


    }
}
