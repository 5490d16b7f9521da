// Stand-in for DOTween's enums (Ease, LoopType, RotateMode, PathType, PathMode, LogBehaviour):
// only the values the program names, plus OutQuad, the ease a tween has when none is set.
namespace DG.Tweening
{
    public enum Ease
    {
        Linear,
        InSine,
        OutSine,
        OutQuad,
        InCubic,
        InOutCubic,
        OutQuart,
        InBack,
        OutBack,
        OutElastic,
        OutBounce
    }

    public enum LoopType
    {
        Restart,
        Yoyo
    }

    public enum RotateMode
    {
        // Shortest way to the target angles (never more than 180 degrees an axis).
        Fast,
        // From the current angles to the target angles as given, turning past 360 if asked.
        FastBeyond360
    }

    public enum PathType
    {
        Linear
    }

    public enum PathMode
    {
        Full3D
    }

    public enum LogBehaviour
    {
        ErrorsOnly
    }
}
