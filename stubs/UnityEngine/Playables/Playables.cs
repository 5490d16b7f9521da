// Stand-in for UnityEngine.Playables: a graph's nodes hold a behaviour, inputs, weights, play state and
// duration; PlayableDirector keeps its asset (the serialized field m_PlayableAsset) and bindings, and while
// it plays, the player loop advances its time by Time.deltaTime and evaluates its graph once a frame, after
// Update and before LateUpdate, as the engine's director update does; it stops by itself at the asset's
// duration. Its play and stop are logged ("[Timeline] <director> plays <asset> (6 s)", "... stops at 6 s").
// Nothing is rendered, animated or heard.
using System;
using System.Collections.Generic;
using System.Globalization;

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

        internal bool IsNull
        {
            get { return m_Node == null; }
        }

        public PlayableGraph GetGraph() { return new PlayableGraph(m_Node.Graph); }
        public int GetInputCount() { return m_Node.Inputs.Count; }
        public Playable GetInput(int inputPort) { return m_Node.Inputs[inputPort]; }
        public float GetInputWeight(int inputIndex) { return m_Node.Weights[inputIndex]; }
        public PlayState GetPlayState() { return m_Node.State; }
        public double GetDuration() { return m_Node.Duration; }

        internal void SetInput(int inputIndex, Playable input, float weight)
        {
            m_Node.Inputs[inputIndex] = input;
            m_Node.Weights[inputIndex] = weight;
        }

        internal void SetInputWeight(int inputIndex, float weight)
        {
            m_Node.Weights[inputIndex] = weight;
        }

        // The engine's play and pause of a playable: the state changes and the behaviour hears of it.
        internal void Play()
        {
            if (m_Node == null || m_Node.State == PlayState.Playing)
                return;
            m_Node.State = PlayState.Playing;
            if (m_Node.Behaviour != null)
                m_Node.Behaviour.OnBehaviourPlay(this, new FrameData());
        }

        internal void Pause()
        {
            if (m_Node == null || m_Node.State != PlayState.Playing)
                return;
            m_Node.State = PlayState.Paused;
            if (m_Node.Behaviour != null)
                m_Node.Behaviour.OnBehaviourPause(this, new FrameData());
        }

        internal void ProcessFrame(object playerData)
        {
            if (m_Node != null && m_Node.Behaviour != null)
                m_Node.Behaviour.ProcessFrame(this, new FrameData(), playerData);
        }

        internal PlayableBehaviour Behaviour
        {
            get { return m_Node == null ? null : m_Node.Behaviour; }
        }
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

        internal static PlayableGraph Create()
        {
            return new PlayableGraph(new GraphData());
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

    // A behaviour the director drives by time (the timeline's root playable): evaluated at each frame's time,
    // and told when the director stops.
    internal abstract class TimeDrivenBehaviour : PlayableBehaviour
    {
        internal abstract void Evaluate(double time, PlayableDirector director);

        internal abstract void Stop(double time, PlayableDirector director);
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

    public class PlayableDirector : Behaviour
    {
        // The directors that play, in the order they started.
        private static readonly List<PlayableDirector> s_Playing = new List<PlayableDirector>();

        [SerializeField]
        private PlayableAsset m_PlayableAsset;

        private Dictionary<Object, Object> m_Bindings = new Dictionary<Object, Object>();
        private Playable m_Root;
        private double m_Time;
        private bool m_Evaluated;

        internal override void AfterShallowCopy()
        {
            m_Bindings = new Dictionary<Object, Object>(m_Bindings);
            m_Root = Playable.Null;
            m_Time = 0;
            m_Evaluated = false;
        }

        public PlayableAsset playableAsset
        {
            get { return m_PlayableAsset; }
            set { m_PlayableAsset = value; }
        }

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

        // Builds the asset's graph through its CreatePlayable and starts the time at 0; the first evaluation
        // comes with the next director update.
        public void Play()
        {
            if (s_Playing.Contains(this) || playableAsset == null)
                return;
            m_Root = playableAsset.CreatePlayable(PlayableGraph.Create(), gameObject);
            m_Time = 0;
            m_Evaluated = false;
            s_Playing.Add(this);
            Debug.Log("[Timeline] " + name + " plays " + playableAsset.name + " (" + duration.ToString("0.##", CultureInfo.InvariantCulture) + " s)");
        }

        // Pauses whatever plays (its behaviours hear OnBehaviourPause) and drops the graph; the time goes
        // back to 0.
        public void Stop()
        {
            if (!s_Playing.Remove(this))
                return;
            TimeDrivenBehaviour root = m_Root.Behaviour as TimeDrivenBehaviour;
            double time = m_Time;
            m_Root = Playable.Null;
            m_Time = 0;
            Debug.Log("[Timeline] " + name + " stops at " + time.ToString("0.##", CultureInfo.InvariantCulture) + " s");
            if (root != null)
                root.Stop(time, this);
        }

        public void SetGenericBinding(Object key, Object value)
        {
            if (key == null)
                return;
            m_Bindings[key] = value;
        }

        internal Object Binding(Object key)
        {
            Object value;
            return key != null && m_Bindings.TryGetValue(key, out value) ? value : null;
        }

        // One director update: each playing director's time goes on by the frame's delta time and its graph
        // is evaluated there; at the asset's duration it stops. A director destroyed while playing stops.
        internal static void UpdateAll()
        {
            foreach (PlayableDirector d in s_Playing.ToArray())
            {
                if (!s_Playing.Contains(d))
                    continue;
                if (!IsAlive(d))
                {
                    d.Stop();
                    continue;
                }
                if (!d.isActiveAndEnabled)
                    continue;
                if (d.m_Evaluated)
                    d.m_Time += Time.deltaTime;
                d.m_Evaluated = true;
                if (d.m_Time >= d.duration)
                {
                    d.Stop();
                    continue;
                }
                TimeDrivenBehaviour root = d.m_Root.Behaviour as TimeDrivenBehaviour;
                if (root != null)
                    root.Evaluate(d.m_Time, d);
            }
        }

        internal static void ResetStandIn()
        {
            s_Playing.Clear();
        }
    }
}
