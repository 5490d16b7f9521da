/*
 * Drives one Animator parameter from a timeline clip. On the first frame it processes, it writes
 * the configured value once. When the clip pauses, it restores the value it read just before that
 * write. The clip's type, parameter name and value come from its asset. The animator comes from
 * the track mixer, and ProcessFrame does nothing until the mixer has assigned it. The saved prior
 * value is kept as a string and parsed back on pause.
 */
using System;
using UnityEngine;
using UnityEngine.Playables;

namespace AllaNor.Timeline
{
    public class AnimationClipPlayable : PlayableBehaviour
    {
        public AnimationControllerType type;
        public string variableName;
        public string value;

        /// <summary>
        /// The parameter value read just before this clip wrote its own, kept as text. Empty means
        /// there is nothing to restore, so Trigger clips, and clips that never wrote, restore
        /// nothing on pause.
        /// </summary>
        string preValue = string.Empty;

        public Animator animator;

        /// <summary>
        /// Set after the first write so the parameter is written only once per play.
        /// OnBehaviourPlay clears it again.
        /// </summary>
        bool isUpdate = false;

        public override void OnBehaviourPlay(Playable playable, FrameData info)
        {
            base.OnBehaviourPlay(playable, info);
            isUpdate = false;
        }

        public override void OnBehaviourPause(Playable playable, FrameData info)
        {
            base.OnBehaviourPause(playable, info);
            if (null == animator || string.IsNullOrEmpty(preValue))
            {
                return;
            }
            switch (type)
            {
                case AnimationControllerType.Bool:
                    animator.SetBool(variableName, Convert.ToBoolean(preValue));
                    break;
                case AnimationControllerType.Float:
                    animator.SetFloat(variableName, Convert.ToSingle(preValue));
                    break;
                case AnimationControllerType.Integer:
                    animator.SetInteger(variableName, Convert.ToInt32(preValue));
                    break;
            }
            // Cleared so that a second pause without a new write does not restore a stale value.
            preValue = string.Empty;
        }

        public override void ProcessFrame(Playable playable, FrameData info, object playerData)
        {
            base.ProcessFrame(playable, info, playerData);
            if (null == animator || isUpdate) return;

            switch (type)
            {
                case AnimationControllerType.Trigger:
                    // A trigger uses value as the trigger name, not variableName, and saves no
                    // prior value.
                    animator.SetTrigger(value);
                    break;
                case AnimationControllerType.Bool:
                    preValue = animator.GetBool(variableName).ToString();
                    animator.SetBool(variableName, Convert.ToBoolean(value));
                    break;
                case AnimationControllerType.Float:
                    preValue = animator.GetFloat(variableName).ToString();
                    animator.SetFloat(variableName, Convert.ToSingle(value));
                    break;
                case AnimationControllerType.Integer:
                    preValue = animator.GetInteger(variableName).ToString();
                    animator.SetInteger(variableName, Convert.ToInt32(value));
                    break;
            }
            isUpdate = true;
        }
    }
}
