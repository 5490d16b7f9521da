/*
 * On enter, runs the base jump handling, which calls the enter callback and then UseSkill; on
 * exit, clears nextHASH through JumpStateExit.
 */
using UnityEngine;

public class StateMachineJump : GameAniStateMachine
{
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        JumpStateEnter(animator);
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        JumpStateExit(animator);
    }
}
