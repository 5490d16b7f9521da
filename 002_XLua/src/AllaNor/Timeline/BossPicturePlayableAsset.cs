/*
 * Clip asset that creates a BossPictureClip with no inputs and copies pictureID into it, so each
 * clip carries its own picture.
 */
using UnityEngine;
using UnityEngine.Playables;

namespace AllaNor.Timeline
{
    public class BossPicturePlayableAsset : PlayableAsset
    {
        // 要展示的照片ID
        public int pictureID;

        public override Playable CreatePlayable(PlayableGraph graph, GameObject owner)
        {
            var playable = ScriptPlayable<BossPictureClip>.Create(graph, 0);
            var bossPictureClip = playable.GetBehaviour();
            bossPictureClip.pictureID = pictureID;

            return playable;
        }
    }
}
