/*
 * Exercises the main menu: its buttons, level selection and unlocking, muting, high scores and
 * sign-in, credits, rating, the exit prompt, and the ad and like unlock paths. Each test starts
 * scene 0, with any PlayerPrefs keys passed to Game.Start already set. It clicks drawn elements by
 * name or screen point and checks what is drawn, which scene loads, which keys exist and which
 * tagged lines are printed. Pressed clicks, advances one frame and collects the printed lines, for
 * actions whose effects appear only after a frame.
 */
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// What the main menu (scene 0) offers.
public class MenuTests
{
    static void Pressed(string what) { Game.Click(what); EngineHost.Frame(); Game.Take(); }

    [Fact]
    public void TheMenuStartsWithItsButtonsAndServices()
    {
        Game.Start(0);
        Assert.True(Game.Shows("  PLAY") && Game.Shows("  RATE") && Game.Shows(" HIGH SCORES"));
        Assert.All(new[] { "soundStyle", "creditsStyle", "fbStyle" }, s => Assert.NotNull(EngineHost.FindDrawn(s)));
        // The first printed line is skipped; the rest fix the start-up order: ads set up,
        // analytics, Play Games activation, the default ad zone, then the banner hidden.
        Assert.Equal(new[] { "[Ads] initialized", "[Analytics] Main Menu Maze", "[PlayGames] activated", "[Ads] showing defaultZone", "[Admob] banner hidden" }, Game.Printed.Skip(1));
        Assert.IsType<PlayGamesPlatform>(Social.Active);
        Assert.True(Advertisement.isInitialized);
    }

    [Fact]
    public void LevelSelectOpensOnlyUnlockedLevels()
    {
        Game.Start(0);
        Game.Click("PLAY");
        // With nothing stored only the first tile is in colour; clicking a grey tile keeps the
        // menu loaded.
        Assert.True(Game.Shows("HedgeTex") && Game.Shows("DesertTexGray") && Game.Shows("NewLevelsInfoTex"));
        Game.Click("DesertTexGray");
        EngineHost.Frame();
        Assert.Equal("menu", Application.loadedLevelName);
        // A click at this point dismisses the new-levels notice and stores Hide_NewLevInfo so it
        // stays hidden.
        EngineHost.Click(820, 40);
        Assert.True(PlayerPrefs.HasKey("Hide_NewLevInfo"));
        Assert.False(Game.Shows("NewLevelsInfoTex"));
        // The arrow tile opens the second page, which has its own open first tile and grey second
        // tile.
        Game.Click("ArrowTex");
        Assert.True(Game.Shows("BlueTex") && Game.Shows("GoldTexGray"));
        // Escape and the back button both leave level select for the main menu.
        EngineHost.Key(KeyCode.Escape);
        Assert.True(Game.Shows("  PLAY"));
        Game.Click("PLAY");
        Game.Click("pauseStyle");
        Assert.True(Game.Shows("  PLAY"));
        Game.Click("PLAY");
        Game.Click("HedgeTex");
        // A chosen tile first draws LOADING... and the scene loads on the next frame; HedgeTex
        // loads level0.
        Assert.True(Game.Shows("LOADING..."));
        EngineHost.Frame();
        Assert.Equal("level0", Application.loadedLevelName);
    }

    [Fact]
    public void AStoredBestTimeUnlocksTheNextTileOnEachPage()
    {
        // One stored best time per page opens the second tile of each page, and the first tile of
        // the second page loads level1_v2.
        Game.Start(0, "0HScoreHedge", "0HScore0V2");
        Game.Click("PLAY");
        Assert.True(Game.Shows("DesertTex") && Game.Shows("RainyTexGray"));
        Game.Click("ArrowTex");
        Assert.True(Game.Shows("GoldTex") && Game.Shows("GlassTexGray"));
        Game.Click("GoldTex");
        EngineHost.Frame();
        Assert.Equal("level1_v2", Application.loadedLevelName);
    }

    [Fact]
    public void TheSoundIconMutesAndUnmutes()
    {
        Game.Start(0);
        // Muting sets the listener volume to 0, stores Mute and swaps the icon; unmuting clears
        // both, and a start with Mute stored comes up muted.
        Pressed("soundStyle");
        Assert.Equal(0f, AudioListener.volume);
        Assert.True(PlayerPrefs.HasKey("Mute"));
        Assert.Contains("[Analytics] Mute Maze", Game.Printed);
        Pressed("soundStyleMuted");
        Assert.Equal(1f, AudioListener.volume);
        Assert.False(PlayerPrefs.HasKey("Mute"));
        Assert.NotNull(EngineHost.FindDrawn("soundStyle"));
        Game.Start(0, "Mute");
        Assert.Equal(0f, AudioListener.volume);
        Assert.NotNull(EngineHost.FindDrawn("soundStyleMuted"));
    }

    [Fact]
    public void HighScoresListsStoredTimesAndStepsBack()
    {
        Game.Start(0);
        // The key is set after start, so the list reads it when opened; levels without a stored
        // time show the dots with nothing after them.
        PlayerPrefs.SetString("0HScoreStringHedge", "0:00:07");
        Game.Click("HIGH SCORES");
        Assert.True(Game.Shows(" LEADERBOARDS") && Game.Shows(" ACHIEVEMENTS") && Game.Shows(" SIGN OUT"));
        Game.Click("HIGH SCORES");
        Assert.Contains(EngineHost.Drawn, d => d.Text == "Level 1......0:00:07");
        Assert.Contains(EngineHost.Drawn, d => d.Text == "Level 2......");
        // Escape and the back button step back one screen at a time: list, high scores menu, main
        // menu.
        EngineHost.Key(KeyCode.Escape);
        Assert.True(Game.Shows(" LEADERBOARDS") && !Game.Shows("Level 1......"));
        Game.Click("HIGH SCORES");
        Game.Click("pauseStyle");
        Assert.True(Game.Shows(" SIGN OUT"));
        EngineHost.Key(KeyCode.Escape);
        Assert.True(Game.Shows("  PLAY"));
    }

    [Fact]
    public void HighScoresSignsInAndPushesStoredTimes()
    {
        Game.Start(0);
        // Scores are pushed as whole thousandths, so 5.4321 seconds becomes 5432; a level with no
        // stored time sends nothing.
        PlayerPrefs.SetFloat("0HScoreHedge", 5.4321f);
        Pressed("HIGH SCORES");
        Assert.True(PlayerPrefs.HasKey("GPGS_OK") && Social.localUser.authenticated);
        Assert.Contains("[Social] score 5432 to LEADERBOARD_LEVEL_1", Game.Printed);
        Assert.Contains("[Social] achievement ACHIEVEMENT_LEVEL_1_A 100%", Game.Printed);
        Assert.DoesNotContain(Game.Printed, l => l.Contains("LEVEL_2"));
        // The last device line must be the stop, so the activity indicator is not left running
        // after sign-in.
        Assert.Equal("[Device] activity indicator stopped", Game.Printed.Last(l => l.StartsWith("[Device]")));
        Assert.Equal("leaderboardTex", EngineHost.FindDrawn("LEADERBOARDS").Texture);
        Pressed("LEADERBOARDS");
        Assert.Contains("[Social] leaderboards: LEADERBOARD_LEVEL_1=5432", Game.Printed);
        Pressed("ACHIEVEMENTS");
        Assert.Contains("[Social] achievements: ACHIEVEMENT_LEVEL_1_B=100% ACHIEVEMENT_LEVEL_1_A=100%", Game.Printed);
        Pressed("SIGN OUT");
        Assert.False(PlayerPrefs.HasKey("GPGS_OK") || Social.localUser.authenticated);
        Assert.Equal("leaderboardTexGray", EngineHost.FindDrawn("LEADERBOARDS").Texture);
    }

    [Fact]
    public void AStoredSignInIsRenewedSilentlyAtStart()
    {
        Game.Start(0);
        Assert.False(Social.localUser.authenticated);
        // The HIGH SCORES icon is grey while signed out and green after a silent sign-in with
        // GPGS_OK stored.
        Assert.Equal("GPGSwhiteTexGray", EngineHost.FindDrawn("HIGH SCORES").Texture);
        Game.Start(0, "GPGS_OK");
        Assert.True(Social.localUser.authenticated);
        Assert.Contains("[Log] Successfully authenticated on START", Game.Printed);
        Assert.Equal("GPGSwhiteTexGreen", EngineHost.FindDrawn("HIGH SCORES").Texture);
    }

    [Fact]
    public void CreditsScrollUpAndGoBack()
    {
        Game.Start(0);
        Game.Click("creditsStyle");
        float top = EngineHost.Drawn.Single(d => d.Kind == "Label").Rect.y;
        EngineHost.Wait(2);
        // The credits label moves up about 2 pixels per second: 4 over two seconds.
        Assert.Equal(top - 4, EngineHost.Drawn.Single(d => d.Kind == "Label").Rect.y, 1);
        Game.Click("pauseStyle");
        Assert.True(Game.Shows("  PLAY"));
    }

    [Fact]
    public void RateOpensTheStorePageOrReturns()
    {
        Game.Start(0);
        Game.Click("RATE");
        Pressed("Rate!");
        Assert.Contains("[URL] market://details?id=com.lorrorix.Maze", Game.Printed);
        Assert.Contains("[Analytics] User rated Maze", Game.Printed);
        Assert.True(Game.Shows("  PLAY"));
        Game.Click("RATE");
        Game.Click("No thanks");
        Assert.True(Game.Shows("  PLAY") && !Game.Shows("Rate!"));
    }

    [Fact]
    public void EscapeAfterAFinishedLevelOffersTheSequelBeforeQuitting()
    {
        // A stored 0HScore without AlreadyRated turns Escape into the sequel prompt instead of
        // quitting; either answer sets AlreadyRated, and after that Escape quits.
        Game.Start(0, "0HScore");
        EngineHost.Key(KeyCode.Escape);
        Assert.False(EngineHost.QuitRequested);
        Assert.True(Game.Shows("YES! :)") && !Game.Shows("  PLAY"));
        Game.Click("No, exit");
        Assert.True(PlayerPrefs.HasKey("AlreadyRated") && EngineHost.QuitRequested);
    }

    [Fact]
    public void EscapeQuitsAtOnceUnlessTheSequelPromptIsDue()
    {
        Game.Start(0);
        EngineHost.Key(KeyCode.Escape);
        Assert.True(EngineHost.QuitRequested);
        Game.Start(0, "0HScore", "AlreadyRated");
        EngineHost.Key(KeyCode.Escape);
        Assert.True(EngineHost.QuitRequested);
        Game.Start(0, "0HScore");
        EngineHost.Key(KeyCode.Escape);
        Game.Click("YES! :)");
        Game.Take();
        Assert.Contains("[URL] market://details?id=com.lorrorix.Maze2", Game.Printed);
        Assert.True(PlayerPrefs.HasKey("AlreadyRated") && !EngineHost.QuitRequested);
        EngineHost.Key(KeyCode.Escape);
        Assert.True(EngineHost.QuitRequested);
    }

    [Fact]
    public void TheVideoUnlocksMazecraft()
    {
        Game.Start(0);
        // With zonesReady false the play button shows no video; with it true the prompt shows, and
        // watching the video stores AdFinished and loads the level.
        Advertisement.zonesReady = false;
        Game.Click("PLAY");
        Game.Click("MinecraftTex");
        Pressed("- PLAY -");
        Assert.DoesNotContain("[Ads] showing rewardedVideoZone", Game.Printed);
        Advertisement.zonesReady = true;
        Game.Click("MinecraftTex");
        Assert.True(Game.Shows("WATCH VIDEO CLIP AND UNLOCK MAZECRAFT LEVEL!"));
        Game.Click("- PLAY -");
        EngineHost.Wait(0.2f);
        Game.Take();
        Assert.Contains("[Ads] showing rewardedVideoZone", Game.Printed);
        Assert.True(PlayerPrefs.HasKey("AdFinished"));
        Assert.Equal("level_minecraft", Application.loadedLevelName);
    }

    [Fact]
    public void WithoutAdsTheNoInternetPopupShows()
    {
        Game.Fresh();
        // With ads unsupported the play button shows the no-connection popup and stores nothing,
        // and OK returns to level select.
        Advertisement.isSupported = false;
        Game.Load(0);
        Game.Click("PLAY");
        Game.Click("MinecraftTex");
        Pressed("- PLAY -");
        Assert.True(Game.Shows("No Internet connection\nor ads to be displayed. Sorry"));
        Assert.False(PlayerPrefs.HasKey("AdFinished"));
        Game.Click("OK");
        Assert.True(Game.Shows("MinecraftTex") && !Game.Shows("OK"));
    }

    [Fact]
    public void LikingUnlocksTheBirthdayLevel()
    {
        Game.Start(0);
        Game.Click("PLAY");
        Game.Click("BirthdayTex");
        Assert.True(Game.Shows("Like 3D Maze to unlock!"));
        // The like button opens the page and unlocks the level at once, so the next tile click
        // loads it.
        Game.Click("GPbutton");
        Game.Take();
        Assert.Contains("[URL] fb://page/100000000000000", Game.Printed);
        Assert.True(PlayerPrefs.HasKey("Unlocked_Birthday"));
        Game.Click("BirthdayTex");
        EngineHost.Frame();
        Assert.Equal("level_birthday", Application.loadedLevelName);
    }

    [Fact]
    public void TheMazeWarPromoOpensItsStorePageOrReturns()
    {
        Game.Start(0);
        Game.Click("PLAY");
        Game.Click("MazeRetroTex");
        Assert.True(Game.Shows("Check our new game - Pixel Labyrinth!"));
        Game.Click("GPWarbutton");
        Game.Take();
        Assert.Contains("[URL] market://details?id=com.lorrorix.Mazecrafter", Game.Printed);
        Game.Click("MazeRetroTex");
        // Return closes the promo popup and goes back to level select with HedgeTex showing.
        Game.Click("Return");
        Assert.True(Game.Shows("HedgeTex") && !Game.Shows("Check our new game - Pixel Labyrinth!"));
    }

    [Fact]
    public void TheFacebookIconOpensThePage()
    {
        Game.Start(0);
        Pressed("fbStyle");
        Assert.Contains("[URL] fb://page/100000000000000", Game.Printed);
        Assert.Contains("[Analytics] Facebook Maze", Game.Printed);
    }

    [Fact]
    public void OnlyATapOnThePromoObjectOpensTheSequelPage()
    {
        Game.Start(0);
        // Taps away from the promo object print nothing; one on it logs the click and opens its
        // page.
        EngineHost.Tap(100, 100);
        Assert.Empty(Game.Take());
        EngineHost.Tap(427, 240);
        Assert.Equal(new[] { "[Analytics] 3DMaze2 AD Maze", "[URL] market://details?id=com.example.mazeadventure" }, Game.Take());
    }

    [Fact]
    public void TheMenuAdObjectsDriveTheBanner()
    {
        Game.Start(0);
        AdmobVNTIS admob = Game.Get<AdmobVNTIS>("AdmobVNTISObject");
        // Clicks at these points hit the ad objects: one hides the banner, one sets left and
        // vertically centred rules, and one sets a margin and a bottom rule and shows the default
        // zone.
        EngineHost.Click(178, 240);
        Assert.Equal(new[] { "[Admob] banner hidden" }, Game.Take());
        EngineHost.Click(676, 240);
        Assert.Equal(new[] { AdmobVNTIS.Rules.ALIGN_PARENT_LEFT, AdmobVNTIS.Rules.CENTER_VERTICAL }, admob.rules);
        Assert.Contains("[Java] new admob.admob(\"You've just clicked rules\", 0)", Game.Take());
        EngineHost.Click(427, 115);
        Assert.Equal(new Vector2(0.1f, 0f), admob.margins);
        Assert.Equal(new[] { AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM }, admob.rules);
        Assert.Contains("[Ads] showing defaultZone", Game.Printed);
    }
}
