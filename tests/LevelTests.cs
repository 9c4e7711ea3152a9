/*
 * Drives the game's level scenes and checks what the player sees and what gets stored. The helpers
 * at the top read positions, tell present objects from active ones, send a standard up swipe or
 * tap, and step frames until a condition holds. Turn converts the player's yaw into a signed
 * angle. Each test starts a scene through Game, then feeds swipes, taps, keys and waits. It then
 * checks positions, shown text, PlayerPrefs keys, the loaded scene name and printed lines tagged
 * such as [Sound] or [Analytics]. Several tests set PlayerPrefs keys before loading a scene to set
 * up stored records or first-start flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// What the levels (scenes 1 to 12) offer.
public class LevelTests
{
    static Vector3 Pos(string name) { return Game.Find(name).transform.position; }
    /// <summary>
    /// Has also finds inactive objects, so !Has(name) means the object no longer exists at all,
    /// while On also needs activeInHierarchy; the overlay tests use the pair to tell hidden from
    /// destroyed.
    /// </summary>
    static bool Has(string name) { return EngineHost.Objects.Any(o => o.name == name); }
    static bool On(string name) { return EngineHost.Objects.Any(o => o.name == name && o.activeInHierarchy); }
    static void Up() { Game.Swipe(0, 150); }
    static void Tap() { EngineHost.Tap(427, 240); }
    /// <summary>
    /// Steps at most 30000 frames; if the condition never holds the loop still ends and the
    /// assertion after it is what fails, so a broken level cannot hang the run.
    /// </summary>
    static void Until(Func<bool> done) { for (int i = 0; i < 30000 && !done(); i++) EngineHost.Frame(); }

    // The player's heading, signed: + to the right of +z.
    static float Turn()
    {
        // eulerAngles.y comes in 0 to 360, so values above 180 are folded down: 270 becomes -90, a
        // quarter turn left, while 90 stays 90.
        float y = Game.Find("Player").transform.eulerAngles.y;
        return y > 180 ? y - 360 : y;
    }

    [Fact]
    public void SwipesTurnAndRunATapStopsAnotherJumpsAndAWallStops()
    {
        Game.Fresh();
        EngineHost.LoadScene(2);
        // The player appears one unit above the spawn point, so moving the spawn to (1, 0, -1)
        // puts the player at (1, 1, -1) after one frame.
        Game.Find("PlayerSpawn").transform.position = new Vector3(1, 0, -1);
        EngineHost.Frame();
        Assert.Equal(new Vector3(1, 1, -1), Pos("Player"));
        Up();
        EngineHost.Wait(1);
        Assert.True(Pos("Player").z > 3 && Turn() == 0);
        // A right swipe turns to 90 degrees; from x 1 the player runs about two units and stops
        // between 2.8 and 3 with moveForward cleared, the wall of the test name.
        Game.Swipe(150, 0);
        EngineHost.Wait(1);
        Assert.Equal(90, Turn(), 1);
        Assert.InRange(Pos("Player").x, 2.8f, 3);
        Assert.False(Game.Get<CameraRelativeControl>("Player").moveForward);
        Game.Swipe(-150, 0);
        // The left swipe is checked without a wait, so the turn takes effect in the same step as
        // the swipe.
        Assert.Equal(0, Turn(), 1);
        Game.Swipe(0, -150);
        float z = Pos("Player").z;
        EngineHost.Wait(0.5f);
        Assert.Equal(180, Math.Abs(Turn()), 1);
        Assert.True(Pos("Player").z < z - 2);
        // The first tap stops the player in place; the second, made while standing, is a jump and
        // lifts y above 1.5 within 0.2 seconds.
        Tap();
        Vector3 stopped = Pos("Player");
        EngineHost.Wait(0.5f);
        Assert.Equal(stopped, Pos("Player"));
        Tap();
        EngineHost.Wait(0.2f);
        Assert.True(Pos("Player").y > 1.5f);
    }

    [Fact]
    public void DiagonalSwipesTurnHalfARightAngleOnlyInCircleVolcanoAndMinecraft()
    {
        // Scene 2 ignores diagonal swipes and keeps heading 0, while scenes 4, 5 and 7 turn 45
        // degrees left; the up-right swipe then brings each back to 0.
        foreach (int scene in new[] { 2, 4, 5, 7 })
        {
            Game.Start(scene);
            // (-106, 106) is a swipe of about 150 pixels at 45 degrees, the same length as the
            // straight swipes.
            Game.Swipe(-106, 106);
            Assert.Equal(scene == 2 ? 0 : -45, Turn(), 1);
            Game.Swipe(106, 106);
            Assert.Equal(0, Turn(), 1);
        }
    }

    [Fact]
    public void TheTimerStartsAtTimerStartAndCountsUpOrTenMinutesDownInLevel3()
    {
        Game.Start(2);
        timer tm = Game.Get<timer>("TimerStart");
        // Waiting two seconds first shows the timer does not start by itself; it starts once the
        // run reaches z of about 2.2.
        EngineHost.Wait(2);
        Assert.True(Game.Shows("0:00:00") && !tm.timerStart);
        Up();
        Until(() => tm.timerStart);
        Assert.Equal(2.2f, Pos("Player").z, 1);
        Tap();
        EngineHost.Wait(62);
        Assert.True(Game.Shows("0:01:02"));
        // Level 3 counts down from ten minutes once its OK popup is dismissed: a little over 62
        // seconds elapse, leaving a little under 538, shown as 0:08:57.
        Game.Start(5);
        Game.Click("OK");
        Up();
        EngineHost.Wait(0.6f);
        Tap();
        EngineHost.Wait(62);
        Assert.True(Game.Shows("0:08:57"));
    }

    [Fact]
    public void TheTimerShowsMinutesUnderSixtyPastAnHour()
    {
        Game.Start(2);
        Up();
        EngineHost.Wait(0.6f);
        Tap();
        // 3662 seconds is one hour, one minute and two seconds; the text starts "1:0" because
        // minutes roll over past sixty instead of reading 61.
        EngineHost.Wait(3662);
        Assert.StartsWith("1:0", Game.Get<timer>("TimerStart").textTime);
    }

    /// <summary>
    /// Relies on each level used with it having a straight run from spawn to the end trigger that a
    /// forward run covers within 8 seconds.
    /// </summary>
    static void Finish() { Up(); EngineHost.Wait(8); }

    [Fact]
    public void FinishingStoresABetterTimeShowsTheEndPanelAndNextLevelLoads()
    {
        Game.Fresh();
        // A stored best of 99 seconds, shown as 0:01:39, is slower than the roughly five-second
        // run, so finishing counts as a new record.
        PlayerPrefs.SetFloat("0HScoreHedge", 99);
        PlayerPrefs.SetString("0HScoreStringHedge", "0:01:39");
        Game.Load(1);
        Finish();
        EndTimer2 et = Game.Get<EndTimer2>("TimerEndTrigger");
        Assert.True(et.EndOfLevel && et.newRecord && !Game.Get<timer>("TimerStart").enabled);
        // The record is written three ways: raw seconds, seconds times 1000 floored into an int
        // (5.4321 would give 5432), and the display string.
        Assert.Equal(et.score, PlayerPrefs.GetFloat("0HScoreHedge"));
        Assert.Equal((int)Mathf.Floor(et.score * 1000), PlayerPrefs.GetInt("0HScoreHedgeGP"));
        Assert.Equal("0:00:05", PlayerPrefs.GetString("0HScoreStringHedge"));
        // The panel's BEST TIME still shows the previous best, while YOUR TIME and the stored
        // string hold the new one.
        Assert.True(Game.Shows("YOUR TIME: 0:00:05") && Game.Shows("BEST TIME: 0:01:39") && Game.Shows("NEW RECORD!") && Game.Shows("Play again"));
        // The end panel freezes the game by setting timeScale to 0.
        Assert.Equal(0, Time.timeScale);
        Game.Click("Next Level");
        EngineHost.Frame();
        Assert.Equal("level1", Application.loadedLevelName);
    }

    [Fact]
    public void TheLastLevelsOfferMainMenuAndEscapeLeavesAFinishedLevelWithTheNextTileOpen()
    {
        // Scenes 6, 7 and 12 have no following level, so the panel offers Main Menu instead of
        // Next Level.
        foreach (int scene in new[] { 6, 7, 12 })
        {
            Game.Start(scene);
            Finish();
            Assert.True(Game.Shows("Main Menu") && Game.Shows("Play again") && !Game.Shows("Next Level"));
            Game.Click("Main Menu");
            EngineHost.Frame();
            Assert.Equal("menu", Application.loadedLevelName);
        }
        Game.Start(2);
        Finish();
        // Escape on a finished level returns to the menu, and the time stored for scene 2 opens
        // the next tile: RainyTex shows in colour while CircleTexGray stays locked.
        EngineHost.Key(KeyCode.Escape);
        EngineHost.Frame();
        Assert.Equal("menu", Application.loadedLevelName);
        Game.Click("PLAY");
        Assert.True(Game.Shows("RainyTex") && Game.Shows("CircleTexGray"));
    }

    [Fact]
    public void OnlyAFasterTimeIsARecordAndAnUnknownLevelStoresNothing()
    {
        Game.Start(1);
        Finish();
        // The first run stores its own time; reloading with that time (a tie) and with one second
        // less must leave the stored values, including the marker "old", untouched, so only a
        // strictly faster run is a record.
        float time = PlayerPrefs.GetFloat("0HScoreHedge");
        Assert.False(Game.Get<EndTimer2>("TimerEndTrigger").newRecord);
        Assert.Equal("0:00:05", PlayerPrefs.GetString("0HScoreStringHedge"));
        foreach (float stored in new[] { time, time - 1 })
        {
            Game.Fresh();
            PlayerPrefs.SetFloat("0HScoreHedge", stored);
            PlayerPrefs.SetString("0HScoreStringHedge", "old");
            Game.Load(1);
            Finish();
            Assert.False(Game.Get<EndTimer2>("TimerEndTrigger").newRecord || Game.Shows("NEW RECORD!"));
            Assert.Equal(stored, PlayerPrefs.GetFloat("0HScoreHedge"));
            Assert.Equal("old", PlayerPrefs.GetString("0HScoreStringHedge"));
            Assert.True(Game.Shows("BEST TIME: old"));
        }
        // AddScore called in scene 0 must create none of these keys; the leading '|' makes the
        // first entry empty, so the bare "0HScore" key is checked along with each named variant.
        Game.Start(0);
        Game.Get<EndTimer2>("TimerEndTrigger").AddScore(5, "0:00:05");
        Assert.DoesNotContain("|Hedge|Rainy|Circle|Volcano|Birthday|Minecraft|0V2|1V2|2V2|3V2|4V2".Split('|'), s => PlayerPrefs.HasKey("0HScore" + s));
    }

    [Fact]
    public void PauseStopsTimeUntilResumeAndMainMenuLoadsTheMenu()
    {
        Game.Start(2);
        Up();
        EngineHost.Wait(1);
        // Pausing sets timeScale to 0, which freezes the player; Resume restores 1 and the run
        // continues.
        Game.Click("pauseStyle");
        Assert.True(Time.timeScale == 0 && Game.Shows("Main Menu") && Game.Shows("Resume"));
        Vector3 paused = Pos("Player");
        EngineHost.Wait(1);
        Assert.Equal(paused, Pos("Player"));
        Game.Click("Resume");
        EngineHost.Wait(0.5f);
        Assert.True(Time.timeScale == 1 && !Game.Shows("Resume") && Pos("Player").z > paused.z);
        // Escape opens the same pause menu as the pause button.
        EngineHost.Key(KeyCode.Escape);
        Assert.True(Time.timeScale == 0 && Game.Shows("Resume"));
        Game.Click("Main Menu");
        EngineHost.Frame();
        Assert.Equal("menu", Application.loadedLevelName);
    }

    [Fact]
    public void TheVolcanoPopupOpensThePlayAndReachingHappyEndPlaysTheEnding()
    {
        Game.Start(5);
        // Until OK is clicked the start camera is active and the main camera and left joystick are
        // off; OK swaps them.
        Assert.True(Game.Shows("You have 10 minutes to volcano eruption") && On("startCamera") && !On("Main Camera") && !On("LeftJoystick"));
        Game.Click("OK");
        Assert.True(!Game.Shows("10 minutes") && !On("startCamera") && On("Main Camera") && On("LeftJoystick"));
        Up();
        EngineHost.Wait(7);
        // Seven seconds of running reach the happy end: water, boat and HappyEndCamera take over
        // and the controls hide; 19 seconds later the end camera and text replace them, with no
        // lava active.
        Assert.True(On("WaterFar") && On("BoatWithMaze") && On("HappyEndCamera") && !On("Main Camera") && !On("LeftJoystick"));
        EngineHost.Wait(19);
        Assert.True(On("TheEndCamera") && On("TheEndText") && !On("HappyEndCamera") && !On("lawa"));
        // This ending bypasses the normal end panel, so EndOfLevel stays false; a second later the
        // eruption-time text and Main Menu show.
        Assert.False(Game.Get<EndTimer2>("TimerEndTrigger").EndOfLevel);
        EngineHost.Wait(1);
        Assert.True(Game.Shows("Time to volcano eruption: ") && Game.Shows("Main Menu"));
        Game.Take();
        // Each line reads like "[Sound] play Music on X"; cutting the 8-character "[Sound] "
        // prefix and everything from " on " leaves "play Music", and the whole sequence must match
        // in order.
        Assert.Equal(new[] { "play Music", "stop Music", "play water", "play eruption", "stop water", "stop eruption", "play winner", "play water" },
            Game.Printed.Where(l => l.StartsWith("[Sound]")).Select(l => l.Substring(8, l.IndexOf(" on ") - 8)));
    }

    [Fact]
    public void TheVolcanoEruptsOnceWhenTheCountdownReachesZero()
    {
        Game.Start(5);
        // Escape during the volcano popup closes it and pauses; Resume then continues without the
        // popup.
        EngineHost.Key(KeyCode.Escape);
        Assert.True(On("Main Camera") && On("LeftJoystick") && Game.Shows("Resume") && !Game.Shows("10 minutes"));
        Game.Click("Resume");
        Up();
        EngineHost.Wait(0.6f);
        Tap();
        timer tm = Game.Get<timer>("TimerStart");
        Probe probe = tm.gameObject.AddComponent<Probe>();
        // The probe pairs timer text with the eruption flag so the readings show how the two
        // change together.
        probe.read = () => tm.textTime + " " + tm.eruption;
        Until(() => tm.eruption);
        Assert.True(On("eruptionCamera") && !On("Main Camera"));
        // Lava comes on between 0.9 and 1.1 seconds after the eruption starts, and Play Again only
        // several seconds later.
        EngineHost.Wait(0.9f);
        Assert.False(On("lawa"));
        EngineHost.Wait(0.2f);
        Assert.True(On("lawa") && !Game.Shows("Play Again"));
        EngineHost.Wait(8);
        Assert.True(Game.Shows("Main Menu") && Game.Shows("Play Again"));
        // The countdown must never show 0:00:00 without the flag; SkipWhile drops the earlier
        // readings ending in False, and all left must be "0:00:00 True", so the eruption starts
        // exactly at zero and the text stays there.
        Assert.DoesNotContain("0:00:00 False", probe.seen);
        Assert.Equal(new[] { "0:00:00 True" }, probe.seen.SkipWhile(s => s.EndsWith("False")).Distinct());
        EngineHost.Key(KeyCode.Escape);
        EngineHost.Frame();
        Assert.Equal("menu", Application.loadedLevelName);
    }

    [Fact]
    public void TheAnimationFollowsRunJumpAndIdle()
    {
        Game.Start(2);
        Animation animation = Game.Get<Animation>("Player");
        // Idle before moving, run while moving, idle at once after a stopping tap, jump after a
        // second tap, and idle again after landing.
        Assert.Equal("idle", animation.playing);
        Up();
        EngineHost.Wait(0.3f);
        Assert.Equal("run", animation.playing);
        Tap();
        Assert.Equal("idle", animation.playing);
        Tap();
        EngineHost.Wait(0.2f);
        Assert.Equal("jump", animation.playing);
        EngineHost.Wait(2);
        Assert.Equal("idle", animation.playing);
    }

    [Fact]
    public void Level0OverlaysShowAtTheirTriggersAndGoOnASwipe()
    {
        Game.Start(1);
        Up();
        // The three swipe overlays come in this order along the run; each shows at its trigger and
        // sets FirstTimeInfo2, and a swipe hides it and destroys its infographics object.
        foreach (string name in new[] { "LEFT", "RIGHT", "UP" })
        {
            Until(() => On("slide_" + name));
            EngineHost.Frame();
            Assert.True(PlayerPrefs.HasKey("FirstTimeInfo2") && On("slide_" + name));
            Up();
            Assert.False(On("slide_" + name) || Has("infographics_" + name));
        }
        // Past z 17.4 the STOP overlay is up; a tap swaps it for slide_up, and a swipe then
        // destroys both overlays and the STOP infographics.
        Until(() => Pos("Player").z > 17.4f);
        Assert.True(On("slide_STOP"));
        Tap();
        Assert.True(On("slide_up") && !On("slide_STOP"));
        Up();
        Assert.False(Has("slide_up") || Has("slide_STOP") || Has("infographics_STOP"));
        // With FirstTimeInfo2 passed to Start, no overlay may be active at any reading during five
        // seconds of running.
        Game.Start(1, "FirstTimeInfo2");
        Probe probe = Game.Find("Player").AddComponent<Probe>();
        probe.read = () => string.Concat(new[] { "slide_LEFT", "slide_RIGHT", "slide_UP", "slide_STOP", "slide_up" }.Where(On));
        Up();
        EngineHost.Wait(5);
        Assert.All(probe.seen, s => Assert.Equal("", s));
    }

    [Fact]
    public void TheStopOverlayGoesOnLeavingItsTrigger()
    {
        Game.Start(1);
        Up();
        Until(() => Pos("Player").z > 17.4f);
        Assert.True(On("slide_STOP"));
        // Without a tap, leaving the STOP trigger hides the overlay and destroys its infographics
        // within a second.
        EngineHost.Wait(1);
        Assert.False(On("slide_STOP") || Has("infographics_STOP"));
    }

    [Fact]
    public void SwipeTutorialSlidesShowOnAFirstStartOnlyAndGoOnASwipe()
    {
        // Each scene has its own slide and first-start key: the slide shows while the key is
        // absent, a swipe destroys it and sets the key, and with the key already set it stays off.
        foreach (var (scene, slide, key) in new[] { (2, "slide_nondiag", "FirstTimeInfoNonDiag"), (4, "slide_diag", "FirstTimeInfoDiag"), (7, "slide_diagmine", "FirstTimeInfoDiagMine") })
        {
            Game.Start(scene);
            EngineHost.Wait(1);
            Assert.True(On(slide) && !PlayerPrefs.HasKey(key));
            Game.Swipe(150, 0);
            Assert.True(!Has(slide) && PlayerPrefs.HasKey(key));
            Game.Start(scene, key);
            EngineHost.Wait(1);
            Assert.False(On(slide));
        }
    }

    [Fact]
    public void LevelsLogTheirScreenAndShowTheBannerOnceAndMineHouseLogsOnce()
    {
        // names holds the analytics label of scenes 1 to 12 in order, so scene 1 logs "Level 1
        // Maze" and scene 8 logs "Level 1 V2 Maze".
        string[] names = { "1", "2", "3", "4", "5", "Birthday", "Minecraft", "1 V2", "2 V2", "3 V2", "4 V2", "5 V2" };
        for (int scene = 1; scene <= 12; scene++)
        {
            Game.Start(scene);
            EngineHost.Wait(1);
            Game.Take();
            Assert.Contains("[Analytics] Level " + names[scene - 1] + " Maze", Game.Printed);
            // Scene 6 prints the banner line twice, each other scene once.
            Assert.Equal(scene == 6 ? 2 : 1, Game.Printed.Count(l => l == "[Admob] banner shown"));
        }
        Game.Start(7);
        Up();
        // This path of runs and turns in scene 7 leads into the mine house, and its analytics line
        // must be printed exactly once across the whole path.
        Until(() => Pos("Player").z > 9.8f);
        Game.Swipe(-150, 0);
        EngineHost.Wait(1);
        Game.Swipe(0, -150);
        EngineHost.Wait(1);
        Game.Swipe(0, -150);
        EngineHost.Wait(1.5f);
        Game.Take();
        Assert.Single(Game.Printed, "[Analytics] User in MineHouse Maze");
        Game.Start(0);
        Game.Click("creditsStyle");
        Assert.Contains("[Analytics] Credits Maze", Game.Take());
    }

    [Fact]
    public void InterstitialsShowAtStartAndInMinecraftFromTheSecondStart()
    {
        // Scene 8 shows an interstitial on start; scene 7 skips it the first time and sets
        // Admob_craft, after which a start with that key shows one.
        Game.Start(8);
        Assert.Contains("[Admob] interstitial shown", Game.Printed);
        Game.Start(7);
        Assert.DoesNotContain("[Admob] interstitial shown", Game.Printed);
        Assert.True(PlayerPrefs.HasKey("Admob_craft"));
        Game.Start(7, "Admob_craft");
        Assert.Contains("[Admob] interstitial shown", Game.Printed);
    }

    [Fact]
    public void CamerasFollowFromBehindSwapAfterThreeSecondsAndTheIntroScales()
    {
        Game.Start(2);
        // After three seconds the camera sits 10 units behind and 5 above the player and looks
        // straight at it.
        Game.Swipe(150, 0);
        EngineHost.Wait(3);
        Transform cam = Game.Find("Main Camera").transform, player = Game.Find("Player").transform;
        Assert.True((player.position - player.forward * 10 + Vector3.up * 5 - cam.position).magnitude < 0.05f);
        Assert.True((cam.forward - (player.position - cam.position).normalized).magnitude < 0.001f);
        Game.Start(4);
        // Scene 4 opens on FarAwayCamera, which between 2.8 and 3.1 seconds hands over to the main
        // camera and joystick.
        EngineHost.Wait(2.8f);
        Assert.True(On("FarAwayCamera") && !On("Main Camera") && !On("LeftJoystick"));
        EngineHost.Wait(0.3f);
        Assert.True(!On("FarAwayCamera") && On("Main Camera") && On("LeftJoystick"));
        // The Intro inset scales with the screen: (-100, 100, 512.3, 128) at 854x480, and at
        // 1280x720, 1.5 times larger, the height 128 becomes 192; values are compared after
        // rounding to one decimal.
        foreach (var (w, h, inset) in new[] { (854, 480, new[] { -100, 100, 512.3, 128 }), (1280, 720, new[] { -149.9, 150, 767.8, 192 }) })
        {
            Game.Fresh();
            Screen.width = w;
            Screen.height = h;
            Game.Load(0);
            Rect r = Game.Get<GUITexture>("Intro").pixelInset;
            Assert.Equal(inset, new[] { r.x, r.y, r.width, r.height }.Select(v => Math.Round(v, 1)));
        }
    }

    [Fact]
    public void LogosSpinTheManualOneByArrowsAndTheArrowBobsAndHides()
    {
        Game.Start(0);
        EngineHost.Wait(1);
        // Logo2 turns at 20, 15 and 5 degrees per second about x, y and z, so its angles equal
        // those rates times Time.time.
        Assert.True((Game.Find("Logo2").transform.localEulerAngles - new Vector3(20, 15, 5) * Time.time).magnitude < 0.01f);
        Transform logo = Game.Find("Logo").transform;
        Assert.True(logo.eulerAngles.x > 0.9f && logo.eulerAngles.y > 0.9f && logo.eulerAngles.z > 0.9f);
        // Once manual is set the logo stays where it was put; holding the left arrow for a second
        // turns it one degree back about y, which reads as 359.
        Game.Get<rotater>("Logo").manual = true;
        logo.rotation = Quaternion.identity;
        EngineHost.Wait(1);
        Assert.Equal(new Vector3(0, 0, 0), logo.eulerAngles);
        EngineHost.Hold(KeyCode.LeftArrow, 1);
        Assert.True((logo.eulerAngles - new Vector3(0, 359, 0)).magnitude < 0.01f);
        Game.Start(2);
        List<float> heights = new List<float>();
        // Over sixty frames the arrow's height must reach both 2.5 and 1.5, to one decimal.
        for (int i = 0; i < 60; i++) { EngineHost.Frame(); heights.Add(Pos("Arrow").y); }
        Assert.Equal(2.5, heights.Max(), 1);
        Assert.Equal(1.5, heights.Min(), 1);
        // A left swipe hides the arrow within 0.7 seconds.
        Game.Swipe(-150, 0);
        EngineHost.Wait(0.7f);
        Assert.False(On("Arrow"));
    }

    [Fact]
    public void ParticlesAboveBurstEnergyExplodeAndTheRestStayInOrder()
    {
        Game.Start(3);
        // Scene 3 starts with four explosions at x 15, 20, 15, 20.
        Assert.Equal(new[] { 15f, 20f, 15f, 20f }, EngineHost.Objects.Where(o => o.name == "Explosion(Clone)").Select(o => o.transform.position.x));
        foreach (string name in new[] { "Rain", "Splash" })
        {
            ParticleEmitter emitter = Game.Get<ParticleEmitter>(name);
            Assert.Equal(new[] { 5f, 8f }, emitter.particles.Select(p => p.energy));
            // Each emitter starts with energies 5 and 8 and gets 10, 10.5 and 3; after a frame
            // 10.5 is gone and the rest keep their order, so the cut lies above 10, and each
            // emitter adds one explosion, four to six.
            emitter.Emit(Vector3.zero, Vector3.zero, 1, 10, Color.white);
            emitter.Emit(Vector3.zero, Vector3.zero, 1, 10.5f, Color.white);
            emitter.Emit(Vector3.zero, Vector3.zero, 1, 3, Color.white);
        }
        EngineHost.Frame();
        Assert.All(new[] { "Rain", "Splash" }, n => Assert.Equal(new[] { 5f, 8f, 10f, 3f }, Game.Get<ParticleEmitter>(n).particles.Select(p => p.energy)));
        Assert.Equal(6, EngineHost.Objects.Count(o => o.name == "Explosion(Clone)"));
    }

    [Fact]
    public void FallPutsThePlayerBackAtSpawnAndNothingElse()
    {
        Game.Start(2);
        // After the left swipe and 2.5 seconds the player is back with x 0, heading 0 and z above
        // 1.
        Game.Swipe(-150, 0);
        EngineHost.Wait(2.5f);
        Assert.True(Pos("Player").x == 0 && Turn() == 0 && Pos("Player").z > 1);
        // A separate object with its own CharacterController moves freely from x -8 to -10, so the
        // reset touches only the player.
        GameObject crate = new GameObject("Crate");
        crate.transform.position = new Vector3(-8, 1, 15);
        crate.AddComponent<CharacterController>().Move(new Vector3(-2, 0, 0));
        Assert.Equal(new Vector3(-10, 1, 15), crate.transform.position);
    }

    [Fact]
    public void EnteringWrongWayEnablesItsPoint()
    {
        Game.Start(2);
        // Point stays disabled until a down swipe runs the player back into WrongWay.
        Point point = Game.Get<Point>("WrongWay");
        EngineHost.Wait(1);
        Assert.False(point.enabled);
        Game.Swipe(0, -150);
        EngineHost.Wait(1);
        Assert.True(point.enabled);
    }

    [Fact]
    public void TheFpsCounterShowsTheAverageEveryHalfSecondOrDisablesItself()
    {
        Game.Start(2);
        GUIText text = Game.Get<GUIText>("FPS");
        // The counter writes nothing before half a second, then the average frame rate to two
        // decimals.
        EngineHost.Wait(0.4f);
        Assert.Equal("", text.text);
        EngineHost.Wait(0.2f);
        Assert.Equal("30.00", text.text);
        // Without a GUIText the counter logs a message and disables itself after its first frame.
        FPScounter bare = new GameObject("Bare").AddComponent<FPScounter>();
        EngineHost.Frame();
        Assert.False(bare.enabled);
        Assert.Contains("[Log] FramesPerSecond needs a GUIText component!", Game.Take());
    }

    [Fact]
    public void TheWalkerMovesWithHeldArrowsAlongItsFacingAndJumpsOnSpace()
    {
        Game.Start(6);
        Transform walker = Game.Find("Walker").transform;
        // Facing +x, the up arrow moves the walker along +x to x 26, and the left arrow moves it
        // to its left, +z, by 3 in half a second; space lifts it above 1.5 and it lands back at 1.
        walker.rotation = Quaternion.Euler(0, 90, 0);
        EngineHost.Hold(KeyCode.UpArrow, 1);
        EngineHost.Frame();
        Assert.True((walker.position - new Vector3(26, 1, 0)).magnitude < 0.01f);
        EngineHost.Hold(KeyCode.LeftArrow, 0.5f);
        EngineHost.Frame();
        Assert.True((walker.position - new Vector3(26, 1, 3)).magnitude < 0.01f);
        EngineHost.Hold(KeyCode.Space, 0.2f);
        Assert.True(walker.position.y > 1.5f);
        EngineHost.Wait(2);
        Assert.Equal(1, walker.position.y);
    }

    [Fact]
    public void TheInfoScreenGoesOnTheFirstTouchWithAGreetingAndItsButtonsLog()
    {
        Game.Start(1);
        Assert.True(Game.Shows("infoTexture"));
        Game.Click("Click");
        Assert.Contains("[Log] Clicked the button with text", Game.Take());
        // The greeting must play only once over both taps, and the first tap already closes the
        // info screen.
        Tap();
        Tap();
        Assert.Single(Game.Take(), "[Sound] play hello on Info");
        Assert.False(Game.Shows("infoTexture"));
        Finish();
        // On scene 1's end panel Choose level is drawn with an image, and its click is logged as
        // such.
        Game.Click("Choose level");
        Assert.Contains("[Log] Clicked the button with an image", Game.Take());
    }
}
