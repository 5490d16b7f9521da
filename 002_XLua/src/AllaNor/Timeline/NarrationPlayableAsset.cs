/*
 * Clip asset that creates a NarrationClip with no inputs and copies narrationID into it.
 */
using UnityEngine;
using UnityEngine.Playables;

namespace AllaNor.Timeline
{
    public class NarrationPlayableAsset : PlayableAsset
    {
        // 要播放的旁白ID
        public int narrationID;

        public override Playable CreatePlayable(PlayableGraph graph, GameObject owner)
        {
            var playable = ScriptPlayable<NarrationClip>.Create(graph, 0);
            var narrationClip = playable.GetBehaviour();
            narrationClip.narrationID = narrationID;
            return playable;
        }
    }
}
