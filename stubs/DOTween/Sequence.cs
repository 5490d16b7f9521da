// Stand-in for DOTween's Sequence: a timeline of tweens and callbacks that plays as one tween.
using System.Collections.Generic;

namespace DG.Tweening
{
    /// <summary>
    /// Keeps a list of tweens and callbacks at time positions and, for each step, applies the loop
    /// time (eased unless Linear) to every child, walking the list backwards when time goes back so
    /// the earlier children are set last. Its length is the latest end of any finite child.
    /// Callbacks fire only while time moves forward, once for each loop crossed, with positions
    /// mirrored on odd yoyo loops.
    /// </summary>
    public sealed class Sequence : Tween
    {
        private sealed class Item
        {
            internal float position;
            internal Tween tween;
            internal TweenCallback callback;
        }

        private readonly List<Item> items = new List<Item>();
        private float lastTweenPosition;
        private float prevLoopTime = -1f;

        internal Sequence()
        {
            easeType = Ease.Linear;
        }

        internal override float LoopDuration
        {
            get
            {
                float duration = 0f;
                for (int i = 0; i < items.Count; i++)
                {
                    Item item = items[i];
                    float end = item.position;
                    if (item.tween != null)
                    {
                        float full = item.tween.FullDuration;
                        if (float.IsInfinity(full)) continue;
                        end += item.tween.delay + full;
                    }
                    if (end > duration) duration = end;
                }
                return duration;
            }
        }

        internal void AddTween(float position, Tween tween)
        {
            if (tween == null || tween.isKilled || tween.sequenceParent != null || tween == this) return;
            TweenManager.Remove(tween);
            tween.sequenceParent = this;
            tween.isPlaying = true;
            items.Add(new Item { position = position, tween = tween });
            lastTweenPosition = position;
        }

        internal void AddCallback(float position, TweenCallback callback)
        {
            if (callback == null) return;
            items.Add(new Item { position = position, callback = callback });
        }

        internal float LastTweenPosition
        {
            get { return lastTweenPosition; }
        }

        internal override void Startup()
        {
        }

        internal override void ApplyLoopTime(float loopTime, bool fireCallbacks)
        {
            float duration = LoopDuration;
            float time = loopTime;
            if (duration > 0f && easeType != Ease.Linear)
            {
                time = EaseCurves.Evaluate(easeType, loopTime / duration) * duration;
            }
            bool backwards = time < prevLoopTime;
            prevLoopTime = time;

            if (backwards)
            {
                for (int i = items.Count - 1; i >= 0; i--) PlaceTween(items[i], time);
            }
            else
            {
                for (int i = 0; i < items.Count; i++) PlaceTween(items[i], time);
            }
            if (fireCallbacks) FireCallbacks(duration);
        }

        private static void PlaceTween(Item item, float time)
        {
            Tween tween = item.tween;
            if (tween == null || tween.isKilled) return;
            float local = time - item.position - tween.delay;
            if (local < 0f)
            {
                // Not reached yet: a tween that has already moved goes back to its start.
                if (!tween.startupDone || tween.elapsed == 0f) return;
                local = 0f;
            }
            float full = tween.FullDuration;
            if (local > full) local = full;
            if (tween.startupDone && tween.elapsed == local) return;
            tween.GotoElapsed(local, true);
        }

        // Fires the callbacks whose time lies between the previous step and this one.
        private void FireCallbacks(float duration)
        {
            float from = prevElapsed;
            float to = elapsed;
            if (to <= from) return;
            int firstLoop = duration > 0f && from > 0f ? (int)(from / duration) : 0;
            int lastLoop = duration > 0f ? (int)(to / duration) : 0;
            if (loops >= 0 && lastLoop > loops - 1) lastLoop = loops - 1;
            for (int loop = firstLoop; loop <= lastLoop; loop++)
            {
                for (int i = 0; i < items.Count && !isKilled; i++)
                {
                    Item item = items[i];
                    if (item.callback == null) continue;
                    float at = item.position;
                    if (loopType == LoopType.Yoyo && loop % 2 == 1) at = duration - at;
                    at += loop * duration;
                    if (at > from && at <= to) item.callback();
                }
            }
        }

        internal void KillChildren()
        {
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].tween != null) items[i].tween.DoKill(false);
            }
        }
    }
}
