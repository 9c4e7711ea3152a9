// Stand-in for the Unity player loop: the host's side that lists the scenes, runs the frames, feeds input and reads what the game printed and drew.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public class GuiRecord
    {
        public string Kind, Text, Texture, Style;
        public Rect Rect;
        public float Alpha;

        public override string ToString()
        {
            string s = Kind;
            if (!string.IsNullOrEmpty(Text)) s += " \"" + Text.Replace("\n", "\\n") + "\"";
            if (Texture != null) s += " tex=" + Texture;
            if (!string.IsNullOrEmpty(Style)) s += " style=" + Style;
            s += string.Format(" at ({0:0},{1:0} {2:0}x{3:0})", Rect.x, Rect.y, Rect.width, Rect.height);
            return Alpha < 1f ? s + string.Format(" alpha={0:0.00}", Alpha) : s;
        }
    }

    public static class EngineHost
    {
        public const float FrameTime = 1f / 30f;
        public static List<KeyValuePair<string, Action>> Scenes = new List<KeyValuePair<string, Action>>();
        public static List<GuiRecord> Drawn = new List<GuiRecord>();
        public static bool QuitRequested;
        static List<string> output = new List<string>();
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Component> components = new List<Component>();
        internal static bool building;
        static int pendingLoad = -1;
        static AsyncOperation pendingOp;
        internal static List<Touch> touches = new List<Touch>();
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
        static Event frameEvent;

        public static IEnumerable<GameObject> Objects { get { return objects.Where(o => !o.destroyed).ToList(); } }

        public static void Print(string line) { output.Add(line); }

        public static List<string> TakeOutput()
        {
            List<string> lines = output;
            output = new List<string>();
            return lines;
        }

        public static GuiRecord FindDrawn(string what)
        {
            return Drawn.LastOrDefault(d => d.Kind == "Button" && ((d.Text ?? "").Trim() == what || d.Texture == what || d.Style == what));
        }

        public static void Reset()
        {
            ClearScene();
            output.Clear(); Drawn.Clear(); touches.Clear(); held.Clear(); keysUp.Clear();
            pendingLoad = -1; pendingOp = null; QuitRequested = false;
            Time.time = 0; Time.timeScale = 1;
            // The screen is fixed at 854x480 on reset, not read from a display as in Unity.
            Screen.width = 854; Screen.height = 480;
            Application.loadedLevel = -1; Application.loadedLevelName = "";
            PlayerPrefs.DeleteAll();
            AudioListener.volume = 1;
            Social.Active = new Local();
            Advertisement.isSupported = true; Advertisement.isInitialized = false; Advertisement.zonesReady = true;
            foreach (Type t in AppDomain.CurrentDomain.GetAssemblies().SelectMany(SafeTypes))
                if (t.IsSubclassOf(typeof(Component)) && t.Assembly != typeof(Component).Assembly) ResetStatics(t);
        }

        static IEnumerable<Type> SafeTypes(Assembly a)
        {
            try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }

        // Static fields of the game's behaviours go back to their defaults, as on a fresh start of the player.
        static void ResetStatics(Type t)
        {
            foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
        }

        internal static void RequestLoad(int index, AsyncOperation op)
        {
            pendingLoad = index;
            pendingOp = op;
        }

        static void ClearScene()
        {
            foreach (GameObject o in objects.ToList()) o.DestroyNow();
            objects.Clear(); components.Clear();
        }

        public static void LoadScene(int index)
        {
            ClearScene();
            Application.loadedLevel = index;
            Application.loadedLevelName = Scenes[index].Key;
            Print("[Scene] loaded " + index + " " + Scenes[index].Key);
            building = true;
            try { Scenes[index].Value(); }
            finally { building = false; }
            foreach (Component c in components.ToList()) c.TryAwake();
        }

        public static void Frame()
        {
            if (pendingLoad >= 0)
            {
                int index = pendingLoad;
                AsyncOperation op = pendingOp;
                pendingLoad = -1; pendingOp = null;
                LoadScene(index);
                if (op != null) op.isDone = true;
            }
            // Every frame advances time by a fixed 1/30 s times timeScale, whatever real time
            // passes, whereas Unity uses the measured frame time.
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            List<MonoBehaviour> live = Live();
            foreach (MonoBehaviour b in live) b.TryAwake();
            foreach (MonoBehaviour b in live) if (b.Runs && !b.started) { b.started = true; b.Send("Start"); }
            RaycastHit hit;
            if (frameEvent != null && frameEvent.type == EventType.MouseDown && Camera.main
                && Physics.Raycast(Camera.main.ScreenPointToRay(new Vector3(frameEvent.mousePosition.x, Screen.height - frameEvent.mousePosition.y, 0)), out hit, Mathf.Infinity))
                hit.collider.gameObject.SendToBehaviours("OnMouseDown");
            foreach (MonoBehaviour b in Live()) if (b.started) b.Send("Update");
            foreach (MonoBehaviour b in Live()) if (b.started) b.ResumeCoroutines();
            foreach (MonoBehaviour b in Live()) if (b.started) b.Send("LateUpdate");
            Drawn = new List<GuiRecord>();
            // OnGUI runs once per frame with one event: the queued input, or else Repaint. Unity
            // calls it for layout and repaint and again for each input event.
            Event.current = frameEvent ?? new Event { type = EventType.Repaint };
            GUI.color = Color.white;
            GUI.offsets.Clear();
            foreach (MonoBehaviour b in Live()) if (b.started) b.Send("OnGUI");
            Event.current = null;
            keysUp.Clear();
            frameEvent = null;
        }

        static List<MonoBehaviour> Live()
        {
            return components.OfType<MonoBehaviour>().Where(b => b.Runs).ToList();
        }

        public static void Wait(float seconds)
        {
            // Time passes only in whole frames: 0.1 s rounds to 3 frames, and anything under half
            // a frame runs none.
            int n = (int)Math.Round(seconds / FrameTime);
            for (int i = 0; i < n && !QuitRequested; i++) Frame();
        }

        public static void Click(float guiX, float guiY)
        {
            Vector2 p = new Vector2(guiX, guiY);
            frameEvent = new Event { type = EventType.MouseDown, mousePosition = p };
            Frame();
            frameEvent = new Event { type = EventType.MouseUp, mousePosition = p };
            Frame();
            Settle();
        }

        public static void Tap(float x, float y)
        {
            Vector2 p = new Vector2(x, y);
            TouchFrames(new Touch { position = p, phase = TouchPhase.Began, tapCount = 1 }, new Touch { position = p, phase = TouchPhase.Ended, tapCount = 1 });
        }

        public static void Swipe(Vector2 from, Vector2 to)
        {
            TouchFrames(new Touch { position = from, phase = TouchPhase.Began, tapCount = 1 },
                new Touch { position = to, phase = TouchPhase.Moved, tapCount = 1 },
                new Touch { position = to, phase = TouchPhase.Ended, tapCount = 1 });
        }

        static void TouchFrames(params Touch[] steps)
        {
            foreach (Touch t in steps)
            {
                touches.Clear();
                touches.Add(t);
                Frame();
            }
            touches.Clear();
        }

        public static void Key(KeyCode key)
        {
            frameEvent = new Event { type = EventType.KeyDown, keyCode = key };
            held.Add(key);
            Frame();
            held.Remove(key);
            keysUp.Add(key);
            frameEvent = new Event { type = EventType.KeyUp, keyCode = key };
            Frame();
            Settle();
        }

        // One plain frame lets the game act on the input, unless a scene load waits: then the loading screen stays shown.
        static void Settle()
        {
            if (pendingLoad < 0 && !QuitRequested) Frame();
        }

        public static void Hold(KeyCode key, float seconds)
        {
            held.Add(key);
            Wait(seconds);
            held.Remove(key);
        }
    }
}
