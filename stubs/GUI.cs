// Stand-in for Unity's immediate-mode GUI (GUI, GUILayout areas, GUIStyle, Event): nothing is rendered; each draw of a pass is recorded for the host.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum EventType { MouseDown = 0, MouseUp = 1, KeyDown = 4, KeyUp = 5, Repaint = 7, Used = 12 }
    public enum KeyCode { None = 0, Space = 32, Escape = 27, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276 }
    public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

    public class Event
    {
        public static Event current;
        public EventType type;
        public KeyCode keyCode;
        public Vector2 mousePosition;
        public void Use() { type = EventType.Used; }
    }

    [Serializable]
    public class GUIStyleState
    {
        public Color textColor = Color.black;
    }

    [Serializable]
    public class GUIStyle
    {
        public string name = "";
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
        public Vector2 contentOffset;
        /// <summary>
        /// This stub makes a new style that has only the name, whereas Unity looks the name up in
        /// the current GUI skin.
        /// </summary>
        public static implicit operator GUIStyle(string name) { return new GUIStyle { name = name }; }
    }

    public class GUIContent
    {
        public string text;
        public Texture image;
        public GUIContent(string text, Texture image) { this.text = text; this.image = image; }
    }

    public class GUILayoutOption { }

    public static class GUI
    {
        public static Color color = Color.white;
        internal static Stack<Vector2> offsets = new Stack<Vector2>();

        internal static Rect Place(Rect r)
        {
            Vector2 o = offsets.Count > 0 ? offsets.Peek() : new Vector2(0, 0);
            return new Rect(r.x + o.x, r.y + o.y, r.width, r.height);
        }

        internal static void Record(string kind, Rect screenRect, string text, Texture image, GUIStyle style)
        {
            EngineHost.Drawn.Add(new GuiRecord { Kind = kind, Rect = screenRect, Text = text, Texture = image == null ? null : image.name, Style = style == null ? null : style.name, Alpha = color.a });
        }

        static bool DoButton(Rect position, string text, Texture image, GUIStyle style)
        {
            Rect r = Place(position);
            Record("Button", r, text, image, style);
            Event e = Event.current;
            // Here any MouseUp inside the rect counts as a click, with no matching MouseDown
            // needed; Unity also needs the press to begin on the button.
            if (e == null || e.type != EventType.MouseUp || !r.Contains(e.mousePosition)) return false;
            e.Use();
            return true;
        }

        public static bool Button(Rect position, string text) { return DoButton(position, text, null, null); }
        public static bool Button(Rect position, string text, GUIStyle style) { return DoButton(position, text, null, style); }
        public static bool Button(Rect position, Texture image, GUIStyle style) { return DoButton(position, null, image, style); }
        public static bool Button(Rect position, GUIContent content, GUIStyle style) { return DoButton(position, content.text, content.image, style); }
        public static void Label(Rect position, string text, GUIStyle style) { Record("Label", Place(position), text, null, style); }
        public static void DrawTexture(Rect position, Texture image) { Record("Texture", Place(position), null, image, null); }
        /// <summary>
        /// The scale mode, alpha blending and aspect arguments are ignored in this stub.
        /// </summary>
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) { DrawTexture(position, image); }
    }

    public static class GUILayout
    {
        public static void BeginArea(Rect screenRect, GUIStyle style) { BeginArea(screenRect, "", style); }

        public static void BeginArea(Rect screenRect, string text, GUIStyle style)
        {
            Rect r = GUI.Place(screenRect);
            if (!string.IsNullOrEmpty(text)) GUI.Record("Area", r, text, null, style);
            GUI.offsets.Push(new Vector2(r.x, r.y));
        }

        public static void EndArea() { GUI.offsets.Pop(); }
        /// <summary>
        /// Horizontal and vertical groups lay out nothing here, unlike in Unity; only areas shift
        /// positions.
        /// </summary>
        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void EndHorizontal() { }
        public static void BeginVertical(params GUILayoutOption[] options) { }
        public static void EndVertical() { }
    }
}
