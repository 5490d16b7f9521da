/*
 * Passes enter and exit of its animator state to the base flying hooks with JumpFlying1; both
 * hooks have empty bodies, so the state does nothing.
 */
using UnityEngine;

public class StateMachineFlying1 : GameAniStateMachine
{
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        FlyingStateEnter(animator,AniStateMachineEnum.AniStateJumpFlyingIndex.JumpFlying1);
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        FlyingStateExit(animator, AniStateMachineEnum.AniStateJumpFlyingIndex.JumpFlying1);
    }
}
