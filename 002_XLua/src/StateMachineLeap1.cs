/*
 * Enter applies _AniSpeed, runs the enter callback and hides both weapon points; exit calls an
 * empty hook, so the weapons stay hidden until a landing state exits.
 */
using UnityEngine;

public class StateMachineLeap1 : GameAniStateMachine
{

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        LeapStateEnter(animator,AniStateMachineEnum.AniStateJumpFlyingIndex.JumpFlying1);
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        LeapStateExit(animator, AniStateMachineEnum.AniStateJumpFlyingIndex.JumpFlying1);
    }
}
