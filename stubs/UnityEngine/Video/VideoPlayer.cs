// Stand-in for UnityEngine.Video.VideoPlayer: the program only declares a field of this type; nothing plays.
namespace UnityEngine.Video
{
    public sealed class VideoPlayer : Behaviour
    {
    }
}
