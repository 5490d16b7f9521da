// Stand-in for DOTween's Tween: the common part of a tweener and a sequence. It keeps its delay,
// loops, ease and callbacks, and moves through its timeline as the player loop hands it time.
namespace DG.Tweening
{
    public abstract class Tween
    {
        internal object target;
        internal float delay;
        // -1 loops forever.
        internal int loops = 1;
        internal LoopType loopType = LoopType.Restart;
        internal Ease easeType = Ease.OutQuad;
        internal bool isRelative;
        internal bool isIndependentUpdate;
        internal TweenCallback onComplete;
        internal TweenCallback onUpdate;

        // A new tween plays on its own from the next frame.
        internal bool isPlaying = true;
        internal bool isComplete;
        internal bool isKilled;
        internal bool startupDone;
        internal Sequence sequenceParent;
        internal float delayElapsed;
        // Time since the delay ended, over all loops.
        internal float elapsed;
        // The elapsed time at the previous step (-1 before the first one).
        internal float prevElapsed = -1f;

        // Length of one loop.
        internal abstract float LoopDuration { get; }

        // Reads the start values; called once, when the tween first moves.
        internal abstract void Startup();

        // Puts the tween at the given time of one loop (0..LoopDuration); a sequence fires the
        // callbacks it passes only when fireCallbacks is set.
        internal abstract void ApplyLoopTime(float loopTime, bool fireCallbacks);

        internal float FullDuration
        {
            get
            {
                if (loops < 0) return float.PositiveInfinity;
                return LoopDuration * loops;
            }
        }

        internal void Tick(float deltaTime)
        {
            if (isKilled || !isPlaying || isComplete) return;
            if (delayElapsed < delay)
            {
                delayElapsed += deltaTime;
                if (delayElapsed < delay) return;
                deltaTime = delayElapsed - delay;
                delayElapsed = delay;
            }
            GotoElapsed(elapsed + deltaTime, true);
        }

        internal void GotoElapsed(float time, bool fireCallbacks)
        {
            if (isKilled) return;
            if (!startupDone)
            {
                startupDone = true;
                Startup();
                if (isKilled) return;
            }
            if (time < 0f) time = 0f;
            prevElapsed = hasStepped ? elapsed : -1f;
            hasStepped = true;
            elapsed = time;

            float duration = LoopDuration;
            bool complete = false;
            int loopIndex;
            float loopTime;
            if (loops >= 0 && (duration <= 0f || time >= duration * loops))
            {
                complete = true;
                loopIndex = loops > 0 ? loops - 1 : 0;
                loopTime = duration;
            }
            else if (duration <= 0f)
            {
                loopIndex = 0;
                loopTime = 0f;
            }
            else
            {
                loopIndex = (int)(time / duration);
                loopTime = time - loopIndex * duration;
            }
            if (loopType == LoopType.Yoyo && loopIndex % 2 == 1)
            {
                loopTime = duration - loopTime;
            }

            ApplyLoopTime(loopTime, fireCallbacks);
            if (isKilled) return;
            if (fireCallbacks && onUpdate != null) onUpdate();

            bool wasComplete = isComplete;
            isComplete = complete;
            if (complete && !wasComplete)
            {
                if (sequenceParent == null) isPlaying = false;
                if (fireCallbacks && onComplete != null) onComplete();
                if (sequenceParent == null) DoKill(false);
            }
        }

        private bool hasStepped;

        internal void DoKill(bool complete)
        {
            if (isKilled) return;
            if (complete && loops >= 0 && !isComplete)
            {
                // Completing fires OnComplete, and a finished tween kills itself.
                GotoElapsed(FullDuration, true);
            }
            if (isKilled) return;
            isKilled = true;
            isPlaying = false;
            TweenManager.Remove(this);
            Sequence sequence = this as Sequence;
            if (sequence != null) sequence.KillChildren();
        }

        internal void DoRestart(bool includeDelay, float changeDelayTo)
        {
            if (isKilled) return;
            if (changeDelayTo >= 0f) delay = changeDelayTo;
            if (includeDelay) delayElapsed = 0f;
            else delayElapsed = delay;
            isComplete = false;
            if (startupDone)
            {
                hasStepped = false;
                GotoElapsed(0f, false);
                hasStepped = false;
                isComplete = false;
            }
            else
            {
                elapsed = 0f;
            }
            isPlaying = true;
        }
    }
}
