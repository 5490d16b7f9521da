/*
 * Plays and stops a sound through MsgDispatch, using numeric message IDs instead of string keys.
 * The audioID goes with both the play and the stop message, so a listener can match each stop to
 * its sound. A null or empty audioID sends neither message.
 */
using UnityEngine;
using UnityEngine.Playables;

namespace AllaNor.Timeline
{
    /// <summary>
    /// 这是剧情编辑器的音效使用的Clip
    /// 请不要混淆该Clip与SceneAudioClip的用途
    /// </summary>
    public class StoryAudioClip : PlayableBehaviour
    {
        /// <summary>
        /// These numeric IDs must match the ones the sound listeners use.
        /// </summary>
        public const int STORY_PLAY_SOUND = 33306;
        public const int STORY_STOP_SOUND = 33307;

        // 要播放的音效ID
        public string audioID;

        public override void OnBehaviourPlay(Playable playable, FrameData info)
        {
            base.OnBehaviourPlay(playable, info);
            if (!string.IsNullOrEmpty(this.audioID))
            {
                MsgDispatch.SendMsg(STORY_PLAY_SOUND, audioID);
            }
        }

        public override void OnBehaviourPause(Playable playable, FrameData info)
        {
            base.OnBehaviourPause(playable, info);
            if (!string.IsNullOrEmpty(this.audioID))
            {
                MsgDispatch.SendMsg(STORY_STOP_SOUND, audioID);
            }
        }
    }
}
