// The scenes in build order, each built in code from the game's classes with its inspector wiring.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// An entry's position in this list is its build index, so inserting or reordering entries
    /// shifts the index of every scene after it. The string is the scene's name and the action
    /// builds its objects.
    /// </summary>
    public static List<KeyValuePair<string, Action>> All = new List<KeyValuePair<string, Action>> {
        new("menu", Menu), new("level0", Level0), new("level1", Level1), new("level_0_5_rainy", Rainy),
        new("level2_circle", Circle), new("level3", Level3), new("level_birthday", Birthday), new("level_minecraft", Minecraft),
        new("level0_v2", Level0V2), new("level1_v2", Level1V2), new("level2_v2", Level2V2), new("level3_v2", Level3V2), new("level4_v2", Level4V2) };
    /// <summary>
    /// These are shared between one scene method and the Level and Common calls it makes. Level
    /// sets cam, leftJoy, sw and tm, and Common sets gs and et. Menu sets only cam, gs and et, so
    /// after Menu the other three still refer to an earlier scene's objects.
    /// </summary>
    static GameObject cam, leftJoy;
    static SwipeManager sw;
    static timer tm;
    static GUIscript2 gs;
    static EndTimer2 et;

    public static void Menu()
    {
        // Common gets no timer or joystick here. The end trigger therefore gets no collider, no
        // EndLevel is added, and GUIscript2.LeftJoy stays null.
        Common(null, null);
        cam = Obj("Main Camera", 0, 1, -10, "MainCamera");
        cam.AddComponent<Camera>();
        Add<b>(cam);
        // The menu's click targets get solid 2x2x2 colliders (trigger false); Box on its own would
        // make them triggers.
        Box(Obj("3DMaze2Ad", 0, 1, 0), 2, 2, 2, false);
        Add<clickToHideBanner>(Box(Obj("HideBanner", -6, 1, 0), 2, 2, 2, false));
        Add<clickToShowRules>(Box(Obj("Rules", 6, 1, 0), 2, 2, 2, false));
        Add<clickToShowMarginAndThenAlign>(Box(Obj("MarginAlign", 0, 4, 0), 2, 2, 2, false));
        Add<unityads_show>(Obj("UnityAds"));
        var i = Obj("Intro");
        i.AddComponent<GUITexture>();
        Add<introtexture>(i);
        Add<rotater>(Obj("Logo"));
        Add<SimpleRotate>(Obj("Logo2"));
    }

    public static void Level0()
    {
        Level();
        // Four panels stand at z 6, 10, 14 and 18, ahead of the player at the origin, and each
        // gets the slide with the same suffix.
        foreach (var (n, z) in new[] { ("LEFT", 6f), ("RIGHT", 10f), ("UP", 14f), ("STOP", 18f) })
        {
            // Each slide starts inactive and is handed to its panel both as slide_infographics and
            // as infoToDestroy.
            var s = Off(Obj("slide_" + n));
            // Only the STOP panel gets a slide_up object, which is made inactive; the other three
            // get null. The lambda runs inside Add during this loop pass, so it sees this pass's n
            // and s.
            Add<infographics3d>(Box(Obj("infographics_" + n, 0, 1.5f, z), 4, 3, 0.5f), g => { g.slide_infographics = s; g.infoToDestroy = s; g.slide_up = n == "STOP" ? Off(Obj("slide_up")) : null; g.SwipeManagerScript = sw; });
        }
        var i = Obj("Info");
        i.AddComponent<AudioSource>();
        // The clip is a new AudioClip that carries only its name.
        Add<GUIscript>(i, s => s.hello = new AudioClip { name = "hello" });
    }

    public static void Level1()
    {
        Level();
        // The slide object is created while the behaviour is being wired and starts inactive. sw
        // is the SwipeManager that Level just made.
        Add<infographics_nondiag>(Obj("InfoNonDiag"), i => { i.SwipeManagerScript = sw; i.slide_infographics = Off(Obj("slide_nondiag")); });
    }

    public static void Rainy()
    {
        Level();
        // Both particle behaviours share this one explosion transform.
        var ex = Obj("Explosion").transform;
        Add<rainscript>(Emitter("Rain"), r => r.explosionObject = ex);
        Add<findcollideparticles>(Emitter("Splash"), f => f.explosionObject = ex);
    }

    public static void Circle()
    {
        Level();
        // Level left the player camera and left joystick active; here both start inactive.
        // circle_cameraBegin holds references to them and to the far camera at (0,30,-20), which
        // stays active.
        Off(cam);
        Off(leftJoy);
        var far = Obj("FarAwayCamera", 0, 30, -20);
        far.AddComponent<Camera>();
        Add<circle_cameraBegin>(Obj("CircleCamera"), c => { c.PlayerCamera = cam; c.FarAwayCamera = far; c.LeftJoystick = leftJoy; });
        Add<infographics_diag>(Obj("InfoDiag"), i => { i.SwipeManagerScript = sw; i.slide_infographics = Off(Obj("slide_diag")); });
    }

    public static void Level3()
    {
        Level();
        // As in Circle, the player camera and left joystick start inactive. eruption_new receives
        // both below as normalCamera and LeftJoyEnd.
        Off(cam);
        Off(leftJoy);
        Obj("Terrain").AddComponent<Terrain>();
        // he is kept so eruption_new can be wired to it. The trigger is 4x3x1 at z 32, two units
        // past Common's end trigger at z 30.
        var he = Add<TriggerHappyEnd>(Box(Obj("HappyEnd", 0, 1.5f, 32), 4, 3, 1));
        var m = Src("Music");
        // Music starts playing while the scene is still being built, before any behaviour's Awake
        // or Start.
        m.Play();
        // musicSwitcher sits on the Music object itself and gets three more sources, each with a
        // clip named after its object.
        var ms = Add<musicSwitcher>(m.gameObject, s => { s.waterAudio = Src("water"); s.eruptionAudio = Src("eruption"); s.winnerAudio = Src("winner"); });
        var l = Obj("DirLight").AddComponent<Light>();
        // eruption_new collects references from this whole build. tm, gs and et come from the
        // Level and Common calls above, so Level must run first. Of the objects made here,
        // HappyEndCamera, TheEndCamera and WaterFar start inactive and the rest start active.
        Add<eruption_new>(Obj("Volcano"), v => {
            v.timerScript = tm; v.GUIscript2Script = gs; v.EndTimer2Script = et; v.TriggerHappyEndScript = he; v.musicSwitcherScript = ms; v.DirLight = l; v.LeftJoyEnd = leftJoy;
            v.lawa = Obj("lawa"); v.eruptionCamera = Obj("eruptionCamera"); v.startCamera = Obj("startCamera"); v.normalCamera = cam;
            v.HappyEndCamera = Off(Obj("HappyEndCamera")); v.TheEndCamera = Off(Obj("TheEndCamera")); v.BoatWithMaze = Obj("BoatWithMaze"); v.BoatEmpty = Obj("BoatEmpty");
            v.TheEndText = Obj("TheEndText"); v.WaterFar = Off(Obj("WaterFar")); v.MazeCharacterOff = Obj("MazeCharacterOff"); });
    }

    public static void Birthday()
    {
        Level();
        Add<clickToShowBanner_newvntis>(Obj("BannerNew"));
        var w = Obj("Walker", 20, 1, 0);
        w.AddComponent<CharacterController>();
        Add<CharacterMotor>(w);
        Add<FPSInputController>(w);
    }

    public static void Minecraft()
    {
        Level();
        // A 2x3x2 trigger at (-4, 1.5, 10).
        Add<userMine>(Box(Obj("MineHouse", -4, 1.5f, 10), 2, 3, 2));
        Add<clicktoloadinterstitial_craft>(Obj("Interstitial"));
        Add<infographics_diagmine>(Obj("InfoDiagMine"), i => { i.SwipeManagerScript = sw; i.slide_infographics = Off(Obj("slide_diagmine")); });
    }

    public static void Level0V2()
    {
        Level();
        Add<clicktoloadinterstitial>(Obj("Interstitial"));
    }

    /// <summary>
    /// These four scenes contain only what Level builds.
    /// </summary>
    public static void Level1V2() => Level();
    public static void Level2V2() => Level();
    public static void Level3V2() => Level();
    public static void Level4V2() => Level();

    /// <summary>
    /// t is the level's timer and lj its left joystick; both are null when called from Menu. Common
    /// must run after they exist, since EndTimer2, EndLevel and GUIscript2 are wired to them here,
    /// and it sets gs and et for the caller.
    /// </summary>
    static void Common(timer t, GameObject lj)
    {
        gs = Add<GUIscript2>(Obj("GUI_new"), g => g.LeftJoy = lj);
        var te = Obj("TimerEndTrigger", 0, 1.5f, 30);
        // The Unity object test is false for null, so in Menu the end trigger at z 30 gets no
        // collider; in a level it is a 4x3x1 trigger.
        if (t) Box(te, 4, 3, 1);
        // EndTimer2 and GUIscript2 refer to each other. gs is wired first, so its back link to et
        // is set on the next line, once et exists.
        et = Add<EndTimer2>(te, e => { e.script = gs; e.script2 = t; });
        gs.scriptEndTimer = et;
        // EndLevel is added to the HUD object only when there is a timer, which means only in
        // levels.
        if (t) Add<EndLevel>(gs.gameObject, e => { e.EndTimer2Script = et; e.GUIscript2Script = gs; });
        // The banner plug-in and clickToShowBanner share one object.
        var ad = Obj("AdmobVNTISObject");
        Add<AdmobVNTIS>(ad);
        Add<clickToShowBanner>(ad);
        Add<AdmobVNTIS_Interstitial>(Obj("AdmobVNTISInterstitialObject"));
        Add<GoogleAnalytics>(Obj("GoogleAnalytics"));
        Add<GA>(Obj("GA"));
        // GPautentication needs both gs and et, so it is added last.
        Add<GPautentication>(Obj("GP"), p => { p.GS2 = gs; p.ET2 = et; });
    }

    /// <summary>
    /// Level builds what every level shares: player, camera, joysticks, triggers and walls, with
    /// Common called last. The caller reads sw, leftJoy, cam and tm afterwards, so its own wiring
    /// must follow this call.
    /// </summary>
    static void Level()
    {
        // The spawn point sits at the origin and is handed to fall as spawnPoint.
        var spawn = Obj("PlayerSpawn");
        sw = Add<SwipeManager>(Obj("SwipeManager"));
        // Only the right joystick is wired to CameraRelativeControl; the left one is kept in
        // leftJoy for Common and the scenes.
        var rj = Add<Joystick>(Obj("RightJoystick"));
        leftJoy = Obj("LeftJoystick");
        Add<Joystick>(leftJoy);
        // The player is tagged Player at (0,1,0). Its controller takes sw, the right joystick and
        // a jumpSpeed of 16.
        var p = Obj("Player", 0, 1, 0, "Player");
        p.AddComponent<CharacterController>();
        var crc = Add<CameraRelativeControl>(p, c => { c.SwipeManagerScript = sw; c.rotateJoystick = rj; c.jumpSpeed = 16; });
        var an = p.AddComponent<Animation>();
        // Three empty clips are registered with the Animation under their names. They are given to
        // animations in the same order (run, idle, jump), so indexes 0 to 2 must match those
        // fields.
        var clips = new[] { new AnimationClip { name = "run" }, new AnimationClip { name = "idle" }, new AnimationClip { name = "jump" } };
        foreach (var c in clips) an.AddClip(c, c.name);
        Add<animations>(p, a => { a.run = clips[0]; a.idle = clips[1]; a.jump = clips[2]; a.JoyRightScript = crc; });
        // The camera is made after the player so SmoothFollow can target the player's transform.
        cam = Obj("Main Camera", 0, 1, -10, "MainCamera");
        cam.AddComponent<Camera>();
        Add<SmoothFollow>(cam, s => s.target = p.transform);
        // The timer trigger is 4x3x1 at z 3, just ahead of the player's start.
        tm = Add<timer>(Box(Obj("TimerStart", 0, 1.5f, 3), 4, 3, 1));
        // A solid wall tagged StopMovement, 1 unit wide and 40 long. Centred at z 15, it spans z
        // -5 to 35 along x 4.
        Box(Obj("StopWall", 4, 1.5f, 15, "StopMovement"), 1, 3, 40, false);
        var ar = Box(Obj("Arrow", -4, 1.5f, 0), 1, 3, 2);
        // The arrow's behaviour is given its own object as arrow.
        Add<arrow_0>(ar, a => a.arrow = ar);
        // The fall trigger is 60 long, so centred at z 15 it covers z -15 to 45 along x -10.
        Add<fall>(Box(Obj("Fall", -10, 1.5f, 15), 1, 3, 60), f => f.spawnPoint = spawn.transform);
        var ww = Box(Obj("WrongWay", 0, 1.5f, -4), 4, 3, 1);
        Add<wrongwaytrigger>(ww);
        // WrongWay is a 4x3x1 trigger at z -4, behind the start; its Point component is added
        // disabled.
        ww.AddComponent<Point>().enabled = false;
        var fps = Obj("FPS");
        fps.AddComponent<GUIText>();
        Add<FPScounter>(fps);
        // Common runs last because it needs tm and leftJoy.
        Common(tm, leftJoy);
    }

    /// <summary>
    /// The tag is set only when one is given.
    /// </summary>
    static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, string tag = null)
    {
        var g = new GameObject(name);
        g.transform.position = new Vector3(x, y, z);
        if (tag != null) g.tag = tag;
        return g;
    }

    /// <summary>
    /// Deactivates the object and returns it, so the call can wrap Obj inline.
    /// </summary>
    static GameObject Off(GameObject g)
    {
        g.SetActive(false);
        return g;
    }

    /// <summary>
    /// The collider is sized in local units and is a trigger unless trigger is false.
    /// </summary>
    static GameObject Box(GameObject g, float sx, float sy, float sz, bool trigger = true)
    {
        var c = g.AddComponent<BoxCollider>();
        c.size = new Vector3(sx, sy, sz);
        c.isTrigger = trigger;
        return g;
    }

    /// <summary>
    /// Each call makes a new object at the origin, whose clip carries only its name.
    /// </summary>
    static AudioSource Src(string name)
    {
        var a = Obj(name).AddComponent<AudioSource>();
        a.clip = new AudioClip { name = name };
        return a;
    }

    static GameObject Emitter(string name)
    {
        var e = Obj(name, 0, 10, 10).AddComponent<ParticleEmitter>();
        // The same number serves as each particle's x position and its energy. For example, the
        // first is emitted at (5,10,10) with zero velocity, size 1 and energy 5.
        foreach (var en in new[] { 5f, 15f, 8f, 20f }) e.Emit(new Vector3(en, 10, 10), Vector3.zero, 1, en, Color.white);
        return e.gameObject;
    }

    // Adds a behaviour, gives each null Texture field a blank named after the field (missing art), then wires it.
    static T Add<T>(GameObject g, Action<T> set = null) where T : Component
    {
        var c = g.AddComponent<T>();
        // A field gets the 1x1 Texture2D only if it is a public instance field, its type is
        // Texture or derives from it, and it is still null after AddComponent.
        foreach (var f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
            if (typeof(Texture).IsAssignableFrom(f.FieldType) && f.GetValue(c) == null) f.SetValue(c, new Texture2D(1, 1) { name = f.Name });
        // set runs after the fill, so wiring may replace a blank. Without set, the component is
        // returned as added.
        set?.Invoke(c);
        return c;
    }
}
