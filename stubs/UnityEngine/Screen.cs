// Stand-in for UnityEngine.Screen and SystemInfo: a fixed-size screen (1280x720, settable by a test)
// and the machine facts the console can tell; the graphics facts describe "no GPU".
using System;

namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get; private set; } = 1280;
        public static int height { get; private set; } = 720;
        public static int sleepTimeout { get; set; } = -2;

    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }
}
