/*
 * Clip asset that creates a StoryAudioClip with no inputs and copies audioID into it.
 */
using UnityEngine;
using UnityEngine.Playables;

namespace AllaNor.Timeline
{
    public class StoryAudioPlayableAsset : PlayableAsset
    {
        // 要播放的音效ID
        public string audioID;

        public override Playable CreatePlayable(PlayableGraph graph, GameObject owner)
        {
            var playable = ScriptPlayable<StoryAudioClip>.Create(graph, 0);
            var soundClip = playable.GetBehaviour();
            soundClip.audioID = audioID;
            return playable;
        }
    }
}
