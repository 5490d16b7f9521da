// Stand-in for the Unity player's frame loop: keeps the live GameObjects and scripts, and runs one frame
// at a time (Start, FixedUpdate, Update, Invoke timers, coroutines, LateUpdate, end of frame, deferred
// Destroy, quit). The console player and the tests call LoadFirstScene, RunFrame / RunFrames / RunUntil.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class PlayerLoopStandIn
    {
        private static readonly List<GameObject> s_GameObjects = new List<GameObject>();
        private static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        private static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        private static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        private static readonly List<PendingDestroy> s_PendingDestroys = new List<PendingDestroy>();
        private static readonly Queue<Action> s_MainThreadQueue = new Queue<Action>();
        private static bool s_QuitRequested;
        private static bool s_QuitDone;

        private class InvokeEntry
        {
            public MonoBehaviour Owner;
            public string Method;
            public float Time;
            public float Repeat;
        }

        private class PendingDestroy
        {
            public Object Target;
            public float Time;
        }

        /// <summary>
        /// Seconds each frame advances the clock by. 0 (the default) follows the real clock; a positive
        /// value gives a simulated clock (Time.time, Time.realtimeSinceStartup and the waits all follow
        /// it), so a test can run frames quickly and deterministically.
        /// </summary>
        public static float FixedFrameTime { get; set; }

        /// <summary>True once Application.Quit has been accepted and OnApplicationQuit has run.</summary>
        public static bool QuitRequested
        {
            get { return s_QuitDone; }
        }

        /// <summary>When true an exception thrown by a script is rethrown from RunFrame instead of being logged.</summary>
        public static bool RethrowExceptions { get; set; }

        /// <summary>Exceptions thrown by scripts (logged, as a player does, and kept here).</summary>
        public static readonly List<Exception> ScriptExceptions = new List<Exception>();

        /// <summary>The platform Application.platform reports. Default WindowsPlayer, or the environment
        /// variable UNITY_PLATFORM naming a RuntimePlatform value.</summary>
        public static RuntimePlatform Platform { get; set; } = DefaultPlatform();

        private static RuntimePlatform DefaultPlatform()
        {
            string env = Environment.GetEnvironmentVariable("UNITY_PLATFORM");
            if (!string.IsNullOrEmpty(env) && Enum.TryParse(env, true, out RuntimePlatform p))
                return p;
            return RuntimePlatform.WindowsPlayer;
        }

        /// <summary>Runs one frame.</summary>
        public static void RunFrame()
        {
            if (s_QuitDone)
                return;
            Time.BeginFrame(FixedFrameTime);
            RunMainThreadQueue();

            RunPendingStarts();

            // FixedUpdate once a frame.
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (mb.m_Started && mb.isActiveAndEnabled)
                    CallMessage(mb, "FixedUpdate");
            }

            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (mb.m_Started && mb.isActiveAndEnabled)
                    CallMessage(mb, "Update");
            }
            RunInvokes();
            ResumeCoroutines(null);
            RunPendingStarts();
            // The directors' update (timelines), after Update and before LateUpdate.
            Playables.PlayableDirector.UpdateAll();
            // The animators' update (state machines), likewise.
            Animator.UpdateAll();

            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (mb.m_Started && mb.isActiveAndEnabled)
                    CallMessage(mb, "LateUpdate");
            }

            ResumeCoroutines(typeof(WaitForEndOfFrame));
            RunPendingDestroys();
            Compact();

            if (s_QuitRequested)
                FinishQuit();
        }

        /// <summary>Loads the first scene as a player does: one GameObject named after the first component,
        /// with these components (Awake and OnEnable run now), then the scene's loaded event. Start runs in
        /// the first frame.</summary>
        public static GameObject LoadFirstScene(params Type[] components)
        {
            GameObject go = new GameObject(components.Length > 0 ? components[0].Name : "Main");
            foreach (Type t in components)
                go.AddComponent(t);
            SceneManagement.SceneManager.RaiseSceneLoaded();
            return go;
        }

        /// <summary>Runs n frames (fewer if the program quits).</summary>
        public static void RunFrames(int n)
        {
            for (int i = 0; i < n && !s_QuitDone; i++)
                RunFrame();
        }

        /// <summary>Runs frames until the condition holds (checked before each frame) or maxFrames have
        /// run; returns whether the condition holds. With the real clock, sleepMilliseconds between frames
        /// lets downloads and timers advance.</summary>
        public static bool RunUntil(Func<bool> condition, int maxFrames, int sleepMilliseconds = 0)
        {
            for (int i = 0; i < maxFrames && !s_QuitDone; i++)
            {
                if (condition())
                    return true;
                RunFrame();
                if (sleepMilliseconds > 0)
                    Thread.Sleep(sleepMilliseconds);
            }
            return condition();
        }

        /// <summary>Destroys every GameObject, drops every timer and coroutine, and resets the clock, the
        /// quit flag, the active scene and the input; for tests that need a fresh player.</summary>
        public static void Reset()
        {
            foreach (GameObject go in s_GameObjects.ToArray())
            {
                if (Object.IsAlive(go) && go.transform.parent == null)
                    go.DestroyNow();
            }
            s_GameObjects.Clear();
            s_Behaviours.Clear();
            s_Coroutines.Clear();
            s_Invokes.Clear();
            s_PendingDestroys.Clear();
            lock (s_MainThreadQueue)
                s_MainThreadQueue.Clear();
            s_QuitRequested = false;
            s_QuitDone = false;
            ScriptExceptions.Clear();
            lock (Resources.s_Registered)
                Resources.s_Registered.Clear();
            lock (Resources.s_Loaded)
                Resources.s_Loaded.Clear();
            Time.ResetClock();
            Input.ResetStandIn();
            Playables.PlayableDirector.ResetStandIn();
            Animator.ResetStandIn();
            SceneManagement.SceneManager.ResetStandIn();
        }

        /// <summary>Makes Resources.Load(path) return this asset (for asset kinds that have no file form here,
        /// such as prefabs, materials and atlases).</summary>
        public static void AddResource(string path, Object asset)
        {
            lock (Resources.s_Registered)
                Resources.s_Registered[path.Replace('\\', '/').TrimStart('/')] = asset;
        }

        /// <summary>Queues an action to run on the frame loop's thread at the start of the next frame.</summary>
        public static void Post(Action action)
        {
            lock (s_MainThreadQueue)
                s_MainThreadQueue.Enqueue(action);
        }

        private static void RunMainThreadQueue()
        {
            while (true)
            {
                Action a;
                lock (s_MainThreadQueue)
                {
                    if (s_MainThreadQueue.Count == 0)
                        return;
                    a = s_MainThreadQueue.Dequeue();
                }
                try
                {
                    a();
                }
                catch (Exception e)
                {
                    ReportException(e);
                }
            }
        }

        // ---- registry ----

        internal static void RegisterGameObject(GameObject go)
        {
            s_GameObjects.Add(go);
        }

        internal static void UnregisterGameObject(GameObject go)
        {
            s_GameObjects.Remove(go);
        }

        internal static void RegisterBehaviour(MonoBehaviour mb)
        {
            s_Behaviours.Add(mb);
        }

        internal static IEnumerable<GameObject> AllGameObjects()
        {
            foreach (GameObject go in s_GameObjects.ToArray())
            {
                if (Object.IsAlive(go))
                    yield return go;
            }
        }

        internal static List<GameObject> RootGameObjects()
        {
            List<GameObject> roots = new List<GameObject>();
            foreach (GameObject go in s_GameObjects)
            {
                if (Object.IsAlive(go) && go.transform.parent == null)
                    roots.Add(go);
            }
            return roots;
        }

        internal static int RootIndex(Transform t)
        {
            return RootGameObjects().IndexOf(t.gameObject);
        }

        internal static IEnumerable<Object> EnumerateSceneObjects(Type type, bool includeInactive)
        {
            foreach (GameObject go in AllGameObjects())
            {
                if (!includeInactive && !go.activeInHierarchy)
                    continue;
                if (type.IsInstanceOfType(go))
                {
                    yield return go;
                    continue;
                }
                foreach (Component c in go.ComponentsSnapshot())
                {
                    if (Object.IsAlive(c) && type.IsInstanceOfType(c))
                        yield return c;
                }
            }
        }

        private static void Compact()
        {
            s_Behaviours.RemoveAll(mb => mb.m_Destroyed);
            s_Coroutines.RemoveAll(c => c.m_Done);
        }

        // ---- calling scripts ----

        internal static void CallMessage(MonoBehaviour mb, string message)
        {
            MethodInfo m = ScriptMethods.Find(mb.GetType(), message);
            if (m == null)
                return;
            object result = InvokeScriptMethod(mb, m, null);
            if (result is IEnumerator routine && Object.IsAlive(mb) && mb.gameObject.activeInHierarchy)
                StartCoroutine(mb, routine, null);
        }

        internal static void CallScriptableMessage(ScriptableObject o, string message)
        {
            MethodInfo m = ScriptMethods.Find(o.GetType(), message);
            if (m != null)
                InvokeScriptMethod(o, m, null);
        }

        internal static object InvokeScriptMethod(object target, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ReportException(e.InnerException ?? e);
                return null;
            }
        }

        internal static void ReportException(Exception e)
        {
            ScriptExceptions.Add(e);
            if (RethrowExceptions)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e).Throw();
            Debug.LogException(e);
        }

        private static void RunPendingStarts()
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (!mb.m_Started && mb.m_Awoken && mb.isActiveAndEnabled)
                {
                    mb.m_Started = true;
                    CallMessage(mb, "Start");
                }
            }
        }

        // ---- Invoke ----

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
        {
            if (ScriptMethods.FindMessageTarget(owner.GetType(), method, null) == null)
            {
                Debug.LogError("Trying to Invoke method: " + owner.GetType().Name + "." + method + " couldn't be called.");
                return;
            }
            s_Invokes.Add(new InvokeEntry { Owner = owner, Method = method, Time = Time.time + Math.Max(0f, time), Repeat = repeat });
        }

        internal static void CancelInvokesOf(MonoBehaviour owner, string method)
        {
            s_Invokes.RemoveAll(e => ReferenceEquals(e.Owner, owner) && (method == null || e.Method == method));
        }

        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            return s_Invokes.Exists(e => ReferenceEquals(e.Owner, owner) && (method == null || e.Method == method));
        }

        private static void RunInvokes()
        {
            float now = Time.time;
            foreach (InvokeEntry e in s_Invokes.ToArray())
            {
                if (!s_Invokes.Contains(e) || e.Time > now)
                    continue;
                if (!Object.IsAlive(e.Owner))
                {
                    s_Invokes.Remove(e);
                    continue;
                }
                if (e.Repeat > 0f)
                    e.Time += e.Repeat;
                else
                    s_Invokes.Remove(e);
                if (!e.Owner.gameObject.activeInHierarchy && e.Repeat > 0f)
                    continue;
                MethodInfo m = ScriptMethods.FindMessageTarget(e.Owner.GetType(), e.Method, null);
                if (m != null)
                    InvokeScriptMethod(e.Owner, m, m.GetParameters().Length == 0 ? null : new object[] { null });
            }
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            Coroutine c = new Coroutine { m_Owner = owner, m_Routine = routine, m_MethodName = methodName };
            s_Coroutines.Add(c);
            Step(c);
            return c;
        }

        internal static void StopCoroutine(MonoBehaviour owner, IEnumerator routine, Coroutine coroutine, string methodName)
        {
            foreach (Coroutine c in s_Coroutines.ToArray())
            {
                if (c.m_Done || !ReferenceEquals(c.m_Owner, owner))
                    continue;
                if ((routine != null && ReferenceEquals(c.m_Routine, routine))
                    || (coroutine != null && ReferenceEquals(c, coroutine))
                    || (methodName != null && c.m_MethodName == methodName))
                    StopTree(c);
            }
        }

        private static void StopTree(Coroutine c)
        {
            c.m_Done = true;
            if (c.m_Wait is Coroutine child && child.m_Parent == c)
                StopTree(child);
        }

        internal static void StopCoroutinesOf(MonoBehaviour owner)
        {
            foreach (Coroutine c in s_Coroutines)
            {
                if (ReferenceEquals(c.m_Owner, owner))
                    c.m_Done = true;
            }
        }

        // Advances the routine to its next yield and records what it waits on.
        private static void Step(Coroutine c)
        {
            if (c.m_Done)
                return;
            c.m_StepFrame = Time.frameCount;
            bool more;
            try
            {
                more = c.m_Routine.MoveNext();
            }
            catch (Exception e)
            {
                c.m_Done = true;
                ReportException(e);
                return;
            }
            if (!more)
            {
                c.m_Done = true;
                // A routine waiting on this nested one goes on at once, as in the engine.
                Coroutine parent = c.m_Parent;
                if (parent != null && !parent.m_Done && ReferenceEquals(parent.m_Wait, c))
                    Step(parent);
                return;
            }
            object current = c.m_Routine.Current;
            c.m_Wait = current;
            if (current is WaitForSeconds wfs)
            {
                c.m_ResumeTime = Time.time + wfs.m_Seconds;
            }
            else if (current is IEnumerator nested && !(current is Coroutine))
            {
                Coroutine child = new Coroutine { m_Owner = c.m_Owner, m_Routine = nested, m_Parent = c };
                s_Coroutines.Add(child);
                c.m_Wait = child;
                Step(child);
            }
        }

        private static bool ReadyToResume(Coroutine c, Type phase)
        {
            object w = c.m_Wait;
            if (phase == typeof(WaitForEndOfFrame))
                return w is WaitForEndOfFrame;
            if (w is WaitForEndOfFrame)
                return false;
            if (w is Coroutine other)
                return other.m_Done;
            // Every other wait lasts at least until the next frame.
            if (c.m_StepFrame == Time.frameCount)
                return false;
            if (w is WaitForSeconds)
                return Time.time >= c.m_ResumeTime;
            if (w is AsyncOperation op)
                return op.isDone;
            // null, or anything else: the next frame.
            return true;
        }

        private static void ResumeCoroutines(Type phase)
        {
            for (int i = 0; i < s_Coroutines.Count; i++)
            {
                Coroutine c = s_Coroutines[i];
                if (c.m_Done)
                    continue;
                if (!Object.IsAlive(c.m_Owner) || !c.m_Owner.gameObject.activeInHierarchy)
                {
                    c.m_Done = true;
                    continue;
                }
                if (ReadyToResume(c, phase))
                    Step(c);
            }
        }

        // ---- destroy ----

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            s_PendingDestroys.Add(new PendingDestroy { Target = obj, Time = Time.time + Math.Max(0f, delay) });
        }

        private static void RunPendingDestroys()
        {
            float now = Time.time;
            foreach (PendingDestroy p in s_PendingDestroys.ToArray())
            {
                if (p.Time > now)
                    continue;
                s_PendingDestroys.Remove(p);
                if (Object.IsAlive(p.Target))
                    p.Target.DestroyNow();
            }
        }

        // ---- quit ----

        internal static void RequestQuit()
        {
            s_QuitRequested = true;
        }

        // OnApplicationQuit to the live scripts, then Application.wantsToQuit: the player quits only if every
        // handler accepts; a script may ask again (Application.Quit) for a later frame.
        private static void FinishQuit()
        {
            s_QuitRequested = false;
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (Object.IsAlive(mb))
                    CallMessage(mb, "OnApplicationQuit");
            }
            s_QuitDone = Application.RaiseWantsToQuit();
        }
    }

    // Finds a script's message methods by name (public or not, declared on the class or a base class).
    internal static class ScriptMethods
    {
        private static readonly Dictionary<(Type, string), MethodInfo> s_Cache = new Dictionary<(Type, string), MethodInfo>();
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static MethodInfo Find(Type type, string name)
        {
            lock (s_Cache)
            {
                if (s_Cache.TryGetValue((type, name), out MethodInfo cached))
                    return cached;
                MethodInfo found = null;
                for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject); t = t.BaseType)
                {
                    foreach (MethodInfo m in t.GetMethods(Flags))
                    {
                        if (m.Name == name && m.GetParameters().Length == 0 && !m.IsGenericMethodDefinition)
                        {
                            found = m;
                            break;
                        }
                    }
                    if (found != null)
                        break;
                }
                s_Cache[(type, name)] = found;
                return found;
            }
        }

        // A method of that name that takes no parameter or one parameter the value fits.
        internal static MethodInfo FindMessageTarget(Type type, string name, object value)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject); t = t.BaseType)
            {
                MethodInfo none = null;
                foreach (MethodInfo m in t.GetMethods(Flags))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition)
                        continue;
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType || Nullable.GetUnderlyingType(ps[0].ParameterType) != null : ps[0].ParameterType.IsInstanceOfType(value)))
                        return m;
                    if (ps.Length == 0)
                        none = m;
                }
                if (none != null)
                    return none;
            }
            return null;
        }
    }
}
