/*
 * Clip asset that creates a DialogClip with no inputs and copies dialogID and isSelf into it when
 * the graph is built.
 */
using UnityEngine;
using UnityEngine.Playables;

namespace AllaNor.Timeline
{
    public class DialogPlayableAsset : PlayableAsset
    {
        // 要播放的对话ID
        public int dialogID;

        // 是否是人物自身
        public bool isSelf;

        public override Playable CreatePlayable(PlayableGraph graph, GameObject owner)
        {
            var playable = ScriptPlayable<DialogClip>.Create(graph, 0);
            var dialogClip = playable.GetBehaviour();
            dialogClip.dialogID = dialogID;
            dialogClip.isSelf = isSelf;
            return playable;
        }
    }
}
