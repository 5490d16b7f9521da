/*
 * Clip asset that creates a FadeInOutClip with no inputs and passes it the curve. The duration is
 * read from the clip at play time.
 */
using UnityEngine;
using UnityEngine.Playables;

namespace AllaNor.Timeline
{
    public class FadeInOutPlayableAsset : PlayableAsset
    {
        // 淡入淡出曲线
        public AnimationCurve curve;

        public override Playable CreatePlayable(PlayableGraph graph, GameObject owner)
        {
            var playable = ScriptPlayable<FadeInOutClip>.Create(graph, 0);
            var fadeInOutClip = playable.GetBehaviour();
            fadeInOutClip.curve = curve;
            return playable;
        }
    }
}
