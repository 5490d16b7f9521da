// Stand-in for the engine's audio (AudioSource, AudioClip): they keep clip, volume and play state; nothing
// is heard. A clip has no length here, so a source plays from Play to Stop only when it loops; otherwise its
// clip ends at once.
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
    }

    public sealed class AudioSource : Behaviour
    {
        private bool m_Playing;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float spatialBlend { get; set; }

        public bool isPlaying
        {
            get { return m_Playing && loop && clip != null; }
        }

        public void Play()
        {
            m_Playing = true;
        }

        public void Stop()
        {
            m_Playing = false;
        }
    }
}
