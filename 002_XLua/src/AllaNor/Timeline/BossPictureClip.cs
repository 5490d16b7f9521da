/*
 * Shows a boss picture through MsgDispatch. When the clip starts playing, it sends the show
 * message with pictureID. When it pauses, it sends the over message with no payload.
 */
using UnityEngine;
using UnityEngine.Playables;

namespace AllaNor.Timeline
{
    /// <summary>
    /// 设置剧情BOSS照片
    /// 使用对话的一套逻辑
    /// </summary>
    public class BossPictureClip : PlayableBehaviour
    {
        /// <summary>
        /// These message keys must match the ones the MsgDispatch listeners use for the show and
        /// hide events.
        /// </summary>
        public const string STORY_SHOW_BOSS_PICTURE = "StoryManager_SHOW_BOSS_PICTURE";
        public const string STORY_OVER_BOSS_PICTURE = "StoryManager_OVER_BOSS_PICTURE";
        // 要播放的的照片ID
        public int pictureID;

        public override void OnBehaviourPlay(Playable playable, FrameData info)
        {
            base.OnBehaviourPlay(playable, info);
            MsgDispatch.SendMsg(STORY_SHOW_BOSS_PICTURE, pictureID);
        }

        public override void OnBehaviourPause(Playable playable, FrameData info)
        {
            base.OnBehaviourPause(playable, info);
            MsgDispatch.SendMsg(STORY_OVER_BOSS_PICTURE);
        }
    }
}
