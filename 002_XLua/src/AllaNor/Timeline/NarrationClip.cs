/*
 * Sends the narration show message with narrationID through MsgDispatch when the clip starts
 * playing. When it pauses, it sends the over message with no payload.
 */
using UnityEngine;
using UnityEngine.Playables;

namespace AllaNor.Timeline
{
    public class NarrationClip : PlayableBehaviour
    {
        /// <summary>
        /// These keys must match the ones the narration listeners use.
        /// </summary>
        public const string STORY_SHOW_NARRATION = "StoryManager_STORY_SHOW_NARRATION";
        public const string STORY_OVER_NARRATION = "StoryManager_STORY_OVER_NARRATION";
        // 展示的旁白ID
        public int narrationID;

        public override void OnBehaviourPlay(Playable playable, FrameData info)
        {
            base.OnBehaviourPlay(playable, info);
            MsgDispatch.SendMsg(STORY_SHOW_NARRATION, narrationID);
        }

        public override void OnBehaviourPause(Playable playable, FrameData info)
        {
            base.OnBehaviourPause(playable, info);
            MsgDispatch.SendMsg(STORY_OVER_NARRATION);
        }
    }
}
