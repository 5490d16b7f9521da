// Stand-in for UnityEngine.Playables: a graph's nodes hold a behaviour, inputs, weights, play state and
// duration; PlayableDirector keeps its asset, bindings and whether it is playing. Nothing is evaluated over
// time (no animation or audio runs).
using System;
using System.Collections.Generic;

namespace UnityEngine.Playables
{
    public enum PlayState
    {
        Paused = 0,
        Playing = 1,
        Delayed = 2
    }

    internal sealed class PlayableNode
    {
        internal PlayableGraph.GraphData Graph;
        internal readonly List<Playable> Inputs = new List<Playable>();
        internal readonly List<float> Weights = new List<float>();
        internal PlayableBehaviour Behaviour;
        internal PlayState State = PlayState.Playing;
        internal double Duration = double.MaxValue;
    }

    public struct FrameData
    {
    }

    public struct Playable
    {
        internal PlayableNode m_Node;

        internal Playable(PlayableNode node)
        {
            m_Node = node;
        }

        internal static Playable Null
        {
            get { return new Playable(null); }
        }

        public PlayableGraph GetGraph() { return new PlayableGraph(m_Node.Graph); }
        public int GetInputCount() { return m_Node.Inputs.Count; }
        public Playable GetInput(int inputPort) { return m_Node.Inputs[inputPort]; }
        public float GetInputWeight(int inputIndex) { return m_Node.Weights[inputIndex]; }
        public PlayState GetPlayState() { return m_Node.State; }
        public double GetDuration() { return m_Node.Duration; }
    }

    public struct ScriptPlayable<T> where T : PlayableBehaviour, new()
    {
        internal PlayableNode m_Node;

        internal ScriptPlayable(PlayableNode node)
        {
            m_Node = node;
        }

        public static ScriptPlayable<T> Create(PlayableGraph graph, int inputCount = 0)
        {
            return new ScriptPlayable<T>(graph.NewNode(inputCount, new T()));
        }

        public T GetBehaviour()
        {
            return m_Node == null ? null : m_Node.Behaviour as T;
        }

        public static implicit operator Playable(ScriptPlayable<T> playable)
        {
            return new Playable(playable.m_Node);
        }

        public static explicit operator ScriptPlayable<T>(Playable playable)
        {
            if (playable.m_Node != null && !(playable.m_Node.Behaviour is T))
                throw new InvalidCastException("Incompatible playable cast to ScriptPlayable<" + typeof(T).Name + ">");
            return new ScriptPlayable<T>(playable.m_Node);
        }
    }

    public struct PlayableGraph
    {
        internal sealed class GraphData
        {
            internal readonly List<PlayableNode> Nodes = new List<PlayableNode>();
        }

        internal GraphData m_Data;

        internal PlayableGraph(GraphData data)
        {
            m_Data = data;
        }

        internal PlayableNode NewNode(int inputCount, PlayableBehaviour behaviour)
        {
            if (m_Data == null)
                m_Data = new GraphData();
            PlayableNode node = new PlayableNode { Graph = m_Data, Behaviour = behaviour };
            for (int i = 0; i < inputCount; i++)
            {
                node.Inputs.Add(Playable.Null);
                node.Weights.Add(0f);
            }
            m_Data.Nodes.Add(node);
            return node;
        }
    }

    public abstract class PlayableBehaviour
    {
        public virtual void OnBehaviourPlay(Playable playable, FrameData info) { }
        public virtual void OnBehaviourPause(Playable playable, FrameData info) { }
        public virtual void ProcessFrame(Playable playable, FrameData info, object playerData) { }
    }

    public struct PlayableBinding
    {
        public string streamName { get; set; }
        public Object sourceObject { get; set; }
    }

    public abstract class PlayableAsset : ScriptableObject
    {
        public abstract Playable CreatePlayable(PlayableGraph graph, GameObject owner);

        internal virtual double duration
        {
            get { return double.PositiveInfinity; }
        }

        public virtual IEnumerable<PlayableBinding> outputs
        {
            get { return new PlayableBinding[0]; }
        }
    }

    // Keeps its asset, bindings and whether it plays; time is not advanced (nothing is played back).
    public class PlayableDirector : Behaviour
    {
        private Dictionary<Object, Object> m_Bindings = new Dictionary<Object, Object>();
        private bool m_Playing;

        internal override void AfterShallowCopy()
        {
            m_Bindings = new Dictionary<Object, Object>(m_Bindings);
        }

        public PlayableAsset playableAsset { get; set; }

        public double duration
        {
            get
            {
                if (playableAsset == null)
                    return 0;
                double d = playableAsset.duration;
                return double.IsInfinity(d) ? 0 : d;
            }
        }

        public void Play()
        {
            m_Playing = true;
        }

        public void Stop()
        {
            m_Playing = false;
        }

        public void SetGenericBinding(Object key, Object value)
        {
            if (key == null)
                return;
            m_Bindings[key] = value;
        }
    }
}
