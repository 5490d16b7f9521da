/*
 * Base class for animator state behaviours that link a character's animation states to skill
 * effects and skill requests. Call SetSkillEffect before a skill or jump state is entered, because
 * UseSkill returns at once while no skill parameter is stored. SetSkillEffect stores the parameter
 * and callback, recycles any leftover effect object and picks an effect name. On skill and jump
 * enter the callback runs, then UseSkill plays or loads that effect and, when the parameter asks
 * for it, sends the skill or leap request through the client. Exit handlers clear attack triggers
 * and nextHASH, and landing exit restores animator speed and the weapons that leap enter hid.
 */
using UnityEngine;

public class GameAniStateMachine : StateMachineBehaviour
{
    /// <summary>
    /// Speed given to the animator on skill, leap and landing enter; landing exit puts it back to
    /// 1. It is hidden from the inspector, so code must set it.
    /// </summary>
    [HideInInspector]
    public float _AniSpeed = 1.0f;

    /// <summary>
    /// 监听状态进入使用技能前的事件
    /// </summary>
    /// <param name="usp"></param>
    public delegate void StateMachineEnterCallBack(UtilUseSkillParam usp);

    /// <summary>
    /// Called with the stored usp on skill, jump and leap enter. SetSkillEffect overwrites it as
    /// well, so calling SetSkillEffect without a callback clears one set here earlier.
    /// </summary>
    protected StateMachineEnterCallBack enterCallBack;
    /// <summary>
    /// 添加监听状态进入使用技能前的事件
    /// </summary>
    /// <param name="enterCallBack"></param>
    public void SetSkillEffectEnterCallBack(StateMachineEnterCallBack enterCallBack = null)
    {
        this.enterCallBack = enterCallBack;
    }


    /// <summary>
    /// Effect instance waiting to be played; it is set to null after it is played, and
    /// SetSkillEffect recycles one still held before replacing the skill.
    /// </summary>
    protected GameObject effectObj;

    /// <summary>
    /// Skill parameter that the next state enter uses; while it is null, UseSkill does nothing.
    /// </summary>
    protected UtilUseSkillParam usp;
    /// <summary>
    /// 设置技能表现
    /// </summary>
    /// <param name="usp"></param>
    /// <param name="enterCallBack">使用技能前回调</param>
    /// <param name="ssplayer3DAnimator">角色动画组件</param>
    public void SetSkillEffect(UtilUseSkillParam usp, StateMachineEnterCallBack enterCallBack = null, Player3DAnimator ssplayer3DAnimator = null)
    {
        // Clear the name first, so a null usp or a skill with no playable effect leaves it empty.
        skilleffectIDStr = "";
        if (usp == null)
        {
            return;
        }
        if (usp.eff == null)
        {
            LoggerHelper.Debug("usp.eff == null");
        }
        if (effectObj != null)
        {
            SkillEffect3D skillEffect3DNow = effectObj.GetComponent<SkillEffect3D>();
            if (skillEffect3DNow != null)
            {
                skillEffect3DNow.RecycleSelf();
            }
            effectObj = null;
        }

        // Replace the cached animator only when one is passed; otherwise keep the one a state
        // enter may already have found.
        if (ssplayer3DAnimator != null)
        {
            player3DAnimator = ssplayer3DAnimator;
        }

        this.usp = usp;
        this.enterCallBack = enterCallBack;

        skilldefDB skilldefDB = SkillUtil.GetDefByIDAndLevel(usp.skillType, 1/*还没有进行等级创建，默认传1*/);
        // The && binds tighter, so a name is chosen when the def row names an effect, or when job
        // is nonzero and CheckCanPlaySkillEffect allows it. Example: no def row, job 2, skillType
        // 305 whose attack type is not 1 gives "skillstand305".
        if ((skilldefDB != null && !string.IsNullOrEmpty(skilldefDB._t_effect_name))//配置有效配置 
            || usp.job != 0 && CheckCanPlaySkillEffect(usp)//配置了职业，但是在可播放范围内
           )
        {
            int sskillType = usp.skillType;
            if (skilldefDB != null && !string.IsNullOrEmpty(skilldefDB._t_effect_name))
            {
                skilleffectIDStr = skilldefDB._t_effect_name;
            }
            else
            {
                skilleffectIDStr = "skillstand" + sskillType.ToString();
            }
            if (Setting3DStatic.hideOtherSkillEffect)
            {
                uint ownerID = this.usp.eff.ownerID;
                uint idmain = Global.mInterClient.mMainCharacter.mID;
            }
        }
    }

    /// <summary>
    /// Name handed to SkillEffect3DLoader.GetSkill by UseSkill; empty when SetSkillEffect chose
    /// none.
    /// </summary>
    protected string skilleffectIDStr = "";

    /// <summary>
    /// 加载技能回调
    /// </summary>
    /// <param name="ret"></param>
    /// <param name="param"></param>
    protected void OnLoadSkillDone(object ret, object param)
    {
        // Reads the usp field when the load finishes, not the param passed to GetSkill, so a
        // SetSkillEffect call made in between changes which effect data is used. skill_type is
        // copied into eff before Init so the effect receives the skill type.
        effectObj = (GameObject)ret;
        SkillEffect3D skillEffect3D = effectObj.GetComponent<SkillEffect3D>();
        if (skillEffect3D != null)
        {
            usp.eff.skill_type = usp.skillType;
            skillEffect3D.Init(usp.eff);
            skillEffect3D.Play();
            effectObj = null;
        }
    }

    /// <summary>
    /// Plays the held effect object if there is one, otherwise asks the loader and lets
    /// OnLoadSkillDone play it later; either way, the request below is sent right away without
    /// waiting for the effect.
    /// </summary>
    public void UseSkill()
    {
        if (usp == null)
        {
            return;
        }
        if (effectObj != null)
        {
            SkillEffect3D skillEffect3D = effectObj.GetComponent<SkillEffect3D>();
            usp.eff.skill_type = usp.skillType;
            skillEffect3D.Init(usp.eff);
            skillEffect3D.Play();
            effectObj = null;
        }
        else
        {
            if (usp != null)
            {
                SkillEffect3DLoader.Instance.GetSkill(skilleffectIDStr, OnLoadSkillDone, usp);
            }
        }

        // The effect plays whatever isReq says; only the request to the client depends on it.
        if (usp.isReq)
        {
            // For this skillType, OtherParam must be a Dictionary<object, object> holding startX,
            // startY, endX and endY as boxed float and type as boxed int. A missing key throws
            // KeyNotFoundException, and a value stored as another type (such as double) throws
            // InvalidCastException on unboxing.
            if (usp.skillType == 99999999)
            {
                System.Collections.Generic.Dictionary<object, object> param = usp.OtherParam as System.Collections.Generic.Dictionary<object, object>;
                if (param == null)
                    return;
                float startX = (float)param["startX"];
                float startY = (float)param["startY"];
                float endX = (float)param["endX"];
                float endY = (float)param["endY"];
                int type = (int)param["type"];
                int templateId = 0;
                Global.mInterClient.UseLeap(startX, startY, endX, endY, type, templateId);
            }
            else
            {
                // Every other skill sends its type, the target x and z, the target parameter and
                // the angle.
                SkillUtil.UseSkill(usp.skillType, usp.targetX, usp.targetZ, usp.targetParam, usp.angle);
            }
        }
    }

    /// <summary>
    /// 检查是否能播放特效
    /// </summary>
    /// <param name="usp"></param>
    /// <returns></returns>
    private bool CheckCanPlaySkillEffect(UtilUseSkillParam usp)
    {
        // An attack type other than 1 can always play. For type 1, the target's own effects always
        // play; otherwise the cap applies only when limiting is on. Example: limit 10 with 10
        // effects in the scene gives false, and 9 gives true. Type 1 reads usp.eff.ownerID, so eff
        // must be set.
        if (SkillUtil.GetAttackType(usp.skillType) != 1)
        {
            return true;
        }
        else
        {
            if (usp.eff.ownerID == DisplayMap.mTarget.mParam)
                return true;

            if (Global.limitSkillEffectPlay && SkillEffect3D.sceneSkillEffectCount >= Global.limitSkillEffectCount)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }





    #region 角色管理状态机

    /// <summary>
    /// Found from the animator's parents on first enter, or passed to SetSkillEffect.
    /// MountUpStateExit and JumpStateExit use it without a null check, so an earlier enter must
    /// have found it.
    /// </summary>
    protected Player3DAnimator player3DAnimator;

    /// <summary>
    /// Marks the character as mounting while this state plays; the exit clears the flag and, when a
    /// player is attached, updates the mount position.
    /// </summary>
    public void MountUpStateEnter(Animator animator)
    {
        if (player3DAnimator == null)
        {
            player3DAnimator = animator.GetComponentInParent<Player3DAnimator>();
        }
        player3DAnimator.mIsMounting = true;
    }

    public void MountUpStateExit(Animator animator)
    {
        player3DAnimator.mIsMounting = false;
        if(player3DAnimator.player != null)
        {
            player3DAnimator.player.mPlayer3DRenderComponent.UpdateMountPos();
        }
    }

    /// <summary>
    /// These mount idle and run hooks have empty bodies, so entering or leaving those states
    /// changes nothing here.
    /// </summary>
    public void MountIdleStateEnter(Animator animator)
    {
    }

    public void MountIdleStateExit(Animator animator)
    {
    }

    public void MountRunStateEnter(Animator animator)
    {
    }

    public void MountRunStateExit(Animator animator)
    {
    }

    #region 战斗、技能
    /// <summary>
    /// Applies _AniSpeed, then resets the three attack triggers other than this state's own, so a
    /// trigger set earlier cannot start another attack transition. Example: entering Attack2 resets
    /// ATTACK_HASH1, 3 and 4 and leaves ATTACK_HASH2. CheckHasParameter skips hashes the controller
    /// does not define.
    /// </summary>
    public void SkillStateEnter(Animator animator, AniStateMachineEnum.AniStateSkillIndex stateIndex)
    {
        if (player3DAnimator == null)
        {
            player3DAnimator = animator.GetComponentInParent<Player3DAnimator>();
        }
        animator.speed = _AniSpeed;
        if (player3DAnimator != null)
        {
            switch (stateIndex)
            {
                case AniStateMachineEnum.AniStateSkillIndex.Attack1:
                    if (player3DAnimator.CheckHasParameter(Player3DAnimator.ATTACK_HASH2))
                    {
                        animator.ResetTrigger(Player3DAnimator.ATTACK_HASH2);
                    }
                    if (player3DAnimator.CheckHasParameter(Player3DAnimator.ATTACK_HASH3))
                    {
                        animator.ResetTrigger(Player3DAnimator.ATTACK_HASH3);
                    }
                    if (player3DAnimator.CheckHasParameter(Player3DAnimator.ATTACK_HASH4))
                    {
                        animator.ResetTrigger(Player3DAnimator.ATTACK_HASH4);
                    }
                    break;
                case AniStateMachineEnum.AniStateSkillIndex.Attack2:
                    if (player3DAnimator.CheckHasParameter(Player3DAnimator.ATTACK_HASH1))
                    {
                        animator.ResetTrigger(Player3DAnimator.ATTACK_HASH1);
                    }
                    if (player3DAnimator.CheckHasParameter(Player3DAnimator.ATTACK_HASH3))
                    {
                        animator.ResetTrigger(Player3DAnimator.ATTACK_HASH3);
                    }
                    if (player3DAnimator.CheckHasParameter(Player3DAnimator.ATTACK_HASH4))
                    {
                        animator.ResetTrigger(Player3DAnimator.ATTACK_HASH4);
                    }
                    break;
                case AniStateMachineEnum.AniStateSkillIndex.Attack3:
                    if (player3DAnimator.CheckHasParameter(Player3DAnimator.ATTACK_HASH1))
                    {
                        animator.ResetTrigger(Player3DAnimator.ATTACK_HASH1);
                    }
                    if (player3DAnimator.CheckHasParameter(Player3DAnimator.ATTACK_HASH2))
                    {
                        animator.ResetTrigger(Player3DAnimator.ATTACK_HASH2);
                    }
                    if (player3DAnimator.CheckHasParameter(Player3DAnimator.ATTACK_HASH4))
                    {
                        animator.ResetTrigger(Player3DAnimator.ATTACK_HASH4);
                    }
                    break;
                case AniStateMachineEnum.AniStateSkillIndex.Attack4:
                    if (player3DAnimator.CheckHasParameter(Player3DAnimator.ATTACK_HASH1))
                    {
                        animator.ResetTrigger(Player3DAnimator.ATTACK_HASH1);
                    }
                    if (player3DAnimator.CheckHasParameter(Player3DAnimator.ATTACK_HASH2))
                    {
                        animator.ResetTrigger(Player3DAnimator.ATTACK_HASH2);
                    }
                    if (player3DAnimator.CheckHasParameter(Player3DAnimator.ATTACK_HASH3))
                    {
                        animator.ResetTrigger(Player3DAnimator.ATTACK_HASH3);
                    }
                    break;
            }
        }

        // The callback runs before UseSkill, so it sees usp before the effect plays and the
        // request goes out.
        if (enterCallBack != null)
        {
            enterCallBack(usp);
        }

        UseSkill();
    }

    /// <summary>
    /// Resets this state's own trigger without checking that it exists, then clears nextHASH.
    /// </summary>
    public void SkillStateExit(Animator animator, AniStateMachineEnum.AniStateSkillIndex stateIndex)
    {
        switch (stateIndex)
        {
            case AniStateMachineEnum.AniStateSkillIndex.Attack1:
                animator.ResetTrigger(Player3DAnimator.ATTACK_HASH1);
                break;
            case AniStateMachineEnum.AniStateSkillIndex.Attack2:
                animator.ResetTrigger(Player3DAnimator.ATTACK_HASH2);
                break;
            case AniStateMachineEnum.AniStateSkillIndex.Attack3:
                animator.ResetTrigger(Player3DAnimator.ATTACK_HASH3);
                break;
            case AniStateMachineEnum.AniStateSkillIndex.Attack4:
                animator.ResetTrigger(Player3DAnimator.ATTACK_HASH4);
                break;
        }
        if (player3DAnimator != null)
        {
            player3DAnimator.nextHASH = 0;
        }
    }
    #endregion

    #region 跳跃、飞行、落地
    /// <summary>
    /// Runs the same callback and UseSkill path as a skill state, but leaves animator speed
    /// unchanged.
    /// </summary>
    public void JumpStateEnter(Animator animator)
    {
        if (player3DAnimator == null)
        {
            player3DAnimator = animator.GetComponentInParent<Player3DAnimator>();
        }

        if (enterCallBack != null)
        {
            enterCallBack(usp);
        }

        UseSkill();
    }

    public void JumpStateExit(Animator animator)
    {
        player3DAnimator.nextHASH = 0;
    }

    /// <summary>
    /// Looks for Player3DAnimator on the animator's own GameObject, where the other enters search
    /// its parents. It hides both weapon points until landing exit shows them again, and it does
    /// not call UseSkill.
    /// </summary>
    public void LeapStateEnter(Animator animator, AniStateMachineEnum.AniStateJumpFlyingIndex stateIndex)
    {
        if (player3DAnimator == null)
        {
            player3DAnimator = animator.GetComponent<Player3DAnimator>();
        }
        animator.speed = _AniSpeed;

        if (enterCallBack != null)
        {
            enterCallBack(usp);
        }

        if (player3DAnimator != null)
        {
            player3DAnimator.weaponLPoint.gameObject.AFHide();
            player3DAnimator.weaponRPoint.gameObject.AFHide();
        }
    }

    public void LeapStateExit(Animator animator, AniStateMachineEnum.AniStateJumpFlyingIndex stateIndex)
    {
    }

    /// <summary>
    /// The flying hooks have empty bodies; the leap and landing hooks handle speed and weapons.
    /// </summary>
    public void FlyingStateEnter(Animator animator, AniStateMachineEnum.AniStateJumpFlyingIndex stateIndex)
    {
    }

    public void FlyingStateExit(Animator animator, AniStateMachineEnum.AniStateJumpFlyingIndex stateIndex)
    {
    }

    public void LandingStateEnter(Animator animator, AniStateMachineEnum.AniStateJumpFlyingIndex stateIndex)
    {
        if (player3DAnimator == null)
        {
            player3DAnimator = animator.GetComponentInParent<Player3DAnimator>();
        }
        animator.speed = _AniSpeed;
    }

    public void LandingStateExit(Animator animator, AniStateMachineEnum.AniStateJumpFlyingIndex stateIndex)
    {
        // Undoes the leap: the leap integer goes back to 0, nextHASH is cleared, speed returns to
        // 1, and the weapons hidden on leap enter are shown again.
        animator.SetInteger(Player3DAnimator.LEAP_HASH_STRING, 0);
        if (player3DAnimator != null)
        {
            player3DAnimator.nextHASH = 0;
        }
        animator.speed = 1f;
        if (player3DAnimator != null)
        {
            player3DAnimator.weaponLPoint.gameObject.AFShow();
            player3DAnimator.weaponRPoint.gameObject.AFShow();
        }
    }
    #endregion
    #endregion
}
