/*
 * Shows and hides dialog through MsgDispatch. On play, it packs dialogID and isSelf into a
 * dictionary and sends the show message. On pause, it sends the over message with no payload.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Playables;

namespace AllaNor.Timeline
{
    public class DialogClip : PlayableBehaviour
    {
        public const string STORY_SHOW_DIALOG = "StoryManager_STORY_SHOW_DIALOG";
        public const string STORY_OVER_DIALOG = "StoryManager_STORY_OVER_DIALOG";
        // 展示的对话ID
        public int dialogID;

        // 是否是人物自身
        public bool isSelf;

        public override void OnBehaviourPlay(Playable playable, FrameData info)
        {
            base.OnBehaviourPlay(playable, info);
            // A new dictionary is built on every play. Listeners read the values by these exact
            // keys, so renaming a key breaks them.
            var dic = new Dictionary<string, object>();
            dic["dialogID"] = dialogID;
            dic["isSelf"] = isSelf;
            MsgDispatch.SendMsg(STORY_SHOW_DIALOG, dic);
        }

        public override void OnBehaviourPause(Playable playable, FrameData info)
        {
            base.OnBehaviourPause(playable, info);
            MsgDispatch.SendMsg(STORY_OVER_DIALOG);
        }
    }
}
