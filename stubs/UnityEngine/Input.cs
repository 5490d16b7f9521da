// Stand-in for UnityEngine.Input and Touch: nothing is pressed and nothing touches the screen unless a
// test sets it through the *StandIn methods (a press set before a frame counts as "down" in that frame).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        private static readonly HashSet<KeyCode> s_Held = new HashSet<KeyCode>();
        private static readonly Dictionary<KeyCode, int> s_DownFrame = new Dictionary<KeyCode, int>();
        private static readonly Dictionary<KeyCode, int> s_UpFrame = new Dictionary<KeyCode, int>();
        private static readonly Dictionary<string, float> s_Axes = new Dictionary<string, float>();
        private static Touch[] s_Touches = new Touch[0];

        public static Vector3 mousePosition { get; private set; }

        public static int touchCount
        {
            get { return s_Touches.Length; }
        }

        public static Touch GetTouch(int index)
        {
            return s_Touches[index];
        }

        public static bool GetKey(KeyCode key) { return s_Held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return s_DownFrame.TryGetValue(key, out int f) && f == Time.frameCount; }
        public static bool GetKeyUp(KeyCode key) { return s_UpFrame.TryGetValue(key, out int f) && f == Time.frameCount; }

        public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }

        /// <summary>
        /// An axis that was never set gives 0 in this stub, while Unity throws an ArgumentException
        /// for an axis that is not set up in the project's input settings.
        /// </summary>
        public static float GetAxis(string axisName)
        {
            return s_Axes.TryGetValue(axisName, out float v) ? v : 0f;
        }

        public static float GetAxisRaw(string axisName)
        {
            // Unity smooths GetAxis for keyboard and joystick input and leaves GetAxisRaw
            // unsmoothed, but in this stub both give the value that was set last.
            return GetAxis(axisName);
        }

        // ---- for tests ----

        /// <summary>Presses (true) or releases (false) a key or mouse button (KeyCode.Mouse0..2) from the next frame on.</summary>
        public static void SetKeyStandIn(KeyCode key, bool pressed)
        {
            if (pressed && s_Held.Add(key))
                s_DownFrame[key] = Time.frameCount + 1;
            else if (!pressed && s_Held.Remove(key))
                s_UpFrame[key] = Time.frameCount + 1;
        }

        public static void SetMousePositionStandIn(Vector3 position)
        {
            mousePosition = position;
        }

        public static void SetTouchesStandIn(params Touch[] touches)
        {
            s_Touches = touches == null ? new Touch[0] : (Touch[])touches.Clone();
        }

        public static void SetAxisStandIn(string axisName, float value)
        {
            s_Axes[axisName] = value;
        }

        internal static void ResetStandIn()
        {
            s_Held.Clear();
            s_DownFrame.Clear();
            s_UpFrame.Clear();
            s_Axes.Clear();
            s_Touches = new Touch[0];
            mousePosition = Vector3.zero;
        }
    }

    public enum EventType
    {
        MouseDown = 0,
        MouseUp = 1,
        MouseMove = 2,
        MouseDrag = 3,
        KeyDown = 4,
        KeyUp = 5,
        ScrollWheel = 6,
        Repaint = 7,
        Layout = 8,
        Used = 12
    }

    // Stand-in for UnityEngine.Event (the GUI event): holds what a test puts in; there is no GUI to send events.
    public sealed class Event
    {
        public static Event current { get; set; }

        /// <summary>
        /// Unity exposes type as a public read-write property, but here it is an internal field, so
        /// only code in this assembly can set it.
        /// </summary>
        internal EventType type;

        public EventType rawType
        {
            get { return type; }
        }
        public KeyCode keyCode { get; set; }
        public char character { get; set; }
    }
}
