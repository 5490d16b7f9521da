/*
 * Clip asset for an Animator parameter clip. Each CreatePlayable builds a new
 * AnimationClipPlayable and copies the type, parameter name and value into it. The animator is
 * left for the mixer to set.
 */
using UnityEngine;
using UnityEngine.Playables;

namespace AllaNor.Timeline
{
    public class AnimationClipPlayableAsset : PlayableAsset
    {
        public AnimationControllerType type;
        public string variableName;
        public string value;

        public override Playable CreatePlayable(PlayableGraph graph, GameObject owner)
        {
            var playable = ScriptPlayable<AnimationClipPlayable>.Create(graph);
            var animationClip = playable.GetBehaviour();
            animationClip.type = type;
            animationClip.variableName = variableName;
            animationClip.value = value;
            return playable;
        }
    }
}
