// Stand-in for DOTween's TweenSettingsExtensions: the chained settings and callbacks of a tween,
// and the building of a sequence.
namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            if (t == null) return t;
            t.easeType = ease;
            return t;
        }

        // loops -1 repeats forever.
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            if (t == null || t.startupDone) return t;
            t.loops = loops < -1 ? -1 : loops == 0 ? 1 : loops;
            t.loopType = loopType;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            if (t == null || t.startupDone) return t;
            t.delay = delay;
            return t;
        }

        // The end value is taken as an offset from the start value.
        public static T SetRelative<T>(this T t) where T : Tween
        {
            if (t == null || t.startupDone) return t;
            t.isRelative = true;
            return t;
        }

        // isIndependentUpdate: the tween runs on unscaled time, so a time scale of 0 does not stop it.
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
        {
            if (t == null) return t;
            t.isIndependentUpdate = isIndependentUpdate;
            return t;
        }

        // The object that DOTween.Kill(target) finds the tween by.
        public static T SetTarget<T>(this T t, object target) where T : Tween
        {
            if (t == null) return t;
            t.target = target;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            if (t == null) return t;
            t.onComplete = action;
            return t;
        }

        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween
        {
            if (t == null) return t;
            t.onUpdate = action;
            return t;
        }

        // Adds the tween at the end of the sequence.
        public static Sequence Append(this Sequence s, Tween t)
        {
            if (s == null || s.startupDone) return s;
            s.AddTween(s.LoopDuration, t);
            return s;
        }

        // Adds the tween at the same time as the tween appended, joined or inserted last.
        public static Sequence Join(this Sequence s, Tween t)
        {
            if (s == null || s.startupDone) return s;
            s.AddTween(s.LastTweenPosition, t);
            return s;
        }

        public static Sequence Insert(this Sequence s, float atPosition, Tween t)
        {
            if (s == null || s.startupDone) return s;
            s.AddTween(atPosition, t);
            return s;
        }

        // Calls the callback when the sequence reaches its present end.
        public static Sequence AppendCallback(this Sequence s, TweenCallback callback)
        {
            if (s == null || s.startupDone) return s;
            s.AddCallback(s.LoopDuration, callback);
            return s;
        }
    }
}
