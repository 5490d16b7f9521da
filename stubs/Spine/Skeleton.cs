// Stand-in for Spine's Skeleton: a posed skeleton; has no bones or slots, so resetting the pose does nothing.
namespace Spine
{
    public class Skeleton
    {
        public void SetSlotsToSetupPose()
        {
        }
    }
}
