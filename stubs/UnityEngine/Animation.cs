// Stand-in for the engine's animation parts (Animator, Animation, AnimationClip, AnimationCurve,
// StateMachineBehaviour ...): they keep the parameters, states and clips set on them; nothing is animated. An
// Animator runs its controller's state machine (states, their behaviours, transitions on parameters, a state's
// clip length) once a frame; an Animator's trigger is logged.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum AnimatorCullingMode
    {
        AlwaysAnimate = 0,
        CullUpdateTransforms = 1,
        CullCompletely = 2
    }

    public class AnimatorControllerParameter
    {
        public string name { get; set; }
        public int nameHash { get { return Animator.StringToHash(name); } }
    }

    // A controller asset: its parameters and its layer's states, the first state being the default one:
    // "fields": {"m_Parameters": ["idle", "attack1"], "m_States": [
    //     {"m_Name": "idle", "m_Tag": "idle", "m_Transitions": [{"m_Condition": "attack1", "m_DstState": "attack1"}]},
    //     {"m_Name": "attack1", "m_Tag": "attack1", "m_Length": 0.5,
    //      "m_Behaviours": [{"type": "SomeBehaviour", "fields": {...}}]}]}
    // A transition is taken when its parameter (a bool or trigger) is set; a state with a clip length returns to
    // the default state when its clip ends.
    public class RuntimeAnimatorController : Object
    {
        [SerializeField]
        private string[] m_Parameters = new string[0];

        [SerializeField]
        internal AnimatorState[] m_States = new AnimatorState[0];

        internal AnimatorControllerParameter[] Parameters
        {
            get { return Array.ConvertAll(m_Parameters, n => new AnimatorControllerParameter { name = n }); }
        }
    }

    [Serializable]
    internal class AnimatorState
    {
        public string m_Name;
        public string m_Tag;
        public float m_Length;
        public string[] m_Behaviours = new string[0];
        public AnimatorTransition[] m_Transitions = new AnimatorTransition[0];
    }

    [Serializable]
    internal class AnimatorTransition
    {
        public string m_Condition;
        public string m_DstState;
    }

    public struct AnimatorStateInfo
    {
        internal int m_Tag;

        public int tagHash { get { return m_Tag; } }
    }

    public class Animator : Behaviour
    {
        private static readonly List<Animator> s_Running = new List<Animator>();

        private Dictionary<int, object> m_Values = new Dictionary<int, object>();
        private HashSet<int> m_Triggers = new HashSet<int>();
        private RuntimeAnimatorController m_Controller;
        // Each Animator has its own copies of its controller's state behaviours.
        private StateMachineBehaviour[][] m_Behaviours = new StateMachineBehaviour[0][];
        private int m_Current = -1;
        private float m_Time;

        internal override void AfterShallowCopy()
        {
            m_Values = new Dictionary<int, object>(m_Values);
            m_Triggers = new HashSet<int>(m_Triggers);
            runtimeAnimatorController = m_Controller;
        }

        public RuntimeAnimatorController runtimeAnimatorController
        {
            get { return m_Controller; }
            set
            {
                m_Controller = value;
                AnimatorState[] states = value != null ? value.m_States : new AnimatorState[0];
                m_Behaviours = Array.ConvertAll(states, s => Array.ConvertAll(s.m_Behaviours, MakeBehaviour));
                m_Current = states.Length > 0 ? 0 : -1;
                m_Time = 0f;
                if (m_Current >= 0 && !s_Running.Contains(this))
                    s_Running.Add(this);
            }
        }

        private static StateMachineBehaviour MakeBehaviour(string json)
        {
            using (System.Text.Json.JsonDocument doc = System.Text.Json.JsonDocument.Parse(json))
                return (StateMachineBehaviour)TextAssetBundle.MakeObject(doc.RootElement, "");
        }

        public float speed { get; set; } = 1f;
        public AnimatorCullingMode cullingMode { get; set; }

        // The controller's parameters.
        public AnimatorControllerParameter[] parameters
        {
            get { return runtimeAnimatorController != null ? runtimeAnimatorController.Parameters : new AnimatorControllerParameter[0]; }
        }

        // The engine's hash of a state or parameter name (a CRC32 of its text).
        public static int StringToHash(string name)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in System.Text.Encoding.UTF8.GetBytes(name ?? ""))
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return (int)~crc;
        }

        public void SetBool(string name, bool value) { m_Values[StringToHash(name)] = value; }
        public void SetBool(int id, bool value) { m_Values[id] = value; }
        public bool GetBool(string name) { return GetBool(StringToHash(name)); }
        public bool GetBool(int id) { return m_Values.TryGetValue(id, out object v) && v is bool b && b; }
        public void SetInteger(string name, int value) { m_Values[StringToHash(name)] = value; }
        public void SetInteger(int id, int value) { m_Values[id] = value; }
        public int GetInteger(string name) { return m_Values.TryGetValue(StringToHash(name), out object v) && v is int i ? i : 0; }
        public void SetFloat(string name, float value) { m_Values[StringToHash(name)] = value; }
        public float GetFloat(string name) { return m_Values.TryGetValue(StringToHash(name), out object v) && v is float f ? f : 0f; }
        public void SetTrigger(string name) { SetTrigger(StringToHash(name)); }

        // Logged with the parameter's name where the controller names it ("[Animator] Hero trigger attack1").
        public void SetTrigger(int id)
        {
            m_Values[id] = true;
            m_Triggers.Add(id);
            AnimatorControllerParameter named = Array.Find(parameters, p => p.nameHash == id);
            Debug.Log("[Animator] " + name + " trigger " + (named != null ? named.name : id.ToString()));
        }
        public void ResetTrigger(int id) { m_Values.Remove(id); m_Triggers.Remove(id); }

        private AnimatorState[] States
        {
            get { return m_Controller != null ? m_Controller.m_States : new AnimatorState[0]; }
        }

        public bool HasState(int layerIndex, int stateID)
        {
            return Array.FindIndex(States, s => StringToHash(s.m_Name) == stateID) >= 0;
        }

        public void Play(int stateNameHash)
        {
            int state = Array.FindIndex(States, s => StringToHash(s.m_Name) == stateNameHash);
            if (state < 0)
                Debug.LogWarning("Animator.GotoState: State could not be found");
            else
                GoTo(state);
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { m_Tag = m_Current >= 0 ? StringToHash(States[m_Current].m_Tag) : 0 };
        }

        public T GetBehaviour<T>() where T : StateMachineBehaviour
        {
            T[] all = GetBehaviours<T>();
            return all.Length > 0 ? all[0] : null;
        }

        public T[] GetBehaviours<T>() where T : StateMachineBehaviour
        {
            List<T> found = new List<T>();
            foreach (StateMachineBehaviour[] list in m_Behaviours)
                foreach (StateMachineBehaviour b in list)
                    if (b is T t)
                        found.Add(t);
            return found.ToArray();
        }

        // Leaves the current state (its behaviours' OnStateExit) and enters another (their OnStateEnter); a
        // behaviour's exception is logged, as a script's is.
        private void GoTo(int state)
        {
            if (m_Current >= 0)
                foreach (StateMachineBehaviour b in m_Behaviours[m_Current])
                    Call(() => b.OnStateExit(this, GetCurrentAnimatorStateInfo(0), 0));
            m_Current = state;
            m_Time = 0f;
            foreach (StateMachineBehaviour b in m_Behaviours[m_Current])
                Call(() => b.OnStateEnter(this, GetCurrentAnimatorStateInfo(0), 0));
        }

        private static void Call(Action hook)
        {
            try
            {
                hook();
            }
            catch (Exception e)
            {
                PlayerLoopStandIn.ReportException(e);
            }
        }

        // One frame of the state machine: a transition whose parameter is set (a trigger is used up by it), or
        // the default state once the clip has played.
        private void Step(float deltaTime)
        {
            AnimatorState current = States[m_Current];
            m_Time += deltaTime * speed;
            foreach (AnimatorTransition t in current.m_Transitions)
            {
                int id = StringToHash(t.m_Condition);
                int to = Array.FindIndex(States, s => s.m_Name == t.m_DstState);
                if (GetBool(id) && to >= 0)
                {
                    if (m_Triggers.Remove(id))
                        m_Values.Remove(id);
                    GoTo(to);
                    return;
                }
            }
            if (current.m_Length > 0f && m_Time >= current.m_Length)
                GoTo(0);
        }

        // The animation update of a frame (after the scripts' Update).
        internal static void UpdateAll()
        {
            foreach (Animator a in s_Running.ToArray())
            {
                if (!IsAlive(a))
                    s_Running.Remove(a);
                else if (a.isActiveAndEnabled && a.m_Current >= 0)
                    a.Step(Time.deltaTime);
            }
        }

        internal static void ResetStandIn()
        {
            s_Running.Clear();
        }
    }

    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
        }

        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
        }
    }

    public class AnimationClip : Object
    {
        public bool legacy { get; set; }
    }

    // Keeps its clips by name and which one plays; playing takes no time (nothing is animated).
    public class Animation : Behaviour
    {
        private Dictionary<string, AnimationClip> m_Clips = new Dictionary<string, AnimationClip>();
        private string m_Playing;

        internal override void AfterShallowCopy()
        {
            m_Clips = new Dictionary<string, AnimationClip>(m_Clips);
            m_Playing = null;
        }

        // The default clip, under the name the engine serializes it with (a prefab's Animation names it).
        [SerializeField]
        private AnimationClip m_Animation;

        public AnimationClip clip
        {
            get { return m_Animation; }
            set { m_Animation = value; }
        }

        public bool isPlaying
        {
            get { return m_Playing != null; }
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            m_Clips[newName] = clip;
        }

        public AnimationClip GetClip(string name)
        {
            return m_Clips.TryGetValue(name, out AnimationClip c) ? c : null;
        }

        public int GetClipCount()
        {
            return m_Clips.Count;
        }

        public bool Play()
        {
            if (clip == null)
                return false;
            if (!m_Clips.ContainsKey(clip.name))
                AddClip(clip, clip.name);
            return Play(clip.name);
        }

        public bool Play(string animation)
        {
            if (!m_Clips.ContainsKey(animation))
                return false;
            m_Playing = animation;
            return true;
        }

        public void Stop()
        {
            m_Playing = null;
        }
    }

    public struct Keyframe
    {
        internal float time;
        internal float inTangent;
        internal float outTangent;

        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            this.time = time;
            this.value = value;
            this.inTangent = inTangent;
            this.outTangent = outTangent;
        }

        public float value { get; set; }
    }

    // Evaluates its keys with the Hermite curves the engine uses. Read from a prefab or asset as the engine
    // stores it: {"m_Curve": [{"time": 0, "value": 0, "inSlope": 0, "outSlope": 0}, ...]}.
    [Serializable]
    public class AnimationCurve : ISerializationCallbackReceiver
    {
        private Keyframe[] m_Keys;

        [Serializable]
        private struct SerializedKey
        {
            public float time;
            public float value;
            public float inSlope;
            public float outSlope;
        }

        [SerializeField]
        private SerializedKey[] m_Curve;

        void ISerializationCallbackReceiver.OnBeforeSerialize()
        {
        }

        void ISerializationCallbackReceiver.OnAfterDeserialize()
        {
            Keyframe[] read = new Keyframe[m_Curve == null ? 0 : m_Curve.Length];
            for (int i = 0; i < read.Length; i++)
                read[i] = new Keyframe(m_Curve[i].time, m_Curve[i].value, m_Curve[i].inSlope, m_Curve[i].outSlope);
            keys = read;
        }

        public AnimationCurve(params Keyframe[] keys)
        {
            m_Keys = keys == null ? new Keyframe[0] : (Keyframe[])keys.Clone();
            Array.Sort(m_Keys, (a, b) => a.time.CompareTo(b.time));
        }

        public Keyframe[] keys
        {
            get { return (Keyframe[])m_Keys.Clone(); }
            set { m_Keys = value == null ? new Keyframe[0] : (Keyframe[])value.Clone(); Array.Sort(m_Keys, (a, b) => a.time.CompareTo(b.time)); }
        }

        public float Evaluate(float time)
        {
            if (m_Keys.Length == 0)
                return 0f;
            if (time <= m_Keys[0].time)
                return m_Keys[0].value;
            Keyframe last = m_Keys[m_Keys.Length - 1];
            if (time >= last.time)
                return last.value;
            for (int i = 0; i < m_Keys.Length - 1; i++)
            {
                Keyframe a = m_Keys[i], b = m_Keys[i + 1];
                if (time > b.time)
                    continue;
                float dt = b.time - a.time;
                if (dt <= 0f)
                    return b.value;
                float t = (time - a.time) / dt;
                float t2 = t * t, t3 = t2 * t;
                float h00 = 2f * t3 - 3f * t2 + 1f, h10 = t3 - 2f * t2 + t, h01 = -2f * t3 + 3f * t2, h11 = t3 - t2;
                return h00 * a.value + h10 * dt * a.outTangent + h01 * b.value + h11 * dt * b.inTangent;
            }
            return last.value;
        }
    }
}
