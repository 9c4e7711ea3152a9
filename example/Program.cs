// The start: loads the menu, then runs the player's commands from standard input, printing what the game printed and drew.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Invariant culture makes float.Parse and the printed vectors use '.' as the decimal mark on any
// machine.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
EngineHost.Scenes = Scenes.All;
EngineHost.LoadScene(0);
EngineHost.Frame();
Show();
string line;
// The loop stops on a quit request from the host, at end of input, or on a line reading "quit".
while (!EngineHost.QuitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    Console.WriteLine("> " + line);
    var a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // The text after the first word, trimmed, e.g. "click High Scores" gives "High Scores".
    var rest = a.Length > 1 ? line.Trim().Substring(a[0].Length).Trim() : "";
    float x = 0, y = 0;
    // True only for exactly two arguments that both parse as floats, so "click 10 20" takes the
    // coordinate case.
    bool xy = a.Length == 3 && float.TryParse(a[1], out x) && float.TryParse(a[2], out y);
    switch (a.FirstOrDefault())
    {
        case "wait" when a.Length == 2: EngineHost.Wait(float.Parse(a[1])); break;
        case "click" when xy: EngineHost.Click(x, y); break;
        // Clicks the centre of the drawn element's rectangle.
        case "click" when EngineHost.FindDrawn(rest) is GuiRecord r: EngineHost.Click(r.Rect.x + r.Rect.width / 2, r.Rect.y + r.Rect.height / 2); break;
        case "click": Console.WriteLine("not drawn: " + rest); break;
        case "tap" when xy: EngineHost.Tap(x, y); break;
        // Drags 150 units from a fixed start point; the diagonals come from unit vectors, e.g.
        // upright ends near (533, 346).
        case "swipe" when Dir(rest) is Vector2 d: EngineHost.Swipe(new Vector2(427, 240), new Vector2(427, 240) + d * 150); break;
        case "key" when a.Length == 2: EngineHost.Key(Key(a[1])); break;
        case "hold" when a.Length == 3: EngineHost.Hold(Key(a[1]), float.Parse(a[2])); break;
        case "where": Where(rest); break;
        default: Console.WriteLine("usage: wait S | click TEXT | click X Y | tap X Y | swipe up|down|left|right|upleft|upright | key NAME | hold NAME S | where NAME | quit"); break;
    }
    Show();
}

static void Show()
{
    foreach (var l in EngineHost.TakeOutput()) Console.WriteLine(l);
    Console.WriteLine("-- screen --");
    foreach (var r in EngineHost.Drawn) Console.WriteLine(r);
}

// The names up, down, left and right map to the arrow keys, and the parse ignores case.
static KeyCode Key(string n) => Enum.Parse<KeyCode>(n is "up" or "down" or "left" or "right" ? n + "Arrow" : n, true);

// Any other name gives null, so the swipe case fails and the usage line prints.
static Vector2? Dir(string n) => n switch
{
    "up" => new Vector2(0, 1), "down" => new Vector2(0, -1), "left" => new Vector2(-1, 0), "right" => new Vector2(1, 0),
    "upleft" => new Vector2(-0.7071f, 0.7071f), "upright" => new Vector2(0.7071f, 0.7071f), _ => null
};

static void Where(string n)
{
    var o = EngineHost.Objects.FirstOrDefault(g => g.name == n);
    // Unity's bool conversion treats a missing or destroyed object as false.
    if (!o) { Console.WriteLine("no object " + n); return; }
    var s = n + " at " + o.transform.position + " euler " + o.transform.eulerAngles + " active " + o.activeSelf;
    if (o.GetComponent<GUIText>() is GUIText t) s += " text \"" + t.text + "\"";
    if (o.GetComponent<GUITexture>() is GUITexture u) s += " inset " + u.pixelInset;
    if (o.GetComponent<Animation>() is Animation an && an.playing != null) s += " playing " + an.playing;
    Console.WriteLine(s);
}
