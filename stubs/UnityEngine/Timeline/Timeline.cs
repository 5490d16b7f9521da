// Stand-in for UnityEngine.Timeline: timeline assets, tracks and clips as data (a track made here has no
// clips), and the track attributes.
using System;
using System.Collections.Generic;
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
        public Object asset { get; set; }
        public string displayName { get; set; }
    }

    [Serializable]
    public abstract class TrackAsset : PlayableAsset
    {
        private readonly List<TimelineClip> m_Clips = new List<TimelineClip>();

        public IEnumerable<TimelineClip> GetClips()
        {
            return m_Clips.ToArray();
        }

        public virtual Playable CreateTrackMixer(PlayableGraph graph, GameObject go, int inputCount)
        {
            return Playable.Null;
        }

        public override Playable CreatePlayable(PlayableGraph graph, GameObject go)
        {
            return Playable.Null;
        }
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

        public override Playable CreatePlayable(PlayableGraph graph, GameObject go)
        {
            return Playable.Null;
        }
    }
}
