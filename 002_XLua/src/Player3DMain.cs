/*
 * Drives the locally controlled character on top of Player3D: target selection, joystick and click
 * movement, path following, team and wedding-party following, combo attacks and skills, auto
 * fight, teleport effects and the level-up effect. StartPlayer registers message listeners, and
 * OnDestroyPlayer removes each one. StartPlayer also starts a one-second loop that checks whether
 * the follow target is still present. Each frame, UpdatePlayer calls DoFindRoad while mFinding is
 * set; DoFindRoad plans a waypoint list through GameRecastManager and walks it with MoveLogic.
 * autoSkill picks a skill, walks into range if needed, then builds a UtilUseSkillParam for
 * PlayerAttackAndSkill, which sends it to the combo or skill animator. Most shared state lives in
 * DisplayMap statics such as mTarget, mAutoFightState and mLastTarget.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AllaNor;
using static GameAniStateMachine;
using UnityEngine.UI;
using LogicLibrary;
using InterMsg;
using DG.Tweening;
using WeddingParty;

public class Player3DMain : Player3D
{
    /// <summary>
    /// Switching the target hides the name/HP bar of the previous target and moves the selection
    /// ring. It shows the bar on a new monster or player target and opens or closes the boss-head
    /// panel. Assigning null hides the ring, clears the field and sends the close messages.
    /// </summary>
    public DisplayPixesObject AttackTarget
    {
        get
        {
            return mAttackTarget;
        }
        set
        {
            // The previous target is cleaned up before the new value is stored, so only the
            // current target keeps ShowName_Hp set. SetHP is called again after the toggle so the
            // bar redraws with the current values.
            if (mAttackTarget != null)
            {
                // The explicit cast requires every target to be a Player3D; any other
                // DisplayPixesObject would throw InvalidCastException here and at the matching
                // cast below.
                Player3D dp = (Player3D)mAttackTarget;
                if (dp != null)
                {
                    if (dp.mObjectType == (int)OBJSTYLE.OBJSTYLE_MONSTER || dp.mObjectType == (int)OBJSTYLE.OBJSTYLE_PLAYER)
                    {
                        dp.ShowName_Hp = false;
                        dp.SetHP(dp.mCurHp, dp.mMaxHp);
                    }
                }
            }
            // mAttackTarget is overwritten only on this branch; a null value takes the else
            // branch, which clears the field.
            if (value != null)
            {
                mAttackTarget = value;
                if (TargetRingObj != null)
                {
                    // Parenting the ring to the target makes it follow the target, and the zero
                    // local position centres it on the target's origin.
                    TargetRingObj.transform.parent = mAttackTarget.gameObject.transform;
                    TargetRingObj.transform.localPosition = Vector3.zero;
                }
                Player3D player3D = (Player3D)mAttackTarget;
                if (player3D != null)
                {
                    ///选中目标
                    ShowTargetRingObj(player3D);
                    if (player3D.mObjectType == (int)OBJSTYLE.OBJSTYLE_MONSTER || player3D.mObjectType == (int)OBJSTYLE.OBJSTYLE_PLAYER)
                    {
                        player3D.ShowName_Hp = true;
                        player3D.SetHP(player3D.mCurHp, player3D.mMaxHp);
                    }
                    if (player3D.mObjectType == (int)OBJSTYLE.OBJSTYLE_PLAYER)
                    {
                        // Only player targets raise the pet-button message, passing the target's
                        // mParam.
                        MsgDispatch.SendMsg(eMsgID.ShowBtn_Pet, player3D.mParam);
                    }
                    // The boss head is shown for any player target, or for a monster whose mTeXiao
                    // % 10 equals MonDef.TYPE_ELITEST. For example, mTeXiao 23 gives 3, so it
                    // matches only if that constant is 3.
                    if (player3D.mObjectType == (int)OBJSTYLE.OBJSTYLE_MONSTER || player3D.mObjectType == (int)OBJSTYLE.OBJSTYLE_PLAYER)
                    {
                        bool isOpenBossHead = false;
                        // The ghost lookup uses the mParam of DisplayMap.mTarget.AttackTarget,
                        // turned into a string, as the key into mGhosts.
                        uint _mapTypeId = DisplayMap.mTarget.AttackTarget.mParam;
                        if (Global.mInterClient != null && Global.mInterClient.mMap != null && Global.mInterClient.mMap.mGhosts.ContainsKey(_mapTypeId.ToString()))
                        {
                            InterGhost ghost = Global.mInterClient.mMap.mGhosts[_mapTypeId.ToString()];
                            if (ghost != null)
                            {
                                if (DisplayMap.mTarget.AttackTarget.mObjectType == (int)OBJSTYLE.OBJSTYLE_PLAYER
                                    || (DisplayMap.mTarget.AttackTarget.mObjectType == (int)OBJSTYLE.OBJSTYLE_MONSTER && ghost.mTeXiao % 10 == (int)MonDef.TYPE_ELITEST)
                                    )                                                                            //显示boss头像
                                {
                                    if (!Global.NeedHidePlayerHead())//家园，以及好友家园不显示buff箭头，boss血条，血条等
                                    {
                                        MsgDispatch.SendMsg("LeftTopController_ShowBossHead", ghost);

                                        isOpenBossHead = true;
                                    }
                                }
                            }
                        }
                        // Any failed condition falls through to the close message: no client or
                        // map, no ghost, a non-elite monster, or NeedHidePlayerHead. This way a
                        // boss head from an earlier target does not stay on screen.
                        if (!isOpenBossHead)
                        {
                            MsgDispatch.SendMsg("LeftTopController_CloseBossHead", null);
                        }
                    }
                    else
                    {
                        // NPCs and every other object type close the boss head.
                        MsgDispatch.SendMsg("LeftTopController_CloseBossHead", null);
                    }
                }
            }
            else
            {
                if (TargetRingObj != null)
                {
                    // The ring is moved back under Global.mGameReceive before hiding. This keeps
                    // it from following the old target, and keeps it from being destroyed with the
                    // old target's GameObject, because Unity destroys children with their parent.
                    TargetRingObj.transform.parent = Global.mGameReceive.transform;
                    TargetRingObj.AFHide();
                }
                mAttackTarget = null;
                MsgDispatch.SendMsg("LeftTopController_CloseBossHead", null);
                // Clearing the target also sends CloseIfNear with no payload.
                MsgDispatch.SendMsg("CloseIfNear", null);
            }
        }
    }

    /// <summary>
    /// fbNavigate only gets its owner in StartPlayer, so the FubenNavigate calls below expect
    /// StartPlayer to have run.
    /// </summary>
    Player3DFBNavigate fbNavigate = new Player3DFBNavigate();

    /// <summary>
    /// Joystick input is rotated about the origin by the camera's integer target Y angle, so the
    /// stick direction follows the view. The rotated x and y are divided by 100 and added to the
    /// current X and Z. For example, a rotated vector of (50, 100) moves toward X + 0.5 and Z + 1.
    /// </summary>
    public void MoveByDirection(Vector3 add)
    {
        // Manual movement is ignored during a leap.
        if (IsLeap)
        {
            return;
        }
        // Manual movement cancels a pending teleport. It also clears the leap end point that
        // StartNavMeshFindRoad may have stored, with -1 meaning none.
        CancelFly();
        moveFinalLeapX = -1f;
        moveFinalLeapZ = -1f;
        Vector3 rotated = MathCastHelper.PointRotate3D(add, Vector3.zero, Vector3.back, (int)CameraController._instance.targetAngleY);
        MovePixel(GetTransformX() + rotated.x / 100f, GetTransformZ() + rotated.y / 100f);
    }

    /// <summary>
    /// Same as MoveByDirection but without camera rotation; add.y maps to world Z.
    /// </summary>
    public void MovePixelAdd(Vector3 add)
    {
        if (IsLeap)
        {
            return;
        }
        CancelFly();
        moveFinalLeapX = -1f;
        moveFinalLeapZ = -1f;
        MovePixel(GetTransformX() + add.x / 100f, GetTransformZ() + add.y / 100f);
    }

    protected override void AwakePlayer()
    {
        base.AwakePlayer();
    }

    /// <summary>
    /// fbNavigate.Init must run before any FubenNavigate call. The HookController lookup needs a
    /// scene object named "Game", because GetComponent on a null Find result throws.
    /// </summary>
    protected override void StartPlayer()
    {
        base.StartPlayer();
        fbNavigate.Init(this);

        _hookController = GameObject.Find("Game").GetComponent<HookController>() as HookController;

        // Each listener added here has a matching RemoveListener in OnDestroyPlayer, using the
        // same delegate.
        MsgDispatch.AddListener(eMsgID.Change_Follow_OBJ_ID, Update_Follow_OBJ_ID);
        MsgDispatch.AddListener(eMsgID.FollowTargetMove, FollowTargetMove);
        MsgDispatch.AddListener(eMsgID.PlayTPEffect, PlayTPEffect);

        MsgDispatch.AddListener(eMsgID.OnBeforeFlyCheckResult, OnBeforeFlyCheckResult);
        MsgDispatch.AddListener(eMsgID.NtyMapEnter, OnNtyMapEnter);

        MsgDispatch.AddListener("WeddingPanelLogic_UPDATE_FOLLOW_DATA", UpdateWeddingFollowData);

        //Sync Monster Missing From Server Monster List;
        StartCoroutine(CheckTargetMissing());

        // The shadow projector is created once per player, as a child of this object.
        CreatShadow();
    }

    /// <summary>
    /// Destination of the current path; -1 means none. mFindingTargetY holds a world Z value, not
    /// Y.
    /// </summary>
    float mFindingTargetX = -1;
    float mFindingTargetY = -1;
    /// <summary>
    /// Arrival tolerance used by DoFindRoad. StopAutoGotoLogic resets it to 0, which makes
    /// DoFindRoad apply a 0.01 check.
    /// </summary>
    float mFindingRange = 0.02f;
    /// <summary>
    /// True while a path returned by GameRecastManager is being walked or a leap keeps the current
    /// path alive.
    /// </summary>
    bool mAStarFinding = false;
    /// <summary>
    /// Remaining waypoints. Element 0 is the point being reached, and NavMeshFindRoadMove removes
    /// it once the character stands on it.
    /// </summary>
    [HideInInspector]
    public List<Vector3> mNavPosArray;

    /// <summary>
    /// Looked up in StartPlayer; autoAttack only sets DisplayMap.mUseSkillNowFlag when this is
    /// non-null.
    /// </summary>
    [HideInInspector]
    public HookController _hookController;

    /// <summary>
    /// 目标
    /// </summary>
    bool mLastTargetTimeBool = false;
    /// <summary>
    /// Supplied through SetTargetRing; while it is null, every ring step in the target setter and
    /// ShowTargetRingObj is skipped.
    /// </summary>
    GameObject TargetRingObj = null;

    /// <summary>
    /// 当前选中的目标
    /// </summary>
    DisplayPixesObject mAttackTarget = null;

    /// <summary>
    /// Cached after the first asynchronous load, so later level-ups replay it instead of loading
    /// again.
    /// </summary>
    GameObject mLevelUpEffect = null;

    [HideInInspector]
    public uint continuousKillTime;
    [HideInInspector]
    public int continuousKillCount = 0;
    /// <summary>
    /// OnNtyMapEnter sets this back to false on every map enter.
    /// </summary>
    [HideInInspector]
    public bool hasFirstKillInThisMap = false;

    /// <summary>
    /// Set to true by autoAttack when a target is found, and sent as the payload of the
    /// FindRoadAttack message when a path ends.
    /// </summary>
    private bool FindRoadAttack;
    /// <summary>
    /// Seconds spent running during auto fight; used by UpdatePlayer to detect running on the spot
    /// beside a monster.
    /// </summary>
    private float attackTime;

    /// <summary>
    /// Path following is paused while MapLoading is active and resumes on the first frame after
    /// loading, because mFinding stays set.
    /// </summary>
    protected override void UpdatePlayer()
    {
        base.UpdatePlayer();

        if (!MapLoading.IsActiveLoading)
        {
            if (mFinding)
            {
                DoFindRoad();
            }
        }

        // This guard covers auto fight or a single attack. After 2 seconds of running, if the
        // target is a living monster within 0.5 units, the path is stopped and a new target search
        // is requested. For example, attackTime 2.01 at distance 0.4 stops the run and resets the
        // timer.
        if (DisplayMap.mAutoFightState != (int)DisplayMap.AUTOFIGHTSTATE.IDLE || DisplayMap.mOneAttack)
        {
            if (DisplayMap.mTarget.IsState(Player3DAnimator.STATE_RUN_TAG))
            {
                if (attackTime < 2.0f)
                {
                    // Unscaled time counts real time, so slow motion does not stretch the 2 second
                    // limit.
                    attackTime += Time.unscaledDeltaTime;
                }
                else
                {
                    if (AttackTarget != null)
                    {
                        Player3D monstar = AttackTarget as Player3D;
                        if (monstar != null && monstar.mObjectType == (int)OBJSTYLE.OBJSTYLE_MONSTER && !monstar.IsState(Player3DAnimator.STATE_DIE_TAG))
                        {
                            if (DisplayMap.CalPointDistance(GetTransformX(), GetTransformZ(), monstar.GetTransformX(), monstar.GetTransformZ()) <= 0.5f)
                            {
                                StopAutoGotoLogic();
                                DisplayMap.mStartFindTarget = true;
                                attackTime = 0;
                                DisplayMap.mIsPickUpItem = false;
                            }
                        }
                    }
                }
            }
            else
            {
                // Any frame that is not in the run state restarts the count, so only continuous
                // running reaches the 2-second limit.
                attackTime = 0;
            }
        }

        // While a target is held, its mUniqueID is kept in DisplayMap.mLastTarget and any pending
        // clear is cancelled. Once the target is lost, ChangeLastTarget starts once, because
        // mLastTargetTimeBool blocks repeat starts until a target is held again.
        if (AttackTarget != null)
        {
            mLastTargetTimeBool = false;
            // The coroutine is stopped and started by name, because Unity's StopCoroutine(string)
            // only stops coroutines started with the string overload.
            StopCoroutine("ChangeLastTarget");
            if (DisplayMap.mLastTarget != AttackTarget.mUniqueID)
            {
                DisplayMap.mLastTarget = AttackTarget.mUniqueID;
            }
        }
        else
        {
            if (DisplayMap.mLastTarget != "" && !mLastTargetTimeBool)
            {
                mLastTargetTimeBool = true;
                StartCoroutine("ChangeLastTarget");
            }
        }

        // Removes at most one map-line point per frame: the first one within 1 unit of the player.
        // The return ends the scan, because RemoveAt shifts the later indices.
        for (int i = 0; i < DisplayMap.mNpcMapLinePosList.Count; i++)
        {
            int radius = 1; //玩家和路线的距离小于道具半径，道具被拾取
            if (DisplayMap.CalPointDistance(DisplayMap.mNpcMapLinePosList[i].x, DisplayMap.mNpcMapLinePosList[i].z, DisplayMap.mTarget.GetTransformX(), DisplayMap.mTarget.GetTransformZ()) <= radius)
            {
                DisplayMap.mNpcMapLinePosList.RemoveAt(i);
                return;
            }
        }
    }

    protected override void FixedUpdatePlayer()
    {
        base.FixedUpdatePlayer();
    }

    /// <summary>
    /// Coroutines started by this component end when its GameObject is destroyed, so only the
    /// message listeners need explicit removal.
    /// </summary>
    protected override void OnDestroyPlayer()
    {
        base.OnDestroyPlayer();

        MsgDispatch.RemoveListener(eMsgID.Change_Follow_OBJ_ID, Update_Follow_OBJ_ID);
        MsgDispatch.RemoveListener(eMsgID.FollowTargetMove, FollowTargetMove);
        MsgDispatch.RemoveListener(eMsgID.PlayTPEffect, PlayTPEffect);

        MsgDispatch.RemoveListener(eMsgID.OnBeforeFlyCheckResult, OnBeforeFlyCheckResult);
        MsgDispatch.RemoveListener(eMsgID.NtyMapEnter, OnNtyMapEnter);

        MsgDispatch.RemoveListener("WeddingPanelLogic_UPDATE_FOLLOW_DATA", UpdateWeddingFollowData);
    }

    public void PlayTPEffect(object param)
    {

    }

    /// <summary>
    /// Requires a Resources prefab named "ProjectShadow" with a ProjectorShadow component. The
    /// projector is placed at a fixed local offset above the player and given a fixed rotation.
    /// </summary>
    void CreatShadow()
    {
        GameObject shadowObj = Instantiate(Resources.Load("ProjectShadow")) as GameObject;
        shadowObj.transform.SetParent(this.transform);
        shadowObj.transform.AFSetXYZ(-0.83f, 8f, 0.26f);
        shadowObj.GetComponent<ProjectorShadow>().SetRotate(new Vector3(60f, 270f, 180f));
    }

    /// <summary>
    /// The payload must be a boxed uint, or the unboxing cast throws. The new follow ID is stored
    /// and checked at once, and the check may start walking.
    /// </summary>
    private void Update_Follow_OBJ_ID(object param)
    {
        DisplayMap.mFollowTargetID = (uint)param;
        CheckmFollowState();
    }

    /// <summary>
    /// A movement notice from the followed target re-runs the follow check with walking enabled.
    /// </summary>
    void FollowTargetMove(object param)
    {
        CheckmFollowState();
    }

    #region Wedding Party Follow

    /// <summary>
    /// Changed only through SetWeddingPartyFollow; IsWeddingPartyFollowMode reports it.
    /// </summary>
    public bool IsWeddingPartyFollow;
    /// <summary>
    /// Latest cruise data. CheckWeddingPartyFollowState zeroes its position after using it once,
    /// and SetWeddingPartyFollow(false) clears it.
    /// </summary>
    public WeddingParty.S_C_Wedding_Send_Cruise_Info S_C_Wedding_Cruise_Info;

    /// <summary>
    /// 检测队长丢失
    /// </summary>
    /// <returns></returns>
    IEnumerator CheckTargetMissing()
    {
        // Runs every second for the life of the object. It passes autogoto false, so it only asks
        // the server for the leader's position when the leader is not in the scene, and never
        // moves the character.
        while (true)
        {
            CheckmFollowState(false);
            yield return WaitForSecondsCache.WaitForSeconds_1;
        }
    }

    /// <summary>
    /// 检查队长是否可以追上
    /// </summary>
    void CheckmFollowState(bool autogoto = true)
    {
        // Nothing happens without a main target, a follow ID above 0 and a mid layer. A missing
        // leader triggers ReqLeaderPos; a visible leader is walked to when autogoto is true.
        if (!(DisplayMap.mTarget == null)
            && DisplayMap.mFollowTargetID > 0
            && DisplayMap.mLayerMid != null)
        {
            DisplayPixesObject findTarget = DisplayMap.mLayerMid.find_object(DisplayMap.mFollowTargetID);
            if (findTarget == null)
            {
                FindTargetMsg();
            }
            else
            {
                if (autogoto)
                {
                    // A range of 5 lets AutoGotoNavPosHasDis pick a stopping point near the leader
                    // instead of the leader's exact spot.
                    AutoGotoNavPosHasDis(findTarget.GetTransformX(), findTarget.GetTransformZ(), 5f);
                }
            }
        }
    }

    private void FindTargetMsg()
    {
        if (Global.mInterClient != null)
        {
            Global.mInterClient.ReqLeaderPos();
        }
    }

    /// <summary>
    /// With showBox set, a true result also calls Global.CancelDoubleMountBox for the wedding-party
    /// follow ID.
    /// </summary>
    public bool IsWeddingPartyFollowMode(bool showBox = false)
    {
        if (IsWeddingPartyFollow)
        {
            if (showBox)
            {
                Global.CancelDoubleMountBox((int)DoubleFollowID.WEDDING_PATY);
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Enabling dismounts, asks for the leader position and restarts the 4-second check; the stop
    /// before the start keeps a single loop running. Disabling stops the loop and drops the cruise
    /// data.
    /// </summary>
    public void SetWeddingPartyFollow(bool isFollow)
    {
        IsWeddingPartyFollow = isFollow;

        if (IsWeddingPartyFollow)
        {
            DownMount3D();
            FindWeddingPartyTargetMsg();
            StopCoroutine("CheckWeddingPartyTargetMissing");
            StartCoroutine("CheckWeddingPartyTargetMissing");
        }
        else
        {
            //停止追寻
            StopCoroutine("CheckWeddingPartyTargetMissing");
            S_C_Wedding_Cruise_Info = null;
        }
    }

    /// <summary>
    /// Sends a Lua message to the WeddingParty module with the FIND_TEAM_LEADER_POS_S submodule ID
    /// and an empty payload.
    /// </summary>
    private void FindWeddingPartyTargetMsg()
    {
        Global.SendLuaMsg("WeddingParty", (int)WeddingSubmoduleName.FIND_TEAM_LEADER_POS_S, "");
    }

    /// <summary>
    /// A non-null payload must be an S_C_Wedding_Send_Cruise_Info and is acted on at once; a null
    /// payload clears the stored data, which pauses following.
    /// </summary>
    private void UpdateWeddingFollowData(object param)
    {
        if (param != null)
        {
            S_C_Wedding_Cruise_Info = (WeddingParty.S_C_Wedding_Send_Cruise_Info)param;

            CheckWeddingPartyFollowState();
        }
        else
        {
            S_C_Wedding_Cruise_Info = null;
        }
    }

    /// <summary>
    /// 检测队长丢失
    /// </summary>
    /// <returns></returns>
    IEnumerator CheckWeddingPartyTargetMissing()
    {
        // Re-checks every 4 seconds until SetWeddingPartyFollow(false) stops it by name.
        while (true)
        {
            CheckWeddingPartyFollowState();
            yield return WaitForSecondsCache.WaitForSeconds_4;
        }
    }

    /// <summary>
    /// 检查队长是否可以追上
    /// </summary>
    void CheckWeddingPartyFollowState()
    {
        // Without cruise data there is nothing to follow until UpdateWeddingFollowData supplies
        // it.
        if (S_C_Wedding_Cruise_Info == null)
        {
            return;
        }
        uint objId = (uint)S_C_Wedding_Cruise_Info.nObjID;
        if (!(DisplayMap.mTarget == null)
            && objId > 0
            && DisplayMap.mLayerMid != null)
        {
            DisplayPixesObject findTarget = DisplayMap.mLayerMid.find_object(objId);
            if (findTarget == null)
            {
                // If the leader is not in the scene, the server position is used once and then
                // zeroed, so the next check sends a fresh request. For example, (120, 80) triggers
                // a walk, and 4 seconds later (0, 0) triggers FindWeddingPartyTargetMsg. A zero in
                // either coordinate counts as no position.
                if (S_C_Wedding_Cruise_Info.nPosX != 0 && S_C_Wedding_Cruise_Info.nPosY != 0)
                {
                    AutoGotoNavPosHasDis(S_C_Wedding_Cruise_Info.nPosX, S_C_Wedding_Cruise_Info.nPosY, 5f);
                    S_C_Wedding_Cruise_Info.nPosX = 0;
                    S_C_Wedding_Cruise_Info.nPosY = 0;
                }
                else
                {
                    FindWeddingPartyTargetMsg();
                }
            }
            else
            {
                // A visible leader is followed tightly, with a range of 0.02 against 5 for team
                // follow.
                AutoGotoNavPosHasDis(findTarget.GetTransformX(), findTarget.GetTransformZ(), 0.02f);
            }
        }
    }

    #endregion

    /// <summary>
    /// Yaw for the server: the animator's local Y euler angle is truncated to an int, 90 is added,
    /// and the sum is passed to FormatAngle. For example, a yaw of 45.7 becomes 45, and 135 is
    /// formatted. Without an animator, the input is 0 + 90.
    /// </summary>
    public Int32 GetAngleForServer()
    {
        Int32 angle = 0;
        if (mPlayer3DRenderComponent.playerAnimator)
        {
            angle = (int)mPlayer3DRenderComponent.playerAnimator.transform.localEulerAngles.y;
        }

        angle = (Int32)Player3DMoveUtil.FormatAngle(angle + 90);

        return angle;
    }

    /// <summary>
    /// Same yaw without the 90 offset. Without an animator it returns 0 directly, without
    /// FormatAngle.
    /// </summary>
    public Int32 GetAngleForClient()
    {
        if (mPlayer3DRenderComponent.playerAnimator)
        {
            Int32 angle = (int)mPlayer3DRenderComponent.playerAnimator.transform.localEulerAngles.y;
            return (Int32)Player3DMoveUtil.FormatAngle(angle);
        }
        return 0;
    }

    /// <summary>
    /// nowAttackState is read once when the coroutine starts. After the fourth hit the combo resets
    /// after 0.01 s; otherwise the player has 1.5 s to continue before it returns to the first hit.
    /// </summary>
    IEnumerator DelayResetAttackState()
    {
        if (nowAttackState == 4)
        {
            yield return new WaitForSeconds(0.01f);
        }
        else
        {
            yield return new WaitForSeconds(1.5f);
        }

        currentAttackState = -1;
        nowAttackState = 0;
    }

    /// <summary>
    /// Combo step reached: 0 means none, and 1 to 4 are set when the animator enters Attack1 to
    /// Attack4.
    /// </summary>
    private int nowAttackState = 0;
    /// <summary>
    /// Step last issued by PlayerAttack; -1 after a reset, so the next press is never mistaken for
    /// a repeat.
    /// </summary>
    private int currentAttackState = -1;

    //0 A 1 AA 2 AAA
    private void OnEnterMachineAttack1(UtilUseSkillParam usp)
    {
        // Each enter callback records its step and restarts the reset timer. The restart is by
        // name so StopCoroutine can find the running instance.
        nowAttackState = 1;
        StopCoroutine("DelayResetAttackState");
        StartCoroutine("DelayResetAttackState");
    }

    private void OnEnterMachineAttack2(UtilUseSkillParam usp)
    {
        nowAttackState = 2;
        StopCoroutine("DelayResetAttackState");
        StartCoroutine("DelayResetAttackState");
    }

    private void OnEnterMachineAttack3(UtilUseSkillParam usp)
    {
        nowAttackState = 3;
        StopCoroutine("DelayResetAttackState");
        StartCoroutine("DelayResetAttackState");
    }

    private void OnEnterMachineAttack4(UtilUseSkillParam usp)
    {
        nowAttackState = 4;
        StopCoroutine("DelayResetAttackState");
        StartCoroutine("DelayResetAttackState");
    }

    /// <summary>
    /// 玩家走向目标后，执行普通攻击
    /// AttackOrSkill(Skill1)
    /// </summary>
    public void PlayerAttack(int baseID, UtilUseSkillParam usp)
    {
        // Drives the combo. Step 4 blocks further presses until the reset. Example: the first
        // press issues Attack1 with current = 0, and the callback sets now = 1. The next press
        // issues Attack2 and sets current = 1. Another press before Attack2 is entered sees now ==
        // current and is ignored.
        if (nowAttackState == 4)
        {
            return;
        }

        // At step 0 the repeat guard is off, so presses keep re-issuing Attack1 until its enter
        // callback advances the step.
        if (nowAttackState > 0 && currentAttackState == nowAttackState)
        {
            return;
        }

        currentAttackState = nowAttackState;
        StopMove();
        switch (nowAttackState)
        {
            case 0:
                {
                    if (mPlayer3DRenderComponent.playerAnimator)
                        mPlayer3DRenderComponent.playerAnimator.AttackOrSkill(
                            usp, new GameAniStateMachine.StateMachineEnterCallBack(OnEnterMachineAttack1), AniStateMachineEnum.AniStateSkillIndex.Attack1);

                    break;
                }
            case 1:
                {
                    // A button-triggered press changes skillType to baseID plus the step, so steps
                    // 1 to 3 send baseID+1 to baseID+3.
                    if (usp.buttontrigger)
                    {
                        usp.skillType = baseID + 1;
                    }
                    if (mPlayer3DRenderComponent.playerAnimator)
                        mPlayer3DRenderComponent.playerAnimator.AttackOrSkill(
                            usp, new GameAniStateMachine.StateMachineEnterCallBack(OnEnterMachineAttack2), AniStateMachineEnum.AniStateSkillIndex.Attack2);

                    break;
                }
            case 2:
                {
                    if (usp.buttontrigger)
                    {
                        usp.skillType = baseID + 2;
                    }
                    if (mPlayer3DRenderComponent.playerAnimator)
                        mPlayer3DRenderComponent.playerAnimator.AttackOrSkill(
                            usp, new GameAniStateMachine.StateMachineEnterCallBack(OnEnterMachineAttack3), AniStateMachineEnum.AniStateSkillIndex.Attack3);

                    break;
                }
            case 3:
                {
                    if (usp.buttontrigger)
                    {
                        usp.skillType = baseID + 3;
                    }
                    if (mPlayer3DRenderComponent.playerAnimator)
                        mPlayer3DRenderComponent.playerAnimator.AttackOrSkill(
                            usp, new GameAniStateMachine.StateMachineEnterCallBack(OnEnterMachineAttack4), AniStateMachineEnum.AniStateSkillIndex.Attack4);

                    break;
                }
        }
        // The mount skill animation plays for every combo step, even when no animator is present.
        PlayMountSkillAni(usp);
    }

    /// <summary>
    /// Several checks come before routing. The skill table for mGhostJob must exist. skillType is
    /// matched against the four attack IDs, which go to the combo, then the eight skill slots,
    /// which play directly; anything else goes to PlayerSkillOther on DisplayMap.mTarget. The skill
    /// branches use playerAnimator without a null check.
    /// </summary>
    public void PlayerAttackAndSkill(UtilUseSkillParam usp)
    {

        // Escort car status 2 blocks all attacks and skills silently.
        if (Global.mInterClient.mMainCharacter.escortCarStatus == EscortCommonConst.ESCORT_CAR_STATUS_2)
        {
            return;
        }

        // In battle state a top tip is shown instead, and its confirm callback sends Lua misc
        // message 117.
        if (Global.mInterClient.mMainCharacter.mBattleState == (int)CharacterExFieldDef.BATTLE_STATE.IN_BATTLE)
        {
            TipParam para = new TipParam();

            para.Text = Global.GetTip("BattleState_2");
            para.RCallBack = () =>
            {
                Global.mInterClient.LuaMsg("misc", 117, "");
            };
            MsgDispatch.SendMsg(eMsgID.OnShowTopTip, para);
            return;
        }

        int actionType = usp.skillType;

        jobskilldefDB _jobskilldefDB = JsonDB.Get_jobskilldefDB(mGhostJob);

        // onMount is read before DownMount3D dismounts the character.
        usp.onMount = OnMount;

        DownMount3D();
        // All four attack IDs call PlayerAttack with the matched ID as baseID; the current combo
        // step, not the matched ID, decides which Attack animation plays.
        if (_jobskilldefDB._attack1 == actionType)
        {
            PlayerAttack(actionType, usp);
        }
        else if (_jobskilldefDB._attack2 == actionType)
        {
            PlayerAttack(actionType, usp);
        }
        else if (_jobskilldefDB._attack3 == actionType)
        {
            PlayerAttack(actionType, usp);
        }
        else if (_jobskilldefDB._attack4 == actionType)
        {
            PlayerAttack(actionType, usp);
        }
        else if (_jobskilldefDB._skill1 == actionType)
        {
            // A skill already playing its own state tag is not restarted; otherwise movement stops
            // before the cast.
            if (mPlayer3DRenderComponent.playerAnimator.IsStateTag(Player3DAnimator.STATE_SKILL1_TAG))
            {
                return;
            }
            StopMove();
            mPlayer3DRenderComponent.playerAnimator.AttackOrSkill(
                usp, new GameAniStateMachine.StateMachineEnterCallBack(OnSkillCallback), AniStateMachineEnum.AniStateSkillIndex.Skill1);
            PlayMountSkillAni(usp);
        }
        else if (_jobskilldefDB._skill2 == actionType)
        {
            if (mPlayer3DRenderComponent.playerAnimator.IsStateTag(Player3DAnimator.STATE_SKILL2_TAG))
            {
                return;
            }
            StopMove();
            mPlayer3DRenderComponent.playerAnimator.AttackOrSkill(
                usp, new GameAniStateMachine.StateMachineEnterCallBack(OnSkillCallback), AniStateMachineEnum.AniStateSkillIndex.Skill2);
            PlayMountSkillAni(usp);
        }
        else if (_jobskilldefDB._skill3 == actionType)
        {
            if (mPlayer3DRenderComponent.playerAnimator.IsStateTag(Player3DAnimator.STATE_SKILL3_TAG))
            {
                return;
            }
            StopMove();
            mPlayer3DRenderComponent.playerAnimator.AttackOrSkill(
                usp, new GameAniStateMachine.StateMachineEnterCallBack(OnSkillCallback), AniStateMachineEnum.AniStateSkillIndex.Skill3);
            PlayMountSkillAni(usp);
        }
        else if (_jobskilldefDB._skill4 == actionType)
        {
            if (mPlayer3DRenderComponent.playerAnimator.IsStateTag(Player3DAnimator.STATE_SKILL4_TAG))
            {
                return;
            }
            StopMove();
            mPlayer3DRenderComponent.playerAnimator.AttackOrSkill(
                usp, new GameAniStateMachine.StateMachineEnterCallBack(OnSkillCallback), AniStateMachineEnum.AniStateSkillIndex.Skill4);
            PlayMountSkillAni(usp);
        }
        else if (_jobskilldefDB._skill5 == actionType)
        {
            if (mPlayer3DRenderComponent.playerAnimator.IsStateTag(Player3DAnimator.STATE_SKILL5_TAG))
            {
                return;
            }
            StopMove();
            mPlayer3DRenderComponent.playerAnimator.AttackOrSkill(
                usp, new GameAniStateMachine.StateMachineEnterCallBack(OnSkillCallback), AniStateMachineEnum.AniStateSkillIndex.Skill5);
            PlayMountSkillAni(usp);
        }
        else if (_jobskilldefDB._skill6 == actionType)
        {
            if (mPlayer3DRenderComponent.playerAnimator.IsStateTag(Player3DAnimator.STATE_SKILL6_TAG))
            {
                return;
            }
            StopMove();
            mPlayer3DRenderComponent.playerAnimator.AttackOrSkill(
                usp, new GameAniStateMachine.StateMachineEnterCallBack(OnSkillCallback), AniStateMachineEnum.AniStateSkillIndex.Skill6);
            PlayMountSkillAni(usp);
        }
        else if (_jobskilldefDB._skill7 == actionType)
        {
            if (mPlayer3DRenderComponent.playerAnimator.IsStateTag(Player3DAnimator.STATE_SKILL7_TAG))
            {
                return;
            }
            StopMove();
            mPlayer3DRenderComponent.playerAnimator.AttackOrSkill(
                usp, new GameAniStateMachine.StateMachineEnterCallBack(OnSkillCallback), AniStateMachineEnum.AniStateSkillIndex.Skill7);
            PlayMountSkillAni(usp);
        }
        else if (_jobskilldefDB._skill8 == actionType)
        {
            if (mPlayer3DRenderComponent.playerAnimator.IsStateTag(Player3DAnimator.STATE_SKILL8_TAG))
            {
                return;
            }
            StopMove();
            mPlayer3DRenderComponent.playerAnimator.AttackOrSkill(
                usp, new GameAniStateMachine.StateMachineEnterCallBack(OnSkillCallback), AniStateMachineEnum.AniStateSkillIndex.Skill8);
            PlayMountSkillAni(usp);
        }
        else
        {
            // Skills outside the job table go through DisplayMap.mTarget rather than this
            // instance.
            DisplayMap.mTarget.PlayerSkillOther(usp);
        }
    }

    /// <summary>
    /// 玩家的手动技能执行
    /// </summary>
    public void PlayerSkillOther(UtilUseSkillParam usp)
    {
        // Without an animator, nothing is sent; with one, SkillUtil.UseSkill is called before the
        // OtherSkill animation starts.
        StopMove();
        if (mPlayer3DRenderComponent.playerAnimator)
        {
            SkillUtil.UseSkill(usp.skillType, usp.targetX, usp.targetZ, usp.targetParam, usp.angle);
            mPlayer3DRenderComponent.playerAnimator.OtherSkill(
                usp, new LoadCallback(OnOtherSkill1CallBack));
        }
    }

    /// <summary>
    /// Callers must pass jumpmapdb, because its first _jumpAniID entry is read. A leap already in
    /// the LEAP1 or LEAP2 state is not restarted.
    /// </summary>
    public void PlayerLeap(UtilUseSkillParam usp, jumpmapDB jumpmapdb = null)
    {
        //跳跃动作
        DownMount3D();
        if (mPlayer3DRenderComponent.playerAnimator.IsStateTag(Player3DAnimator.STATE_LEAP1)
            || mPlayer3DRenderComponent.playerAnimator.IsStateTag(Player3DAnimator.STATE_LEAP2))
        {
            return;
        }
        StopMove();
        StopAutoMove();

        // That first jump animation ID selects the jump data and also serves as the camera shake
        // ID below.
        jumpmapdataDB jumpMapDB = JsonDB.Get_jumpmapdataDB(jumpmapdb._jumpAniID[0]);
        // If the animator refuses the leap, IsLeap is cleared and any leap effect is hidden; only
        // a started leap shakes the camera.
        if (!mPlayer3DRenderComponent.playerAnimator.Leap(
                            usp, new StateMachineEnterCallBack(OnLeapCallBack), jumpMapDB))
        {
            IsLeap = false;
            if (leapEffect != null)
            {
                leapEffect.AFHide();
            }
        }
        else
        {
            CameraShakeEffectManager.Instance.DoShake(jumpmapdb._jumpAniID[0]);
        }
    }

    /// <summary>
    /// Stores the ring used by AttackTarget; passing null turns ring handling off.
    /// </summary>
    public void SetTargetRing(GameObject targetRingObj)
    {
        TargetRingObj = targetRingObj;
    }

    /// <summary>
    /// Needs a SelectTargetRing component on the ring, otherwise nothing is shown.
    /// </summary>
    private void ShowTargetRingObj(Player3D dpObj)
    {
        if (TargetRingObj == null)
        {
            return;
        }
        SelectTargetRing selectTargetRing = TargetRingObj.GetComponent<SelectTargetRing>();
        if (selectTargetRing == null)
        {
            return;
        }
        // NPC and server-NPC targets get a blue ring; every other type gets red.
        if (dpObj.mObjectType == (int)OBJSTYLE.OBJSTYLE_NPC || dpObj.mObjectType == (int)OBJSTYLE.OBJSTYLE_SERVERNPC)
        {
            selectTargetRing.ShowBlue();
        }
        else
        {
            selectTargetRing.ShowRed();
        }
        TargetRingObj.AFShow();
    }

    /// <summary>
    /// AttackTarget==null后，30秒后，DisplayMap.mLastTarget = ""
    /// 如果中途重置AttackTarget,30秒协程停止
    /// </summary>
    /// <returns>The last target.</returns>
    IEnumerator ChangeLastTarget()
    {
        // After 30 seconds without a target the last-target ID is forgotten. UpdatePlayer stops
        // this by name whenever a target is held again.
        yield return new WaitForSeconds(30f);

        DisplayMap.mLastTarget = "";
    }

    /// <summary>
    /// Refuses to path in wedding-party mode or double-mount follow. Otherwise it replaces any
    /// current path, stores the destination with pos.z as the Y field, and sets mFinding so
    /// UpdatePlayer keeps walking it.
    /// </summary>
    public void AutoGoToNavPos(Vector3 pos, float range = 0.02f)
    {
        if (IsWeddingPartyMode(true))                                                //如果是婚礼包厢模式，则不能自动寻路，以免冲突
        {
            return;
        }

        if (IsDoubleMountFollow(true))                                                //如果是双人坐骑跟随，则不能自动寻路，以免冲突
        {
            return;
        }

        // Moving by path cancels a pending teleport.
        this.CancelFly();

        StopAutoGotoLogic();

        // The stored tolerance is the given range; AutoGotoNavPosHasDis always passes 0.02.
        mFindingTargetX = pos.x;
        mFindingTargetY = pos.z;
        mFindingRange = range;

        mFinding = true;
        // The first step is taken at once only when not loading and idle, mount-idle or without an
        // animator; in other states UpdatePlayer starts it on a later frame.
        if (!MapLoading.IsActiveLoading)
        {
            if (NoAnimator() ||
             IsState(Player3DAnimator.STATE_IDLE_TAG) ||
             IsState(Player3DAnimator.STATE_MOUNT_IDLE_TAG))
            {
                DoFindRoad();
            }
        }
    }

    /// <summary>
    /// 判断目标距离，自己超过设定值的时候，直接进行寻路
    /// </summary>
    /// <param name="x"></param>
    /// <param name="z"></param>
    /// <param name="range"></param>
    public void AutoGotoNavPosHasDis(float x, float z, float range = 0.02f)
    {
        // LongDistanceAttackPointHandle turns the target and the wanted range into a stopping
        // point. The path then targets that point with the fixed 0.02 tolerance.
        Vector3 result = Player3DMoveUtil.LongDistanceAttackPointHandle(x, z, range);
        AutoGoToNavPos(result, 0.02f);
    }

    /// <summary>
    /// Clears the path and destination; after this, UpdatePlayer no longer calls DoFindRoad.
    /// </summary>
    public void StopAutoGotoLogic()
    {
        StoptNavMeshFindRoad();

        mFindingTargetX = -1;
        mFindingTargetY = -1;
        // The range is reset to 0, not 0.02, so a later DoFindRoad without AutoGoToNavPos would
        // use the 0.01 check.
        mFindingRange = 0f;

        mFinding = false;
    }

    /// <summary>
    /// FindRoadAttack is sent only if a path was active, so stopping an already idle character
    /// sends nothing.
    /// </summary>
    void StopAndGotoEnd()
    {
        if (mFinding)
        {
            MsgDispatch.SendMsg(eMsgID.FindRoadAttack, FindRoadAttack);
        }
        StopAutoGotoLogic();
    }

    /// <summary>
    /// Each call first checks arrival. It then advances along the current path. If that path is
    /// exhausted it replans, and a failed plan raises an alert and stops.
    /// </summary>
    void DoFindRoad()
    {
        float now_x = GetTransformX();
        float now_z = GetTransformZ();

        // With a non-zero range, being within range ends the path. With range 0, the second check
        // with 0.01 decides.
        if (UtilGameHelper.CheckPosIsEqual(now_x, now_z, mFindingTargetX, mFindingTargetY, mFindingRange))
        {
            if (mFindingRange == 0)
            {
                if (UtilGameHelper.CheckPosIsEqual(now_x, now_z, mFindingTargetX, mFindingTargetY, 0.01f))
                {
                    StopAndGotoEnd();
                    return;
                }
            }
            else
            {
                StopAndGotoEnd();
                return;
            }
        }

        // NavMeshFindRoadMove returns false once the path is used up; the old path is then dropped
        // and a new one is planned from the current spot.
        if (mAStarFinding)
        {
            if (NavMeshFindRoadMove())
            {
                return;
            }

            StoptNavMeshFindRoad();
        }

        // Planning time is measured only for the debug log.
        if (!mAStarFinding)
        {
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Start();
            StartNavMeshFindRoad();

            sw.Stop();
            LoggerHelper.Debug("Total-->DoFindRoad: " + sw.ElapsedMilliseconds + " \t time: " + sw.ElapsedMilliseconds + " ms");
            // A null path means no route. The alert shows the target X and Z, and following stops.
            if (mNavPosArray == null)
            {
                mAStarFinding = false;
                Global.Alert(Global.GetTip("P_DM_10541", new object[] { mFindingTargetX, mFindingTargetY, "" }));
                StopAutoGotoLogic();
            }
            else
            {
                if (mAStarFinding)
                {
                    NavMeshFindRoadMove();
                    return;
                }
            }
        }
    }

    /// <summary>
    /// A pending leap is consumed without replanning, so the path in use survives. Otherwise it
    /// clears the list and asks GameRecastManager for a route at height 0. It then scans for a leap
    /// start followed by that leap's end point.
    /// </summary>
    void StartNavMeshFindRoad()
    {
        System.Diagnostics.Stopwatch sw2 = new System.Diagnostics.Stopwatch();
        sw2.Start();

        // leapNext is set outside the code shown here; it is cleared so only the next plan is
        // skipped.
        if (leapNext)
        {
            leapNext = false;
            mAStarFinding = true;
            return;
        }

        // Clearing the old list before replacing it empties any outside reference to the same
        // list.
        if (mNavPosArray != null)
        {
            mNavPosArray.Clear();
        }

        mAStarFinding = true;

        moveFinalLeapX = -1f;
        moveFinalLeapZ = -1f;
        // The marker reset comes before the query, so a route without a leap never keeps an old
        // end point.
        mNavPosArray = GameRecastManager._instance.FindRoad(
            new Vector3(GetTransformX(), 0, GetTransformZ()),
            new Vector3(mFindingTargetX, 0, mFindingTargetY));


        //目标路线上如果有跳跃点
        int ID = -1;
        // Example: waypoints [A, B, C, D] where B is leap start 3 and D is its end. B sets ID = 3,
        // C is checked as an end and fails, and D succeeds, so the final target is stored as the
        // leap end. The point that set ID is not itself checked as an end.
        if (mNavPosArray != null && mNavPosArray.Count > 0)
        {
            bool isLeapEndPoint = false;
            bool isExistLeapPoint = false;
            for (int i = 0; i < mNavPosArray.Count; i++)
            {
                if (ID < 0)
                {
                    ID = DisplayMap.IsLeapPoint(mNavPosArray[i].x, mNavPosArray[i].z);
                }
                else
                {
                    isExistLeapPoint = DisplayMap.IsLeapEndPoint(mNavPosArray[i].x, mNavPosArray[i].z, ID);
                }

                if (isExistLeapPoint)
                {
                    isLeapEndPoint = true;
                    break;
                }
            }
            if (isLeapEndPoint)
            {
                moveFinalLeapX = mFindingTargetX;
                moveFinalLeapZ = mFindingTargetY;
            }
        }

        sw2.Stop();
        LoggerHelper.Debug("Total-->StartAStarFindRoad: " + sw2.ElapsedMilliseconds + " \t time: " + sw2.ElapsedMilliseconds + " ms");
    }

    /// <summary>
    /// Stops path walking and empties the list but keeps the list object.
    /// </summary>
    void StoptNavMeshFindRoad()
    {
        mAStarFinding = false;
        if (mNavPosArray != null)
        {
            mNavPosArray.Clear();
        }
    }

    /// <summary>
    /// Returns true while a path step is in progress. A null list is replaced with an empty one and
    /// reports false.
    /// </summary>
    bool NavMeshFindRoadMove()
    {
        if (mNavPosArray == null)
        {
            mNavPosArray = new List<Vector3>();
            return false;
        }

        float now_x = GetTransformX();
        float now_z = GetTransformZ();

        // Example: with [P0, P1, P2] and the character on P0, MoveLogic heads for P1 and P0 is
        // removed. Standing anywhere else keeps the earlier move going and still returns true.
        if (mNavPosArray.Count > 1)
        {
            Vector3 pos = mNavPosArray[0];
            if (UtilGameHelper.CheckPosIsEqual(now_x, now_z, pos.x, pos.z))
            {
                Vector3 second = mNavPosArray[1];
                MoveLogic(second.x, second.z);
                mNavPosArray.RemoveAt(0);
            }
            return true;
        }
        else if (mNavPosArray.Count == 1)
        {
            // On the final waypoint it is removed and false is returned, so DoFindRoad either sees
            // arrival or plans again.
            Vector3 temp = mNavPosArray[0];
            if (UtilGameHelper.CheckPosIsEqual(now_x, now_z, temp.x, temp.z))
            {
                mNavPosArray.RemoveAt(0);
                return false;
            }
            return true;
        }

        return false;
    }

    /// <summary>
    /// Ends every automatic activity: path, auto fight, gathering or loading panels, sitting, and
    /// the single attack or skill flags.
    /// </summary>
    public void StopAutoMove()
    {
        StopAutoGotoLogic();

        DisplayMap.SetmAutoFightState((int)DisplayMap.AUTOFIGHTSTATE.IDLE);
        //沉迷模式下，禁用自动挂机功能
        if (Global.NeedRotationMap())
        {
            // Under NeedRotationMap the idle state is replaced with ANTIADDICTION_IDLE, which
            // CanAutoUseSkill treats as not idle.
            DisplayMap.mAutoFightState = (int)DisplayMap.AUTOFIGHTSTATE.ANTIADDICTION_IDLE;
        }
        DisplayMap.mStartAutoFight = false;

        if (DisplayMap.mPlantLoading.mShowLoading)
        {
            DisplayMap.mPlantLoading.StopLoading();
        }

        if (YunShiPanelView.mYunShiPanel != null)
        {
            LoggerHelper.Debug("结束采集");
            if (YunShiPanelView.mYunShiPanel.mShowLoading)
            {
                YunShiPanelView.mYunShiPanel.StopLoading();
            }
        }

        if (JiMaoXinChangePanelView.JiMaoXin != null && JiMaoXinChangePanelView.JiMaoXin.mShowPanel_JiMaoXin)
        {
            JiMaoXinChangePanelView.JiMaoXin.HidePanel_JiMaoXin();
        }

        if (BonfireAndDuiJiuLogic.panelTwo != null)
        {
            BonfireAndDuiJiuLogic.panelTwo.StopPanel();
        }

        DisplayMap.mIsCollecting = false;
        // Sitting is cancelled only if it was active, checked before the flag is cleared below.
        if (DisplayMap.mIsSitting)
        {
            SittingData.Instance.CanelSitting();
        }
        DisplayMap.mIsSitting = false;
        DisplayMap.mOneAttack = false;
        DisplayMap.mOneSkill = 0;
    }

    /// <summary>
    /// 为参加活动，一键出发写的逻辑
    /// </summary>
    public void ResetAutoMeshFindRoad()
    {
        // Replans from the current spot without setting mFinding.
        StartNavMeshFindRoad();

        // Only cross-map auto travel starts moving at once, toward the first waypoint.
        if (DisplayMap.mIsCrossAuto && mNavPosArray != null && mNavPosArray.Count > 0)
            MoveLogic(mNavPosArray[0].x, mNavPosArray[0].z);
    }

    public override void Walk(int dir, float nx, float ny)
    {
        base.Walk(dir, nx, ny);
    }

    public override void Run(int dir, int nx, int ny)
    {
        base.Run(dir, nx, ny);
    }

    /// <summary>
    /// One auto-fight step. Map limits, skill choice, target validity, buff checks, auto state,
    /// guild statue targets and range decide whether to act. It then walks into range, or builds a
    /// full UtilUseSkillParam and hands it to PlayerAttackAndSkill.
    /// </summary>
    public void autoSkill()
    {
        //清除target的ClearAction()
        if (AttackTarget == null && mPlayer3DRenderComponent.playerAnimator != null)
        {
            mPlayer3DRenderComponent.playerAnimator.ClearAction();
        }

        // The animator action is cleared before the map-limit check, so a lost target stops its
        // queued action even on maps that forbid skills.
        if (DisplayMap.IsMapLimitUseSkill(false))
        {
            return;
        }

        bool isNextSkillEnter = mPlayer3DRenderComponent.playerAnimator.IsNextSkillStateTag;
        bool isCanMove = CanAnimatorMove();
        bool isCombo = IsComboSkill();

        // A result of -1 means no skill is usable now, and the step ends.
        int nskilltype = SkillUtil.GetBestSkill(isCanMove, isNextSkillEnter, mPlayer3DRenderComponent.playerAnimator.NowStateTag, isCombo);
        if (nskilltype == -1)
        {
            return;
        }
        // Type 1 needs CanBuffSkill and type 0 needs CanBuffAttack; any other type skips both
        // checks.
        int attackType = SkillUtil.GetAttackType(nskilltype);

        if (AttackTarget == null)
        {
            if (DisplayMap.mAutoFightState != (int)DisplayMap.AUTOFIGHTSTATE.IDLE)
            {
                DisplayMap.mStartAutoFight = false;
                DisplayMap.mStartFindTarget = true;
            }
            return;
        }

        if (attackType == 1)
        {
            if (!CanBuffSkill())
            {
                return;
            }
        }
        else if (attackType == 0)
        {
            if (!CanBuffAttack())
            {
                return;
            }
        }

        // Out of auto fight, this step clears the queued animator action and does nothing else.
        if (!CanAutoUseSkill())
        {
            if (mPlayer3DRenderComponent.playerAnimator != null)
            {
                mPlayer3DRenderComponent.playerAnimator.ClearAction();
            }
            return;
        }

        Player3D monsterTarget = null;
        skilldefDB _skilldefDB = SkillUtil.GetDefByIDAndLevel(nskilltype);
        monsterTarget = AttackTarget as Player3D;

        if (monsterTarget != null && monsterTarget.mObjectType == (int)OBJSTYLE.OBJSTYLE_PLAYER)
        {   //攻击玩家 提示
            LeftTopControllerView.Instance.AttackModePrompt(nskilltype);
        }

        // The Guild_statue config is a '|' list of monster def IDs. A monster target whose def ID
        // is listed and whose ghost has the player's team ID is skipped. For example, with
        // "101|205", a same-team monster of def 205 stops the fight and asks for a new target.
        string moveID = Global.GetGlobalConfig("Guild_statue");
        if (!string.IsNullOrEmpty(moveID) && monsterTarget != null)
        {
            string[] monsterId = moveID.Split('|');
            if (monsterId.Length > 0)
            {
                Int32 checkedMonsterID = 0;
                if (monsterTarget.mObjectType == (int)OBJSTYLE.OBJSTYLE_MONSTER)
                {
                    InterGhost g;
                    if (Global.mInterClient.mMap.mGhosts.TryGetValue(monsterTarget.mID.ToString(), out g))
                    {
                        mondefDB _mondefDB = JsonDB.Get_mondefDB((int)g.mMonsterTypeID);
                        if (_mondefDB != null)
                        {
                            checkedMonsterID = _mondefDB._id;
                        }
                    }

                    for (int i = 0; i < monsterId.Length; i++)
                    {
                        if (monsterId[i].Equals(checkedMonsterID.ToString()) && g.mTeamID == Global.mInterClient.mMainCharacter.mTeamID)
                        {
                            {
                                DisplayMap.mStartAutoFight = false;
                                DisplayMap.mStartFindTarget = true;

                                if (mPlayer3DRenderComponent.playerAnimator != null)
                                {
                                    mPlayer3DRenderComponent.playerAnimator.ClearAction();
                                }

                                return;
                            }
                        }
                    }
                }
            }
        }

        // Dead targets stop this attempt; in auto fight a new target search is requested.
        if (monsterTarget != null && monsterTarget.isDie)
        {
            if (DisplayMap.mAutoFightState != (int)DisplayMap.AUTOFIGHTSTATE.IDLE)
            {
                DisplayMap.mStartAutoFight = false;
                DisplayMap.mStartFindTarget = true;
            }
            if (mPlayer3DRenderComponent.playerAnimator != null)
            {
                mPlayer3DRenderComponent.playerAnimator.ClearAction();
            }
            return;
        }

        Single now_x = this.GetTransformX();
        Single now_z = this.GetTransformZ();

        Single monster_x = monsterTarget.GetTransformX();
        Single monster_z = monsterTarget.GetTransformZ();

        // The skill range is shrunk by 0.05, so the character stops slightly inside it. For
        // example, 3.0 gives 2.95, while 0.04 gives -0.01, which is raised to the 0.01 floor.
        float contrast = _skilldefDB._t_range_limit - 0.05f; ;
        if (contrast <= 0)
        {
            contrast = 0.01f;
        }

        //自动选中需要走到攻击距离内才能攻击
        if (_skilldefDB._t_auto_select_target == 1 && !SkillUtil.IsInDistanceRange(now_x, now_z, monster_x, monster_z, contrast))
        {
            // An auto-select skill out of range walks toward the target instead. The skill is
            // tried again on a later call once in range.
            AutoGotoNavPosHasDis(monster_x, monster_z, contrast);
            return;
        }
        //判定攻击的是否在技能的范围内 不在技能范围内不发送请求
        if (_skilldefDB._t_range_limit > 0 && !SkillUtil.IsInDistanceRange(now_x, now_z, monster_x, monster_z, contrast))
        {
            // Skills with a positive range limit are not sent when out of range; a limit of 0 or
            // less skips this check.
            return;
        }

        // Path walking stops and the character turns to face the target before the skill is built.
        StopAutoGotoLogic();
        TurnLook(new Vector3(monsterTarget.GetTransformX(), 0, monsterTarget.GetTransformZ()));

        UtilUseSkillParam usp = new UtilUseSkillParam();
        usp.skillType = nskilltype; //技能ID
        usp.job = mGhostJob;
        usp.gender = mGender;
        //使用技能
        Boolean playerHasCollider = false;
        {
            //位移技能
            //冲锋  TID=6 冲锋技能   与战士野蛮人  魔法师的冰咆哮冲锋碰撞判定
            //离刺  TID=37 离刺技能   与刺客的刺杀碰撞判定
            if (_skilldefDB._skill_id == 6)
            {
                // Skill 6 dashes forward in 1-unit steps up to |t_pos_change|. The first step with
                // no valid position shortens the dash to the steps before it. For example,
                // t_pos_change 5 with step 3 invalid gives 2 units.
                int nPosDistance = Mathf.Abs(_skilldefDB._t_pos_change);
                Vector3 forwardDir = DisplayMap.mTarget.GetDirForPlayer(true);
                for (int i = 1; i <= nPosDistance; i++)
                {
                    Vector3 temPos = DisplayMap.mTarget.GetTransformXYZ() + forwardDir * i;
                    if (GameRecastManager._instance.fixposition(temPos, ref playerHasCollider, true) == null)
                    {
                        nPosDistance = i - 1;
                        break;
                    }
                }

                Vector3 monsterLastPos = DisplayMap.mTarget.GetTransformXYZ() + forwardDir * nPosDistance;

                //进行合法校验
                Vector3 legalPosResult = GameRecastManager._instance.fixpositionV3(monsterLastPos, true);
                // A corrected position with both x and z at 0 is treated as no result and leaves
                // targetX and targetZ unset.
                if (legalPosResult.x != 0 || legalPosResult.z != 0)
                {
                    usp.targetX = legalPosResult.x;
                    usp.targetZ = legalPosResult.z;
                }
            }
            else if (_skilldefDB._t_pos_change < 0)
            {
                // Other skills with a negative t_pos_change move backwards, checked the same way.
                // Skill 6 always goes forward, because it is tested first.
                int nPosDistance = Mathf.Abs(_skilldefDB._t_pos_change);
                Vector3 backDir = DisplayMap.mTarget.GetDirForPlayer(false);
                for (int i = 1; i <= nPosDistance; i++)
                {
                    Vector3 temPos = DisplayMap.mTarget.GetTransformXYZ() + backDir * i;
                    if (GameRecastManager._instance.fixposition(temPos, ref playerHasCollider, true) == null)
                    {
                        nPosDistance = i - 1;
                        break;
                    }
                }

                Vector3 monsterLastPos = DisplayMap.mTarget.GetTransformXYZ() + backDir * nPosDistance;

                //进行合法校验
                Vector3 legalPosResult = GameRecastManager._instance.fixpositionV3(monsterLastPos, true);
                if (legalPosResult.x != 0 || legalPosResult.z != 0)
                {
                    usp.targetX = legalPosResult.x;
                    usp.targetZ = legalPosResult.z;
                }
            }
            else
            {
                // Skills without a position change aim at the point DisplayMap.GetSkill3Point
                // derives from the target's position.
                Vector3 skillPoint = DisplayMap.GetSkill3Point(monsterTarget.GetTransformX(), monsterTarget.GetTransformZ());
                usp.targetX = skillPoint.x;
                usp.targetZ = skillPoint.z;
            }
        }

        // The server angle and the effect owner and target IDs travel with the skill.
        usp.targetParam = monsterTarget.mParam;
        usp.angle = GetAngleForServer();
        usp.eff = new Eff();
        usp.eff.ownerID = DisplayMap.mTarget.mParam;
        usp.eff.paramID = monsterTarget.mParam;
        usp.eff.godSkillAppearType = Global.mInterClient.godSkillAppearanceType;

        int ownerJob = Global.mInterClient.mMainCharacter.mJob;

        // The main character's job, not mGhostJob, must have a job skill table, or the skill is
        // dropped with a debug log.
        if (JsonDB.Get_jobskilldefDB(ownerJob) == null)
        {
            LoggerHelper.Debug("没有职业技能表job:" + ownerJob);
            return;
        }

        PlayerAttackAndSkill(usp);
    }

    /// <summary>
    /// 是否可以让技能自动使用
    /// </summary>
    public Boolean CanAutoUseSkill()
    {
        // Any state other than IDLE allows auto skills, including ANTIADDICTION_IDLE.
        if (DisplayMap.mAutoFightState == (int)DisplayMap.AUTOFIGHTSTATE.IDLE)
        {
            return false;
        }
        return true;
    }

    #region LuaHotfix需要修改的代码块

    /// <summary>
    /// bug LuaHotfix同步修改
    /// 1.自动打怪中，如果打转动死的时候，范围中有石像，优先打石像。
    /// 2.普通怪物惊动周围的怪物，不需要打怪物，整个逻辑会卡住。
    /// </summary>
    private void autoAttackLuaHofix()
    {
        // NPC, server-NPC and dead-monster targets are dropped through the setter, which also
        // hides the ring and boss head, so autoAttack searches again.
        if (AttackTarget != null)
        {
            if (AttackTarget.mObjectType == (int)OBJSTYLE.OBJSTYLE_NPC ||
                AttackTarget.mObjectType == (int)OBJSTYLE.OBJSTYLE_SERVERNPC ||
                (AttackTarget.mObjectType == (int)OBJSTYLE.OBJSTYLE_MONSTER && AttackTarget.isDie))
            {
                AttackTarget = null;
            }
        }
    }
    #endregion

    /// <summary>
    /// Returns true when a target is held after the optional search. Success records the target for
    /// DisplayMap and starts auto fight; failure clears the queued animator action.
    /// </summary>
    public bool autoAttack(bool isFind)
    {
        autoAttackLuaHofix();

        // With isFind set, a missing target, a target in the die state, or a monster that cannot
        // be hurt is replaced by the nearest target. A monster of the player's nation or allied
        // nation is replaced too.
        if (isFind)
        {
            if (AttackTarget == null)
            {
                AttackTarget = FindNearestTarget();
            }
            else
            {//差找/追击目标是否已经死亡
                Player3D dp = AttackTarget as Player3D;
                if (dp != null)
                {
                    if (dp.IsState(Player3DAnimator.STATE_DIE_TAG))
                    {
                        AttackTarget = FindNearestTarget();
                    }
                    else //目标不是死亡状态
                    {
                        InterGhost iGhost = null;
                        // The ghost is looked up by the target's mID as a string, and only monster
                        // targets are checked. A mIsBeHurt of 0, or a non-zero nation equal to the
                        // player's nation or ally nation, triggers the replacement.
                        if (Global.mInterClient.mMap.mGhosts.TryGetValue(dp.mID.ToString(), out iGhost) && dp.mObjectType == (int)OBJSTYLE.OBJSTYLE_MONSTER)
                        {//怪物状态不是存活
                            if (iGhost.mIsBeHurt == 0
                                || ((iGhost.mNation > 0)
                                            && (iGhost.mNation == Global.mInterClient.mMainCharacter.mNation || iGhost.mNation == Global.mInterClient.mMainCharacter.mAllyNation)))
                            {
                                AttackTarget = FindNearestTarget();
                            }
                        }
                    }
                }
            }
        }
        // DisplayMap.mUseSkillNowFlag is set only when a HookController was found at start.
        if (AttackTarget != null)
        {
            FindRoadAttack = true;
            DisplayMap.mLastFindTargetName = AttackTarget.mUniqueID;
            DisplayMap.mLastFindTargetID = AttackTarget.mParam;
            DisplayMap.mStartAutoFight = true;
            if (_hookController != null)
            {
                DisplayMap.mUseSkillNowFlag = true;
            }
            return true;
        }
        else
        {
            if (mPlayer3DRenderComponent.playerAnimator != null)
            {
                mPlayer3DRenderComponent.playerAnimator.ClearAction();
            }
        }

        return false;
    }
    /// <summary>
    /// 发现最近目标
    /// </summary>
    /// <returns>The nearest target.</returns>
    public Player3D FindNearestTarget(string targetId = "")
    {
        // A new finder is created on every call; targetId is passed through unchanged.
        return new AttackTargetFinder(this).FindNearestTarget(targetId);
    }

    /// <summary>
    /// Both FubenNavigate methods delegate to fbNavigate, which StartPlayer initialises.
    /// </summary>
    public void FubenNavigateIndexCheck()
    {
        fbNavigate.FubenNavigateIndexCheck();
    }

    public void FubenNavigateWithSpan()
    {
        fbNavigate.FubenNavigateWithSpan();
    }

    #region Fly

    /// <summary>
    /// 执行玩家瞬移（道具、技能引起的瞬移）
    /// </summary>
    /// <param name="param"></param>
    public void Fly(FlyParam param)
    {
        // Teleporting is blocked while a guide is running.
        if (ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().isGuiding)
        {
            //指引过程中，禁止瞬移
            return;
        }

        // Any running pre-effect is cancelled first. The parameters must be saved before the
        // request, because the server's answer comes back as OnBeforeFlyCheckResult, which reads
        // saveFlyParam.
        CancelFly();
        saveFlyParam = param;
        //反射给自己看的
        Global.mInterClient.LuaMsg("ClientOperThroughServer", (int)ENU_ClientRequestType.ECRT_4ChangeMap, param.mapName);
    }

    /// <summary>
    /// Parameters of the last Fly request, used when the server's check result arrives.
    /// </summary>
    private FlyParam saveFlyParam;

    /// <summary>
    /// The payload must be a boxed bool. True plays the pre-effect for the saved parameters; false
    /// shows an alert.
    /// </summary>
    private void OnBeforeFlyCheckResult(object param)
    {

        if ((bool)param)
        {
            PlayTPPreEffect(saveFlyParam);
        }
        else
        {
            Global.Alert(Global.GetTip("P_DM_10542"));
        }

    }

    /// <summary>
    /// The running teleport pre-effect; CancelFly only acts while this is non-null.
    /// </summary>
    GameObject flyEffect;

    /// <summary>
    /// Cancelling destroys the effect, then sends a cancel reset and the end of the "fly" camera
    /// change.
    /// </summary>
    public void CancelFly()
    {
        if (flyEffect != null)
        {
            GameObject.Destroy(flyEffect);

            //反射给自己看的
            MsgDispatch.SendMsg(eMsgID.ShouldResetTransform, FlyParam.CreateCancelParam());
            MsgDispatch.SendMsg(eMsgID.CameraChangeEnd, "fly", true);
        }
    }

    /// <summary>
    /// The effect, with its 1.25-second recycle and UI slide-out, appears only when flyTime &gt; 0.
    /// The reset and camera-start messages are sent even for a null or zero-time parameter.
    /// </summary>
    private void PlayTPPreEffect(FlyParam param)
    {
        if (param != null && param.flyTime > 0)
        {
            if (flyEffect != null)
            {
                PoolManager.Instance().Recycle("PortalPreEffPool", flyEffect);
                flyEffect = null;
            }

            // Any previous effect goes back to the pool first, so only one portal effect exists at
            // a time.
            flyEffect = PoolManager.Instance().Spawn("PortalPreEffPool", null);

            if (flyEffect != null)
            {
                flyEffect.transform.parent = this.transform;
                flyEffect.transform.localPosition = new Vector3(27, -16, 4);

                // Without an AutoRecyclePool component, the object is destroyed after 1.25 s
                // instead of being returned to the pool, and a warning is logged.
                var autorecyle = flyEffect.GetComponent<AutoRecyclePool>();

                if (autorecyle != null)
                {
                    autorecyle.SetAutoRecycle("PortalPreEffPool", 1.25f, RelycleflyEffectCallback);
                }
                else
                {
                    GameObject.Destroy(flyEffect, 1.25f);

                    LoggerHelper.Warning("PortalPreEffPool prefab is null!");
                }

                //播戏转场
                Global.UISlideOut();
            }
        }

        //反射给自己看的
        MsgDispatch.SendMsg(eMsgID.ShouldResetTransform, param);
        // The "fly" camera change started here is ended by CancelFly.
        MsgDispatch.SendMsg(eMsgID.CameraChangeStart, "fly", true);
    }

    /// <summary>
    /// Clears the reference once the pool takes the effect back, so CancelFly and the next
    /// PlayTPPreEffect leave the pooled object alone.
    /// </summary>
    void RelycleflyEffectCallback()
    {
        flyEffect = null;
    }
    #endregion

    /// <summary>
    /// Each map enter resets the first-kill flag.
    /// </summary>
    private void OnNtyMapEnter(object param)
    {

        //当进入某一个地图的时候，必须重置
        hasFirstKillInThisMap = false;
    }

    /// <summary>
    /// The first call loads the effect asynchronously; later calls replay the cached instance.
    /// Every call starts the "upgradelevel" camera change and shake 21.
    /// </summary>
    public void PlayLevelUpEffect()
    {
        if (mLevelUpEffect != null)
        {
            mLevelUpEffect.AFHideShow();
        }
        else
        {
            SkillEffect3DLoader.Instance.LoadEffect("effect3dlevelup", OnLoadLevelupEffectDone);
        }

        MsgDispatch.SendMsg(eMsgID.CameraChangeStart, "upgradelevel", true);
        CameraShakeEffectManager.Instance.DoShake(21);
    }

    /// <summary>
    /// A null load result is ignored, so the next level-up tries to load again. A copy is placed
    /// under the model transform at zero offset and scale 1.
    /// </summary>
    public void OnLoadLevelupEffectDone(object retValue, object param)
    {
        if (retValue == null)
        {
            return;
        }

        mLevelUpEffect = GameObject.Instantiate(retValue as GameObject);
        mLevelUpEffect.transform.parent = mPlayer3DRenderComponent.playerModelTransform;
        mLevelUpEffect.transform.AFSetXYZ(0, 0, 0);
        mLevelUpEffect.transform.AFSetScaleAll(1);
    }
}
