// Stand-in for the player's mouse and keyboard: commands typed on standard input, one a line, read on a
// background thread and run on the frame loop at the start of a frame (frames keep running while none come):
//   click <object path>         the NGUI click a press on that object gives: OnPress(true), OnPress(false) and
//                               OnClick sent to it, as NGUI's event camera does (UIEventListener.onClick,
//                               UIButton.onClick, UIButtonMessage and any script's OnClick receive it)
//   type <object path> <text>   sets the UIInput's value on that object, then submits it
//   drag <object path> <dx> <dy> the NGUI drag a mouse gives: the left button pressed on that object (OnPress(true)),
//                               the pointer moved dx, dy screen pixels from the object's screen point (OnDrag);
//                               the button stays held, frames run, until `release`
//   release                     lets the held button go: OnPress(false) to the object the drag pressed
//   where <object path>         prints the object's world position
//   text <object path>          prints the text of each active label (UILabel) on that object and under it
//   list                        the active panels (UIPanel) and their clickable objects, with their paths
//   frames <n>                  lets n frames run before the next command is read
//   quit                        Application.Quit (the program may refuse it)
// An object path is the names from the root object down, separated by '/' (as GameObject.Find takes it).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;

namespace Player
{
    internal static class TypedInput
    {
        private static int s_Frames;
        private static Type s_PanelType;
        private static Type s_InputType;
        private static Type s_LabelType;
        private static Type s_EventCameraType;
        private static GameObject s_Pressed;

        /// <summary>Counts a frame that has run (called by the frame loop).</summary>
        internal static void FrameDone()
        {
            Interlocked.Increment(ref s_Frames);
        }

        /// <summary>Starts reading standard input on a background thread.</summary>
        internal static void Start()
        {
            Thread reader = new Thread(ReadLines) { IsBackground = true, Name = "TypedInput" };
            reader.Start();
        }

        private static void ReadLines()
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0)
                    continue;
                string[] parts = line.Split(new[] { ' ' }, 2);
                string rest = parts.Length > 1 ? parts[1].Trim() : "";
                switch (parts[0])
                {
                    case "frames":
                        int n;
                        if (!int.TryParse(rest, out n) || n < 0)
                        {
                            Console.WriteLine("input: frames <n>");
                            break;
                        }
                        WaitFrames(Volatile.Read(ref s_Frames) + n);
                        break;
                    case "click":
                        PlayerLoopStandIn.Post(() => Click(rest));
                        break;
                    case "type":
                        string[] pathText = rest.Split(new[] { ' ' }, 2);
                        PlayerLoopStandIn.Post(() => Type(pathText[0], pathText.Length > 1 ? pathText[1] : ""));
                        break;
                    case "drag":
                        string[] pathDelta = rest.Split(' ');
                        int count = pathDelta.Length;
                        float dx, dy;
                        if (count < 3 || !float.TryParse(pathDelta[count - 2], NumberStyles.Float, CultureInfo.InvariantCulture, out dx)
                            || !float.TryParse(pathDelta[count - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out dy))
                        {
                            Console.WriteLine("input: drag <object path> <dx> <dy>");
                            break;
                        }
                        string dragPath = string.Join(" ", pathDelta, 0, count - 2);
                        PlayerLoopStandIn.Post(() => Drag(dragPath, dx, dy));
                        break;
                    case "release":
                        PlayerLoopStandIn.Post(Release);
                        break;
                    case "where":
                        PlayerLoopStandIn.Post(() => Where(rest));
                        break;
                    case "text":
                        PlayerLoopStandIn.Post(() => Text(rest));
                        break;
                    case "list":
                        PlayerLoopStandIn.Post(List);
                        break;
                    case "quit":
                        Quit();
                        break;
                    default:
                        Console.WriteLine("input: unknown command '" + parts[0] + "' (click, type, drag, release, where, text, list, frames, quit)");
                        break;
                }
            }
        }

        private static void WaitFrames(int until)
        {
            while (Volatile.Read(ref s_Frames) < until && !PlayerLoopStandIn.QuitRequested)
                Thread.Sleep(5);
        }

        // Application.Quit, as closing the window asks; the program may refuse it (Application.wantsToQuit).
        // The request is handled at the end of the frame that takes it, at the latest the second from now.
        private static void Quit()
        {
            int asked = Volatile.Read(ref s_Frames);
            PlayerLoopStandIn.Post(Application.Quit);
            WaitFrames(asked + 2);
            if (!PlayerLoopStandIn.QuitRequested)
                Console.WriteLine("input: the program refused to quit (Application.wantsToQuit); Ctrl+C ends the player");
        }

        private static GameObject FindActive(string path)
        {
            GameObject go = path.Length == 0 ? null : GameObject.Find(path);
            if (go == null)
                Console.WriteLine("input: no active object at '" + path + "'");
            return go;
        }

        private static void Click(string path)
        {
            GameObject go = FindActive(path);
            if (go == null)
                return;
            Console.WriteLine("input: click " + PathOf(go.transform));
            go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
            go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
            if (go.activeInHierarchy)
                go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        }

        // The mouse on NGUI's event camera: the pointer at the object's screen point plus (dx, dy), the left button
        // down on that object, one move (OnDrag with the pointer's delta); the button stays held.
        private static void Drag(string path, float dx, float dy)
        {
            GameObject go = FindActive(path);
            if (go == null)
                return;
            Release();
            Type eventCameraType = FindType(ref s_EventCameraType, "UICamera");
            Camera camera = (Camera)eventCameraType.GetProperty("currentCamera").GetValue(null);
            Vector3 start = camera.WorldToScreenPoint(go.transform.position);
            Vector2 delta = new Vector2(dx, dy);
            Vector2 end = new Vector2(start.x + dx, start.y + dy);
            Console.WriteLine("input: drag " + PathOf(go.transform) + " by " + dx + ", " + dy);
            Input.SetMousePositionStandIn(start);
            eventCameraType.GetField("lastEventPosition").SetValue(null, new Vector2(start.x, start.y));
            Input.SetKeyStandIn(KeyCode.Mouse0, true);
            s_Pressed = go;
            go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
            Input.SetMousePositionStandIn(end);
            eventCameraType.GetField("lastEventPosition").SetValue(null, end);
            if (go.activeInHierarchy)
                go.SendMessage("OnDrag", delta, SendMessageOptions.DontRequireReceiver);
        }

        private static void Release()
        {
            if (s_Pressed == null)
                return;
            GameObject go = s_Pressed;
            s_Pressed = null;
            Console.WriteLine("input: release " + PathOf(go.transform));
            Input.SetKeyStandIn(KeyCode.Mouse0, false);
            go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
        }

        private static void Where(string path)
        {
            GameObject go = FindActive(path);
            if (go != null)
                Console.WriteLine("input: where " + PathOf(go.transform) + " " + go.transform.position);
        }

        private static void Text(string path)
        {
            GameObject go = FindActive(path);
            Type labelType = FindType(ref s_LabelType, "UILabel");
            if (go == null || labelType == null)
                return;
            foreach (Component label in go.GetComponentsInChildren<Component>())
            {
                if (labelType.IsInstanceOfType(label))
                    Console.WriteLine("input: text " + PathOf(label.transform) + " \"" + labelType.GetProperty("text").GetValue(label) + "\"");
            }
        }

        private static void Type(string path, string text)
        {
            GameObject go = FindActive(path);
            if (go == null)
                return;
            Type inputType = FindType(ref s_InputType, "UIInput");
            Component input = inputType == null ? null : go.transform.GetComponent(inputType);
            if (input == null)
            {
                Console.WriteLine("input: '" + path + "' has no UIInput");
                return;
            }
            Console.WriteLine("input: type " + PathOf(go.transform) + " \"" + text + "\"");
            inputType.GetProperty("value").SetValue(input, text);
            inputType.GetMethod("Submit").Invoke(input, null);
        }

        // Every active UIPanel and, under it (not under a nested panel), the objects a click reaches: those
        // with an enabled collider (what NGUI's event camera hits) or a script that takes OnClick.
        private static void List()
        {
            Type panelType = FindType(ref s_PanelType, "UIPanel");
            StringBuilder sb = new StringBuilder();
            List<Transform> panels = new List<Transform>();
            foreach (Transform t in UnityEngine.Object.FindObjectsOfType<Transform>())
            {
                if (panelType != null && t.GetComponent(panelType) != null)
                    panels.Add(t);
            }
            panels.Sort((a, b) => string.CompareOrdinal(PathOf(a), PathOf(b)));
            foreach (Transform panel in panels)
            {
                sb.Append("panel ").Append(PathOf(panel)).Append('\n');
                AppendClickable(panel, panel, panelType, sb);
            }
            if (panels.Count == 0)
                sb.Append("no active panels\n");
            Console.Write(sb.ToString());
        }

        private static void AppendClickable(Transform t, Transform panel, Type panelType, StringBuilder sb)
        {
            if (!t.gameObject.activeInHierarchy)
                return;
            if (t != panel && panelType != null && t.GetComponent(panelType) != null)
                return;
            if (IsClickable(t.gameObject))
                sb.Append("  ").Append(PathOf(t)).Append('\n');
            for (int i = 0; i < t.childCount; i++)
                AppendClickable(t.GetChild(i), panel, panelType, sb);
        }

        private static bool IsClickable(GameObject go)
        {
            Collider collider = go.GetComponent<Collider>();
            if (collider != null && collider.enabled)
                return true;
            foreach (MonoBehaviour mb in go.transform.GetComponents<MonoBehaviour>())
            {
                for (Type t = mb.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (m.Name == "OnClick")
                            return true;
                    }
                }
            }
            return false;
        }

        private static string PathOf(Transform t)
        {
            string path = t.name;
            for (Transform p = t.parent; p != null; p = p.parent)
                path = p.name + "/" + path;
            return path;
        }

        private static Type FindType(ref Type cached, string name)
        {
            if (cached != null)
                return cached;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = a.GetType(name, false);
                if (t != null)
                    return cached = t;
            }
            return null;
        }
    }
}
