// Stand-in for UnityEngine.Time: the frame clock the player loop advances (real or simulated, see
// PlayerLoopStandIn.FixedFrameTime).
using System.Diagnostics;

namespace UnityEngine
{
    /// <summary>
    /// Advances per BeginFrame by the simulated step or wall-clock gap (zero on the first frame),
    /// capped at a third of a second; unlike Unity, the cap is a private constant, not a settable
    /// maximumDeltaTime.
    /// </summary>
    public static class Time
    {
        private static readonly Stopwatch s_Clock = Stopwatch.StartNew();
        private static double s_LastFrameReal = -1;
        private static double s_SimulatedReal;
        private static bool s_Simulated;

        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static int frameCount { get; private set; }
        public static float timeScale { get; set; } = 1f;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        private const float maximumDeltaTime = 1f / 3f;

        public static float realtimeSinceStartup
        {
            get { return s_Simulated ? (float)s_SimulatedReal : (float)s_Clock.Elapsed.TotalSeconds; }
        }

        internal static void BeginFrame(float fixedFrameTime)
        {
            double step;
            if (fixedFrameTime > 0f)
            {
                s_Simulated = true;
                step = frameCount == 0 ? 0 : fixedFrameTime;
                s_SimulatedReal += step;
            }
            else
            {
                s_Simulated = false;
                double now = s_Clock.Elapsed.TotalSeconds;
                step = s_LastFrameReal < 0 ? 0 : now - s_LastFrameReal;
                s_LastFrameReal = now;
            }
            frameCount++;
            float unscaled = (float)step;
            if (unscaled > maximumDeltaTime)
                unscaled = maximumDeltaTime;
            unscaledDeltaTime = unscaled;
            unscaledTime += unscaled;
            deltaTime = unscaled * timeScale;
            time += deltaTime;
        }

        internal static void ResetClock()
        {
            s_LastFrameReal = -1;
            s_SimulatedReal = 0;
            time = 0f;
            deltaTime = 0f;
            unscaledTime = 0f;
            unscaledDeltaTime = 0f;
            frameCount = 0;
            timeScale = 1f;
        }
    }
}
