/*
 * Connects the game to Google Play Games. In the menu scene it activates the platform, signs the
 * player in or out, opens the leaderboard and achievement screens and pushes the locally saved
 * level scores and achievements; in a level scene it reports that level's score and achievements
 * once the end trigger marks the level finished. The PlayerPrefs key "GPGS_OK" records an earlier
 * successful sign-in: Start uses it to try a silent sign-in, the high-score button writes it on a
 * first success, and sign-out deletes it. The menu GUI raises request flags on the GUIscript2
 * component, and Update or HighScoresButton acts on each flag and clears it. GPGSicon keeps that
 * GUI's icons gray or colored to match the key.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;

public class GPautentication : MonoBehaviour 
{
    private const float FontSizeMult = 0.05f;
    /// <summary>
    /// True while an Authenticate call is pending. Start and HighScoresButton check it so that a
    /// second sign-in isn't started before the first callback clears it.
    /// </summary>
    private bool mWaitingForAuth = false;

    /// <summary>
    /// Filled by Start only in level scenes; Update reads ET2.EndOfLevel to know when to report.
    /// </summary>
    public GameObject JS2;
    public EndTimer2 ET2;
    /// <summary>
    /// Filled by Start only in the menu scene; GS2 carries the button flags and texture slots that
    /// this class reads and writes.
    /// </summary>
    public GameObject JS3;
    public GUIscript2 GS2;

    /// <summary>
    /// Holds the integer score read from PlayerPrefs for the level just finished, before it is sent
    /// to that level's leaderboard.
    /// </summary>
    public int scoreUpdate;
    /// <summary>
    /// Integer scores that LeaderboardsUpdate derives from the matching _old float values.
    /// </summary>
    public int L1score;
    public int L2score;
    public int L3score;
    public int L4score;
    public int L5score;
    public int L6score;
    public int L7score;
    public int L1V2score;
    public int L2V2score;
    public int L3V2score;
    public int L4V2score;
    public int L5V2score;

    /// <summary>
    /// Raw float values that LeaderboardsUpdate reads from PlayerPrefs; a missing key reads as 0,
    /// but those zeros are never reported because each report is guarded by HasKey.
    /// </summary>
    public float L1score_old;
    public float L2score_old;
    public float L3score_old;
    public float L4score_old;
    public float L5score_old;
    public float L6score_old;
    public float L7score_old;
    public float L1V2score_old;
    public float L2V2score_old;
    public float L3V2score_old;
    public float L4V2score_old;
    public float L5V2score_old;

    private string currentLevelGP;

    /// <summary>
    /// Latch for level scenes. Update runs every frame while EndOfLevel stays true, so setting this
    /// after the first report keeps a level's results to one send per scene start.
    /// </summary>
    private bool stopReporting = false;
    /// <summary>
    /// Latch for the high-score button, so a HighScoreMenu flag that stays raised doesn't rerun
    /// sign-in every frame; GS2.menuStart clears it again.
    /// </summary>
    private bool stopAuthentication = false;

    private bool successAuth = false;
    private bool failedAuth = false;

    private string mStatusText = "Ready.";

    void Start()
    {
        // The scene name decides which component Start looks up below and which reporting block in
        // Update can match.
        currentLevelGP = Application.loadedLevelName;

        stopReporting = false;
        stopAuthentication = false;

        // Every non-menu scene must contain an active object named "TimerEndTrigger" carrying
        // EndTimer2, because Update dereferences ET2 each frame.
        if (currentLevelGP != "menu")
        {
            JS2 = GameObject.Find("TimerEndTrigger");
            ET2 = JS2.GetComponent<EndTimer2>();
        }

        else if (currentLevelGP == "menu")
        {
            // enabling GPG platform...
            PlayGamesPlatform.Activate();
            // Activate, just above, makes PlayGamesPlatform the Social.Active implementation,
            // which SignOutGP later casts to. The menu must also contain an active "GUI_new"
            // object with GUIscript2.
            JS3 = GameObject.Find("GUI_new");
            GS2 = JS3.GetComponent<GUIscript2>();
        }

        // silently authenticate User to GPS... to get scores even after the last logout by User...
        if (PlayerPrefs.HasKey("GPGS_OK"))
        {
            if (mWaitingForAuth) return;

            // With the key present, the player has accepted before, so sign-in is attempted
            // without a button press, and only when not already authenticated.
            if (!Social.localUser.authenticated)
            {
                Debug.Log("Authenticating... on START");
                mWaitingForAuth = true;
                // The callback ignores the success argument, so mWaitingForAuth is cleared on
                // either outcome.
                Social.localUser.Authenticate((bool success) =>
                          {
                              mWaitingForAuth = false;
                              Debug.Log("Successfully authenticated on START");
                          });
            }
        }

        // Sets the menu icons from the saved key alone, not from the sign-in result, so it doesn't
        // wait for the callback above; outside the menu it does nothing.
        GPGSicon();

    }

    void Update()
    {
        // Each GUI flag below is consumed: acted on and then reset to false, so one press triggers
        // its action once.
        if (currentLevelGP == "menu")
        {
            if (GS2.SignOutInHS)
            {
                // SignOutGP deletes the key before GPGSicon runs, so the icons switch to the gray
                // set.
                SignOutGP();
                GS2.SignOutInHS = false;
                GPGSicon();
                if(GoogleAnalytics.instance)
				{
				GoogleAnalytics.instance.LogScreen("SignOut from GP Maze");
				}
            }

            if (GS2.LeaderboardsOn)
            {
                // Opens the platform's leaderboard screen.
                Social.ShowLeaderboardUI();
                GS2.LeaderboardsOn = false;
                if(GoogleAnalytics.instance)
				{
				GoogleAnalytics.instance.LogScreen("Leaderboards Maze");
				}
            }

            if (GS2.AchievementsOn)
            {
                Social.ShowAchievementsUI();
                GS2.AchievementsOn = false;
                if(GoogleAnalytics.instance)
				{
				GoogleAnalytics.instance.LogScreen("Achievements Maze");
				}
            }

            // menuStart re-arms the high-score button by clearing the latch that HighScoresButton
            // sets.
            if(GS2.menuStart)
            {
                stopAuthentication = false;
            }
        }

        // Each level block needs sign-in, EndOfLevel, an exact scene name and an unset latch. Only
        // the current scene's block can match, and setting stopReporting silences later frames. If
        // the player isn't signed in when the level ends, nothing is sent here; LeaderboardsUpdate
        // resends the saved scores from the menu.
        if (Social.localUser.authenticated && (ET2.EndOfLevel == true) && (currentLevelGP == "level0") && (stopReporting == false)) 
        {
            // Reads an integer key with a "GP" suffix; GetInt returns 0 for an absent key, and
            // that 0 would be reported as the score.
            scoreUpdate = PlayerPrefs.GetInt ("0HScoreHedgeGP");

            // Progress 100.0f marks an achievement fully unlocked. The empty callbacks discard the
            // result, so a failed report is not retried here.
            Social.ReportProgress ("ACHIEVEMENT_LEVEL_1_A", 100.0f, (bool success) => { });
            Social.ReportProgress ("ACHIEVEMENT_LEVEL_1_B", 100.0f, (bool success) => { });
            Social.ReportScore (scoreUpdate, "LEADERBOARD_LEVEL_1", (bool success) => { });

			stopReporting = true;
		}
			
        if (Social.localUser.authenticated && (ET2.EndOfLevel == true) && (currentLevelGP == "level1") && (stopReporting == false))
        {
            scoreUpdate = PlayerPrefs.GetInt("0HScoreGP");

            Social.ReportProgress("ACHIEVEMENT_LEVEL_2", 100.0f, (bool success) => { });
            Social.ReportScore(scoreUpdate, "LEADERBOARD_LEVEL_2", (bool success) => { });

            stopReporting = true;
        }

        if (Social.localUser.authenticated && (ET2.EndOfLevel == true) && (currentLevelGP == "level_0_5_rainy") && (stopReporting == false))
        {
            scoreUpdate = PlayerPrefs.GetInt("0HScoreRainyGP");

            Social.ReportProgress("ACHIEVEMENT_LEVEL_3", 100.0f, (bool success) => { });
            Social.ReportScore(scoreUpdate, "LEADERBOARD_LEVEL_3", (bool success) => { });

            stopReporting = true;
        }

        if (Social.localUser.authenticated && (ET2.EndOfLevel == true) && (currentLevelGP == "level2_circle") && (stopReporting == false))
        {
            scoreUpdate = PlayerPrefs.GetInt("0HScoreCircleGP");

            Social.ReportProgress("ACHIEVEMENT_LEVEL_4", 100.0f, (bool success) => { });
            Social.ReportScore(scoreUpdate, "LEADERBOARD_LEVEL_4", (bool success) => { });

            stopReporting = true;
        }

        if (Social.localUser.authenticated && (ET2.EndOfLevel == true) && (currentLevelGP == "level3") && (stopReporting == false))
        {
            scoreUpdate = PlayerPrefs.GetInt("0HScoreVolcanoGP");

            Social.ReportProgress("ACHIEVEMENT_LEVEL_5", 100.0f, (bool success) => { });
            Social.ReportScore(scoreUpdate, "LEADERBOARD_LEVEL_5", (bool success) => { });

            stopReporting = true;
        }

        if (Social.localUser.authenticated && (ET2.EndOfLevel == true) && (currentLevelGP == "level_birthday") && (stopReporting == false))
        {
            scoreUpdate = PlayerPrefs.GetInt("0HScoreBirthdayGP");

            Social.ReportProgress("ACHIEVEMENT_LEVEL_BIRTHDAY", 100.0f, (bool success) => { });
            Social.ReportScore(scoreUpdate, "LEADERBOARD_LEVEL_BIRTHDAY", (bool success) => { });

            stopReporting = true;
        }

        if (Social.localUser.authenticated && (ET2.EndOfLevel == true) && (currentLevelGP == "level_minecraft") && (stopReporting == false))
        {
            scoreUpdate = PlayerPrefs.GetInt("0HScoreMinecraftGP");

            Social.ReportProgress("ACHIEVEMENT_LEVEL_MINECRAFT", 100.0f, (bool success) => { });
            Social.ReportScore(scoreUpdate, "LEADERBOARD_LEVEL_MINECRAFT", (bool success) => { });

            stopReporting = true;
        }

        if (Social.localUser.authenticated && (ET2.EndOfLevel == true) && (currentLevelGP == "level0_v2") && (stopReporting == false))
        {
            scoreUpdate = PlayerPrefs.GetInt("0HScore0V2GP");

            Social.ReportProgress("ACHIEVEMENT_LEVEL_1_V2_A", 100.0f, (bool success) => { });
            Social.ReportProgress("ACHIEVEMENT_LEVEL_1_V2_B", 100.0f, (bool success) => { });
            Social.ReportScore(scoreUpdate, "LEADERBOARD_LEVEL_1_V2", (bool success) => { });

            stopReporting = true;
        }

        if (Social.localUser.authenticated && (ET2.EndOfLevel == true) && (currentLevelGP == "level1_v2") && (stopReporting == false))
        {
            scoreUpdate = PlayerPrefs.GetInt("0HScore1V2GP");

            Social.ReportProgress("ACHIEVEMENT_LEVEL_2_V2", 100.0f, (bool success) => { });
            Social.ReportScore(scoreUpdate, "LEADERBOARD_LEVEL_2_V2", (bool success) => { });

            stopReporting = true;
        }

        if (Social.localUser.authenticated && (ET2.EndOfLevel == true) && (currentLevelGP == "level2_v2") && (stopReporting == false))
        {
            scoreUpdate = PlayerPrefs.GetInt("0HScore2V2GP");

            Social.ReportProgress("ACHIEVEMENT_LEVEL_3_V2", 100.0f, (bool success) => { });
            Social.ReportScore(scoreUpdate, "LEADERBOARD_LEVEL_3_V2", (bool success) => { });

            stopReporting = true;
        }

        if (Social.localUser.authenticated && (ET2.EndOfLevel == true) && (currentLevelGP == "level3_v2") && (stopReporting == false))
        {
            scoreUpdate = PlayerPrefs.GetInt("0HScore3V2GP");

            Social.ReportProgress("ACHIEVEMENT_LEVEL_4_V2", 100.0f, (bool success) => { });
            Social.ReportScore(scoreUpdate, "LEADERBOARD_LEVEL_4_V2", (bool success) => { });

            stopReporting = true;
        }

        if (Social.localUser.authenticated && (ET2.EndOfLevel == true) && (currentLevelGP == "level4_v2") && (stopReporting == false))
        {
            scoreUpdate = PlayerPrefs.GetInt("0HScore4V2GP");

            Social.ReportProgress("ACHIEVEMENT_LEVEL_5_V2", 100.0f, (bool success) => { });
            Social.ReportScore(scoreUpdate, "LEADERBOARD_LEVEL_5_V2", (bool success) => { });

            stopReporting = true;
        }


        // Runs every frame after the level checks, but acts only in the menu.
        HighScoresButton();
    }

    /// <summary>
    /// Sets the Android spinner style and starts the spinner. The coroutine ends after one frame,
    /// while the spinner keeps showing until Handheld.StopActivityIndicator is called.
    /// </summary>
    IEnumerator StartActivityIndicator()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.InversedLarge);
        Handheld.StartActivityIndicator();
        yield return null;
    }

    private void HighScoresButton()
    {
        // stopAuthentication is set at once, so this flow runs once per press until menuStart
        // re-arms it.
        if (currentLevelGP == "menu" && GS2.HighScoreMenu && !stopAuthentication)
        {
            stopAuthentication = true;
            StartCoroutine(StartActivityIndicator());

            // check if User has previously allowed access to the GPGS service on this device...  via checking the save game from PlayerPrefs if not, ASK for authentication... if YES, then Authenticate silently to GP service...
            if (!PlayerPrefs.HasKey("GPGS_OK"))
            {
                // Returning here also skips the "High Scores Maze" log at the end.
                if (mWaitingForAuth) return;

                // With no saved key, this sign-in may show the interactive Google Play prompt.
                if (!Social.localUser.authenticated)
                {
                    mWaitingForAuth = true;

                    Social.localUser.Authenticate((bool success) =>
                    {
                        if (success)
                        {
                            mWaitingForAuth = false;

                            // Writing the key lets later Starts sign in silently and lets later
                            // presses take the key branch below, without a prompt.
                            PlayerPrefs.SetString("GPGS_OK", "Authenticated");

                            GPGSicon();
                            // After a first successful sign-in, all locally saved scores and
                            // achievements are pushed.
                            LeaderboardsUpdate();
                            AchievementsUpdate();

                            Handheld.StopActivityIndicator();

                            if(GoogleAnalytics.instance)
							{
							GoogleAnalytics.instance.LogScreen("Successfully authenticated Maze");
							}
                        }
                        else
                        {
                            // On failure the key stays unset, so the next press asks again; the
                            // spinner is stopped on both outcomes.
                            Handheld.StopActivityIndicator();

                            mWaitingForAuth = false;
                            if(GoogleAnalytics.instance)
							{
							GoogleAnalytics.instance.LogScreen("Failed to auth Maze");
							}
                        }

                    });
                }
            }

            else if (PlayerPrefs.HasKey("GPGS_OK"))
            {
                // With the key present, no sign-in is attempted here; the reports below rely on
                // the silent sign-in Start began.
                Handheld.StopActivityIndicator();

                GPGSicon();
                LeaderboardsUpdate();
                AchievementsUpdate();
            }

            // Logged for every handled press unless the pending-sign-in return above was taken.
            if(GoogleAnalytics.instance)
			{
			GoogleAnalytics.instance.LogScreen("High Scores Maze");
			}
        }
    }

    /// <summary>
    /// Swaps GS2's texture slots between the gray and colored sets. It works only in the menu, the
    /// one scene where GS2 is found.
    /// </summary>
    private void GPGSicon()
    {
        if (currentLevelGP == "menu")
        {
            // No key means never signed in or signed out, so all icons show gray; with the key,
            // colored textures are used, with the green variant in GPGStexSwitcherMM.
            if (!PlayerPrefs.HasKey("GPGS_OK"))
            {
                GS2.askingPurpleWhich = GS2.askingPurpleGray;
                GS2.leaderboardTexSwitcher = GS2.leaderboardTexGray;
                GS2.achievementsTexSwitcher = GS2.achievementsTexGray;

                GS2.GPGStexSwitcher = GS2.GPGSwhiteTexGray;
                GS2.GPGStexSwitcherMM = GS2.GPGSwhiteTexGray;
            }

            else if (PlayerPrefs.HasKey("GPGS_OK"))
            {
                GS2.askingPurpleWhich = GS2.askingPurpleWhite;
                GS2.GPGStexSwitcher = GS2.GPGSwhiteTex;
                GS2.leaderboardTexSwitcher = GS2.leaderboardTex;
                GS2.achievementsTexSwitcher = GS2.achievementsTexWhite;

                GS2.GPGStexSwitcherMM = GS2.GPGSwhiteTexGreen;
            }
        }
    }

    /// <summary>
    /// Deleting the key first makes GPGSicon and the next Start treat the player as not signed in.
    /// The cast needs Social.Active to be the PlayGamesPlatform set by Start's Activate call.
    /// </summary>
    private void SignOutGP()
    {
        PlayerPrefs.DeleteKey("GPGS_OK");

        ((PlayGamesPlatform)Social.Active).SignOut();
    }

    /// <summary>
    /// Pushes every locally saved float score to its leaderboard, using the same leaderboard IDs as
    /// Update's level blocks.
    /// </summary>
    private void LeaderboardsUpdate()
    {
        // All values are read unconditionally; only the HasKey checks below decide whether each
        // one is reported.
        L1score_old = PlayerPrefs.GetFloat("0HScoreHedge");
        L2score_old = PlayerPrefs.GetFloat("0HScore");
        L3score_old = PlayerPrefs.GetFloat("0HScoreRainy");
        L4score_old = PlayerPrefs.GetFloat("0HScoreCircle");
        L5score_old = PlayerPrefs.GetFloat("0HScoreVolcano");
        L6score_old = PlayerPrefs.GetFloat("0HScoreBirthday");
        L7score_old = PlayerPrefs.GetFloat("0HScoreMinecraft");
        L1V2score_old = PlayerPrefs.GetFloat("0HScore0V2");
        L2V2score_old = PlayerPrefs.GetFloat("0HScore1V2");
        L3V2score_old = PlayerPrefs.GetFloat("0HScore2V2");
        L4V2score_old = PlayerPrefs.GetFloat("0HScore3V2");
        L5V2score_old = PlayerPrefs.GetFloat("0HScore4V2");

        if (PlayerPrefs.HasKey("0HScoreHedge"))
        {
            // Scaling by 1000 and flooring turns the float into an integer score: 12.3456 becomes
            // 12345.6, which floors to 12345.
            L1score = Mathf.FloorToInt(L1score_old * 1000.0f);

            Social.ReportScore(L1score, "LEADERBOARD_LEVEL_1", (bool success) => { });
        }

        if (PlayerPrefs.HasKey("0HScore"))
        {
            L2score = Mathf.FloorToInt(L2score_old * 1000.0f);

            Social.ReportScore(L2score, "LEADERBOARD_LEVEL_2", (bool success) => { });
        }

        if (PlayerPrefs.HasKey("0HScoreRainy"))
        {
            L3score = Mathf.FloorToInt(L3score_old * 1000.0f);
            Social.ReportScore(L3score, "LEADERBOARD_LEVEL_3", (bool success) => { });
        }

        if (PlayerPrefs.HasKey("0HScoreCircle"))
        {
            L4score = Mathf.FloorToInt(L4score_old * 1000.0f);
            Social.ReportScore(L4score, "LEADERBOARD_LEVEL_4", (bool success) => { });
        }

        if (PlayerPrefs.HasKey("0HScoreVolcano"))
        {
            L5score = Mathf.FloorToInt(L5score_old * 1000.0f);
            Social.ReportScore(L5score, "LEADERBOARD_LEVEL_5", (bool success) => { });
        }

        if (PlayerPrefs.HasKey("0HScoreBirthday"))
        {
            L6score = Mathf.FloorToInt(L6score_old * 1000.0f);
            Social.ReportScore(L6score, "LEADERBOARD_LEVEL_BIRTHDAY", (bool success) => { });
        }

        if (PlayerPrefs.HasKey("0HScoreMinecraft"))
        {
            L7score = Mathf.FloorToInt(L7score_old * 1000.0f);

            Social.ReportScore(L7score, "LEADERBOARD_LEVEL_MINECRAFT", (bool success) => { });
        }

        if (PlayerPrefs.HasKey("0HScore0V2"))
        {
            L1V2score = Mathf.FloorToInt(L1V2score_old * 1000.0f);

            Social.ReportScore(L1V2score, "LEADERBOARD_LEVEL_1_V2", (bool success) => { });
        }

        if (PlayerPrefs.HasKey("0HScore1V2"))
        {
            L2V2score = Mathf.FloorToInt(L2V2score_old * 1000.0f);

            Social.ReportScore(L2V2score, "LEADERBOARD_LEVEL_2_V2", (bool success) => { });
        }

        if (PlayerPrefs.HasKey("0HScore2V2"))
        {
            L3V2score = Mathf.FloorToInt(L3V2score_old * 1000.0f);

            Social.ReportScore(L3V2score, "LEADERBOARD_LEVEL_3_V2", (bool success) => { });
        }

        if (PlayerPrefs.HasKey("0HScore3V2"))
        {
            L4V2score = Mathf.FloorToInt(L4V2score_old * 1000.0f);

            Social.ReportScore(L4V2score, "LEADERBOARD_LEVEL_4_V2", (bool success) => { });
        }

        if (PlayerPrefs.HasKey("0HScore4V2"))
        {
            L5V2score = Mathf.FloorToInt(L5V2score_old * 1000.0f);

            Social.ReportScore(L5V2score, "LEADERBOARD_LEVEL_5_V2", (bool success) => { });
        }

    }

    /// <summary>
    /// Unlocks the achievement for each level whose float score key exists, which repeats Update's
    /// per-level reports for players who finished levels while not signed in.
    /// </summary>
    private void AchievementsUpdate()
    {
        if (PlayerPrefs.HasKey("0HScoreHedge"))
        {
            Social.ReportProgress("ACHIEVEMENT_LEVEL_1_B", 100.0f, (bool success) => { });
            Social.ReportProgress("ACHIEVEMENT_LEVEL_1_A", 100.0f, (bool success) => { });
        }

        if (PlayerPrefs.HasKey("0HScore"))
        {
            Social.ReportProgress("ACHIEVEMENT_LEVEL_2", 100.0f, (bool success) => { });
        }

        if (PlayerPrefs.HasKey("0HScoreRainy"))
        {
            Social.ReportProgress("ACHIEVEMENT_LEVEL_3", 100.0f, (bool success) => { });
        }

        if (PlayerPrefs.HasKey("0HScoreCircle"))
        {
            Social.ReportProgress("ACHIEVEMENT_LEVEL_4", 100.0f, (bool success) => { });
        }

        if (PlayerPrefs.HasKey("0HScoreVolcano"))
        {
            Social.ReportProgress("ACHIEVEMENT_LEVEL_5", 100.0f, (bool success) => { });
        }

        if (PlayerPrefs.HasKey("0HScoreBirthday"))
        {
            Social.ReportProgress("ACHIEVEMENT_LEVEL_BIRTHDAY", 100.0f, (bool success) => { });
        }

        if (PlayerPrefs.HasKey("0HScoreMinecraft"))
        {
            Social.ReportProgress("ACHIEVEMENT_LEVEL_MINECRAFT", 100.0f, (bool success) => { });
        }

        // Like the first level, this level has two achievements, both set to 100.
        if (PlayerPrefs.HasKey("0HScore0V2"))
        {
            Social.ReportProgress("ACHIEVEMENT_LEVEL_1_V2_A", 100.0f, (bool success) => { });
            Social.ReportProgress("ACHIEVEMENT_LEVEL_1_V2_B", 100.0f, (bool success) => { });
        }

        if (PlayerPrefs.HasKey("0HScore1V2"))
        {
            Social.ReportProgress("ACHIEVEMENT_LEVEL_2_V2", 100.0f, (bool success) => { });
        }

        if (PlayerPrefs.HasKey("0HScore2V2"))
        {
            Social.ReportProgress("ACHIEVEMENT_LEVEL_3_V2", 100.0f, (bool success) => { });
        }

        if (PlayerPrefs.HasKey("0HScore3V2"))
        {
            Social.ReportProgress("ACHIEVEMENT_LEVEL_4_V2", 100.0f, (bool success) => { });
        }

        if (PlayerPrefs.HasKey("0HScore4V2"))
        {
            Social.ReportProgress("ACHIEVEMENT_LEVEL_5_V2", 100.0f, (bool success) => { });
        }

    }
}
