/*
 * Drives the game's immediate-mode interface: the main menu scene with its submenus and level
 * grid, and the pause and exit dialogs inside levels. The public bool fields act as screen flags.
 * Start records the scene name, restores the saved mute choice and picks icon and font sizes from
 * the screen resolution. Update applies pause and mute changes once per change through the
 * stopMassPause and stopMassMute latches, and turns Escape into a pause dialog in levels. OnGUI
 * draws each screen whose flag is set, in a fixed order, so later blocks draw on top and can clear
 * flags read by earlier ones. Level progress lives in PlayerPrefs keys that unlock the next
 * level's tile, and scene loads go through the LoadALevel coroutine, whose AsyncOperation shows
 * the loading overlay.
 */
using System;
using UnityEngine;

/// <summary>
/// Each screen flag below switches one block in OnGUI on or off. Several can be true together, and
/// their blocks then draw in source order, each later one on top.
/// </summary>
[System.Serializable]
public class GUIscript2 : MonoBehaviour
{
    /// <summary>
    /// The GUIStyle fields come from the Inspector. Start overwrites the font size of ten of them
    /// per resolution tier, and because GUIStyle is a class, these edits change the style objects
    /// this component holds for the rest of its life.
    /// </summary>
    public GUIStyle buttonStajl;
    public GUIStyle asking;
    public GUIStyle yesno;
    public GUIStyle procenty;
    public GUIStyle yesnoMenu;
    public GUIStyle yesnoMenu2;
    public GUIStyle GPbutton;
    public GUIStyle GPWarbutton;
    public GUIStyle Playbutton;
    public GUIStyle askingPurple;
    public GUIStyle askingPurpleWhich;
    public GUIStyle askingPurpleGray;
    public GUIStyle askingPurpleWhite;
    public GUIStyle askingRate;
    /// <summary>
    /// Main menu flag, which Start sets in the menu scene. Each submenu opened from the main menu
    /// clears it while open and sets it again when closed.
    /// </summary>
    public bool menuStart = true;
    public bool chooseLevel = false;
    public bool chooseLevel2 = false;
    public bool volcanoPopup = true;
    public bool volcanoPopupOff = false;
    public bool MinecraftPopup = false;
    public bool HighScoreMenu = false;
    public bool CreditsMenu = false;
    public bool RateMenu = false;
    public bool willLoad = false;
    /// <summary>
    /// Latch for SoundsMute, which acts only when isMuted equals this flag; each of its branches
    /// flips it. The effect is that a mute change is applied once rather than every frame.
    /// </summary>
    public bool stopMassMute = false;
    /// <summary>
    /// Mirrors the mute state last applied by SoundsMute: true after muting, false after unmuting.
    /// </summary>
    public bool muteForGA = false;
    /// <summary>
    /// LeaderboardsOn, AchievementsOn and SignOutInHS are only ever set to true here, by the high
    /// score submenu buttons; this class never sets them back to false.
    /// </summary>
    public bool LeaderboardsOn = false;
    public bool AchievementsOn = false;
    public bool HighScoresWindow = false;
    public bool SignOutInHS = false;
    /// <summary>
    /// Shows the promo prompt in place of the PLAY/RATE/HIGH SCORES column after Escape on the main
    /// menu. Start clears it.
    /// </summary>
    public bool rateSwitch = false;
    public Rect touchinfoZone;
    public Texture HighScoreTex;
    public Texture leaderboardTex;
    public Texture leaderboardTexGray;
    public Texture leaderboardTexSwitcher;
    public Texture achievementsTexSwitcher;
    public Texture achievementsTexWhite;
    public Texture achievementsTexGray;
    public Texture GPGSwhiteTexGray;
    public Texture GPGSwhiteTexGreen;
    public Texture GPGSwhiteTex;
    public Texture GPGStexSwitcher;
    public Texture GPGStexSwitcherMM;
    public Texture starTex;
    public Texture creditsTex;
    /// <summary>
    /// Full-screen backdrop that most submenus draw first, hiding the main menu behind them.
    /// </summary>
    public Texture2D askingBackgr;
    public Texture2D loadingBackground;
    public Texture2D emptyProgressBar;
    public Texture2D fullProgressBar;
    /// <summary>
    /// Operation of the scene load started by LoadALevel. It stays null until a load begins. Once
    /// set, it turns on the loading overlay and keeps the Birthday and Mazecraft popups from
    /// starting a second load.
    /// </summary>
    private AsyncOperation async;
    /// <summary>
    /// Text of the credits screen, drawn as a single label and scrolled upward by offset.
    /// </summary>
    private string CreditsTxt = "\n\nCREATED BY\nALEX STONE\n\nMUSIC\n'Tabuk', 'Hackbeat', 'Desert\nCity', 'Funk Game Loop',\n'Prelude and Action'\n'Sunflower Dance Party'\n'Video Dungeon Boss'\n'Anachronist'\n'Deep Haze'\n'Freddys Menagerie'\n'Presenterator' by\nKevin MacLeod\n(incompetech.com)\nLicensed under Creative\nCommons: By Attribution 3.0\nhttp://creativecommons.org/\nlicenses/by/3.0/\nOnio\n\nTEXTURES\nCGTextures.com. These\nimages may not be\nredistributed by default,\nplease visit\nwww.cgtextures.com for\nmore information.\n\nCONTACT\ncontact@mazestudio.example";
    /// <summary>
    /// Vertical position of the credits label inside its area, in pixels. The main menu resets it
    /// to 0 on every pass, so reopening the credits starts from the top.
    /// </summary>
    public float offset;
    public float speed = 2f;
    /// <summary>
    /// Height given to the credits label. Start sets it to roughly three screen heights so the long
    /// text is not cut off at the label's bottom; the area clips it instead.
    /// </summary>
    public float heightCredits;
    /// <summary>
    /// Icon sizes in pixels for the mute, credits, external page and in-level pause buttons. These
    /// defaults stay in force when the screen matches none of Start's resolution tiers.
    /// </summary>
    private int MuteWidth = 64;
    private int MuteHeight = 64;
    private int CreditsWidth = 32;
    private int CreditsHeight = 32;
    private int PlayPauseWidth = 64;
    private int PlayPauseHeight = 64;
    private int FBWidth = 32;
    private int FBHeight = 32;
    /// <summary>
    /// Requested mute state, toggled by the menu's sound button. SoundsMute applies it on the next
    /// Update.
    /// </summary>
    public bool isMuted;
    /// <summary>
    /// Requested pause state. Update turns it into a Time.timeScale of 0 or 1 and swaps the
    /// pause/play icon.
    /// </summary>
    public bool pausefunction;
    /// <summary>
    /// Shows the Main Menu / Resume dialog in a level. Update clears it whenever the game resumes.
    /// </summary>
    public bool exitToMM;
    /// <summary>
    /// Never set to true in this class. When it is true, Escape in level3 loads scene 0 at once,
    /// and OnGUI shows a Main Menu / Play Again dialog in any level that has not ended.
    /// </summary>
    public bool exitToMMvolcano;
    public bool MazeRetroPopup;
    public bool MazeWarPopup;
    public bool MazeWarGPon;
    public bool MazeRetroGPon;
    public bool MazeRated;
    public bool MazeRatedonQuit;
    public bool NoRateExit;
    /// <summary>
    /// When true, the loading overlay is not drawn.
    /// </summary>
    public bool fullHD;
    public bool esc;
    /// <summary>
    /// Latch for the pause logic in Update, working like stopMassMute. It is true once the running
    /// state has been applied and false once the paused state has.
    /// </summary>
    public bool stopMassPause;
    /// <summary>
    /// Icon style of the menu's sound button. SoundsMute sets it to soundStyle or soundStyleMuted.
    /// </summary>
    private GUIStyle soundStyleSwitch;
    public GUIStyle soundStyle;
    public GUIStyle soundStyleMuted;
    public GUIStyle creditsStyle;
    public GUIStyle fbStyle;
    /// <summary>
    /// Icon style shared by the in-level pause button and the submenu back button. Update sets it
    /// to pauseStyle while running and to playStyle while paused.
    /// </summary>
    private GUIStyle pauseStyleSwitch;
    public GUIStyle pauseStyle;
    public GUIStyle playStyle;
    public GUIStyle MenuStyle;
    /// <summary>
    /// Scene name read in Start. The code compares it with "menu" and "level3" to decide which
    /// screens apply.
    /// </summary>
    public string whatLevelIsLoaded;
    /// <summary>
    /// Object activated by CloseVolcanoPopup.
    /// </summary>
    public GameObject LeftJoy;
    /// <summary>
    /// Must be assigned in every scene, the menu included, because OnGUI reads its EndOfLevel
    /// before it checks the scene name.
    /// </summary>
    public EndTimer2 scriptEndTimer;
    public Texture HedgeTex;
    public Texture DesertTex;
    public Texture RainyTex;
    public Texture CircleTex;
    public Texture VolcanoTex;
    public Texture BlueTex;
    public Texture GoldTex;
    public Texture GlassTex;
    public Texture ScienceTex;
    public Texture CosmoTex;
    /// <summary>
    /// The gray textures are the locked tile images. OnGUI overwrites each one with its colored
    /// texture once the matching PlayerPrefs key exists, and the swap lasts for this component's
    /// life.
    /// </summary>
    public Texture DesertTexGray;
    public Texture RainyTexGray;
    public Texture CircleTexGray;
    public Texture VolcanoTexGray;
    /// <summary>
    /// Replaces MinecraftTex on the grid once the "AdFinished" key exists.
    /// </summary>
    public Texture MinecraftTexUnlocked;
    public Texture GoldTexGray;
    public Texture GlassTexGray;
    public Texture ScienceTexGray;
    public Texture CosmoTexGray;
    public Texture MazeRetroTex;
    public Texture BirthdayTex;
    public Texture MinecraftTex;
    public Texture Maze2promoTex;
    public Texture promoMinecraft;
    public Texture promoBirthday;
    public Texture ArrowTex;
    public Texture ArrowLeftTex;
    public Texture NewLevelsInfoTex;
    /// <summary>
    /// Raised by the Mazecraft popup's PLAY button; this class never clears it.
    /// </summary>
    public bool showVideoAd;
    /// <summary>
    /// Shows the no-connection notice over the level grid until OK is pressed. This class never
    /// sets it to true.
    /// </summary>
    public bool LackOfInternetPopup;
    public bool FB_GA;
    /// <summary>
    /// Hides the new-levels image for the current session only. The "Hide_NewLevInfo" key hides it
    /// permanently.
    /// </summary>
    public bool HideNewLevelsInfo;
    /// <summary>
    /// Alpha of the pulsing arrows. It runs from 0 to 1 and back every 3 seconds.
    /// </summary>
    public float intro_alpha;
    /// <summary>
    /// Alpha of the level grid's fade-in. It rises from 0 to 1 over the first 1.5 seconds of
    /// Time.time.
    /// </summary>
    public float smooth_intro;

    // Methods
    public virtual void Start()
    {
        // Runs once per scene load. It reads the scene name, restores mute, resets per-scene flags
        // and picks sizes from the screen resolution; the resolution tiers are tested in order and
        // the first match wins.
        whatLevelIsLoaded = Application.loadedLevelName;
        // Only the key's presence matters. With it present, sound is cut here, so it stays off in
        // levels too, where SoundsMute never runs.
        if (PlayerPrefs.HasKey("Mute"))
        {
            AudioListener.volume = 0;
            isMuted = true;
            // A true latch with isMuted true makes the first SoundsMute in the menu take its mute
            // branch and show the muted icon. Without the key, the false latch with isMuted false
            // makes it take the unmute branch and show the normal icon.
            stopMassMute = true;
        }
        else
        {
            stopMassMute = false;
        }
        // Resets the level3 warning so it shows each time that scene starts.
        volcanoPopup = true;
        chooseLevel = false;
        stopMassPause = false;
        rateSwitch = false;
        // Time.timeScale is global, so a level left from the pause dialog would otherwise carry a
        // time scale of 0 into the next scene.
        Time.timeScale = 1f;
        if (whatLevelIsLoaded == "menu")
        {
            menuStart = true;
        }
        // Smallest tier, e.g. 480×320. Icons are halved against the defaults (mute 32, credits 16)
        // and fonts are shrunk.
        if (Screen.width <= 480 && Screen.height <= 320)
        {
            MuteWidth = 32;
            MuteHeight = 32;
            CreditsWidth = 16;
            CreditsHeight = 16;
            FBWidth = 16;
            FBHeight = 16;
            PlayPauseWidth = 32;
            PlayPauseHeight = 32;
            // For a 320 px tall screen, the credits label is 960 px tall.
            heightCredits = Screen.height * 3;
            yesno.fontSize = 13;
            asking.fontSize = 13;
            Playbutton.fontSize = 13;
            yesnoMenu.fontSize = 30;
            yesnoMenu2.fontSize = 30;
            askingPurple.fontSize = 22;
            askingPurpleGray.fontSize = 22;
            askingPurpleWhite.fontSize = 22;
            askingRate.fontSize = 13;
            procenty.fontSize = 50;
        }
        else if (Screen.width < 1024 && Screen.width > 480 && Screen.height <= 600 && Screen.height > 320)
        {
            // Tier for widths 481 to 1023 and heights 321 to 600, e.g. 800×480. Its icon sizes
            // equal the field defaults. Width 1024 is excluded here and falls through to the last
            // tier.
            MuteWidth = 64;
            MuteHeight = 64;
            CreditsWidth = 32;
            CreditsHeight = 32;
            FBWidth = 32;
            FBHeight = 32;
            PlayPauseWidth = 64;
            PlayPauseHeight = 64;
            yesno.fontSize = 30;
            asking.fontSize = 20;
            Playbutton.fontSize = 20;
            yesnoMenu.fontSize = 50;
            yesnoMenu2.fontSize = 50;
            askingPurple.fontSize = 36;
            askingPurpleGray.fontSize = 36;
            askingPurpleWhite.fontSize = 36;
            askingRate.fontSize = 20;
            procenty.fontSize = 100;
            heightCredits = Screen.height * 3;
        }
        else if (Screen.width <= 1280 && Screen.width >= 1025 && Screen.height <= 800 && Screen.height >= 600)
        {
            // Tier for widths 1025 to 1280 and heights 600 to 800, e.g. 1280×800 or 1280×720.
            // Icons are 1.5 times the defaults.
            MuteWidth = 96;
            MuteHeight = 96;
            CreditsWidth = 48;
            CreditsHeight = 48;
            FBWidth = 48;
            FBHeight = 48;
            PlayPauseWidth = 96;
            PlayPauseHeight = 96;
            yesno.fontSize = 35;
            asking.fontSize = 35;
            Playbutton.fontSize = 35;
            yesnoMenu.fontSize = 70;
            yesnoMenu2.fontSize = 70;
            askingPurple.fontSize = 50;
            askingPurpleGray.fontSize = 50;
            askingPurpleWhite.fontSize = 50;
            askingRate.fontSize = 35;
            procenty.fontSize = 140;
            heightCredits = Screen.height * 2.8f;
        }
        else if (Screen.width > 1280 && Screen.height > 720)
        {
            // Tier for widths above 1280 with heights above 720, e.g. 1920×1080. Icons are twice
            // the defaults. A 2560×720 screen fails this test and every other one, so it keeps the
            // default icons, the Inspector font sizes and the serialized heightCredits.
            MuteWidth = 128;
            MuteHeight = 128;
            CreditsWidth = 64;
            CreditsHeight = 64;
            FBWidth = 64;
            FBHeight = 64;
            PlayPauseWidth = 128;
            PlayPauseHeight = 128;
            yesno.fontSize = 53;
            asking.fontSize = 50;
            Playbutton.fontSize = 50;
            yesnoMenu.fontSize = 104;
            yesnoMenu2.fontSize = 104;
            procenty.fontSize = 160;
            askingPurple.fontSize = 75;
            askingPurpleGray.fontSize = 75;
            askingPurpleWhite.fontSize = 75;
            askingRate.fontSize = 53;
            heightCredits = Screen.height * 3;
        }
        else if (Screen.width == 1024 && Screen.height <= 768 && Screen.height >= 500)
        {
            // Tier for screens exactly 1024 wide with heights from 500 to 768, e.g. 1024×768 or
            // 1024×600. A 1024×480 screen matches no tier at all.
            MuteWidth = 64;
            MuteHeight = 64;
            CreditsWidth = 32;
            CreditsHeight = 32;
            FBWidth = 32;
            FBHeight = 32;
            PlayPauseWidth = 64;
            PlayPauseHeight = 64;
            yesno.fontSize = 25;
            asking.fontSize = 20;
            Playbutton.fontSize = 20;
            yesnoMenu.fontSize = 50;
            yesnoMenu2.fontSize = 50;
            askingPurple.fontSize = 36;
            askingPurpleGray.fontSize = 36;
            askingPurpleWhite.fontSize = 36;
            askingRate.fontSize = 20;
            procenty.fontSize = 110;
            heightCredits = Screen.height * 2.5f;
        }
    }

    /// <summary>
    /// Runs before OnGUI each frame, so flags changed here are drawn in the same frame. It drives
    /// mute in the menu, applies pause through the stopMassPause latch and handles Escape inside
    /// levels.
    /// </summary>
    public virtual void Update()
    {
        // Mute is only driven from the menu. In levels the volume stays as Start or the menu left
        // it, since AudioListener.volume is global.
        if (whatLevelIsLoaded == "menu")
        {
            SoundsMute();
        }
        // Runs once per resume: sets full speed, shows the pause icon and closes the exit dialog,
        // then does nothing until pausefunction becomes true again.
        if (!pausefunction && !stopMassPause)
        {
            stopMassPause = true;
            Time.timeScale = 1f;
            pauseStyleSwitch = pauseStyle;
            exitToMM = false;
        }
        else
        {
            // Runs once per pause: stops game time and shows the play icon.
            if (pausefunction && stopMassPause)
            {
                stopMassPause = false;
                Time.timeScale = 0;
                pauseStyleSwitch = playStyle;
            }
        }
        // Escape in a level, which also covers the Android back key, pauses and opens the exit
        // dialog. Because the latch was already checked above, the stopped time takes effect on
        // the next frame.
        if (Input.GetKeyUp(KeyCode.Escape) && whatLevelIsLoaded != "menu")
        {
            pausefunction = true;
            exitToMM = true;
            // In level3, the warning is closed as well, which activates LeftJoy.
            if (volcanoPopup && whatLevelIsLoaded == "level3")
            {
                CloseVolcanoPopup();
            }
            // With exitToMMvolcano set, Escape skips the dialog and loads scene 0 at once.
            if (exitToMMvolcano && whatLevelIsLoaded == "level3")
            {
                exitToMM = false;
                exitToMMvolcano = false;
                StartCoroutine(LoadALevel(0));
            }
        }
    }

    /// <summary>
    /// Called several times per frame, once per GUI event such as layout, repaint or input. Each
    /// block checks its flag and draws its screen, and a flag changed by an earlier block already
    /// affects later blocks in the same call. Escape is tested on the KeyDown event of
    /// Event.current inside each block.
    /// </summary>
    public virtual void OnGUI()
    {
        if (whatLevelIsLoaded == "menu" && menuStart)
        {
            // Escape on the main menu: a player with no "AlreadyRated" key but with "0HScore" (the
            // key that unlocks the third grid tile) gets the promo prompt instead of quitting.
            if (Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Escape && !PlayerPrefs.HasKey("AlreadyRated") && PlayerPrefs.HasKey("0HScore"))
            {
                rateSwitch = true;
            }
            // Once the promo prompt has been answered, Escape quits directly.
            if (Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Escape && PlayerPrefs.HasKey("AlreadyRated"))
            {
                Application.Quit();
            }
            // Players without "0HScore" are never shown the prompt and quit at once.
            if (Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Escape && !PlayerPrefs.HasKey("AlreadyRated") && !PlayerPrefs.HasKey("0HScore"))
            {
                Application.Quit();
            }
            // Resetting offset here restarts the credits scroll from the top each time the credits
            // are opened from this menu.
            offset = 0;
            // yesnoMenu is shared with the credits and high score screens, which turn its text
            // white, so its color is set back on every pass.
            yesnoMenu.normal.textColor = Color.black;
            // On an 854×480 screen, Screen.width / 85.4f and Screen.height / 48 both come to 10
            // px, placing the icon 10 px from the top left corner. The click only flips isMuted;
            // the icon changes on the next Update.
            if (GUI.Button(new Rect(Screen.width / 85.4f, Screen.height / 48, MuteWidth, MuteHeight), string.Empty, soundStyleSwitch))
            {
                isMuted = !isMuted;
            }
            // Credits icon at the bottom left, 10 px above the bottom edge on a 480 px screen.
            if (GUI.Button(new Rect(Screen.width / 85.4f, Screen.height - CreditsHeight - Screen.height / 48, CreditsWidth, CreditsHeight), string.Empty, creditsStyle))
            {
                CreditsMenu = true;
                menuStart = false;
            }
            // Opens an external page URL and raises FB_GA; the menu stays open.
            if (GUI.Button(new Rect(Screen.width / 85.4f, Screen.height - FBHeight - Screen.height / 8, FBWidth, FBHeight), string.Empty, fbStyle))
            {
                Application.OpenURL("fb://page/100000000000000");
                FB_GA = true;
            }
            // The button column is hidden while the promo prompt is up.
            if (!rateSwitch)
            {
                // Area on the right half of the screen. On 854×480 it starts at x 427, y 180 (300
                // − 120) and measures 427×252.6 px. The buttons inside are positioned relative to
                // it.
                GUILayout.BeginArea(new Rect(Screen.width / 2, Screen.height / 1.6f - Screen.height / 4, Screen.width / 2f, Screen.height / 1.9f), string.Empty, yesnoMenu);
                GUILayout.BeginHorizontal();
                // Three rows, each Screen.height / 7 high, at y 0, Screen.height / 7 and
                // Screen.height / 3.5. For a 480 px screen that gives 0, 68 (integer division) and
                // about 137.
                if (GUI.Button(new Rect(0, 0, Screen.width / 2f, Screen.height / 7), "  PLAY", yesnoMenu))
                {
                    chooseLevel = true;
                    menuStart = false;
                }
                if (GUI.Button(new Rect(0, Screen.height / 7, Screen.width / 2f, Screen.height / 7), "  RATE", yesnoMenu))
                {
                    menuStart = false;
                    RateMenu = true;
                }
                if (GUI.Button(new Rect(0, Screen.height / 3.5f, Screen.width / 2f, Screen.height / 7), new GUIContent(" HIGH SCORES", GPGStexSwitcherMM), yesnoMenu))
                {
                    menuStart = false;
                    HighScoreMenu = true;
                }
                GUILayout.EndHorizontal();
                GUILayout.EndArea();
            }
            // Promo prompt over a full-screen image. Both answers write "AlreadyRated", so it
            // never appears again.
            if (!PlayerPrefs.HasKey("AlreadyRated") && rateSwitch)
            {
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Maze2promoTex);
                // Centered box half the screen wide and 1/2.4 of its height. On 854×480 it covers
                // x 214 to 641 and y 140 to 340, and the later dialogs reuse the same rectangle.
                GUILayout.BeginArea(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height / 4.8f, Screen.width / 2, Screen.height / 2.4f), "If you enjoyed 3D Maze\n try new game - 3D Maze 2! :)", askingRate);
                GUILayout.BeginHorizontal();
                // The two buttons sit side by side inside the box at y Screen.height / 7.4, with
                // the second one 2 px to the right of the first.
                if (GUI.Button(new Rect(0, Screen.height / 7.4f, Screen.width / 4, Screen.height / 4.8f), "YES! :)", yesno))
                {
                    MazeRatedonQuit = true;
                    rateSwitch = false;
                    // The key is written before the store URL opens, so the next Escape quits
                    // directly.
                    PlayerPrefs.SetString("AlreadyRated", "Rated");
                    Application.OpenURL("market://details?id=" + "com.lorrorix.Maze2");
                }
                if (GUI.Button(new Rect(Screen.width / 4 + 2, Screen.height / 7.4f, Screen.width / 4, Screen.height / 4.8f), "No, exit", yesno))
                {
                    PlayerPrefs.SetString("AlreadyRated", "Rated");
                    NoRateExit = true;
                    rateSwitch = false;
                    Application.Quit();
                }
                GUILayout.EndHorizontal();
                GUILayout.EndArea();
            }
        }
        // High score submenu, opened from the main menu and returned to from the scores window.
        if (HighScoreMenu)
        {
            if (Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Escape)
            {
                HighScoreMenu = false;
                menuStart = true;
            }
            GUILayout.BeginArea(new Rect(Screen.width / 2 - Screen.width / 3.5f, Screen.height / 2 - Screen.height / 2.65f, Screen.width / 1.75f, Screen.height / 1.32f), string.Empty, askingPurple);
            GUILayout.BeginHorizontal();
            if (GUI.Button(new Rect(Screen.width / 28.5f, Screen.height / 19, Screen.width / 2, Screen.height / 7), new GUIContent(" LEADERBOARDS", leaderboardTexSwitcher), askingPurpleWhich))
            {
                LeaderboardsOn = true;
            }
            if (GUI.Button(new Rect(Screen.width / 28.5f, Screen.height / 4.58f, Screen.width / 2, Screen.height / 7), new GUIContent(" ACHIEVEMENTS", achievementsTexSwitcher), askingPurpleWhich))
            {
                AchievementsOn = true;
            }
            // Opens the local scores window, which clears this submenu's flag from its own block
            // onward.
            if (GUI.Button(new Rect(Screen.width / 28.5f, Screen.height / 2.6f, Screen.width / 2, Screen.height / 7), new GUIContent(" HIGH SCORES", HighScoreTex), askingPurple))
            {
                HighScoresWindow = true;
            }
            if (GUI.Button(new Rect(Screen.width / 28.5f, Screen.height / 1.8f, Screen.width / 2, Screen.height / 7), new GUIContent(" SIGN OUT", GPGStexSwitcher), askingPurpleWhich))
            {
                SignOutInHS = true;
            }
            GUILayout.EndHorizontal();
            GUILayout.EndArea();
        }
        // Local scores window. It clears HighScoreMenu on every pass, so Escape and the back
        // button return to the submenu by setting that flag again.
        if (HighScoresWindow)
        {
            HighScoreMenu = false;
            if (Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Escape)
            {
                HighScoresWindow = false;
                HighScoreMenu = true;
            }
            // Scores are stored as strings under the "0HScoreString…" keys. A missing key returns
            // an empty string, so that row shows only its label and dots.
            string HScoreHedge = PlayerPrefs.GetString("0HScoreStringHedge");
            string HScoreDesert = PlayerPrefs.GetString("0HScoreString");
            string HScoreRainy = PlayerPrefs.GetString("0HScoreStringRainy");
            string HScoreCircle = PlayerPrefs.GetString("0HScoreStringCircle");
            string HScoreVolcano = PlayerPrefs.GetString("0HScoreStringVolcano");
            string HScoreBirthday = PlayerPrefs.GetString("0HScoreStringBirthday");
            string HScoreMinecraft = PlayerPrefs.GetString("0HScoreStringMinecraft");
            string HScoreBlue = PlayerPrefs.GetString("0HScoreString0V2");
            string HScoreGold = PlayerPrefs.GetString("0HScoreString1V2");
            string HScoreGlass = PlayerPrefs.GetString("0HScoreString2V2");
            string HScoreScience = PlayerPrefs.GetString("0HScoreString3V2");
            string HScoreCosmo = PlayerPrefs.GetString("0HScoreString4V2");
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), askingBackgr);
            yesnoMenu.normal.textColor = Color.white;
            // Full-width area starting at y Screen.height / 2 − Screen.height / 2.8. The labels
            // inside are positioned relative to it.
            GUILayout.BeginArea(new Rect(0, Screen.height / 2 - Screen.height / 2.8f, Screen.width, Screen.height / 1.2f), string.Empty, yesnoMenu);
            GUILayout.BeginVertical();
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4, 0, Screen.width / 2, Screen.height / 6), "HIGH SCORES", yesnoMenu);
            // Left column at x Screen.width / 2 − Screen.width / 2.15, about 30 px on an 854 px
            // wide screen. Its rows sit at Screen.height divided by 8, 4.8, 3.45, 2.7, 2.22, 1.87
            // and 1.61, which for 480 px gives 60, 100, about 139, 178, 216, 257 and 298.
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 2.15f, Screen.height / 8, Screen.width / 2, Screen.height / 6), "Level 1......" + HScoreHedge, yesnoMenu2);
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 2.15f, Screen.height / 4.8f, Screen.width / 2, Screen.height / 6), "Level 2......" + HScoreDesert, yesnoMenu2);
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 2.15f, Screen.height / 3.45f, Screen.width / 2, Screen.height / 6), "Level 3......" + HScoreRainy, yesnoMenu2);
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 2.15f, Screen.height / 2.7f, Screen.width / 2, Screen.height / 6), "Level 4......" + HScoreCircle, yesnoMenu2);
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 2.15f, Screen.height / 2.22f, Screen.width / 2, Screen.height / 6), "Level 5......" + HScoreVolcano, yesnoMenu2);
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 2.15f, Screen.height / 1.87f, Screen.width / 2, Screen.height / 6), "Birthday..." + HScoreBirthday, yesnoMenu2);
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 2.15f, Screen.height / 1.61f, Screen.width / 2, Screen.height / 6), "Mazecraft.." + HScoreMinecraft, yesnoMenu2);
            // Right column at x Screen.width / 2 − Screen.width / 50, which is 427 − 17 = 410 px
            // on 854 wide. It uses the first five row positions of the left column.
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 50, Screen.height / 8, Screen.width / 2, Screen.height / 6), "1. Blue......" + HScoreBlue, yesnoMenu2);
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 50, Screen.height / 4.8f, Screen.width / 2, Screen.height / 6), "2. Gold......" + HScoreGold, yesnoMenu2);
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 50, Screen.height / 3.45f, Screen.width / 2, Screen.height / 6), "3. Glass....." + HScoreGlass, yesnoMenu2);
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 50, Screen.height / 2.7f, Screen.width / 2, Screen.height / 6), "4. Science..." + HScoreScience, yesnoMenu2);
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 50, Screen.height / 2.22f, Screen.width / 2, Screen.height / 6), "5. Cosmo....." + HScoreCosmo, yesnoMenu2);
            GUILayout.EndVertical();
            GUILayout.EndArea();
        }
        // Rate screen. Rate! opens the store page and raises MazeRated. Neither answer writes
        // "AlreadyRated", so the quit prompt can still appear later.
        if (RateMenu)
        {
            if (Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Escape)
            {
                RateMenu = false;
                menuStart = true;
            }
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), askingBackgr);
            // Star image centered horizontally and raised above the screen edge: on 480 px its y
            // is 75 − 125 = −50, so the top 50 of its 250 px are off screen.
            GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 6.84f, Screen.height / 6.4f - Screen.height / 3.84f, Screen.width / 3.42f, Screen.height / 1.92f), starTex);
            GUILayout.BeginArea(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height / 4.8f, Screen.width / 2, Screen.height / 2.4f), "If you enjoyed 3D Maze\n please leave us a good review! :)", askingRate);
            GUILayout.BeginHorizontal();
            if (GUI.Button(new Rect(0, Screen.height / 7.4f, Screen.width / 4, Screen.height / 4.8f), "Rate!", yesno))
            {
                RateMenu = false;
                menuStart = true;
                MazeRated = true;
                Application.OpenURL("market://details?id=" + "com.lorrorix.Maze");
            }
            if (GUI.Button(new Rect(Screen.width / 4 + 2, Screen.height / 7.4f, Screen.width / 4, Screen.height / 4.8f), "No thanks", yesno))
            {
                RateMenu = false;
                menuStart = true;
            }
            GUILayout.EndHorizontal();
            GUILayout.EndArea();
        }
        if (CreditsMenu)
        {
            if (Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Escape)
            {
                CreditsMenu = false;
                menuStart = true;
            }
            // Scrolls the text upward by speed pixels per second, once a frame on its repaint pass.
            // With speed 2, after 10 s the label sits 20 px above its start. It is clipped by the area.
            if (Event.current.type == EventType.Repaint)
                offset -= Time.deltaTime * speed;
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), askingBackgr);
            yesnoMenu.normal.textColor = Color.white;
            GUILayout.BeginArea(new Rect(Screen.width / 2 - Screen.width / 3, Screen.height / 2 - Screen.height / 3.6f, Screen.width / 1.5f, Screen.height / 1.8f), string.Empty, yesnoMenu);
            GUILayout.BeginVertical();
            // The label is heightCredits tall and starts at y offset, so as offset grows more
            // negative the text slides up through the area's window.
            GUI.Label(new Rect(0, offset, Screen.width / 1.5f, heightCredits), CreditsTxt, yesnoMenu);
            GUILayout.EndVertical();
            GUILayout.EndArea();
        }
        // First page of level tiles, faded in by smooth_intro.
        if (chooseLevel)
        {
            // Both values use Time.time, which counts from game start rather than from opening
            // this page. At 0.75 s both are 0.5; from 1.5 s on smooth_intro stays at 1, while
            // intro_alpha keeps cycling 0 to 1 to 0 every 3 s.
            smooth_intro = Mathf.SmoothStep(0, 1f, Time.time / 1.5f);
            intro_alpha = Mathf.PingPong(Time.time / 1.5f, 1);
            // GUI.color tints everything drawn after it in this call until it is set again for the
            // arrow and the back button.
            GUI.color = new Color(1f, 1f, 1f, smooth_intro);
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), askingBackgr);
            if (Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Escape)
            {
                chooseLevel = false;
                menuStart = true;
            }
            // Unlock chain: each level's "0HScore…" key swaps in the colored tile of the next
            // level. The swap is repeated on every pass and lasts for this component's life.
            if (PlayerPrefs.HasKey("0HScoreHedge"))
            {
                DesertTexGray = DesertTex;
            }
            if (PlayerPrefs.HasKey("0HScore"))
            {
                RainyTexGray = RainyTex;
            }
            if (PlayerPrefs.HasKey("0HScoreRainy"))
            {
                CircleTexGray = CircleTex;
            }
            if (PlayerPrefs.HasKey("0HScoreCircle"))
            {
                VolcanoTexGray = VolcanoTex;
            }
            if (PlayerPrefs.HasKey("AdFinished"))
            {
                MinecraftTex = MinecraftTexUnlocked;
            }
            // Grid area starting near x Screen.width / 12 and y Screen.height / 6. Tiles are
            // Screen.width / 5 wide in four columns at x 0, Screen.width / 5 + 10, Screen.width /
            // 2.45 + 10 and Screen.width / 1.62 + 10 (0, 180, about 359 and 537 on 854 wide), in
            // rows at 0 and Screen.height / 3 + 10.
            GUILayout.BeginArea(new Rect(Screen.width / 2 - Screen.width / 2.4f, Screen.height / 1.5f - Screen.height / 2, Screen.width / 1.2f, Screen.height / 1.1f), yesnoMenu);
            GUILayout.BeginHorizontal();
            // The first tile is always open and loads scene 1.
            if (GUI.Button(new Rect(0, 0, Screen.width / 5, Screen.height / 3), HedgeTex, buttonStajl))
            {
                StartCoroutine(LoadALevel(1));
                chooseLevel = false;
                willLoad = true;
            }
            // Locked tiles still take clicks but load only when the key checked here exists.
            // Scenes 2 to 5 follow the same pattern.
            if (GUI.Button(new Rect(Screen.width / 5 + 10, 0, Screen.width / 5, Screen.height / 3), DesertTexGray, buttonStajl))
            {
                if (PlayerPrefs.HasKey("0HScoreHedge"))
                {
                    StartCoroutine(LoadALevel(2));
                    chooseLevel = false;
                    willLoad = true;
                }
            }
            if (GUI.Button(new Rect(Screen.width / 2.45f + 10, 0, Screen.width / 5, Screen.height / 3), RainyTexGray, buttonStajl))
            {
                if (PlayerPrefs.HasKey("0HScore"))
                {
                    StartCoroutine(LoadALevel(3));
                    chooseLevel = false;
                    willLoad = true;
                }
            }
            if (GUI.Button(new Rect(Screen.width / 1.62f + 10, 0, Screen.width / 5, Screen.height / 3), CircleTexGray, buttonStajl))
            {
                if (PlayerPrefs.HasKey("0HScoreRainy"))
                {
                    StartCoroutine(LoadALevel(4));
                    chooseLevel = false;
                    willLoad = true;
                }
            }
            if (GUI.Button(new Rect(0, Screen.height / 3 + 10, Screen.width / 5, Screen.height / 3), VolcanoTexGray, buttonStajl))
            {
                if (PlayerPrefs.HasKey("0HScoreCircle"))
                {
                    StartCoroutine(LoadALevel(5));
                    chooseLevel = false;
                    willLoad = true;
                }
            }
            // Opens the Mazecraft popup, which either loads scene 7 or asks for the video.
            if (GUI.Button(new Rect(Screen.width / 5 + 10, Screen.height / 3 + 10, Screen.width / 5, Screen.height / 3), MinecraftTex, buttonStajl))
            {
                MinecraftPopup = true;
            }
            // Opens the Birthday popup (MazeRetroPopup), which either loads scene 6 or shows the
            // unlock prompt.
            if (GUI.Button(new Rect(Screen.width / 2.45f + 10, Screen.height / 3 + 10, Screen.width / 5, Screen.height / 3), BirthdayTex, buttonStajl))
            {
                MazeRetroPopup = true;
                chooseLevel = false;
                willLoad = true;
            }
            // Opens the MazeWarPopup store prompt.
            if (GUI.Button(new Rect(Screen.width / 1.62f + 10, Screen.height / 3 + 10, Screen.width / 5, Screen.height / 3), MazeRetroTex, buttonStajl))
            {
                MazeWarPopup = true;
            }
            GUILayout.EndHorizontal();
            GUILayout.EndArea();
            // The new-levels image covers part of the grid until tapped once. Tapping it writes
            // "Hide_NewLevInfo", so it stays hidden on later launches.
            if (!HideNewLevelsInfo && !PlayerPrefs.HasKey("Hide_NewLevInfo"))
            {
                if (GUI.Button(new Rect(Screen.width / 1.6f, Screen.height / 2 - Screen.height / 1.9f, Screen.width / 2, Screen.height / 2), NewLevelsInfoTex, string.Empty))
                {
                    HideNewLevelsInfo = true;
                    PlayerPrefs.SetString("Hide_NewLevInfo", "hnli");
                }
            }
            // Pulsing alpha for the arrow. It also applies to any later block in this call until
            // the back button block resets it.
            GUI.color = new Color(1f, 1f, 1f, intro_alpha);
            // Moves to the second page. The same press hides the new-levels image for this session
            // only.
            if (GUI.Button(new Rect(Screen.width / 1.095f, Screen.height / 2 - Screen.height / 14, Screen.width / 7, Screen.height / 7), ArrowTex, string.Empty))
            {
                chooseLevel2 = true;
                HideNewLevelsInfo = true;
                chooseLevel = false;
            }
        }
        // Second page. Scene 8 is always open, and keys "0HScore0V2" to "0HScore3V2" unlock scenes
        // 9 to 12 in turn. Escape here returns straight to the main menu, not to the first page.
        if (chooseLevel2)
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), askingBackgr);
            if (Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Escape)
            {
                chooseLevel2 = false;
                menuStart = true;
            }
            if (PlayerPrefs.HasKey("0HScore0V2"))
            {
                GoldTexGray = GoldTex;
            }
            if (PlayerPrefs.HasKey("0HScore1V2"))
            {
                GlassTexGray = GlassTex;
            }
            if (PlayerPrefs.HasKey("0HScore2V2"))
            {
                ScienceTexGray = ScienceTex;
            }
            if (PlayerPrefs.HasKey("0HScore3V2"))
            {
                CosmoTexGray = CosmoTex;
            }
            GUILayout.BeginArea(new Rect(Screen.width / 2 - Screen.width / 2.4f, Screen.height / 1.5f - Screen.height / 2, Screen.width / 1.2f, Screen.height / 1.1f), yesnoMenu);
            GUILayout.BeginHorizontal();
            if (GUI.Button(new Rect(0, 0, Screen.width / 5, Screen.height / 3), BlueTex, buttonStajl))
            {
                StartCoroutine(LoadALevel(8));
                chooseLevel2 = false;
                willLoad = true;
            }
            if (GUI.Button(new Rect(Screen.width / 5 + 10, 0, Screen.width / 5, Screen.height / 3), GoldTexGray, buttonStajl))
            {
                if (PlayerPrefs.HasKey("0HScore0V2"))
                {
                    StartCoroutine(LoadALevel(9));
                    chooseLevel2 = false;
                    willLoad = true;
                }
            }
            if (GUI.Button(new Rect(Screen.width / 2.45f + 10, 0, Screen.width / 5, Screen.height / 3), GlassTexGray, buttonStajl))
            {
                if (PlayerPrefs.HasKey("0HScore1V2"))
                {
                    StartCoroutine(LoadALevel(10));
                    chooseLevel2 = false;
                    willLoad = true;
                }
            }
            if (GUI.Button(new Rect(Screen.width / 1.62f + 10, 0, Screen.width / 5, Screen.height / 3), ScienceTexGray, buttonStajl))
            {
                if (PlayerPrefs.HasKey("0HScore2V2"))
                {
                    StartCoroutine(LoadALevel(11));
                    chooseLevel2 = false;
                    willLoad = true;
                }
            }
            if (GUI.Button(new Rect(0, Screen.height / 3 + 10, Screen.width / 5, Screen.height / 3), CosmoTexGray, buttonStajl))
            {
                if (PlayerPrefs.HasKey("0HScore3V2"))
                {
                    StartCoroutine(LoadALevel(12));
                    chooseLevel2 = false;
                    willLoad = true;
                }
            }
            GUILayout.EndHorizontal();
            GUILayout.EndArea();
            // Recomputed here because the first-page block does not run while this page is shown.
            intro_alpha = Mathf.PingPong(Time.time / 1.5f, 1);
            GUI.color = new Color(1f, 1f, 1f, intro_alpha);
            // Left arrow at the left edge, leading back to the first page.
            if (GUI.Button(new Rect(0, Screen.height / 2 - Screen.height / 14, Screen.width / 7, Screen.height / 7), ArrowLeftTex, string.Empty))
            {
                chooseLevel2 = false;
                chooseLevel = true;
            }
        }
        // Store prompt for another game. It clears chooseLevel on every pass to hide the grid, and
        // either answer sets it back.
        if (MazeWarPopup)
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), askingBackgr);
            chooseLevel = false;
            GUILayout.BeginArea(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height / 4.8f, Screen.width / 2, Screen.height / 2.4f), "Check our new game - Pixel Labyrinth!", asking);
            GUILayout.BeginHorizontal();
            // The left button opens the store URL and raises MazeWarGPon before returning to the
            // grid.
            if (GUI.Button(new Rect(0, Screen.height / 7.4f, Screen.width / 4, Screen.height / 7.4f), string.Empty, GPWarbutton))
            {
                MazeWarGPon = true;
                Application.OpenURL("market://details?id=" + "com.lorrorix.Mazecrafter");
                MazeWarPopup = false;
                chooseLevel = true;
            }
            if (GUI.Button(new Rect(Screen.width / 4 + 2, Screen.height / 7.4f, Screen.width / 4, Screen.height / 7.4f), "Return", yesno))
            {
                MazeWarPopup = false;
                chooseLevel = true;
            }
            GUILayout.EndHorizontal();
            GUILayout.EndArea();
        }
        // Birthday popup drawn over its promo image. It hides the grid while open.
        if (MazeRetroPopup)
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), promoBirthday);
            chooseLevel = false;
            GUILayout.BeginArea(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height / 4.8f, Screen.width / 2.2f, Screen.height / 2.4f), "Like 3D Maze to unlock!", askingRate);
            GUILayout.BeginHorizontal();
            // Once "Unlocked_Birthday" is set, the popup skips its buttons and starts loading
            // scene 6, on the first pass only. Pressing the like button sets that key for good.
            if (!PlayerPrefs.HasKey("Unlocked_Birthday"))
            {
                // After the like button the popup returns to the grid; tapping the Birthday tile
                // again then starts the load.
                if (GUI.Button(new Rect(0, Screen.height / 7.4f, Screen.width / 4.5f, Screen.height / 6.4f), string.Empty, GPbutton))
                {
                    MazeRetroGPon = true;
                    Application.OpenURL("fb://page/100000000000000");
                    PlayerPrefs.SetString("Unlocked_Birthday", "UnBi");
                    MazeRetroPopup = false;
                    chooseLevel = true;
                }
                if (GUI.Button(new Rect(Screen.width / 4.5f + 5, Screen.height / 7.4f, Screen.width / 4.5f, Screen.height / 6.4f), "Return", yesno))
                {
                    MazeRetroPopup = false;
                    chooseLevel = true;
                }
            }
            else if (async == null)
            {
                // StartCoroutine runs LoadALevel up to its first yield immediately, so async is
                // already set on the next pass and the load starts only once.
                StartCoroutine(LoadALevel(6));
            }
            GUILayout.EndHorizontal();
            GUILayout.EndArea();
        }
        if (MinecraftPopup)
        {
            // After the ad has finished once ("AdFinished"), opening this popup loads scene 7
            // (started on the first pass only) instead of prompting again.
            if (!PlayerPrefs.HasKey("AdFinished"))
            {
                // The grid is hidden while this popup is open. Escape and PLAY both bring it back.
                chooseLevel = false;
                if (Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Escape)
                {
                    MinecraftPopup = false;
                    chooseLevel = true;
                }
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), promoMinecraft);
                GUILayout.BeginArea(new Rect(Screen.width / 2 - Screen.width / 3, Screen.height / 2 - Screen.height / 4.8f, Screen.width / 1.5f, Screen.height / 2.4f), "WATCH VIDEO CLIP AND UNLOCK MAZECRAFT LEVEL!", asking);
                GUILayout.BeginHorizontal();
                // PLAY only raises showVideoAd and returns to the grid; this class never writes
                // "AdFinished".
                if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 3.5f, Screen.height / 7.4f, Screen.width / 4, Screen.height / 6.4f), "- PLAY -", Playbutton))
                {
                    showVideoAd = true;
                    MinecraftPopup = false;
                    chooseLevel = true;
                }
                GUILayout.EndHorizontal();
                GUILayout.EndArea();
            }
            else if (async == null)
            {
                // Same once-only guard as the Birthday load.
                StartCoroutine(LoadALevel(7));
            }
        }
        // Back button shown on every submenu except the promo and notice popups.
        if (chooseLevel || chooseLevel2 || CreditsMenu || HighScoreMenu || HighScoresWindow || RateMenu || MinecraftPopup)
        {
            // Resets the tint left by the pulsing arrows so the button is drawn opaque.
            GUI.color = new Color(1f, 1f, 1f, 1);
            // On 854×480 the button is 64×64 px (854 / 13.34 and 480 / 7.5). Its icon is
            // pauseStyleSwitch, which Update sets from the pause state.
            if (GUI.Button(new Rect(Screen.width / 85.4f, Screen.height / 48, Screen.width / 13.34f, Screen.height / 7.5f), string.Empty, pauseStyleSwitch))
            {
                // From the scores window it steps back to the high score submenu. From any other
                // screen it clears every submenu flag and shows the main menu.
                if (HighScoresWindow)
                {
                    HighScoresWindow = false;
                    HighScoreMenu = true;
                }
                else
                {
                    chooseLevel = false;
                    chooseLevel2 = false;
                    HighScoreMenu = false;
                    CreditsMenu = false;
                    RateMenu = false;
                    MinecraftPopup = false;
                    menuStart = true;
                }
            }
        }
        // In-level controls, hidden once scriptEndTimer reports the end of the level.
        if (!scriptEndTimer.EndOfLevel && whatLevelIsLoaded != "menu")
        {
            // Each press flips pausefunction and raises exitToMM. When the press resumes play,
            // Update clears exitToMM on the next frame, so the dialog only stays up while paused.
            if (GUI.Button(new Rect(Screen.width / 85.4f, Screen.height / 46, PlayPauseWidth, PlayPauseHeight), string.Empty, pauseStyleSwitch))
            {
                pausefunction = !pausefunction;
                exitToMM = true;
            }
            if (exitToMM)
            {
                GUILayout.BeginArea(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height / 4.8f, Screen.width / 2, Screen.height / 2.4f), string.Empty, asking);
                GUILayout.BeginHorizontal();
                // Loads scene 0 and disables scriptEndTimer.script2. Time stays stopped until the
                // menu's Start resets Time.timeScale.
                if (GUI.Button(new Rect(0, Screen.height / 7.4f, Screen.width / 4, Screen.height / 4.8f), "Main Menu", yesno))
                {
                    StartCoroutine(LoadALevel(0));
                    scriptEndTimer.script2.enabled = false;
                }
                // Clearing pausefunction lets Update restore full speed on the next frame.
                if (GUI.Button(new Rect(Screen.width / 4 + 2, Screen.height / 7.4f, Screen.width / 4, Screen.height / 4.8f), "Resume", yesno))
                {
                    exitToMM = false;
                    pausefunction = false;
                }
                GUILayout.EndHorizontal();
                GUILayout.EndArea();
            }
            // Main Menu / Play Again dialog, drawn in the same box as the pause dialog.
            if (exitToMMvolcano)
            {
                GUILayout.BeginArea(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height / 4.8f, Screen.width / 2, Screen.height / 2.4f), string.Empty, asking);
                GUILayout.BeginHorizontal();
                if (GUI.Button(new Rect(0, Screen.height / 7.4f, Screen.width / 4, Screen.height / 4.8f), "Main Menu", yesno))
                {
                    StartCoroutine(LoadALevel(0));
                    scriptEndTimer.script2.enabled = false;
                }
                if (GUI.Button(new Rect(Screen.width / 4 + 2, Screen.height / 7.4f, Screen.width / 4, Screen.height / 4.8f), "Play Again", yesno))
                {
                    // Reloads the current scene by name synchronously. Its Start then resets the
                    // flags and the time scale.
                    Application.LoadLevel(whatLevelIsLoaded);
                }
                GUILayout.EndHorizontal();
                GUILayout.EndArea();
            }
        }
        // No-connection notice drawn over the Mazecraft promo image. OK returns to the grid.
        if (LackOfInternetPopup)
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), promoMinecraft);
            chooseLevel = false;
            GUILayout.BeginArea(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height / 4.8f, Screen.width / 2, Screen.height / 2.4f), "No Internet connection\nor ads to be displayed. Sorry", askingRate);
            GUILayout.BeginHorizontal();
            if (GUI.Button(new Rect(Screen.width / 8, Screen.height / 7.4f, Screen.width / 4, Screen.height / 4.8f), "OK", yesno))
            {
                chooseLevel = true;
                LackOfInternetPopup = false;
            }
            GUILayout.EndHorizontal();
            GUILayout.EndArea();
        }
        // Loading overlay, drawn after every screen above so it covers them while the load runs.
        if (async != null)
        {
            if (!fullHD)
            {
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), loadingBackground);
                GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height / 4, Screen.width / 2, Screen.height / 2), "LOADING...", procenty);
            }
        }
        // Level3 warning shown on entry until OK, or Escape in Update, calls CloseVolcanoPopup.
        if (whatLevelIsLoaded == "level3" && volcanoPopup)
        {
            GUILayout.BeginArea(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height / 4.8f, Screen.width / 2, Screen.height / 2.4f), "You have 10 minutes to volcano eruption\nHurry up!", asking);
            GUILayout.BeginHorizontal();
            if (GUI.Button(new Rect(Screen.width / 8, Screen.height / 7.4f, Screen.width / 4, Screen.height / 4.8f), "OK", yesno))
            {
                CloseVolcanoPopup();
            }
            GUILayout.EndHorizontal();
            GUILayout.EndArea();
        }
    }

    /// <summary>
    /// Closes the level3 warning: clears volcanoPopup, raises volcanoPopupOff and activates LeftJoy
    /// together with all its children. Called by the OK button and by Escape in Update.
    /// </summary>
    public virtual void CloseVolcanoPopup()
    {
        volcanoPopup = false;
        volcanoPopupOff = true;
        LeftJoy.SetActiveRecursively(true);
    }

    /// <summary>
    /// Starts an asynchronous load of the scene with the given build index and stores the operation
    /// in async for OnGUI to test, then waits on that operation.
    /// </summary>
    public virtual System.Collections.IEnumerator LoadALevel(int index)
    {
        async = Application.LoadLevelAsync(index);
        yield return async;
    }

    /// <summary>
    /// Applies isMuted once per change, using stopMassMute as a latch. Unmuting deletes the "Mute"
    /// key and sets the volume to 1. Muting writes the key, so Start restores the mute in later
    /// scenes and launches.
    /// </summary>
    public virtual void SoundsMute()
    {
        // Also runs once right after Start when no "Mute" key exists, which is where the normal
        // icon is first assigned.
        if (!isMuted && !stopMassMute)
        {
            PlayerPrefs.DeleteKey("Mute");
            soundStyleSwitch = soundStyle;
            stopMassMute = true;
            AudioListener.volume = 1f;
            muteForGA = false;
        }
        else
        {
            if (isMuted && stopMassMute)
            {
                PlayerPrefs.SetString("Mute", "Muting");
                soundStyleSwitch = soundStyleMuted;
                stopMassMute = false;
                AudioListener.volume = 0;
                muteForGA = true;
            }
        }
    }
}
