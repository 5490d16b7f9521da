// Stand-in for DOTween's value plug-ins: how a float, an int and a Vector3 move between two values.
using System;
using UnityEngine;

namespace DG.Tweening
{
    internal static class TweenMath
    {
        internal static float Lerp(float from, float to, float t)
        {
            return from + (to - from) * t;
        }

        internal static int Lerp(int from, int to, float t)
        {
            return (int)Math.Round(from + (to - from) * (double)t);
        }

        internal static Vector3 Lerp(Vector3 from, Vector3 to, float t)
        {
            return new Vector3(Lerp(from.x, to.x, t), Lerp(from.y, to.y, t), Lerp(from.z, to.z, t));
        }

        internal static float Add(float a, float b)
        {
            return a + b;
        }

        internal static int Add(int a, int b)
        {
            return a + b;
        }

        internal static Vector3 Add(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        internal static Vector3 Round(Vector3 v)
        {
            return new Vector3((float)Math.Round(v.x), (float)Math.Round(v.y), (float)Math.Round(v.z));
        }

        internal static float Round(float v)
        {
            return (float)Math.Round(v);
        }

        // The angle difference brought into -180..180.
        internal static float ShortestDelta(float from, float to)
        {
            float delta = (to - from) % 360f;
            if (delta > 180f) delta -= 360f;
            else if (delta < -180f) delta += 360f;
            return delta;
        }
    }
}
