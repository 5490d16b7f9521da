/*
 * Drives a character model's Unity Animator and renderers on behalf of a Player3D, turning game
 * actions such as running, skills, mounting, sitting, swimming, collecting, leaping and dying into
 * trigger, bool and integer parameters, and answering questions about the current layer-0 state
 * tag. InitStateMachine, reached from Awake or Init, caches the animator's parameter name hashes
 * and its skill and leap StateMachineBehaviours, and many play methods consult that cache through
 * CheckHasParameter so controllers lacking a parameter are skipped. nextHASH holds the pending
 * skill or leap trigger until a timed coroutine or ClearAction zeroes it, and CanMove reads it to
 * block movement meanwhile. The renderer side toggles visibility, shadow layers and shader
 * settings, and runs a per-frame brightness pulse started by ToLight.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
public class Player3DAnimator : MonoBehaviour
{
    /// <summary>
    /// Maps each attack/skill slot to the trigger hash fired for it; rebuilt in InitStateMachine
    /// with the twelve entries Attack1..4 and Skill1..8, so before init it is empty and
    /// AttackOrSkill rejects every slot.
    /// </summary>
    private Dictionary<AniStateMachineEnum.AniStateSkillIndex, int> _StateMachineSkillHashDic = new Dictionary<AniStateMachineEnum.AniStateSkillIndex, int>();
    /// <summary>
    /// Skill behaviours found on the animator, keyed by their own stateIndex; if two behaviours
    /// report the same index, the one found later overwrites the earlier.
    /// </summary>
    private Dictionary<AniStateMachineEnum.AniStateSkillIndex, StateMachineStandSkill> _StateMachineStandSkillDic = new Dictionary<AniStateMachineEnum.AniStateSkillIndex, StateMachineStandSkill>();
    /// <summary>
    /// Parameter name hash to name, filled once per init from animator.parameters; only the keys
    /// are read, by CheckHasParameter.
    /// </summary>
    private Dictionary<int, string> _StateMachineParametersName = new Dictionary<int, string>();

    /// <summary>
    /// Leap behaviours fetched in InitStateMachine; either may stay null, and Leap still fires its
    /// trigger in that case.
    /// </summary>
    private StateMachineLeap1 _StateMachineLeap1;
    private StateMachineLeap2 _StateMachineLeap2;

    /// <summary>
    /// Attachment transforms; OneKeySetAllPoint fills most of them by child name, leaving
    /// capePoint, centerPoint and skillPoint untouched.
    /// </summary>
    public Transform headBone;
    public Transform weaponLPoint;
    public Transform weaponRPoint;
    public Transform wingPoint;
    public Transform waistPoint;
    public Transform capePoint;
    public Transform centerPoint;
    public Transform skillPoint;
    public Transform mountPoint;
    public Transform mountPoint1;
    public Transform mountPoint2;
    public Animator animator;
    /// <summary>
    /// Every renderer loop in this class walks this array; null entries are skipped, and
    /// ForeachRenderer logs a warning for each one.
    /// </summary>
    public Renderer[] renders;
    public Player3D player;
    public ParticleEffectControl particleEffectControl;
    public List<GameObject> needHideObjList;
    public bool mIsMounting;

    /// <summary>
    /// The *_TAG constants are compared with AnimatorStateInfo.tagHash in GetStateTag, while the
    /// *_HASH constants name parameters or states; since both come from the same strings, pairs
    /// such as STATE_IDLE_TAG and IDLE_HASH are equal and the code mixes them freely.
    /// </summary>
    static public int STATE_IDLE_TAG = Animator.StringToHash("idle");
    static public int STATE_RUN_TAG = Animator.StringToHash("run");
    static public int STATE_ATTACK1_TAG = Animator.StringToHash("attack1");
    static public int STATE_ATTACK2_TAG = Animator.StringToHash("attack2");
    static public int STATE_ATTACK3_TAG = Animator.StringToHash("attack3");
    static public int STATE_ATTACK4_TAG = Animator.StringToHash("attack4");
    static public int STATE_SKILL1_TAG = Animator.StringToHash("skill1");
    static public int STATE_SKILL2_TAG = Animator.StringToHash("skill2");
    static public int STATE_SKILL3_TAG = Animator.StringToHash("skill3");
    static public int STATE_SKILL4_TAG = Animator.StringToHash("skill4");
    static public int STATE_SKILL5_TAG = Animator.StringToHash("skill5");
    static public int STATE_SKILL6_TAG = Animator.StringToHash("skill6");
    static public int STATE_SKILL7_TAG = Animator.StringToHash("skill7");
    static public int STATE_SKILL8_TAG = Animator.StringToHash("skill8");
    static public int STATE_COLLECT_TAG = Animator.StringToHash("collect");
    static public int STATE_DIE_TAG = Animator.StringToHash("die");
    static public int STATE_MOUNT_IDLE_TAG = Animator.StringToHash("mountidle");
    static public int STATE_MOUNT_RUN_TAG = Animator.StringToHash("mountrun");
    static public int STATE_FIGHT_IDLE_TAG = Animator.StringToHash("fightidle");
    static public int STATE_SITDOWN_TAG = Animator.StringToHash("sitdown");
    static public int STATE_SWIM_IDLE_TAG = Animator.StringToHash("swimidle");
    static public int STATE_SWIM_RUN_TAG = Animator.StringToHash("swimrun");
    static public int STATE_SIT_FLYING = Animator.StringToHash("sit_flying");
    static public int STATE_SIT_LANDING = Animator.StringToHash("sit_landing");
    static public int STATE_LEAP1 = Animator.StringToHash("leap");
    static public int STATE_LEAP2 = Animator.StringToHash("leap2");
    static public int STATE_INJURE = Animator.StringToHash("injure");
    static public int IDLE_HASH = Animator.StringToHash("idle");
    static public int ATTACK_HASH1 = Animator.StringToHash("attack1");
    static public int ATTACK_HASH2 = Animator.StringToHash("attack2");
    static public int ATTACK_HASH3 = Animator.StringToHash("attack3");
    static public int ATTACK_HASH4 = Animator.StringToHash("attack4");
    static public int SKILL_1_HASH = Animator.StringToHash("skill1");
    static public int SKILL_2_HASH = Animator.StringToHash("skill2");
    static public int SKILL_3_HASH = Animator.StringToHash("skill3");
    static public int SKILL_4_HASH = Animator.StringToHash("skill4");
    static public int SKILL_5_HASH = Animator.StringToHash("skill5");
    static public int SKILL_6_HASH = Animator.StringToHash("skill6");
    static public int SKILL_7_HASH = Animator.StringToHash("skill7");
    static public int SKILL_8_HASH = Animator.StringToHash("skill8");
    static public int RUN_HASH = Animator.StringToHash("run");
    static public int MOUNT_IDLE_HASH = Animator.StringToHash("mountidle");
    static public int MOUNT_HASH = Animator.StringToHash("mount");
    static public int MOUNT_INDEX_HASH = Animator.StringToHash("mountindex");//骑骑乘坐骑动画序列号
    static public int MOUNT_FLY_INDEX_HASH = Animator.StringToHash("mountflyindex");//坐骑飞行动画序列号
    /// <summary>
    /// DRINK_HASH and SITDOWN_HASH are both the hash of "sitdown", which serves as a state tag, a
    /// state name and a bool parameter, so IsDrinking, Drink and SitDown all act on the same
    /// animator entry.
    /// </summary>
    static public int DRINK_HASH = Animator.StringToHash("sitdown");
    static public int COLLECT_HASH = Animator.StringToHash("collect");
    static public int DIE_HASH = Animator.StringToHash("die");
    static public int QUICK_DIE_HASH = Animator.StringToHash("quickdie");
    static public int SITDOWN_HASH = Animator.StringToHash("sitdown");
    static public int SWIM_HASH = Animator.StringToHash("swim");
    /// <summary>
    /// Kept as a string because Landing sets the integer parameter by name rather than by hash.
    /// </summary>
    static public string LEAP_HASH_STRING = "leap";
    static public int LEAP_HASH = Animator.StringToHash("leap");
    /// <summary>
    /// Written into the "leap" integer parameter by Landing for leap animation 1 and 2
    /// respectively.
    /// </summary>
    static public int LEAP_Landing_HASH1 = 3;
    static public int LEAP_Landing_HASH2 = 23;
    static public int LEAPTRIGGER_HASH1 = Animator.StringToHash("leapTrigger");
    static public int LEAPTRIGGER_HASH2 = Animator.StringToHash("leapTrigger2");
    //受击动画
    static public int INJURE_HASH = Animator.StringToHash("injure");
    //UI播放动画
    static public int SHOW_IDLE_HASH = Animator.StringToHash("showidle");
    static public int SHOW_ATTACk_HASH = Animator.StringToHash("showattack");
    //打招呼动画
    static public int GREET_HASH = Animator.StringToHash("greet");
    static public int SHOW_HASH = Animator.StringToHash("show");

    /// <summary>
    /// Layer-0 tag hash of the current state, or -1 when GetStateTag cannot query the animator.
    /// </summary>
    public int NowStateTag
    {
        get
        {
            return GetStateTag();
        }
    }

    /// <summary>
    /// True only when the pending trigger is one of the attack/skill hashes; a pending leap
    /// (LEAP_HASH) or zero gives false. Example: after AttackOrSkill(..., Skill3) nextHASH equals
    /// SKILL_3_HASH, so this is true until the reset coroutine or ClearAction sets it to 0.
    /// </summary>
    public bool IsNextSkillStateTag
    {
        get
        {
            if (nextHASH == 0) return false;
            bool have = false;
            foreach (int firstTag in _StateMachineSkillHashDic.Values)
            {
                if (nextHASH == firstTag)
                {
                    have = true;
                    break;
                }
            }

            return have;
        }
    }


    //************************* mono *************************

    void Awake()
    {
        // Falls back to components on the same GameObject when the inspector fields are empty.
        if (animator == null) animator = GetComponent<Animator>();
        if (particleEffectControl == null) particleEffectControl = GetComponent<ParticleEffectControl>();
        // Passing false routes through sharedMaterial, so no per-renderer material instances are
        // created at wake-up.
        SetMainShader(false);
        InitStateMachine();
    }


    /// <summary>
    /// Runs the brightness pulse each frame; because the step is per frame, the pulse length is
    /// counted in frames, not seconds.
    /// </summary>
    void Update()
    {
        if (!gameObject.activeInHierarchy) 
            return;
        UpdateLight();
    }


    void OnDestroy()
    {
        // Destroys the material instances created through renderer.material, then clears the init
        // flag so a revived component would rebuild its caches.
        DestroyRenders();
        InitStateMachineFinish = false;
    }


    //************************* public *************************

    public void Init(Player3D player)
    {
        // Main characters and main slaves get their particle effects initialised with true, all
        // others with false, both on this object's layer.
        this.player = player;
        if (particleEffectControl != null)
        {
            if(this.player.mIsMain || this.player.mIsMainSlave)
            {
                particleEffectControl.InitSet(true, gameObject.layer);
            }
            else
            {
                particleEffectControl.InitSet(false, gameObject.layer);
            }
            
        }
        
        // Does nothing if Awake already completed initialisation; ResetToIdle then needs player
        // set, since it checks player.IsLeap.
        InitStateMachine();
        ResetToIdle();
    }

    bool InitStateMachineFinish = false;
    private void InitStateMachine()
    {
        // The flag is raised before the animator null check, so a call that finds no animator
        // still marks init as done and later calls, including the one in Init, return immediately.
        if (InitStateMachineFinish) return;
        InitStateMachineFinish = true;
        if (animator == null) return;

        // GetBehaviours only returns behaviours once the animator has a controller, so the
        // dictionary reflects the controller present at init time.
        StateMachineStandSkill[] machines = animator.GetBehaviours<StateMachineStandSkill>();
        for (int i = 0; i < machines.Length; i++)
        {
            _StateMachineStandSkillDic[machines[i].stateIndex] = machines[i];
        }

        _StateMachineLeap1 = animator.GetBehaviour<StateMachineLeap1>();
        _StateMachineLeap2 = animator.GetBehaviour<StateMachineLeap2>();

        _StateMachineSkillHashDic = new Dictionary<AniStateMachineEnum.AniStateSkillIndex, int>();
        _StateMachineSkillHashDic[AniStateMachineEnum.AniStateSkillIndex.Attack1] = ATTACK_HASH1;
        _StateMachineSkillHashDic[AniStateMachineEnum.AniStateSkillIndex.Attack2] = ATTACK_HASH2;
        _StateMachineSkillHashDic[AniStateMachineEnum.AniStateSkillIndex.Attack3] = ATTACK_HASH3;
        _StateMachineSkillHashDic[AniStateMachineEnum.AniStateSkillIndex.Attack4] = ATTACK_HASH4;
        _StateMachineSkillHashDic[AniStateMachineEnum.AniStateSkillIndex.Skill1] = SKILL_1_HASH;
        _StateMachineSkillHashDic[AniStateMachineEnum.AniStateSkillIndex.Skill2] = SKILL_2_HASH;
        _StateMachineSkillHashDic[AniStateMachineEnum.AniStateSkillIndex.Skill3] = SKILL_3_HASH;
        _StateMachineSkillHashDic[AniStateMachineEnum.AniStateSkillIndex.Skill4] = SKILL_4_HASH;
        _StateMachineSkillHashDic[AniStateMachineEnum.AniStateSkillIndex.Skill5] = SKILL_5_HASH;
        _StateMachineSkillHashDic[AniStateMachineEnum.AniStateSkillIndex.Skill6] = SKILL_6_HASH;
        _StateMachineSkillHashDic[AniStateMachineEnum.AniStateSkillIndex.Skill7] = SKILL_7_HASH;
        _StateMachineSkillHashDic[AniStateMachineEnum.AniStateSkillIndex.Skill8] = SKILL_8_HASH;

        // Caches every controller parameter so later checks are dictionary lookups instead of
        // scans of animator.parameters.
        foreach (AnimatorControllerParameter para in animator.parameters)
        {
            _StateMachineParametersName[para.nameHash] = para.name;
        }
    }


    private int _nextHASH = 0;
    /// <summary>
    /// Pending skill or leap trigger hash; 0 means nothing pending. CanMove returns false while it
    /// is non-zero (unless the job-specific rule allows movement first).
    /// </summary>
    public int nextHASH
    {
        get { return _nextHASH; }
        set
        {
            _nextHASH = value;
            // Each non-zero write restarts the reset timer, so only the latest action's delay
            // counts; on an inactive object no coroutine can start, and the value stays until
            // something writes 0.
            if (nextHASH != 0 && gameObject.activeInHierarchy)
            {
                // Stopping by name matches the string-based StartCoroutine below; both must use
                // the same form for the restart to cancel the earlier timer.
                StopCoroutine("DelayResetNextHash");
                StartCoroutine("DelayResetNextHash");
            }
        }
    }

    //因为用的trigger动作 可能动作没切到或者切了又被干掉了 会导致hash不能归0  下次执行就有问题,这里加一个安全保险
    IEnumerator DelayResetNextHash()
    {
        // Waits on the shared cached yield instruction before clearing; writing 0 does not restart
        // the timer because the setter only starts it for non-zero values.
        yield return WaitForSecondsCache.WaitForSeconds_8;
        nextHASH = 0;
    }

    public void ClearAction()
    {
        // Non-hero models return here without touching nextHASH, so their pending value is left to
        // the reset coroutine.
        if (!IsHero()) return;
        if (animator == null) return;

        // Each reset is guarded because ResetTrigger on a parameter the controller lacks would
        // have Unity log a warning; the guard uses the cached name hashes.
        if (CheckHasParameter(ATTACK_HASH1)) animator.ResetTrigger(ATTACK_HASH1);
        if (CheckHasParameter(ATTACK_HASH2)) animator.ResetTrigger(ATTACK_HASH2);
        if (CheckHasParameter(ATTACK_HASH3)) animator.ResetTrigger(ATTACK_HASH3);
        if (CheckHasParameter(ATTACK_HASH4)) animator.ResetTrigger(ATTACK_HASH4);
        if (CheckHasParameter(SKILL_1_HASH)) animator.ResetTrigger(SKILL_1_HASH);
        if (CheckHasParameter(SKILL_2_HASH)) animator.ResetTrigger(SKILL_2_HASH);
        if (CheckHasParameter(SKILL_3_HASH)) animator.ResetTrigger(SKILL_3_HASH);
        if (CheckHasParameter(SKILL_4_HASH)) animator.ResetTrigger(SKILL_4_HASH);
        if (CheckHasParameter(SKILL_5_HASH)) animator.ResetTrigger(SKILL_5_HASH);
        if (CheckHasParameter(SKILL_6_HASH)) animator.ResetTrigger(SKILL_6_HASH);
        if (CheckHasParameter(SKILL_7_HASH)) animator.ResetTrigger(SKILL_7_HASH);
        if (CheckHasParameter(SKILL_8_HASH)) animator.ResetTrigger(SKILL_8_HASH);
        nextHASH = 0;
    }

    public bool CheckHasParameter(int hashid)
    {
        // Reflects only parameters present when InitStateMachine ran.
        if (_StateMachineParametersName.ContainsKey(hashid)) return true;
        return false;
    }

    public bool IsStateTag(int stateTag)
    {
        return GetStateTag() == stateTag;
    }
    //获取当前的stateTag
    private int GetStateTag()
    {
        // Returns -1 when the animator is missing, inactive or has no controller, so callers treat
        // those cases as an unknown state.
        if (animator == null) return -1;
        if (!animator.gameObject.activeInHierarchy) return -1;
        if (animator.runtimeAnimatorController == null) return -1;
        // Only layer 0 is inspected; tags on other layers never affect the checks built on this.
        AnimatorStateInfo info = animator.GetCurrentAnimatorStateInfo(0);
        return info.tagHash;
    }

    //作用是能不能用技能，能用技能的时候返回true
    public bool CanUseSkill()
    {
        // Only skill states block; attack states, transitions and the -1 "unknown" case all return
        // true.
        int current_tag = GetStateTag();
        if (current_tag == STATE_SKILL1_TAG ||
            current_tag == STATE_SKILL2_TAG ||
            current_tag == STATE_SKILL3_TAG ||
            current_tag == STATE_SKILL4_TAG ||
            current_tag == STATE_SKILL5_TAG ||
            current_tag == STATE_SKILL6_TAG ||
            current_tag == STATE_SKILL7_TAG ||
            current_tag == STATE_SKILL8_TAG
            )
        {
            return false;
        }
        return true;
    }

    public bool CanMove(bool isCheckSill = false)
    {
        if (player == null)
        {
            // Non-body models (no Player3D bound) are never allowed to move.
            LoggerHelper.Debug("在非身体模型上调用了CanMove()");
            return false;
        }

        // A ghost job of 0 skips every state check and always allows movement.
        if (player.mGhostJob == 0)
        {
            return true;
        }
        int current_tag = GetStateTag();
        // The job is taken from the main character, not from this.player, and passed with the
        // current tag to SkillUtil.
        int _job = Global.mInterClient.mMainCharacter.mJob;

        //如果是不需要检查技能（如果某个特例，移动技能被chec false掉了）
        if (!isCheckSill && SkillUtil.CanMoveInActionState(_job, current_tag))
        {
            return true;
        }

        // A trigger set but not yet reflected in the state (nextHASH non-zero) blocks movement, so
        // a skill queued this frame is not cancelled by a move.
        if(nextHASH != 0)
        {
            return false;
        }

        // Only these locomotion, idle and collect tags permit movement; attack, skill, sit, die
        // and leap tags, and the -1 unknown result, all fall through to false.
        if (current_tag == STATE_COLLECT_TAG
         || current_tag == STATE_IDLE_TAG
         || current_tag == STATE_RUN_TAG
         || current_tag == STATE_MOUNT_IDLE_TAG
         || current_tag == STATE_MOUNT_RUN_TAG
         || current_tag == STATE_SWIM_IDLE_TAG
         || current_tag == STATE_SWIM_RUN_TAG)
        {
            return true;
        }
        return false;
    }

    public bool IsDrinking()
    {
        // Compares the layer-0 tag with the "sitdown" hash, so it is true while in the
        // sitdown-tagged state, not while the bool is merely set.
        return GetStateTag() == DRINK_HASH;
    }

    public bool IsComboSkill()
    {
        int stateTag = GetStateTag();
        // Only the first three attack tags count as combo steps; attack4 returns false.
        if (stateTag == STATE_ATTACK1_TAG ||
        stateTag == STATE_ATTACK2_TAG ||
        stateTag == STATE_ATTACK3_TAG)
        {
            return true;
        }
        return false;
    }

    private bool IsHero()
    {
        if (player == null)
            return false;
        // Players, this client's own object and monsters count as heroes; other ghost types are
        // excluded from ClearAction, EndSitting and EndCollect.
        if (player.mObjectType == InterMsg.InterGhost.GHOST_TYPE_PLAYER || player.mObjectType == InterMsg.InterGhost.GHOST_TYPE_THIS || player.mObjectType == InterMsg.InterGhost.GHOST_TYPE_MONSTER)
            return true;
        return false;
    }
    //**************************************   END. miscellaneous   *******************************************************

    //**************************************   play anim   *******************************************************


    //播放待机动作
    public void ResetToIdle()
    {
        if (animator == null) return;
        if (!gameObject.activeInHierarchy) return;
        if (animator.runtimeAnimatorController == null) return;
        // Skipped during a leap so the leap animation is not cut off by a forced idle.
        if (player == null || !player.IsLeap)
        {
            // The presence of a parameter named "idle" is used as the test before playing the
            // state with the same hash; models without it fall back to the mount idle state, and
            // models with neither are left alone.
            if (CheckHasParameter(IDLE_HASH))
                animator.Play(IDLE_HASH);
            else if (CheckHasParameter(MOUNT_IDLE_HASH))
                animator.Play(MOUNT_IDLE_HASH);
        }
    }

    public void Injure()
    {
        if (animator == null) return;
        if (!animator.gameObject.activeInHierarchy) return;
        if (animator.runtimeAnimatorController == null) return;
        // Fires only if the controller defines the "injure" trigger, so models without a hit
        // reaction ignore the call.
        if (CheckHasParameter(INJURE_HASH))
        {
            animator.SetTrigger(INJURE_HASH);
        }
    }

    //死亡动作
    public void Die()
    {
        if (animator == null) return;
        if (!animator.gameObject.activeInHierarchy) return;
        // Pending triggers are cleared and run and mount bools turned off first, so no queued
        // skill or movement transition can fire after the die bool is set.
        ClearAction();
        Stop();
        DownMount();
        if (CheckHasParameter(DIE_HASH))
            animator.SetBool(DIE_HASH, true);
    }

    //死亡动作
    public void QuickDie()
    {
        // Same sequence as Die, but sets the separate "quickdie" bool.
        if (animator == null) return;
        if (!animator.gameObject.activeInHierarchy) return;
        ClearAction();
        Stop();
        DownMount();
        if (CheckHasParameter(QUICK_DIE_HASH))
            animator.SetBool(QUICK_DIE_HASH, true);
    }

    //复活
    public void Relive()
    {
        if (animator == null) return;
        if (!animator.gameObject.activeInHierarchy) return;
        // Stops running and clears triggers before lowering the die bool, so the model leaves the
        // death state into idle rather than into a queued action.
        Stop();
        ClearAction();
        if (!CheckHasParameter(DIE_HASH)) return;
        animator.SetBool(DIE_HASH, false);
    }

    //跑步动作
    public void Run()
    {
        if (animator == null) return;
        if (!animator.gameObject.activeInHierarchy) return;
        // The run effect is started only when the controller has a run parameter.
        if (!CheckHasParameter(RUN_HASH)) return;
        animator.SetBool(RUN_HASH, true);
        PlayRunEffect(true);
    }

    /// <summary>
    /// 打坐
    /// </summary>
    public void SitDown()
    {
        if (animator == null) return;
        if (!animator.gameObject.activeInHierarchy) return;
        // Checks for a layer-0 state whose name hashes to "sitdown", then sets the bool with the
        // same hash.
        if (!animator.HasState(0, STATE_SITDOWN_TAG))
        {
            return;
        }
        animator.SetBool(STATE_SITDOWN_TAG, true);
    }    

    //停止动作
    public void Stop()
    {
        if (animator == null) return;
        if (!animator.gameObject.activeInHierarchy) return;
        // PlayRunEffect(false) is skipped together with the bool when the run parameter is
        // missing.
        if (!CheckHasParameter(RUN_HASH)) return;
        animator.SetBool(RUN_HASH, false);
        PlayRunEffect(false);
    }

    /// <summary>
    /// Value of the shared counter taken at this object's latest AttackOrSkill call.
    /// </summary>
    public int currentCount;
    /// <summary>
    /// Static, so the count is shared by every animator instance; AttackOrSkill stores the value
    /// before incrementing. Example: the first call anywhere gives currentCount 0 and leaves
    /// statecount at 1.
    /// </summary>
    static public int statecount = 0;

    //技能动作
    public void AttackOrSkill(UtilUseSkillParam usp = null, GameAniStateMachine.StateMachineEnterCallBack enterCallBack = null, AniStateMachineEnum.AniStateSkillIndex curStateIndex = AniStateMachineEnum.AniStateSkillIndex.Default)
    {
        // The default slot is accepted only if it is one of the twelve keys filled in
        // InitStateMachine; otherwise an error is logged and nextHASH is left unchanged.
        if (!_StateMachineSkillHashDic.ContainsKey(curStateIndex))
        {
            Debug.LogError("找不到对应的动画参数" + curStateIndex);
            return;
        }
        // nextHASH and the counter are updated before the animator null check, so they change even
        // on a model without an animator.
        nextHASH = _StateMachineSkillHashDic[curStateIndex];
        currentCount = statecount++;

        if (animator == null) return;
        Stop();

        //技能效果
        if (_StateMachineStandSkillDic.ContainsKey(curStateIndex))
        {
            _StateMachineStandSkillDic[curStateIndex].SetSkillEffect(usp, enterCallBack, this);
        }

        animator.SetTrigger(_StateMachineSkillHashDic[curStateIndex]);

    }

    //播放招式动画
    public void OtherSkill(UtilUseSkillParam usp = null, AllaNor.LoadCallback callBack = null) 
    {
        Stop();
        // Loads the skill's effect by its skill type as a string and hands the callback to the
        // loader; the pet check runs right after, without waiting for the load.
        SkillEffect3DLoader.Instance.GetSkill(usp.skillType.ToString(), callBack, usp, false);

        CheckIfPetSkill(usp.skillType);
    }

    private void CheckIfPetSkill(int skillId)
    { //是宠物技能
        // For pet skills, finds this player's ghost by ID, then the pet's display object by the
        // ghost's pet ID in the middle layer, turns the pet to face the player and has it play its
        // first skill.
        if (SkillUtil.IsPetSkill(skillId))
        {
            InterMsg.InterGhost ig = null;
            if (Global.mInterClient.mMap.mGhosts.TryGetValue(player.mID.ToString(), out ig))
            {
                DisplayPixesObject petPix = DisplayMap.mLayerMid.find_object(ig.mPetID);
                if (petPix != null)
                {
                    Player3D pet = petPix.GetComponent<Player3D>();
                    if (pet != null)
                    {
                        pet.TurnLookPlayer(player);
                        pet.mPlayer3DRenderComponent.playerAnimator.PetUseSkill();
                    }
                }
            }
        }
    }

    //播放宠物技能
    public void PetUseSkill()
    {
        // Tests for a layer-0 state named "skill1" and then fires the trigger of the same hash.
        if (animator.HasState(0, SKILL_1_HASH))
        {
            animator.SetTrigger(SKILL_1_HASH);
        }
    }

    //坐骑动作序列号设置
    public void SetMountAniIndex(int mount_index, int mount_fly_index)
    {
        if (animator == null) return;
        if (animator.gameObject.activeInHierarchy)
        {
            // Each index is written only if the controller defines it; the fly index is set before
            // the ground index.
            if (CheckHasParameter(MOUNT_FLY_INDEX_HASH)) animator.SetInteger(MOUNT_FLY_INDEX_HASH, mount_fly_index);
            if (CheckHasParameter(MOUNT_INDEX_HASH)) animator.SetInteger(MOUNT_INDEX_HASH, mount_index);
        }
    }

    //上坐骑，播放动作
    public void UpMount()
    {
        if (animator == null) return;
        // Running is stopped even when the object is inactive; only the mount bool needs the
        // active check.
        Stop();
        if (animator.gameObject.activeInHierarchy)
        {
            if (CheckHasParameter(MOUNT_HASH))
            {
                animator.SetBool(MOUNT_HASH, true);
            }
        }
    }

    //下坐骑，播放动作
    public void DownMount()
    {
        if (animator == null) return;
        if (animator.gameObject.activeInHierarchy)
        {
            // Also called from Die and QuickDie, so a dead character is always taken off the mount
            // animation when the controller has the bool.
            if (CheckHasParameter(MOUNT_HASH))
            {
                animator.SetBool(MOUNT_HASH, false);
            }
        }
    }

    public void Drink(bool drink)
    {
        if (animator == null) return;
        if (animator.gameObject.activeInHierarchy)
        {
            if (CheckHasParameter(DRINK_HASH)) animator.SetBool(DRINK_HASH, drink);
        }
    }

    public void Sitting()
    {
        if (animator == null) return;
        if (!gameObject.activeInHierarchy) return;
        if (animator.runtimeAnimatorController == null) return;
        // Adds the controller check on top of BeginSitting's checks.
        BeginSitting();
    }

    //播放打坐动作
    public void BeginSitting()
    {
        if (animator == null) return;
        if (animator.gameObject.activeInHierarchy)
        {
            // Setting the bool only when not already in the sitdown-tagged state avoids
            // re-entering it while seated.
            if (!IsDrinking())
            {
                Drink(true);
            }
        }
    }

    //结束打坐，播放动作
    public void EndSitting()
    {
        if (animator == null) return;
        if (!animator.gameObject.activeInHierarchy) return;
        // Only hero models leave the sitting state. Drink(false) is sent only while the current
        // state is the sitdown state.
        if (!IsHero()) return;
        if (IsDrinking())
        {
            Drink(false);
        }
    }

    //开始泳动作
    public void BeginSwim()
    {
        if (animator == null) return;
        // Unlike Run and Stop, the swim bool is set without checking the parameter cache.
        Stop();
        if (animator.gameObject.activeInHierarchy)
        {
            animator.SetBool(SWIM_HASH, true);
        }
    }

    public bool IsInSwimAni()
    {
        if (animator == null)
            return false;

        // Reads the swim bool rather than the state, so it is true as soon as BeginSwim sets it,
        // even before the transition finishes.
        if (animator.gameObject.activeInHierarchy && animator.GetBool(SWIM_HASH))
            return true;

        return false;
    }

    public bool IsInFightAni()
    {
        if (animator == null)
            return false;

        // Compares the current tag against the attack and skill hashes, which equal the
        // corresponding tag constants; each IsStateTag call queries the animator again.
        return (IsStateTag(ATTACK_HASH1) || IsStateTag(ATTACK_HASH2) || IsStateTag(ATTACK_HASH3) || IsStateTag(ATTACK_HASH4)
       || IsStateTag(SKILL_1_HASH) || IsStateTag(SKILL_2_HASH) || IsStateTag(SKILL_3_HASH) || IsStateTag(SKILL_4_HASH)
       || IsStateTag(SKILL_5_HASH) || IsStateTag(SKILL_6_HASH) || IsStateTag(SKILL_7_HASH) || IsStateTag(SKILL_8_HASH));
    }

    //结束泳动作
    public void EndSwim()
    {
        if (animator == null) return;
        Stop();
        if (animator.gameObject.activeInHierarchy)
        {
            animator.SetBool(SWIM_HASH, false);
        }
    }


    //开始飞侠采集动作
    public void BeginCollect()
    {
        if (animator == null) return;
        if (animator.gameObject.activeInHierarchy)
        {
            // Running is turned off before collecting is turned on.
            animator.SetBool(RUN_HASH, false);
            animator.SetBool(COLLECT_HASH, true);
        }
    }

    //结束飞侠采集动作
    public void EndCollect()
    {
        if (animator == null) return;
        if (!animator.gameObject.activeInHierarchy) return;
        if (!IsHero()) return;
        // Requires a layer-0 state whose name hash equals the collect tag; models without that
        // state keep the bool unchanged.
        if (!animator.HasState(0, STATE_COLLECT_TAG))
        {
            return;
        }
        animator.SetBool(COLLECT_HASH, false);
    }

    //跳跃
    public bool Leap(UtilUseSkillParam usp = null, GameAniStateMachine.StateMachineEnterCallBack enterCallBack = null, jumpmapdataDB jumpaniData = null)
    {
        // Set first, so even a call that returns false leaves LEAP_HASH pending until the reset
        // coroutine or ClearAction clears it, blocking CanMove meanwhile.
        nextHASH = LEAP_HASH;
        if (animator == null)
        {
            return false;
        }
        // Running stops before the argument checks, so a rejected leap still ends the run
        // animation.
        Stop();
        if (usp == null)
        {
            return false;
        }
        // The skill parameter must carry a Dictionary<object, object> in OtherParam; any other
        // type aborts the leap.
        if (!(usp.OtherParam is Dictionary<object, object>))
        {
            return false;
        }
        if (jumpaniData == null)
        {
            return false;
        }

        int jumpani = jumpaniData._jumpani;
        if (!animator.HasState(0, LEAP_HASH))
        {
            return false;
        }
        // Animation 1 and 2 pick the matching behaviour and trigger; any other value fires nothing
        // yet still returns true.
        switch (jumpani)
        {
            case 1:
                {
                    if (_StateMachineLeap1 != null)
                    {
                        //使用对应的动画
                        _StateMachineLeap1._AniSpeed = jumpaniData._leapspeed;
                        _StateMachineLeap1.SetSkillEffect(usp, enterCallBack, null);
                        _StateMachineLeap1.UseSkill();

                    }
                    animator.SetTrigger(LEAPTRIGGER_HASH1);
                }

                break;
            case 2:
                {
                    if (_StateMachineLeap2 != null)
                    {
                        _StateMachineLeap2._AniSpeed = jumpaniData._leapspeed;
                        _StateMachineLeap2.SetSkillEffect(usp, enterCallBack, null);
                        _StateMachineLeap2.UseSkill();

                    }
                    animator.SetTrigger(LEAPTRIGGER_HASH2);
                }

                break;
        }
        return true;
    }

    public void Landing(int leapAni)
    {
        if (animator == null) return;
        // Values other than 1 and 2 change nothing; each case writes its landing constant into the
        // "leap" integer parameter.
        switch (leapAni)
        {
            case 1:
                {
                    if (animator.HasState(0, LEAP_HASH))
                    {
                        animator.SetInteger(LEAP_HASH_STRING, LEAP_Landing_HASH1);
                    }
                }
                break;
            case 2:
                {
                    if (animator.HasState(0, LEAP_HASH))
                    {
                        animator.SetInteger(LEAP_HASH_STRING, LEAP_Landing_HASH2);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// 打招呼动作
    /// </summary>
    public void Greet()
    {
        if (animator == null) return;
        // Fires only when the controller has a "greet" trigger.
        if (CheckHasParameter(GREET_HASH))
            animator.SetTrigger(GREET_HASH);
    }

    public void UIShowAttack() 
    {
        if (animator == null) return;
        if (animator.gameObject.activeInHierarchy && CheckHasParameter(ATTACK_HASH1))
        {
            // Plays the attack1 state directly by hash, bypassing the trigger path, AttackOrSkill
            // and nextHASH.
            animator.Play(ATTACK_HASH1);
        }
    }

    public void UIAniShow() //播放坐骑UI展示动画
    {
        if (animator == null) return;
        if (animator.gameObject.activeInHierarchy && animator.HasState(0, SHOW_HASH))
        {
            // Jumps straight into the "show" state and starts the exhibition effect only after
            // that state is found on layer 0.
            animator.Play(SHOW_HASH);
            if (particleEffectControl != null)
            {
                particleEffectControl.PlayExhibitionEffect(true);
            }
        }
    }

    public void UIPlaySitting(bool loop = true)
    {
        
    }

    void DestroyRenders()
    {
        ForeachRenderer((renderer) =>
        {
            if (renderer == null)
                return;

            if (renderer.sharedMaterial == null)
                return;

            // Unity names materials created through renderer.material with an "(Instance)" suffix;
            // only those are destroyed here, leaving shared asset materials alone.
            if (renderer.sharedMaterial.name.EndsWith("(Instance)"))
            {
                Object.Destroy(renderer.sharedMaterial);
            }
        });
    }

    void ForeachRenderer(System.Action<Renderer> excute)
    {
        // Null entries are reported with their index rather than passed to the callback, so
        // callbacks never receive null.
        for (int i = 0; i < renders.Length; i++)
        {
            if (renders[i] != null)
            {
                Renderer renderer = renders[i];
                excute(renderer);
            }
            else
            {
                LoggerHelper.Warning(gameObject.name + " ==>renders 有空值！！i =" + i);
            }
        }
    }

    public void ToHide()
    {
        // Only renderers are disabled; particle effects are switched off separately through
        // OnSettingEffectActive.
        ForeachRenderer((x) => { x.enabled = false; });

        OnSettingEffectActive(false);
    }

    public void ToShow()
    {
        ForeachRenderer((x) => { x.enabled = true; });

        OnSettingEffectActive(true);
    }

    private void OnSettingEffectActive(bool ishow)
    {
        if (particleEffectControl != null)
        {
            // Both the effect layer and the idle effect follow the same visibility flag.
            particleEffectControl.EffectLayerControl(ishow);
            particleEffectControl.PlayIdleEffect(ishow);
        }
        
    }

    private bool isCurShowRunEffect = false;
    private void PlayRunEffect(bool ishow)
    {
        // Duplicate requests are ignored, so repeated Run or Stop calls do not restart the run
        // effect.
        if(ishow == isCurShowRunEffect)
        {
            return;
        }
        isCurShowRunEffect = ishow;
        if (particleEffectControl != null)
        {
            particleEffectControl.PlayRunEffect(ishow);
        }
    }

    /// <summary>
    /// Original layer remembered while the shadow layer is in use; -1 means nothing is cached.
    /// </summary>
    private int mCacheLayer = -1;
    private bool mIsUseShadow = false;
    public bool _mIsUseShadow
    {
        get { return mIsUseShadow; }
    }
    public void SetBodyShadow(bool isUseShadow)
    {
        mIsUseShadow = isUseShadow;
        if (isUseShadow)
        {
            if (renders != null)
            {
                // Cached only on the first enable, taken from the first renderer, so repeated
                // enables keep the original layer.
                if (mCacheLayer == -1)
                {
                    mCacheLayer = renders[0].gameObject.layer;
                }

                for (int i = 0; i < renders.Length; i++)
                {
                    // Renderers already on the Effect layer are left alone in both directions.
                    if (renders[i] != null && renders[i].gameObject.layer != Model3DLoader.layerMask[ModelLayer.Effect])
                    {
                        renders[i].gameObject.layer = Model3DLoader.layerMask[ModelLayer.BodyShadow];
                    }
                }
            }
        }
        else
        {
            if (renders != null)
            {
                for (int i = 0; i < renders.Length; i++)
                {
                    if (renders[i] != null && renders[i].gameObject.layer != Model3DLoader.layerMask[ModelLayer.Effect])
                    {
                        // Every non-effect renderer is restored to the single cached layer, then
                        // the cache is cleared for the next enable.
                        renders[i].gameObject.layer = mCacheLayer;
                    }
                }
            }
            mCacheLayer = -1;
        }

    }

    public void SetMainShader(bool ismain, bool referQueue = true)
    {
        if (renders != null)
        {
            for (int i = 0; i < renders.Length; i++)
            {
                // false uses sharedMaterial and so changes the shared material; true uses
                // renderer.material, which gives this renderer its own instance first.
                if(ismain == false)
                {
                    if (renders[i] != null && renders[i].sharedMaterial != null)
                    {
                        UtilGameShaderManager.SetMainOcclusion(renders[i].sharedMaterial, ismain, referQueue);
                    }
                }
                else
                {
                    if (renders[i] != null && renders[i].material != null)
                    {
                        UtilGameShaderManager.SetMainOcclusion(renders[i].material,ismain, referQueue);
                    }
                }
                
            }
        }
    }


    /// <summary>
    /// -1 keeps UpdateLight idle until ToLight sets it to 0.
    /// </summary>
    private float _lightValue = -1;
    public float LIGHT_RANGE = 4f;
    private float HALF_LIGHT_PIVOT;
    private float INTERVAL = 0.2f;

    public void ToLight(int bright_scale)
    {
        // The range scales with bright_scale. Example: 100 gives range 4, pivot 2 and step 0.2, so
        // the pulse climbs 0 to about 2 and back over about 20 frames; 50 gives range 2, pivot 1,
        // step 0.1. A scale of 0 or below makes the range condition fail at once, so nothing is
        // drawn.
        LIGHT_RANGE = bright_scale / 100f * 4;
        HALF_LIGHT_PIVOT = LIGHT_RANGE / 2;

        _lightValue = -(HALF_LIGHT_PIVOT / 2);
        INTERVAL = LIGHT_RANGE / 20;

        _lightValue = 0;
    }

    
    private void SetLightNew(float value)
    {
        if(renders != null)
        {
            for (int i = 0; i < renders.Length; i++)
            {
                Renderer _renders = renders[i];

                if (_renders != null)
                {
                    Material _mat = _renders.sharedMaterial;
                    if (_mat != null)
                    {
                        // Reuses an already instanced material; otherwise renderer.material
                        // creates one so the "_Bright" change stays on this renderer.
                        Material useMat = _mat.name.EndsWith("(Instance)") ? _mat : _renders.material;
                        useMat.SetFloat("_Bright", value);
                    }
                }
            }
        }
        
    }

    private void UpdateLight()
    {
        // Runs only inside [0, range); once the value passes the range, the pulse stops until
        // ToLight is called again.
        if (0f <= _lightValue && _lightValue < LIGHT_RANGE)
        {
            if (_lightValue < HALF_LIGHT_PIVOT)
            {
                float converData = _lightValue;
                SetLightNew(converData);
            }
            else
            {
                // Mirrors the value about the pivot for the falling half. Example with range 4,
                // pivot 2: value 2.6 gives brightness 1.4.
                float converData = 2 * HALF_LIGHT_PIVOT - _lightValue;
                SetLightNew(converData);
            }

            _lightValue += INTERVAL;

        }
    }

    public void SetMainGhostShader(bool ismain)
    {
        
        if (renders != null)
        {
            for (int i = 0; i < renders.Length; i++)
            {
                if (renders[i] != null && renders[i].sharedMaterial != null)
                {
                    // The null check is made on sharedMaterial, but the instanced material is what
                    // gets passed on.
                    UtilGameShaderManager.SetMainGhostShader(renders[i].material, ismain);
                }
            }
        }
    }

    /// <summary>
    /// Editor context-menu helper that looks up the plot and mount point children by name.
    /// </summary>
    [ContextMenu("一键设置挂点")]
    void OneKeySetAllPoint()
    {
        var plot1 = Global.FindChild(transform, "plot1");
        this.headBone = plot1;

        var plot2 = Global.FindChild(transform, "plot2");
        this.weaponLPoint = plot2;

        var plot3 = Global.FindChild(transform, "plot3");
        this.weaponRPoint = plot3;

        var plot4 = Global.FindChild(transform, "plot4");
        this.wingPoint = plot4;

        var plot5 = Global.FindChild(transform, "plot5");
        this.waistPoint = plot5;

        var mountpt = Global.FindChild(transform, "mountpt");
        this.mountPoint = mountpt;

        // A child named "mountpt0", when present, replaces the "mountpt" result for mountPoint.
        var mountpt0 = Global.FindChild(transform, "mountpt0");
        if (mountpt0 != null)
            this.mountPoint = mountpt0;

        var mountpt1 = Global.FindChild(transform, "mountpt1");
        this.mountPoint1 = mountpt1;

        var mountpt2 = Global.FindChild(transform, "mountpt2");
        this.mountPoint2 = mountpt2;
    }
}
