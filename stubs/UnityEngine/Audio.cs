// Stand-in for the engine's audio (AudioSource, AudioClip, AudioListener): they keep clip, volume and play
// state; nothing is heard. A clip "plays" for its length in game time.
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public float length { get; set; }
        public int samples { get; set; }
        public int channels { get; set; } = 1;
        public int frequency { get; set; } = 44100;
    }

    public sealed class AudioSource : Behaviour
    {
        private float m_StartedAt = -1f;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float time { get; set; }
        public float spatialBlend { get; set; }
        public int priority { get; set; } = 128;

        public bool isPlaying
        {
            get
            {
                if (m_StartedAt < 0f || clip == null)
                    return false;
                if (loop)
                    return true;
                return Time.time - m_StartedAt < clip.length;
            }
        }

        public void Play()
        {
            m_StartedAt = Time.time;
        }

        public void Play(ulong delay)
        {
            Play();
        }

        public void Stop()
        {
            m_StartedAt = -1f;
        }

        public void Pause()
        {
            m_StartedAt = -1f;
        }

    }

}
