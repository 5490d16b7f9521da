/*
 * Audio calls that do nothing: Play never invokes complete, the recorder's Start returns true and
 * its Stop returns an empty string.
 */
using Zenvetec;

namespace Zenvetec
{
    public static class AudioPlayer
    {
        public static void Play(string uri, System.Action complete = null)
        {
        }

        public static void Stop()
        {
        }
    }

    public static class AudioRecorder
    {
        public static bool Start()
        {
            return true ;
        }

        public static string Stop()
        {
            return string.Empty ;
        }
    }
}
