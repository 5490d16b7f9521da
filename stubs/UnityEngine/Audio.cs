// Stand-in for the engine's audio (AudioSource, AudioClip): nothing is heard. A clip keeps its length (the
// serialized m_Length of a bundle's clip asset); a source keeps its clip, volume (within 0..1, as the engine
// keeps it) and play state, and its playing position follows the frame clock, so a clip that does not loop
// ends after its length. A source writes a log line when it starts or stops playing a clip.
using System.Globalization;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        [SerializeField]
        private float m_Length;

        public float length
        {
            get { return m_Length; }
        }
    }

    public sealed class AudioSource : Behaviour
    {
        private AudioClip m_Clip;
        private float m_Volume = 1f;
        private bool m_Playing;
        private bool m_Paused;
        // The position in seconds at frame time m_Mark; while playing unpaused it runs on from there.
        private float m_Position;
        private float m_Mark;
        // Frame time at which the last PlayOneShot ends.
        private float m_OneShotEnd = -1f;

        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float spatialBlend { get; set; }

        // Assigning another clip stops the one playing; the new one waits for Play.
        public AudioClip clip
        {
            get { return m_Clip; }
            set
            {
                if (ReferenceEquals(m_Clip, value))
                    return;
                m_Playing = false;
                m_Paused = false;
                m_Position = 0f;
                m_Clip = value;
            }
        }

        public float volume
        {
            get { return m_Volume; }
            set { m_Volume = Mathf.Clamp01(value); }
        }

        public bool isPlaying
        {
            get { return (m_Playing && !m_Paused && m_Clip != null && !Ended()) || Time.unscaledTime < m_OneShotEnd; }
        }

        // The playing position in the clip, in seconds; 0 once stopped or ended.
        public float time
        {
            get
            {
                if (m_Clip == null || Ended())
                    return 0f;
                float position = Position();
                return loop && m_Clip.length > 0f ? position % m_Clip.length : position;
            }
            set
            {
                m_Position = value < 0f ? 0f : value;
                m_Mark = Time.unscaledTime;
            }
        }

        public void Play()
        {
            if (!isActiveAndEnabled)
            {
                Debug.LogWarning("Can not play a disabled audio source");
                return;
            }
            if (m_Clip == null)
                return;
            // A paused source goes on from where it was; otherwise the clip starts over, unless a position
            // was set while stopped.
            if ((m_Playing && !m_Paused) || Ended())
                m_Position = 0f;
            m_Playing = true;
            m_Paused = false;
            m_Mark = Time.unscaledTime;
            Debug.Log("[Audio] " + name + " plays " + m_Clip.name + (loop ? " (loop, volume " : " (volume ") + m_Volume.ToString("0.##", CultureInfo.InvariantCulture) + ")");
        }

        public void PlayOneShot(AudioClip clip)
        {
            PlayOneShot(clip, 1f);
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (clip == null)
            {
                Debug.LogWarning("PlayOneShot was called with a null AudioClip.");
                return;
            }
            if (!isActiveAndEnabled)
            {
                Debug.LogWarning("Can not play a disabled audio source");
                return;
            }
            float end = Time.unscaledTime + clip.length;
            if (end > m_OneShotEnd)
                m_OneShotEnd = end;
            Debug.Log("[Audio] " + name + " plays once " + clip.name + " (volume " + (m_Volume * volumeScale).ToString("0.##", CultureInfo.InvariantCulture) + ")");
        }

        public void Stop()
        {
            if (isPlaying)
                Debug.Log("[Audio] " + name + " stops " + (m_Clip == null ? "its one-shots" : m_Clip.name));
            m_Playing = false;
            m_Paused = false;
            m_Position = 0f;
            m_OneShotEnd = -1f;
        }

        public void Pause()
        {
            if (!m_Playing || m_Paused)
                return;
            m_Position = Position();
            m_Paused = true;
        }

        private float Position()
        {
            return m_Playing && !m_Paused ? m_Position + (Time.unscaledTime - m_Mark) : m_Position;
        }

        // A clip that does not loop has ended once its length has played.
        private bool Ended()
        {
            return m_Playing && !loop && m_Clip != null && Position() >= m_Clip.length;
        }
    }
}
