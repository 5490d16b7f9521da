// Stand-in for Spine's AnimationState: remembers the animation set on each track and whether it loops;
// plays nothing.
using System.Collections.Generic;

namespace Spine
{
    public class AnimationState
    {
        private readonly Dictionary<int, KeyValuePair<string, bool>> tracks = new Dictionary<int, KeyValuePair<string, bool>>();

        public void SetAnimation(int trackIndex, string animationName, bool loop)
        {
            tracks[trackIndex] = new KeyValuePair<string, bool>(animationName, loop);
        }
    }
}
