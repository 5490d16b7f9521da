// Stand-in for DOTween's ShortcutExtensions: the DO... tweens of a transform (move, scale, rotate,
// shake, jump, path) and DOKill. Each tween has the transform as its target.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return VectorTween(target, () => target.position, x => target.position = x, endValue, duration, snapping);
        }

        public static Tweener DOMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return AxisTween(target, () => target.position.x, x =>
            {
                Vector3 v = target.position;
                target.position = new Vector3(x, v.y, v.z);
            }, endValue, duration, snapping);
        }

        public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return AxisTween(target, () => target.position.y, y =>
            {
                Vector3 v = target.position;
                target.position = new Vector3(v.x, y, v.z);
            }, endValue, duration, snapping);
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return VectorTween(target, () => target.localPosition, x => target.localPosition = x, endValue, duration, snapping);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return AxisTween(target, () => target.localPosition.x, x =>
            {
                Vector3 v = target.localPosition;
                target.localPosition = new Vector3(x, v.y, v.z);
            }, endValue, duration, snapping);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return VectorTween(target, () => target.localScale, x => target.localScale = x, endValue, duration, false);
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return DOScale(target, new Vector3(endValue, endValue, endValue), duration);
        }

        public static Tweener DOScaleX(this Transform target, float endValue, float duration)
        {
            return AxisTween(target, () => target.localScale.x, x =>
            {
                Vector3 v = target.localScale;
                target.localScale = new Vector3(x, v.y, v.z);
            }, endValue, duration, false);
        }

        public static Tweener DOScaleY(this Transform target, float endValue, float duration)
        {
            return AxisTween(target, () => target.localScale.y, y =>
            {
                Vector3 v = target.localScale;
                target.localScale = new Vector3(v.x, y, v.z);
            }, endValue, duration, false);
        }

        // Turns the world angles to endValue (degrees).
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return RotateTween(target, () => target.eulerAngles, x => target.eulerAngles = x, endValue, duration, mode);
        }

        // Turns the local angles to endValue (degrees).
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return RotateTween(target, () => target.localEulerAngles, x => target.localEulerAngles = x, endValue, duration, mode);
        }

        // Shakes the local position by up to strength on each axis, vibrato times a second,
        // and puts it back where it started at the end.
        public static Tweener DOShakePosition(this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90f, bool snapping = false, bool fadeOut = true)
        {
            Vector3 origin = default(Vector3);
            Vector3 offset = default(Vector3);
            int lastStep = -1;
            System.Random random = new System.Random();
            // The randomness argument is never read in this stub, so each axis gets its own random
            // offset within plus or minus strength, unlike DOTween, which uses randomness to vary
            // the shake's direction.
            int steps = Math.Max(1, (int)Math.Round(vibrato * duration));
            CustomTweener tweener = new CustomTweener(duration, () => origin = target.localPosition, p =>
            {
                if (p >= 1f)
                {
                    target.localPosition = origin;
                    return;
                }
                int step = (int)(p * steps);
                if (step != lastStep)
                {
                    lastStep = step;
                    float fade = fadeOut ? 1f - p : 1f;
                    offset = new Vector3(
                        strength.x * fade * (float)(random.NextDouble() * 2.0 - 1.0),
                        strength.y * fade * (float)(random.NextDouble() * 2.0 - 1.0),
                        strength.z * fade * (float)(random.NextDouble() * 2.0 - 1.0));
                }
                Vector3 v = TweenMath.Add(origin, offset);
                target.localPosition = snapping ? TweenMath.Round(v) : v;
            });
            tweener.easeType = Ease.Linear;
            return Register(target, tweener);
        }

        // Moves the local position to endValue in numJumps hops that rise jumpPower above the line.
        public static Tweener DOLocalJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
        {
            Vector3 start = default(Vector3);
            int jumps = Math.Max(1, numJumps);
            // This stub builds the jump as a single tweener, unlike DOTween, whose DOLocalJump
            // returns a Sequence.
            CustomTweener tweener = new CustomTweener(duration, () => start = target.localPosition, p =>
            {
                Vector3 v = TweenMath.Lerp(start, endValue, p);
                float hop = p >= 1f ? 0f : p * jumps - (float)Math.Floor(p * jumps);
                v = new Vector3(v.x, v.y + jumpPower * 4f * hop * (1f - hop), v.z);
                target.localPosition = snapping ? TweenMath.Round(v) : v;
            });
            return Register(target, tweener);
        }

        // Moves the local position along straight lines from where it is through the path's points,
        // at an even speed.
        public static Tweener DOLocalPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D, int resolution = 10)
        {
            Vector3[] points = null;
            float[] lengths = null;
            float total = 0f;
            // pathType, pathMode and resolution are never read in this stub, so a CatmullRom path
            // still runs in straight segments, unlike DOTween, where it curves through the points.
            CustomTweener tweener = new CustomTweener(duration, () =>
            {
                int count = path == null ? 0 : path.Length;
                points = new Vector3[count + 1];
                points[0] = target.localPosition;
                for (int i = 0; i < count; i++) points[i + 1] = path[i];
                lengths = new float[points.Length];
                total = 0f;
                for (int i = 1; i < points.Length; i++)
                {
                    float dx = points[i].x - points[i - 1].x;
                    float dy = points[i].y - points[i - 1].y;
                    float dz = points[i].z - points[i - 1].z;
                    total += (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
                    lengths[i] = total;
                }
            }, p =>
            {
                if (points.Length == 1 || total <= 0f)
                {
                    target.localPosition = points[points.Length - 1];
                    return;
                }
                float distance = p * total;
                int segment = 1;
                while (segment < points.Length - 1 && lengths[segment] < distance) segment++;
                float segmentLength = lengths[segment] - lengths[segment - 1];
                float t = segmentLength > 0f ? (distance - lengths[segment - 1]) / segmentLength : 1f;
                target.localPosition = TweenMath.Lerp(points[segment - 1], points[segment], t);
            });
            return Register(target, tweener);
        }

        // Kills the tweens whose target is this component; returns how many.
        public static int DOKill(this Component target, bool complete = false)
        {
            return DOTween.Kill(target, complete);
        }

        private static Tweener VectorTween(Transform target, Core.DOGetter<Vector3> getter, Core.DOSetter<Vector3> setter, Vector3 endValue, float duration, bool snapping)
        {
            ValueTweener<Vector3> tweener = new ValueTweener<Vector3>(getter, setter, endValue, duration, TweenMath.Lerp, TweenMath.Add);
            if (snapping) tweener.snap = TweenMath.Round;
            return Register(target, tweener);
        }

        private static Tweener AxisTween(Transform target, Core.DOGetter<float> getter, Core.DOSetter<float> setter, float endValue, float duration, bool snapping)
        {
            ValueTweener<float> tweener = new ValueTweener<float>(getter, setter, endValue, duration, TweenMath.Lerp, TweenMath.Add);
            if (snapping) tweener.snap = TweenMath.Round;
            return Register(target, tweener);
        }

        private static Tweener RotateTween(Transform target, Core.DOGetter<Vector3> getter, Core.DOSetter<Vector3> setter, Vector3 endValue, float duration, RotateMode mode)
        {
            ValueTweener<Vector3> tweener = new ValueTweener<Vector3>(getter, setter, endValue, duration, TweenMath.Lerp, TweenMath.Add);
            // Any mode other than Fast only lerps each angle straight to endValue, so WorldAxisAdd
            // and LocalAxisAdd end at endValue instead of adding it to the current rotation as
            // DOTween does.
            if (mode == RotateMode.Fast)
            {
                tweener.adjustEnd = (start, end) => new Vector3(
                    start.x + TweenMath.ShortestDelta(start.x, end.x),
                    start.y + TweenMath.ShortestDelta(start.y, end.y),
                    start.z + TweenMath.ShortestDelta(start.z, end.z));
            }
            return Register(target, tweener);
        }

        private static Tweener Register(Transform target, Tweener tweener)
        {
            tweener.target = target;
            return DOTween.Register(tweener);
        }
    }
}
