/*
 * Timeline track, bound to an Animator, that holds AnimationClipPlayableAsset clips. When the
 * mixer is built, each clip is labelled with its parameter name, or with its value when the name
 * is empty, as for triggers. It then returns one AnimationMixer with an input for each clip.
 */
using UnityEngine;
using UnityEngine.Timeline;
using UnityEngine.Playables;
using System;

namespace AllaNor.Timeline
{
    [Serializable]
    [TrackClipType(typeof(AnimationClipPlayableAsset))]
    [TrackColor(0, 1, 0)]
    [TrackMediaType(TimelineAsset.MediaType.Script)]
    [TrackBindingType(typeof(Animator))]
    public class AnimatorControlTrack : TrackAsset
    {
        //PlayableTrack会在这个函数起到变化
        public override Playable CreateTrackMixer(PlayableGraph graph, GameObject go, int inputCount)
        {
            foreach(TimelineClip clip in GetClips())
            {
                AnimationClipPlayableAsset playAsset = clip.asset as AnimationClipPlayableAsset;
                if(!string.IsNullOrEmpty(playAsset.variableName))
                {
                    // If both strings are empty, the clip keeps its current display name.
                    clip.displayName = playAsset.variableName;
                }
                else if(!string.IsNullOrEmpty(playAsset.value))
                {
                    clip.displayName = playAsset.value;
                }
            }
            return ScriptPlayable<AnimationMixer>.Create(graph, inputCount);
        }
    }
}
