// Stand-in for UnityEngine.Application: the player's folders (under the folder the environment variable
// UNITY_PLAYER_DATA names, default ./PlayerData), platform, version and quit handling.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16,
        WebGLPlayer = 17
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2
    }

    public static class Application
    {
        /// <summary>The player's root folder: $UNITY_PLAYER_DATA, or PlayerData under the current directory.</summary>
        internal static string RootPath
        {
            get
            {
                string env = Environment.GetEnvironmentVariable("UNITY_PLAYER_DATA");
                string root = string.IsNullOrEmpty(env) ? Path.Combine(Directory.GetCurrentDirectory(), "PlayerData") : Path.GetFullPath(env);
                return root.Replace('\\', '/').TrimEnd('/');
            }
        }

        public static string dataPath
        {
            get { return RootPath + "/Data"; }
        }

        /// <summary>$UNITY_STREAMING_ASSETS, or StreamingAssets under the data folder.</summary>
        public static string streamingAssetsPath
        {
            get
            {
                string env = Environment.GetEnvironmentVariable("UNITY_STREAMING_ASSETS");
                return string.IsNullOrEmpty(env) ? dataPath + "/StreamingAssets" : Path.GetFullPath(env).Replace('\\', '/').TrimEnd('/');
            }
        }

        public static string persistentDataPath
        {
            get { return EnsureDir(RootPath + "/Persistent"); }
        }

        private static string EnsureDir(string path)
        {
            try
            {
                Directory.CreateDirectory(path);
            }
            catch (IOException)
            {
            }
            return path;
        }

        public static RuntimePlatform platform
        {
            get { return PlayerLoopStandIn.Platform; }
        }

        public static bool isPlaying
        {
            get { return true; }
        }

        public static string version { get; set; } = "1.0";

        public static string productName { get; set; } = "Player";

        public static int targetFrameRate { get; set; } = -1;

        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static event Func<bool> wantsToQuit;

        // The request is handled at the end of the frame: OnApplicationQuit goes to the scripts first, then
        // wantsToQuit is raised (the engine's order of this code's years); any handler's false cancels it.
        public static void Quit()
        {
            PlayerLoopStandIn.RequestQuit();
        }

        internal static bool RaiseWantsToQuit()
        {
            Func<bool> handlers = wantsToQuit;
            if (handlers != null)
            {
                foreach (Func<bool> h in handlers.GetInvocationList())
                {
                    if (!h())
                        return false;
                }
            }
            return true;
        }

        // No browser here: the address is written to the log.
        public static void OpenURL(string url)
        {
            Debug.Log("Application.OpenURL: " + url);
        }

        // There is no hosting web page: the call is written to the log.
        public static void ExternalCall(string functionName, params object[] args)
        {
            Debug.Log("Application.ExternalCall: " + functionName);
        }
    }
}
