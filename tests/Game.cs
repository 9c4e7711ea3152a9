/*
 * Drives the example's scenes through EngineHost for the tests. Start resets the engine, installs
 * every scene, stores the given PlayerPrefs keys, then loads the scene and runs one frame, keeping
 * its output in Printed. Take adds later output to Printed, and the input helpers send swipes and
 * clicks. Probe samples a value once per frame.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the example's scenes on a fresh engine, as the example does.
public static class Game
{
    public static List<string> Printed = new List<string>();

    public static void Start(int scene, params string[] storedKeys)
    {
        Fresh();
        // Keys are stored after the reset and before the load, so the scene's first frame already
        // finds them.
        foreach (string key in storedKeys) PlayerPrefs.SetString(key, "stored");
        Load(scene);
    }

    public static void Fresh()
    {
        EngineHost.Reset();
        EngineHost.Scenes = Scenes.All;
    }

    public static void Load(int scene)
    {
        EngineHost.LoadScene(scene);
        EngineHost.Frame();
        // Printed is replaced here, so output from a previous load is dropped.
        Printed = EngineHost.TakeOutput();
    }

    public static List<string> Take()
    {
        List<string> lines = EngineHost.TakeOutput();
        Printed.AddRange(lines);
        return lines;
    }

    /// <summary>
    /// Swipes start at the fixed point (427, 240), and dx, dy are pixel offsets from it.
    /// </summary>
    public static void Swipe(float dx, float dy) { EngineHost.Swipe(new Vector2(427, 240), new Vector2(427 + dx, 240 + dy)); }
    /// <summary>
    /// Clicks the centre of the first drawn element matching the text, and fails the test if
    /// nothing matches.
    /// </summary>
    public static void Click(string what) { GuiRecord r = EngineHost.FindDrawn(what); Assert.NotNull(r); EngineHost.Click(r.Rect.x + r.Rect.width / 2, r.Rect.y + r.Rect.height / 2); }
    public static GameObject Find(string name) { return EngineHost.Objects.First(o => o.name == name); }
    public static T Get<T>(string name) where T : Component { return Find(name).GetComponent<T>(); }
    public static bool Shows(string text) { return EngineHost.Drawn.Any(d => (d.Text ?? "").Contains(text) || d.Texture == text); }
}

// Records each frame what a script of the scene reads.
public class Probe : MonoBehaviour
{
    public System.Func<string> read;
    public List<string> seen = new List<string>();
    void Update() { seen.Add(read()); }
}
