/*
 * Starts and ends a screen fade through MsgDispatch. On play, it sends the curve and the clip's
 * length in a dictionary under the keys curve and duration. On pause, it sends the over message.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Playables;

namespace AllaNor.Timeline
{
    public class FadeInOutClip : PlayableBehaviour
    {
        public const string STORY_SHOW_FADE = "StoryManager_SHOW_STORY_FADE";
        public const string STORY_OVER_FADE = "StoryManager_OVER_STORY_FADE";
        // 淡入淡出曲线
        public AnimationCurve curve;

        public override void OnBehaviourPlay(Playable playable, FrameData info)
        {
            base.OnBehaviourPlay(playable, info);
            var dic = new Dictionary<string, object>();
            dic["curve"] = curve;
            // The length in seconds is read from the playable and cast from double to float, so a
            // 2.5-second clip sends 2.5f.
            dic["duration"] = (float)playable.GetDuration();
            MsgDispatch.SendMsg(STORY_SHOW_FADE, dic);
        }

        public override void OnBehaviourPause(Playable playable, FrameData info)
        {
            base.OnBehaviourPause(playable, info);
            MsgDispatch.SendMsg(STORY_OVER_FADE);
        }
    }
}
