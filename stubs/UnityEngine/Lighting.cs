// Stand-in for the engine's scene lighting settings (RenderSettings, LightmapSettings, LightmapData,
// LightProbes): they keep the values set on them; nothing is lit.
namespace UnityEngine
{
    public enum FogMode
    {
        Linear = 1,
        Exponential = 2,
        ExponentialSquared = 3
    }

    public enum AmbientMode
    {
        Skybox = 0,
        Trilight = 1,
        Flat = 3,
        Custom = 4
    }

    public sealed class RenderSettings : Object
    {
        public static bool fog { get; set; }
        public static FogMode fogMode { get; set; } = FogMode.ExponentialSquared;
        public static Color fogColor { get; set; } = Color.gray;
        public static float fogDensity { get; set; } = 0.01f;
        public static float fogStartDistance { get; set; }
        public static float fogEndDistance { get; set; } = 300f;
        public static AmbientMode ambientMode { get; set; }
        public static Color ambientLight { get; set; }
        public static Color ambientGroundColor { get; set; }
        public static Color ambientEquatorColor { get; set; }
    }

    public sealed class LightmapData
    {
        public Texture2D lightmapColor { get; set; }
    }

    /// <summary>
    /// Empty in this stub; Unity's LightProbes exposes probe positions and baked data.
    /// </summary>
    public sealed class LightProbes : Object
    {
    }

    public sealed class LightmapSettings : Object
    {
        public static LightmapData[] lightmaps { get; set; } = new LightmapData[0];
        public static LightProbes lightProbes { get; set; }
    }
}
