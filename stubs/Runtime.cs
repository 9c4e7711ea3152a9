// Stand-in for Unity's runtime services (Time, Input, Screen, Application, PlayerPrefs, Debug, audio, animation, GUI elements, particles, device calls): plain state, printed where a player would see or hear it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float time, deltaTime, timeScale = 1;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int tapCount;
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        public static Touch[] touches { get { return EngineHost.touches.ToArray(); } }
        public static int touchCount { get { return EngineHost.touches.Count; } }
        public static Touch GetTouch(int index) { return EngineHost.touches[index]; }
        public static bool GetKeyUp(KeyCode key) { return EngineHost.keysUp.Contains(key); }
        public static bool GetButton(string buttonName) { return buttonName == "Jump" && EngineHost.held.Contains(KeyCode.Space); }

        public static float GetAxis(string axisName)
        {
            KeyCode minus = axisName == "Horizontal" ? KeyCode.LeftArrow : KeyCode.DownArrow, plus = axisName == "Horizontal" ? KeyCode.RightArrow : KeyCode.UpArrow;
            return (EngineHost.held.Contains(plus) ? 1 : 0) - (EngineHost.held.Contains(minus) ? 1 : 0);
        }
    }

    public static class Screen
    {
        public static int width = 854, height = 480;
    }

    public static class Application
    {
        public static int loadedLevel = -1;
        public static string loadedLevelName = "";

        public static void LoadLevel(int index) { EngineHost.RequestLoad(index, null); }
        public static void LoadLevel(string name) { LoadLevel(EngineHost.Scenes.FindIndex(s => s.Key == name)); }

        public static AsyncOperation LoadLevelAsync(int index)
        {
            AsyncOperation op = new AsyncOperation();
            EngineHost.RequestLoad(index, op);
            return op;
        }

        public static void OpenURL(string url) { EngineHost.Print("[URL] " + url); }

        public static void Quit()
        {
            EngineHost.Print("[App] Quit");
            EngineHost.QuitRequested = true;
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> prefs = new Dictionary<string, object>();
        public static bool HasKey(string key) { return prefs.ContainsKey(key); }
        public static void DeleteKey(string key) { prefs.Remove(key); }
        public static void DeleteAll() { prefs.Clear(); }
        public static void SetFloat(string key, float value) { prefs[key] = value; }
        public static void SetInt(string key, int value) { prefs[key] = value; }
        public static void SetString(string key, string value) { prefs[key] = value; }
        public static float GetFloat(string key) { object v; return prefs.TryGetValue(key, out v) && v is float ? (float)v : 0f; }
        public static int GetInt(string key) { object v; return prefs.TryGetValue(key, out v) && v is int ? (int)v : 0; }
        public static string GetString(string key) { object v; return prefs.TryGetValue(key, out v) && v is string ? (string)v : ""; }
    }

    public static class Debug
    {
        public static void Log(object message) { EngineHost.Print("[Log] " + message); }
        public static void LogWarning(object message) { EngineHost.Print("[Warning] " + message); }
        public static void LogError(object message) { EngineHost.Print("[Error] " + message); }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class AudioClip : Object { }

    public class AnimationClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
            EngineHost.Print("[Sound] play " + (clip ? clip.name : "(none)") + " on " + gameObject.name);
        }

        public void Stop()
        {
            if (isPlaying) EngineHost.Print("[Sound] stop " + (clip ? clip.name : "(none)") + " on " + gameObject.name);
            isPlaying = false;
        }
    }

    public enum PlayMode { StopAll = 4 }

    public class Animation : Behaviour
    {
        List<string> clips = new List<string>();
        public string playing;
        public void AddClip(AnimationClip clip, string newName) { clips.Add(newName); }
        public bool Play(string animation, PlayMode mode)
        {
            if (!clips.Contains(animation)) return false;
            playing = animation;
            return true;
        }
    }

    public class GUIText : Behaviour
    {
        public string text = "";
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;
    }

    public class Texture : Object { }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { }
    }

    public class Light : Behaviour
    {
        public float intensity = 1;
    }

    public class Terrain : Behaviour
    {
        public float heightmapPixelError = 5;
        public static Terrain activeTerrain { get { return EngineHost.components.OfType<Terrain>().FirstOrDefault(t => t.gameObject.activeInHierarchy); } }
    }

    public struct Particle
    {
        public Vector3 position, velocity;
        public float energy, size;
        public Color color;
    }

    public class ParticleEmitter : Component
    {
        List<Particle> list = new List<Particle>();
        public Particle[] particles { get { return list.ToArray(); } set { list = value.ToList(); } }
        public int particleCount { get { return list.Count; } }
        public void Emit(Vector3 pos, Vector3 velocity, float size, float energy, Color color)
        {
            list.Add(new Particle { position = pos, velocity = velocity, size = size, energy = energy, color = color });
        }
    }

    public enum AndroidActivityIndicatorStyle { InversedLarge = 1 }

    public static class Handheld
    {
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
        public static void StartActivityIndicator() { EngineHost.Print("[Device] activity indicator started"); }
        public static void StopActivityIndicator() { EngineHost.Print("[Device] activity indicator stopped"); }
    }

    public class AndroidJavaObject
    {
        public AndroidJavaObject(string className, params object[] args)
        {
            EngineHost.Print("[Java] new " + className + "(" + string.Join(", ", args.Select(a => a is string ? "\"" + a + "\"" : a)) + ")");
        }
    }
}
