/*
 * Enter applies _AniSpeed; exit resets the leap integer, nextHASH and speed and shows the weapons
 * again. The JumpFlying1 index is passed, but the base landing hooks do not read it.
 */
using UnityEngine;

public class StateMachineLanding1 : GameAniStateMachine
{

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        LandingStateEnter(animator,AniStateMachineEnum.AniStateJumpFlyingIndex.JumpFlying1);
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        LandingStateExit(animator, AniStateMachineEnum.AniStateJumpFlyingIndex.JumpFlying1);
    }
}
