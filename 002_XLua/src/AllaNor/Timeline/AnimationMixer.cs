/*
 * Track mixer that passes the track's bound Animator to its input clips on every frame. The
 * binding may arrive as a GameObject, whose Animator component is used, or as an Animator
 * directly. Only inputs whose weight is above 0.0001 while the graph is playing receive it. Every
 * input is cast to an AnimationClipPlayable.
 */
using UnityEngine;
using UnityEngine.Playables;

namespace AllaNor.Timeline
{
    public class AnimationMixer : PlayableBehaviour
    {
        Animator animator;

        public override void ProcessFrame(Playable playable, FrameData info, object playerData)
        {
            base.ProcessFrame(playable, info, playerData);
            GameObject go = playerData as GameObject;
            if (null == go)
            {
                animator = playerData as Animator;
            }
            else
            {
                animator = go.GetComponent<Animator>();
            }


            PlayableGraph graph = playable.GetGraph();
            for (int i = 0; i < playable.GetInputCount(); ++i)
            {
                var scriptPlayable = (ScriptPlayable<AnimationClipPlayable>)playable.GetInput(i);
                var animation = scriptPlayable.GetBehaviour();
                float weight = playable.GetInputWeight(i);

                // A weight above the threshold means the clip covers the current time. Clips
                // outside it keep whatever animator they were given last.
                if (playable.GetPlayState() == PlayState.Playing
                    && weight > 0.0001f
                    && animation != null)
                {
                    animation.animator = animator;
                }
            }
        }
    }
}
