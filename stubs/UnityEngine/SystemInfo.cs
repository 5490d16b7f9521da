// Stand-in for UnityEngine.SystemInfo: what this machine can tell (name, OS, memory); the
// graphics facts describe a player with no graphics device.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Reports host facts: deviceModel gives the machine name, memory the GC's available bytes in
    /// MiB, the unique id a SHA-1 hex of machine and user names; graphics and processor values are
    /// fixed, unlike Unity's real ones.
    /// </summary>
    public static class SystemInfo
    {
        public static string deviceModel { get { return Environment.MachineName; } }
        public static string deviceName { get { return Environment.MachineName; } }
        public static string operatingSystem { get { return Environment.OSVersion.VersionString; } }

        // A stable id for this machine and user (no device id to read here).
        public static string deviceUniqueIdentifier
        {
            get
            {
                using (System.Security.Cryptography.SHA1 sha = System.Security.Cryptography.SHA1.Create())
                {
                    byte[] hash = sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
                    return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
                }
            }
        }

        public static int systemMemorySize
        {
            get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); }
        }

        public static int processorFrequency { get { return 0; } }
        public static float batteryLevel { get { return -1f; } }

        public static bool supportsShadows { get { return false; } }
        public static bool supportsRenderToCubemap { get { return false; } }
        public static bool supportsImageEffects { get { return false; } }
        public static int maxCubemapSize { get { return 0; } }
        public static int graphicsShaderLevel { get { return 0; } }
        public static bool graphicsMultiThreaded { get { return false; } }
        public static int graphicsMemorySize { get { return 0; } }
        public static string graphicsDeviceVersion { get { return "Null"; } }
        public static int graphicsDeviceVendorID { get { return 0; } }
        public static string graphicsDeviceVendor { get { return "Null"; } }
        public static Rendering.GraphicsDeviceType graphicsDeviceType { get { return Rendering.GraphicsDeviceType.Null; } }
        public static string graphicsDeviceName { get { return "Null Device"; } }
        public static int graphicsDeviceID { get { return 0; } }
        public static Rendering.CopyTextureSupport copyTextureSupport { get { return Rendering.CopyTextureSupport.None; } }
    }
}
