// Stand-in for DOTween's TweenExtensions: controls a running tween (play, pause, restart, kill)
// and reads its state.
namespace DG.Tweening
{
    public static class TweenExtensions
    {
        // complete: the tween first jumps to its end and fires OnComplete.
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t == null) return;
            t.DoKill(complete);
        }

        public static T Play<T>(this T t) where T : Tween
        {
            if (t == null || t.isKilled) return t;
            t.isPlaying = true;
            return t;
        }

        public static T Pause<T>(this T t) where T : Tween
        {
            if (t == null || t.isKilled) return t;
            t.isPlaying = false;
            return t;
        }

        public static void PlayForward(this Tween t)
        {
            if (t == null || t.isKilled) return;
            t.isPlaying = true;
        }

        // Goes back to the start and plays again; changeDelayTo >= 0 sets a new delay.
        public static void Restart(this Tween t, bool includeDelay = true, float changeDelayTo = -1f)
        {
            if (t == null) return;
            t.DoRestart(includeDelay, changeDelayTo);
        }

        public static bool IsPlaying(this Tween t)
        {
            return t != null && !t.isKilled && t.isPlaying && !t.isComplete;
        }

        public static float Duration(this Tween t, bool includeLoops = true)
        {
            if (t == null) return 0f;
            return includeLoops ? t.FullDuration : t.LoopDuration;
        }
    }
}
