// Stand-in for the engine's animation parts (Animator, Animation, AnimationClip, AnimationCurve,
// StateMachineBehaviour ...): they keep the parameters, states and clips set on them; nothing is animated.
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

    public class RuntimeAnimatorController : Object
    {
    }

    public struct AnimatorStateInfo
    {
        internal int m_FullPath;
        internal float m_Length;
        internal bool m_Loop;

        public float length { get { return m_Length; } }
        public bool loop { get { return m_Loop; } }
        public int tagHash { get { return 0; } }

    }

    public class Animator : Behaviour
    {
        private Dictionary<int, object> m_Values = new Dictionary<int, object>();
        private HashSet<int> m_States = new HashSet<int>();

        internal override void AfterShallowCopy()
        {
            m_Values = new Dictionary<int, object>(m_Values);
            m_States = new HashSet<int>(m_States);
        }
        private int m_CurrentState;

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public float speed { get; set; } = 1f;
        public AnimatorCullingMode cullingMode { get; set; }

        public AnimatorControllerParameter[] parameters { get; set; } = new AnimatorControllerParameter[0];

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
        public int GetInteger(string name) { return GetInteger(StringToHash(name)); }
        public int GetInteger(int id) { return m_Values.TryGetValue(id, out object v) && v is int i ? i : 0; }
        public void SetFloat(string name, float value) { m_Values[StringToHash(name)] = value; }
        public void SetFloat(int id, float value) { m_Values[id] = value; }
        public float GetFloat(string name) { return GetFloat(StringToHash(name)); }
        public float GetFloat(int id) { return m_Values.TryGetValue(id, out object v) && v is float f ? f : 0f; }
        public void SetTrigger(string name) { m_Values[StringToHash(name)] = true; }
        public void SetTrigger(int id) { m_Values[id] = true; }
        public void ResetTrigger(string name) { m_Values.Remove(StringToHash(name)); }
        public void ResetTrigger(int id) { m_Values.Remove(id); }

        public bool HasState(int layerIndex, int stateID)
        {
            return m_States.Contains(stateID);
        }

        public void Play(string stateName) { Play(StringToHash(stateName), -1, 0f); }
        public void Play(string stateName, int layer) { Play(StringToHash(stateName), layer, 0f); }
        public void Play(string stateName, int layer, float normalizedTime) { Play(StringToHash(stateName), layer, normalizedTime); }
        public void Play(int stateNameHash) { Play(stateNameHash, -1, 0f); }
        public void Play(int stateNameHash, int layer) { Play(stateNameHash, layer, 0f); }

        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            m_States.Add(stateNameHash);
            m_CurrentState = stateNameHash;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { m_FullPath = m_CurrentState, m_Length = 1f };
        }

        // No state machine runs here, so there are no state machine behaviours.
        public T GetBehaviour<T>() where T : StateMachineBehaviour
        {
            return null;
        }

        public T[] GetBehaviours<T>() where T : StateMachineBehaviour
        {
            return new T[0];
        }

        public void Update(float deltaTime)
        {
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
        public float length { get; set; }
        public bool legacy { get; set; }
    }

    public sealed class AnimationState
    {
        public AnimationClip clip { get; internal set; }
        public string name { get; set; }
        public float speed { get; set; } = 1f;
        public float time { get; set; }
        public bool enabled { get; set; }
        public float weight { get; set; }

        public float length
        {
            get { return clip != null ? clip.length : 0f; }
        }
    }

    public class Animation : Behaviour, IEnumerable
    {
        private List<AnimationState> m_States = new List<AnimationState>();
        private AnimationState m_Playing;

        internal override void AfterShallowCopy()
        {
            List<AnimationState> states = new List<AnimationState>();
            foreach (AnimationState s in m_States)
                states.Add(new AnimationState { clip = s.clip, name = s.name, speed = s.speed });
            m_States = states;
            m_Playing = null;
        }

        public AnimationClip clip { get; set; }

        public bool isPlaying
        {
            get { return m_Playing != null; }
        }

        public AnimationState this[string name]
        {
            get { return m_States.Find(s => s.name == name); }
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            m_States.RemoveAll(s => s.name == newName);
            m_States.Add(new AnimationState { clip = clip, name = newName });
        }

        public AnimationClip GetClip(string name)
        {
            AnimationState s = this[name];
            return s != null ? s.clip : null;
        }

        public int GetClipCount()
        {
            return m_States.Count;
        }

        public bool IsPlaying(string name)
        {
            return m_Playing != null && m_Playing.name == name;
        }

        public bool Play()
        {
            if (clip == null)
                return false;
            if (this[clip.name] == null)
                AddClip(clip, clip.name);
            return Play(clip.name);
        }

        public bool Play(string animation)
        {
            AnimationState s = this[animation];
            if (s == null)
                return false;
            m_Playing = s;
            s.enabled = true;
            s.time = 0f;
            return true;
        }

        public void Stop()
        {
            if (m_Playing != null)
                m_Playing.enabled = false;
            m_Playing = null;
        }

        public void Stop(string name)
        {
            if (m_Playing != null && m_Playing.name == name)
                Stop();
        }

        public void Sample()
        {
        }

        public IEnumerator GetEnumerator()
        {
            return m_States.ToArray().GetEnumerator();
        }
    }

    public struct Keyframe
    {
        public Keyframe(float time, float value)
        {
            this.time = time;
            this.value = value;
            inTangent = 0f;
            outTangent = 0f;
        }

        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            this.time = time;
            this.value = value;
            this.inTangent = inTangent;
            this.outTangent = outTangent;
        }

        public float time { get; set; }
        public float value { get; set; }
        internal float inTangent;
        internal float outTangent;
    }

    // Evaluates its keys with the Hermite curves the engine uses.
    [Serializable]
    public class AnimationCurve
    {
        private Keyframe[] m_Keys;

        public AnimationCurve(params Keyframe[] keys)
        {
            m_Keys = keys == null ? new Keyframe[0] : (Keyframe[])keys.Clone();
            Array.Sort(m_Keys, (a, b) => a.time.CompareTo(b.time));
        }

        public AnimationCurve()
            : this(new Keyframe[0])
        {
        }

        public Keyframe[] keys
        {
            get { return (Keyframe[])m_Keys.Clone(); }
            set { m_Keys = value == null ? new Keyframe[0] : (Keyframe[])value.Clone(); Array.Sort(m_Keys, (a, b) => a.time.CompareTo(b.time)); }
        }

        public int length
        {
            get { return m_Keys.Length; }
        }

        public Keyframe this[int index]
        {
            get { return m_Keys[index]; }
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

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            float tangent = timeEnd == timeStart ? 0f : (valueEnd - valueStart) / (timeEnd - timeStart);
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, tangent), new Keyframe(timeEnd, valueEnd, tangent, 0f));
        }

        public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, 0f), new Keyframe(timeEnd, valueEnd, 0f, 0f));
        }
    }
}
