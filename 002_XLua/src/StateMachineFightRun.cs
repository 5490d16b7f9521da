/*
 * Animator state behaviour with empty enter and exit overrides, so none of the base class handling
 * runs.
 */
using UnityEngine;

public class StateMachineFightRun : GameAniStateMachine
{
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }
}
