// Stand-in for the post-processing stack's models (UnityEngine.PostProcessing) that the program names only in
// its generated script bridges: the settings types exist, with no effect behind them.
namespace UnityEngine.PostProcessing
{
    public class AmbientOcclusionModel
    {
        /// <summary>
        /// An empty struct in this stub, unlike the post-processing stack's
        /// AmbientOcclusionModel.Settings, which holds the effect's parameters such as intensity
        /// and radius.
        /// </summary>
        public struct Settings { }
    }

    public class AntialiasingModel
    {
        public struct FxaaSettings { }
        public struct TaaSettings { }
        public struct Settings { }
    }

    public class BloomModel
    {
        public struct BloomSettings { }
        public struct LensDirtSettings { }
        public struct Settings { }
    }

    public class BuiltinDebugViewsModel
    {
        public struct DepthSettings { }
        public struct MotionVectorsSettings { }
        public struct Settings { }
    }

    public class ChromaticAberrationModel
    {
        public struct Settings { }
    }

    public class ColorGradingModel
    {
        public struct BasicSettings { }
        public struct ChannelMixerSettings { }
        public struct ColorWheelsSettings { }
        public struct LinearWheelsSettings { }
        public struct LogWheelsSettings { }
        public struct TonemappingSettings { }
    }

    public class MotionBlurModel
    {
        public struct Settings { }
    }

    public class MotionBlurComponent
    {
        public class FrameBlendingFilter { }
        public class ReconstructionFilter { }
    }
}
