// Stand-in for the engine's immediate-mode GUI and debug drawing (GUI, GUILayout, GUIStyle, Gizmos): the
// player never calls OnGUI or OnDrawGizmos here, and if a script calls these itself nothing is drawn and no
// button is ever clicked.
namespace UnityEngine
{
    public sealed class GUILayoutOption
    {
        internal readonly float m_Value;

        internal GUILayoutOption(float value)
        {
            m_Value = value;
        }
    }

    public class GUIStyle
    {
    }

    public static class GUI
    {
        public static bool Button(Rect position, string text)
        {
            return false;
        }

        public static void BeginGroup(Rect position)
        {
        }

        public static void EndGroup()
        {
        }
    }

    public static class GUILayout
    {
        public static GUILayoutOption Width(float width)
        {
            return new GUILayoutOption(width);
        }

        public static GUILayoutOption Height(float height)
        {
            return new GUILayoutOption(height);
        }

        public static void Label(string text, params GUILayoutOption[] options)
        {
        }

        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options)
        {
            return scrollPosition;
        }

        public static void EndScrollView()
        {
        }
    }

    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;

        public static void DrawSphere(Vector3 center, float radius)
        {
        }

        public static void DrawWireSphere(Vector3 center, float radius)
        {
        }

        public static void DrawRay(Vector3 from, Vector3 direction)
        {
        }
    }

    public static class GUIUtility
    {
        // The system clipboard is not reached from here; the buffer lives in this process.
        public static string systemCopyBuffer { get; set; } = "";
    }
}
