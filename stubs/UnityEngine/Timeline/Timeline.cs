// Stand-in for UnityEngine.Timeline: a timeline asset (serialized field m_Tracks) holds tracks (m_Clips), each
// clip a start, a duration (seconds) and its PlayableAsset (m_Start, m_Duration, m_Asset); the track attributes.
// Played by a PlayableDirector, the timeline builds each clip's playable through the clip asset's
// CreatePlayable and each track's mixer through CreateTrackMixer, and at each time plays the clips the time
// is in (OnBehaviourPlay as it enters one, OnBehaviourPause as it leaves or the director stops) with weight 1
// in their mixer, the others at 0, then runs ProcessFrame on the playing clips and the mixer with the track's
// binding. Each clip's play and pause is logged ("[Timeline] <director>: <clip> plays at 3 s").
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine.Playables;

namespace UnityEngine.Timeline
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class TrackClipTypeAttribute : Attribute
    {
        private readonly Type m_ClipType;

        public TrackClipTypeAttribute(Type clipClass)
        {
            m_ClipType = clipClass;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class TrackColorAttribute : Attribute
    {
        private readonly Color m_Color;

        public TrackColorAttribute(float r, float g, float b)
        {
            m_Color = new Color(r, g, b);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class TrackMediaType : Attribute
    {
        private readonly TimelineAsset.MediaType m_MediaType;

        public TrackMediaType(TimelineAsset.MediaType mt)
        {
            m_MediaType = mt;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class TrackBindingTypeAttribute : Attribute
    {
        private readonly Type m_Type;

        public TrackBindingTypeAttribute(Type type)
        {
            m_Type = type;
        }
    }

    [Serializable]
    public class TimelineClip
    {
        [SerializeField]
        private double m_Start;
        [SerializeField]
        private double m_Duration;
        [SerializeField]
        private Object m_Asset;
        [SerializeField]
        private string m_DisplayName;

        public Object asset
        {
            get { return m_Asset; }
            set { m_Asset = value; }
        }

        public string displayName
        {
            get { return m_DisplayName; }
            set { m_DisplayName = value; }
        }

        internal double start
        {
            get { return m_Start; }
        }

        internal double end
        {
            get { return m_Start + m_Duration; }
        }

        internal double duration
        {
            get { return m_Duration; }
        }
    }

    [Serializable]
    public abstract class TrackAsset : PlayableAsset
    {
        [SerializeField]
        private List<TimelineClip> m_Clips = new List<TimelineClip>();

        public IEnumerable<TimelineClip> GetClips()
        {
            return m_Clips.ToArray();
        }

        // The engine's default mixer: a playable with one input per clip and no behaviour.
        public virtual Playable CreateTrackMixer(PlayableGraph graph, GameObject go, int inputCount)
        {
            return new Playable(graph.NewNode(inputCount, null));
        }

        public override Playable CreatePlayable(PlayableGraph graph, GameObject go)
        {
            return Playable.Null;
        }

        internal double end
        {
            get
            {
                double end = 0;
                foreach (TimelineClip clip in m_Clips)
                    end = Math.Max(end, clip.end);
                return end;
            }
        }

        // The mixer, then each clip's playable as the mixer's input at weight 0, paused until the time
        // enters the clip.
        internal TimelinePlayable.RuntimeTrack Compile(PlayableGraph graph, GameObject go)
        {
            TimelinePlayable.RuntimeTrack runtime = new TimelinePlayable.RuntimeTrack { Track = this };
            TimelineClip[] clips = m_Clips.ToArray();
            runtime.Mixer = CreateTrackMixer(graph, go, clips.Length);
            if (runtime.Mixer.IsNull)
                runtime.Mixer = new Playable(graph.NewNode(clips.Length, null));
            for (int i = 0; i < clips.Length; i++)
            {
                PlayableAsset clipAsset = clips[i].asset as PlayableAsset;
                Playable playable = clipAsset == null ? Playable.Null : clipAsset.CreatePlayable(graph, go);
                if (!playable.IsNull)
                {
                    playable.m_Node.State = PlayState.Paused;
                    playable.m_Node.Duration = clips[i].duration;
                }
                if (i < runtime.Mixer.GetInputCount())
                    runtime.Mixer.SetInput(i, playable, 0f);
                runtime.Clips.Add(clips[i]);
                runtime.Playables.Add(playable);
            }
            return runtime;
        }
    }

    // The engine's track for script clips (PlayableAsset clips whose behaviours do the work).
    [Serializable]
    public class PlayableTrack : TrackAsset
    {
    }

    [Serializable]
    public class TimelineAsset : PlayableAsset
    {
        public enum MediaType
        {
            Animation = 0,
            Audio = 1,
            Texture = 2,
            Script = 3
        }

        [SerializeField]
        private List<TrackAsset> m_Tracks = new List<TrackAsset>();

        // The end of the last clip.
        internal override double duration
        {
            get
            {
                double end = 0;
                foreach (TrackAsset track in m_Tracks)
                {
                    if (track != null)
                        end = Math.Max(end, track.end);
                }
                return end;
            }
        }

        // One output per track, named after it, with the track as the key its binding is kept under.
        public override IEnumerable<PlayableBinding> outputs
        {
            get
            {
                List<PlayableBinding> list = new List<PlayableBinding>();
                foreach (TrackAsset track in m_Tracks)
                {
                    if (track != null)
                        list.Add(new PlayableBinding { streamName = track.name, sourceObject = track });
                }
                return list;
            }
        }

        public override Playable CreatePlayable(PlayableGraph graph, GameObject go)
        {
            TimelinePlayable timeline = new TimelinePlayable();
            foreach (TrackAsset track in m_Tracks)
            {
                if (track != null)
                    timeline.Tracks.Add(track.Compile(graph, go));
            }
            return new Playable(graph.NewNode(0, timeline));
        }
    }

    // The timeline's root playable: plays and pauses the clips by the director's time.
    internal sealed class TimelinePlayable : TimeDrivenBehaviour
    {
        internal sealed class RuntimeTrack
        {
            internal TrackAsset Track;
            internal Playable Mixer;
            internal readonly List<TimelineClip> Clips = new List<TimelineClip>();
            internal readonly List<Playable> Playables = new List<Playable>();
        }

        internal readonly List<RuntimeTrack> Tracks = new List<RuntimeTrack>();

        internal override void Evaluate(double time, PlayableDirector director)
        {
            // Clips the time has left pause before those it enters play, so that one clip's end comes
            // before the next one's start.
            foreach (RuntimeTrack track in Tracks)
            {
                for (int i = 0; i < track.Clips.Count; i++)
                {
                    bool inside = time >= track.Clips[i].start && time < track.Clips[i].end;
                    if (i < track.Mixer.GetInputCount())
                        track.Mixer.SetInputWeight(i, inside ? 1f : 0f);
                    if (!inside)
                        SetPlaying(track, i, false, time, director);
                }
            }
            foreach (RuntimeTrack track in Tracks)
            {
                for (int i = 0; i < track.Clips.Count; i++)
                {
                    if (time >= track.Clips[i].start && time < track.Clips[i].end)
                        SetPlaying(track, i, true, time, director);
                }
            }
            foreach (RuntimeTrack track in Tracks)
            {
                object playerData = director.Binding(track.Track);
                foreach (Playable playable in track.Playables)
                {
                    if (!playable.IsNull && playable.GetPlayState() == PlayState.Playing)
                        playable.ProcessFrame(playerData);
                }
                track.Mixer.ProcessFrame(playerData);
            }
        }

        internal override void Stop(double time, PlayableDirector director)
        {
            foreach (RuntimeTrack track in Tracks)
            {
                for (int i = 0; i < track.Clips.Count; i++)
                    SetPlaying(track, i, false, time, director);
                track.Mixer.Pause();
            }
        }

        // A clip's playable plays or pauses (its behaviour hears of it), with a log line as the state changes.
        private static void SetPlaying(RuntimeTrack track, int i, bool play, double time, PlayableDirector director)
        {
            Playable playable = track.Playables[i];
            if (playable.IsNull || (playable.GetPlayState() == PlayState.Playing) == play)
                return;
            Object clip = track.Clips[i].asset;
            string name = string.IsNullOrEmpty(track.Clips[i].displayName) && clip != null ? clip.name : track.Clips[i].displayName;
            Debug.Log("[Timeline] " + director.name + ": " + name + (play ? " plays" : " pauses") + " at " + time.ToString("0.##", CultureInfo.InvariantCulture) + " s");
            if (play)
                playable.Play();
            else
                playable.Pause();
        }
    }
}
