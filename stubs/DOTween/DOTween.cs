// Stand-in for DOTween's static entry class: makes generic tweens and sequences, and kills
// tweens by target.
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        // Settings are not kept: tweens always recycle nothing and run safely.
        public static void Init(bool? recycleAllByDefault = null, bool? useSafeMode = null, LogBehaviour? logBehaviour = null)
        {
            TweenManager.EnsureDriver();
        }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Register(new ValueTweener<float>(getter, setter, endValue, duration, TweenMath.Lerp, TweenMath.Add));
        }

        public static Tweener To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration)
        {
            return Register(new ValueTweener<int>(getter, setter, endValue, duration, TweenMath.Lerp, TweenMath.Add));
        }

        public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return Register(new ValueTweener<Vector3>(getter, setter, endValue, duration, TweenMath.Lerp, TweenMath.Add));
        }

        // A tween with no getter: the value goes from startValue to endValue through the setter.
        public static Tweener To(DOSetter<float> setter, float startValue, float endValue, float duration)
        {
            float value = startValue;
            return Register(new ValueTweener<float>(() => value, x => { value = x; setter(x); }, endValue, duration, TweenMath.Lerp, TweenMath.Add));
        }

        // Moves only the alpha of a colour; its red, green and blue stay as they start.
        public static Tweener ToAlpha(DOGetter<Color> getter, DOSetter<Color> setter, float endValue, float duration)
        {
            Color start = default(Color);
            return Register(new ValueTweener<float>(() =>
            {
                start = getter();
                return start.a;
            }, a => setter(new Color(start.r, start.g, start.b, a)), endValue, duration, TweenMath.Lerp, TweenMath.Add));
        }

        public static Sequence Sequence()
        {
            Sequence sequence = new Sequence();
            TweenManager.Add(sequence);
            return sequence;
        }

        // Kills every tween (not inside a sequence) whose target is targetOrId; returns how many.
        public static int Kill(object targetOrId, bool complete = false)
        {
            return TweenManager.KillByTarget(targetOrId, complete);
        }

        internal static Tweener Register(Tweener tweener)
        {
            TweenManager.Add(tweener);
            return tweener;
        }
    }
}
