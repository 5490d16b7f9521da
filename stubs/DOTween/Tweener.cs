// Stand-in for DOTween's Tweener: a tween that moves one value from its start to its end value
// over its duration.
using System;

namespace DG.Tweening
{
    public abstract class Tweener : Tween
    {
        internal float duration;

        internal Tweener()
        {
        }

        internal override float LoopDuration
        {
            get { return duration; }
        }

        internal override void ApplyLoopTime(float loopTime, bool fireCallbacks)
        {
            float progress = duration > 0f ? loopTime / duration : 1f;
            ApplyProgress(EaseCurves.Evaluate(easeType, progress));
        }

        // Puts the value at the given eased progress (0 = start, 1 = end; an ease may overshoot).
        internal abstract void ApplyProgress(float easedProgress);
    }

    // A tweener between two values of one type, read and written through a getter and a setter.
    internal sealed class ValueTweener<T> : Tweener
    {
        private readonly Core.DOGetter<T> getter;
        private readonly Core.DOSetter<T> setter;
        private readonly Func<T, T, float, T> lerp;
        private readonly Func<T, T, T> add;
        private T startValue;
        private T endValue;

        // Called after the start value is read, to change the end value (e.g. the shortest turn).
        internal Func<T, T, T> adjustEnd;
        // Applied to each value written (e.g. rounding when snapping).
        internal Func<T, T> snap;

        internal ValueTweener(Core.DOGetter<T> getter, Core.DOSetter<T> setter, T endValue, float duration,
            Func<T, T, float, T> lerp, Func<T, T, T> add)
        {
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.duration = duration;
            this.lerp = lerp;
            this.add = add;
        }

        internal override void Startup()
        {
            startValue = getter();
            if (isRelative && add != null) endValue = add(startValue, endValue);
            if (adjustEnd != null) endValue = adjustEnd(startValue, endValue);
        }

        internal override void ApplyProgress(float easedProgress)
        {
            T value = lerp(startValue, endValue, easedProgress);
            if (snap != null) value = snap(value);
            setter(value);
        }
    }

    // A tweener whose start and steps are given as delegates (shake, jump, path).
    internal sealed class CustomTweener : Tweener
    {
        private readonly Action startup;
        private readonly Action<float> apply;

        internal CustomTweener(float duration, Action startup, Action<float> apply)
        {
            this.duration = duration;
            this.startup = startup;
            this.apply = apply;
        }

        internal override void Startup()
        {
            if (startup != null) startup();
        }

        internal override void ApplyProgress(float easedProgress)
        {
            apply(easedProgress);
        }
    }
}
