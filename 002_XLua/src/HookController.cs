/*
 * Drives the client's automatic fighting mode: each frame it searches for monsters, picks up loot,
 * casts skills, drinks HP potions and keeps the hook button in line with the shared DisplayMap
 * fight flags. A single instance registers itself in Awake and listens for item-change, "hook" and
 * forced fight-state messages. Start then loads pickup and skill preferences from PlayerPrefs and
 * polls until the character and bag data exist before choosing default HP and MP items. Hook flips
 * mIsHooking and either calls BeginHook, which runs StartAutoFight half a second later to fix the
 * hook point and range, or calls StopHook. FindMonster then uses that point and range to choose
 * between attacking, walking back, or following the fubenNavigate route.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class HookController : MonoBehaviour
{
    /// <summary>
    /// Candidates scanned in order by FindDefaultHp; the first ID with a bag count above zero
    /// becomes UseHPItemID, so array order sets the preference.
    /// </summary>
    public static int[] AllHPItemID = new int[] { 10042, 10057, 10056, 10046, 10045 };

    /// <summary>
    /// Scanned the same way by FindDefaultMp. The first three entries are shared with AllHPItemID,
    /// so one item can be picked for both roles.
    /// </summary>
    public static int[] AllMPItemID = new int[] { 10042, 10057, 10056, 10052, 10051 };

    /// <summary>
    /// Static and shared; its isInFuben flag makes FindMonster and BeginHook use the fubenNavigate
    /// path instead of the hook point.
    /// </summary>
    public static FubenNavigate fubenNavigate = new FubenNavigate();

    private static HookController ets;

    public const string KEY_PRE = "Setting3DHookLogic";

    [HideInInspector]
    public uint mNowTime;

    [HideInInspector]
    public int UseHPItemID;

    [HideInInspector]
    public int UseMPItemID;

    [HideInInspector]
    public int mRandomLowHPBP = 60;

    [HideInInspector]
    public int mEscapeLowHPBP = 20;

    [HideInInspector]
    public List<int> mHookSelectedList = new List<int>();

    /// <summary>
    /// Started in Start. AutoUseSkill asks whether an interval of 150 has passed, in TimeInterval's
    /// own units, and resets it when an immediate cast is forced.
    /// </summary>
    private TimeInterval mTimeInterval = new TimeInterval();

    /// <summary>
    /// Mirrors the hook button. It only changes inside ChangeHookButtonEffect, which flips it and
    /// broadcasts the new value.
    /// </summary>
    private bool mIsHooking;

    private bool isChangeingHook;

    /// <summary>
    /// True for just the one frame in which AutoUseItem's 1.2 second timer rolls over, which is the
    /// only frame where the HP check runs.
    /// </summary>
    private bool mStartToCheckHPMP;

    private float mStartToCheckHPMPTime;

    private uint mLastPickUpItemID;

    private float mFindMonTime;

    private float mCheckPickItemTime;

    private int mSkillID;

    private float mCheckLLHDTime;

    private bool isRandomCDIng;

    private bool isEscapeCDIng;

    private ItemUser itemUser;

    private XmlDataParse xmlDataParse;

    /// <summary>
    /// Set by SetWait from map data and cleared at the start of every Hook call; while true,
    /// FindMonster returns without searching.
    /// </summary>
    private bool isWaitingCountDown;

    /// <summary>
    /// Adds up scaled frame time so AutoUseSkill runs about once every 0.2 seconds instead of every
    /// frame.
    /// </summary>
    private float checkAutoSkillTime;

    /// <summary>
    /// True from BeginHook until the delayed StartAutoFight. This keeps AutoHookAndCancel and
    /// ReSetHookButton from turning the button back off during the half-second gap, while the fight
    /// state is still 0.
    /// </summary>
    private bool waitForStartAutoFight;

    private bool tryHp = true;

    /// <summary>
    /// Static access to the instance assigned in Awake; the setter is private, so only Awake
    /// assigns it.
    /// </summary>
    public static HookController instance
    {
        private set
        {
            ets = value;
        }
        get
        {
            return ets;
        }
    }

    private void Awake()
    {
        instance = this;
        // Message 1000003 carries a dictionary with a "position" key and is handled by
        // OnItemChange.
        MsgDispatch.AddListener(1000003, OnItemChange);
        MsgDispatch.AddListener("hook", Hook);
        // FightStateChanged carries an int payload; ForceSetFightState treats any nonzero value as
        // on.
        MsgDispatch.AddListener(CommonMsgEnum.FightStateChanged, ForceSetFightState);
    }

    private void Start()
    {
        xmlDataParse = GetComponent<XmlDataParse>();
        itemUser = new ItemUser(this);
        mTimeInterval.StartTime();
        // All thirteen entries must exist before GetSettingData writes indices 0 to 5 and
        // CheckHookFlag reads index 8; a shorter list would make the indexer throw.
        for (int i = 0; i < 13; i++)
        {
            mHookSelectedList.Add(1);
        }
        GetSettingData();
        // Turns the button off only when hooking is on and no start is pending; with fresh state
        // it does nothing.
        ReSetHookButton();
        // Polls once per second until the character and item tables exist, then picks the default
        // HP and MP items.
        StartCoroutine(SetDefaultHPMP());
    }

    private void Update()
    {
        // Outside fight state 1 the out-of-hook-point flag is cleared, so FindMonster, which stops
        // searching while that flag is set, can resume.
        if (DisplayMap.mAutoFightState != 1)
        {
            DisplayMap.mIsOutHookPoint = false;
        }
        mNowTime = TimerManager.getTime();
        // The search runs in any nonzero fight state, or for a single mOneAttack, before the null
        // checks below. FindMonster checks mTarget itself.
        if (DisplayMap.mAutoFightState != 0 || DisplayMap.mOneAttack)
        {
            AutoFindMonster();
        }
        // Everything below needs both the player object and the client; if either is null, the
        // frame ends after the search.
        if (!(DisplayMap.mTarget != null) || !(Global.mInterClient != null))
        {
            return;
        }
        AutoPickupItem();
        if (checkAutoSkillTime < 0.2f)
        {
            checkAutoSkillTime += Time.deltaTime;
        }
        else
        {
            checkAutoSkillTime = 0f;
            AutoUseSkill();
        }
        // Item use and button syncing run on every frame, unlike the throttled skill cast above.
        AutoUseItem();
        AutoHookAndCancel();
    }

    private void OnItemChange(object param)
    {
        // Item changes are ignored until the client has finished entering the game.
        if (!Global.mInterClient.isEnterGameOver)
        {
            return;
        }
        // The payload must be a Dictionary<string,int> holding a "position" key; only changes at
        // bag positions recheck the HP and MP choices.
        Dictionary<string, int> dictionary = (Dictionary<string, int>)param;
        if (EquipUtil.IsItemInBag(dictionary["position"]))
        {
            CheckHPMPItem();
        }
    }

    /// <summary>
    /// Example: if UseHPItemID is 10057 and its last unit was used, its count is 0, so it is reset
    /// to 0 and FindDefaultHp scans again from 10042. If no candidate has a count, it stays 0.
    /// </summary>
    private void CheckHPMPItem()
    {
        if (UseHPItemID == 0)
        {
            FindDefaultHp();
        }
        else if (InterMsg.InterItemDef.GetItemNumInBag(UseHPItemID) < 1)
        {
            UseHPItemID = 0;
            FindDefaultHp();
        }

        if (UseMPItemID == 0)
        {
            FindDefaultMp();
        }
        else if (InterMsg.InterItemDef.GetItemNumInBag(UseMPItemID) < 1)
        {
            UseMPItemID = 0;
            FindDefaultMp();
        }
    }

    /// <summary>
    /// The first candidate with a count above zero wins; if none matches, UseHPItemID keeps its
    /// value.
    /// </summary>
    private void FindDefaultHp()
    {
        for (int i = 0; i < AllHPItemID.Length; i++)
        {
            if (InterMsg.InterItemDef.GetItemNumInBag(AllHPItemID[i]) > 0)
            {
                UseHPItemID = AllHPItemID[i];
                break;
            }
        }
    }

    private void FindDefaultMp()
    {
        for (int i = 0; i < AllMPItemID.Length; i++)
        {
            if (InterMsg.InterItemDef.GetItemNumInBag(AllMPItemID[i]) > 0)
            {
                UseMPItemID = AllMPItemID[i];
                break;
            }
        }
    }

    private IEnumerator SetDefaultHPMP(float wait = 0f)
    {
        yield return new WaitForSeconds(wait);
        // All five objects must be non-null before the bag can be read. Each failed check starts a
        // new copy of this coroutine with a one-second wait and lets the current one end, so it
        // retries about once per second.
        if (DisplayMap.mTarget != null && Global.mInterClient != null && Global.mInterClient.mMainCharacter != null && (InterClient.mItemDesp2 != null) && (Global.mInterClient.mMainCharacter.mItems != null))
        {
            FindDefaultHp();
            FindDefaultMp();
            StopCoroutine("SetDefaultHPMP");
        }
        else
        {
            StartCoroutine(SetDefaultHPMP(1f));
        }
        yield break;
    }

    private void AutoFindMonster()
    {
        // While following a target, the monster search is suspended entirely.
        if (DisplayMap.mFollowTargetID > 0)
        {
            return;
        }
        // The counter is not reset in this method, so once half a second has added up, FindMonster
        // is called on every later frame that reaches this branch.
        if (mFindMonTime < 0.5f)
        {
            mFindMonTime += Time.deltaTime;
        }
        else
        {
            FindMonster();
        }
    }

    private void AutoPickupItem()
    {
        // Pickup is tried only while the player is idle; the timer keeps its value while the
        // player is in any other state.
        if (DisplayMap.mTarget.IsState(Player3DAnimator.STATE_IDLE_TAG))
        {
            // Unscaled time keeps the one-second pickup interval in real time when the game is
            // slowed or sped up.
            mCheckPickItemTime += Time.unscaledDeltaTime;
            if (mCheckPickItemTime >= 1f)
            {
                mCheckPickItemTime = 0f;
                xmlDataParse.TryPickupItem(DisplayMap.mTarget.GetTransformX(), DisplayMap.mTarget.GetTransformZ());
            }
        }
    }

    /// <summary>
    /// Casting needs the auto-fight start flag to be set and the stop flag to be clear. A nonzero
    /// mOneSkill replaces the remembered skill ID.
    /// </summary>
    private void AutoUseSkill()
    {
        if (!DisplayMap.mStartAutoFight)
        {
            return;
        }
        if (DisplayMap.mIsStopDoingSth)
        {
            return;
        }
        if (DisplayMap.mOneSkill != 0)
        {
            mSkillID = DisplayMap.mOneSkill;
        }
        // A cast happens when the interval has passed or an immediate cast is requested. The
        // forced path resets the interval, so the next regular cast waits a full interval.
        if (DisplayMap.mAutoFightState != 0 && (mTimeInterval.IsUpdateTime(150) || DisplayMap.mUseSkillNowFlag))
        {
            if (DisplayMap.mUseSkillNowFlag)
            {
                mTimeInterval.ResetTime();
                DisplayMap.mUseSkillNowFlag = false;
            }
            DisplayMap.mTarget.autoSkill();
        }
    }

    private void AutoUseItem()
    {
        // No potions are used while escortCarStatus is 2.
        if (Global.mInterClient.mMainCharacter.escortCarStatus == 2)
        {
            return;
        }
        // The 1.2 second unscaled timer only advances while the player is alive. At 60 frames per
        // second that is about 72 frames of adding up, then one frame with the check and a reset
        // to 0. Death blocks the check but keeps the timer's value.
        if (!DisplayMap.mTarget.IsState(Player3DAnimator.STATE_DIE_TAG) && Global.mInterClient.mMainCharacter.mHp > 0)
        {
            if (mStartToCheckHPMPTime < 1.2f)
            {
                mStartToCheckHPMPTime += Time.unscaledDeltaTime;
                mStartToCheckHPMP = false;
            }
            else
            {
                mStartToCheckHPMPTime = 0f;
                mStartToCheckHPMP = true;
            }
        }
        else
        {
            mStartToCheckHPMP = false;
        }
        if (mStartToCheckHPMP)
        {
            AutoCheckAndUseItem();
        }
    }

    private void AutoHookAndCancel()
    {
        // 停止动作如果当前是挂机状态 转为停止状态
        if (DisplayMap.mIsStopDoingSth)
        {
            if (mIsHooking)
            {
                ChangeHookButtonEffect();
            }     
            return;
        }

        // Fight state 1 or 2 forces the button on. Collecting, cross auto, sitting, or any other
        // state with no pending start forces it off. ChangeHookButtonEffect flips rather than
        // sets, so each branch first checks that the button is mismatched.
        if (DisplayMap.mAutoFightState == 2 || DisplayMap.mAutoFightState == 1)
        {
            if (!mIsHooking)
            {
                ChangeHookButtonEffect();
            }
        }
        else if (DisplayMap.mIsCollecting)
        {
            if (mIsHooking)
            {
                ChangeHookButtonEffect();
            }
        }
        else if (DisplayMap.mIsCrossAuto)
        {
            if (mIsHooking)
            {
                ChangeHookButtonEffect();
            }
        }
        else if (DisplayMap.mIsSitting)
        {
            if (mIsHooking)
            {
                ChangeHookButtonEffect();
            }
        }
        else if (!waitForStartAutoFight && mIsHooking)
        {
            ChangeHookButtonEffect();
        }
    }

    /// <summary>
    /// Turns the button off unless a start is pending, using the same rule as the last branch of
    /// AutoHookAndCancel.
    /// </summary>
    public void ReSetHookButton()
    {
        if (!waitForStartAutoFight && mIsHooking)
        {
            ChangeHookButtonEffect();
        }
    }

    private void ForceSetFightState(object param)
    {
        // The int payload becomes a boxed bool for Hook, so Hook takes its set path rather than
        // its toggle path; nothing happens if the state already matches.
        bool b = (((int)param != 0) ? true : false);
        if (b == mIsHooking)
        {
            return;
        }
        Hook(b);
    }

    /// <summary>
    /// A null param toggles and a bool param sets. In the set path, once the equality check passes,
    /// mIsHooking already holds the opposite of flag, so the shared tail below starts or stops
    /// correctly. The battle-state tip blocks only turning off in the set path, but blocks both
    /// directions in the toggle path.
    /// </summary>
    public void Hook(object param = null)
    {
        isWaitingCountDown = false;
        if (param != null)
        {
            bool flag = (bool)param;
            if (flag && !mIsHooking && Global.mInterClient.mMainCharacter.escortCarStatus == 2)
            {
                Global.Alert(Global.GetTip("HookInCarTips"));
                return;
            }
            if (mIsHooking == flag)
            {
                return;
            }
            if (flag)
            {
                mIsHooking = false;
            }
            else
            {
                if (Global.mInterClient.mMainCharacter.mBattleState == 1)
                {
                    // Instead of changing state, a battle tip is shown whose callback sends misc
                    // message 117 through LuaMsg.
                    TipParam tipParam2 = new TipParam();
                    tipParam2.Text = Global.GetTip("BattleState_2");
                    tipParam2.RCallBack = delegate
                    {
                        Global.mInterClient.LuaMsg("misc", 117, "");
                    };
                    MsgDispatch.SendMsg(CommTipMsgEnum.BattleTip, tipParam2);
                    return;
                }
                mIsHooking = true;
            }
        }
        else
        {
            if (!mIsHooking && Global.mInterClient.mMainCharacter.escortCarStatus == 2)
            {
                Global.Alert(Global.GetTip("HookInCarTips"));
                return;
            }
            if (Global.mInterClient.mMainCharacter.mBattleState == 1)
            {
                TipParam tipParam3 = new TipParam();
                tipParam3.Text = Global.GetTip("BattleState_2");
                tipParam3.RCallBack = delegate
                {
                    Global.mInterClient.LuaMsg("misc", 117, "");
                };
                MsgDispatch.SendMsg(CommTipMsgEnum.BattleTip, tipParam3);
                return;
            }
        }
        // Following a target blocks both starting and stopping.
        if (DisplayMap.mFollowTargetID > 0)
        {
            Global.Alert(Global.GetTip("H_C_10538"));
            return;
        }
        if (!mIsHooking)
        {
            // The stop flag is cleared first; otherwise AutoHookAndCancel would turn the button
            // back off on the next frame.
            DisplayMap.mIsStopDoingSth = false;
            ChangeHookButtonEffect();
            BeginHook();
        }
        else
        {
            if (mIsHooking)
            {
                ChangeHookButtonEffect();
            }
            StopHook();
        }
    }

    /// <summary>
    /// Searching is skipped during a pickup, while the player cannot move or cast, or while a
    /// countdown is pending.
    /// </summary>
    private void FindMonster()
    {
        if (XmlDataParse.BeginPickUp || DisplayMap.mTarget == null)
        {
            return;
        }
        if (!DisplayMap.mTarget.CanAnimatorMove() || !DisplayMap.mTarget.CanUseSkill())
        {
            return;
        }
        if (isWaitingCountDown)
        {
            return;
        }
        // mStartFindTarget is a one-shot request: this block makes a single search attempt and
        // clears it. The check at the end re-arms it whenever the player is fighting with no
        // attack target and is not walking back.
        if (DisplayMap.mStartFindTarget)
        {
            DisplayMap.mStartAutoFight = false;
            // Unless this is a single mOneAttack, loot that can still be picked up takes priority
            // over attacking.
            if (!DisplayMap.mOneAttack && xmlDataParse.CanPickUpItem(isListPickup: false))
            {
                return;
            }
            // The leash applies only in state 1 outside fubenNavigate. Example: with the screen
            // range of 18, StartAutoFight stores 9, so a player 10 units from the hook point walks
            // back if the map allows it.
            if (!fubenNavigate.isInFuben && DisplayMap.mAutoFightState == 1 && !DisplayMap.mIsOutHookPoint)
            {
                float num = DisplayMap.mHookRange;
                if (DisplayMap.CalPointDistance(DisplayMap.mHookPoint.x, DisplayMap.mHookPoint.z, DisplayMap.mTarget.GetTransformX(), DisplayMap.mTarget.GetTransformZ()) > num && IfReturnToHookPoint())
                {
                    ReturnToHookPoint();
                    return;
                }
            }
            if (DisplayMap.mIsOutHookPoint)
            {
                return;
            }
            // In state 1, the setting at index 8 must be on for attacks to start.
            if (!CheckHookFlag(8) && DisplayMap.mAutoFightState == 1)
            {
                return;
            }
            if (fubenNavigate.isInFuben)
            {
                DisplayMap.mTarget.FubenNavigateIndexCheck();
            }
            if (mSkillID == 0 && DisplayMap.mOneSkill != 0)
            {
                mSkillID = DisplayMap.mOneSkill;
            }
            bool flag = false;
            // An attack is tried only with enough MP for mSkillID; otherwise flag stays false and
            // the code falls through to navigation or walking back.
            if (SkillUtil.IsEnoughMp(mSkillID))
            {
                flag = DisplayMap.mTarget.autoAttack(true);
            }
            if (!flag)
            {
                if (fubenNavigate.isInFuben)
                {
                    DisplayMap.mTarget.FubenNavigateWithSpan();
                }
                else if (IfReturnToHookPoint())
                {
                    ReturnToHookPoint();
                }
            }
            DisplayMap.mStartFindTarget = false;
        }
        if (DisplayMap.mAutoFightState != 0 && DisplayMap.mTarget.AttackTarget == null && !DisplayMap.mIsOutHookPoint)
        {
            DisplayMap.mStartFindTarget = true;
        }
    }

    /// <summary>
    /// A map row with _map_if_ruturn equal to 1 forbids walking back; a missing row allows it.
    /// </summary>
    private bool IfReturnToHookPoint()
    {
        mapinfoDB mapinfoDB2 = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
        if (mapinfoDB2 != null && mapinfoDB2._map_if_ruturn == 1)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// When fixposition finds no position, the hook point is treated as unreachable and the fight
    /// restarts from the current spot, which also moves the hook point there. Otherwise the player
    /// walks back and the target and search data are cleared.
    /// </summary>
    private void ReturnToHookPoint()
    {
        // When fixposition finds no position the hook point is treated as unreachable and the fight
        // restarts from the current spot, which also moves the hook point there. Otherwise the
        // player walks back and the target and search data are cleared.
        if (!CheckHookPointCanArrived(DisplayMap.mHookPoint))
        {
            StartAutoFight();
        }
        else
        {
            DisplayMap.mTarget.AutoGoToNavPos(DisplayMap.mHookPoint);
            DisplayMap.mIsOutHookPoint = true;
            DisplayMap.mStartAutoFight = false;
            DisplayMap.mLastFindTargetName = "";
            DisplayMap.mLastFindTargetID = 0u;
            DisplayMap.ResetLastFindData();
            DisplayMap.mTarget.AttackTarget = null;
        }
    }

    private bool CheckHookPointCanArrived(Vector3 pos)
    {
        bool isPickUpObj = false;

        // Only x and z are tested, since y is set to 0; any non-null result counts as reachable.
        if (null != GameRecastManager._instance.fixposition(new Vector3(pos.x, 0, pos.z), ref isPickUpObj))
            return true;
        return false;
    }

    private void ResetPickItem()
    {
        DisplayMap.mIsPickUpItem = false;
    }

    public void CheckItemExist()
    {
        // The lookup and the resets all happen while holding the lock on mGhosts.
        lock (Global.mInterClient.mMap.mGhosts)
        {
            // If the last pickup item is still in the map's ghost table, the target and pickup
            // data are cleared and the current position is sent to the client.
            if (Global.mInterClient.mMap.mGhosts.ContainsKey(mLastPickUpItemID.ToString()))
            {
                DisplayMap.mLastFindTargetID = 0u;
                DisplayMap.mLastFindTargetName = "";
                DisplayMap.mPickUpItemID = 0u;
                DisplayMap.ResetLastFindData();
                Global.mInterClient.MainPlayerLocalPosition(DisplayMap.mTarget.GetTransformX(), DisplayMap.mTarget.GetTransformZ(), DisplayMap.mTarget.Direction);
            }
        }
    }

    public void BeginHook()
    {
        // A player attack target is dropped when the filter for the current attack mode rejects
        // it: mode 101 uses PeaceFilter, 102 TeamFilter and 103 GuildFilter. Any other mode keeps
        // the target.
        if (DisplayMap.mTarget != null && DisplayMap.mTarget.AttackTarget != null && DisplayMap.mTarget.AttackTarget.mObjectType == InterMsg.InterGhost.GHOST_TYPE_PLAYER)
        {
            AttackTargetFinder attackTargetFinder = new AttackTargetFinder(DisplayMap.mTarget);
            if (Global.mInterClient.mMainCharacter.mAttackMode == 101)
            {
                if (!attackTargetFinder.PeaceFilter(DisplayMap.mTarget.AttackTarget as Player3D))
                {
                    DisplayMap.mTarget.AttackTarget = null;
                }
            }
            else if (Global.mInterClient.mMainCharacter.mAttackMode == 102)
            {
                if (!attackTargetFinder.TeamFilter(DisplayMap.mTarget.AttackTarget as Player3D))
                {
                    DisplayMap.mTarget.AttackTarget = null;
                }
            }
            else if (Global.mInterClient.mMainCharacter.mAttackMode == 103 && !attackTargetFinder.GuildFilter(DisplayMap.mTarget.AttackTarget as Player3D))
            {
                DisplayMap.mTarget.AttackTarget = null;
            }
        }
        if (DisplayMap.mTarget != null)
        {
            DisplayMap.mTarget.StopAutoMove();
        }
        DisplayMap.mIsCrossAuto = false;
        DisplayMap.ResetLastFindData();
        // This flag covers the half-second gap before StartAutoFight, during which the fight state
        // has not yet changed.
        waitForStartAutoFight = true;
        if (fubenNavigate.isInFuben)
        {
            fubenNavigate.NeedNavigate();
        }
        // Invoke calls by method name, so renaming StartAutoFight would silently break this
        // delayed call.
        Invoke("StartAutoFight", 0.5f);
    }

    public void GetSettingData()
    {
        // The red key decides the path: if it exists, all six pickup values are read; if not, all
        // six are written as 1. A key that is missing when read returns 0 from PlayerPrefs and so
        // counts as off.
        if (PlayerPrefs.HasKey("Setting3DHookLogicred"))
        {
            mHookSelectedList[0] = PlayerPrefs.GetInt("Setting3DHookLogicred");
            mHookSelectedList[1] = PlayerPrefs.GetInt("Setting3DHookLogicwhite");
            mHookSelectedList[2] = PlayerPrefs.GetInt("Setting3DHookLogicgreen");
            mHookSelectedList[3] = PlayerPrefs.GetInt("Setting3DHookLogicblue");
            mHookSelectedList[4] = PlayerPrefs.GetInt("Setting3DHookLogicpurple");
            mHookSelectedList[5] = PlayerPrefs.GetInt("Setting3DHookLogicorange");
            DisplayMap.mPickUpRed = 1 == mHookSelectedList[0];
            DisplayMap.mPickUpWhite = 1 == mHookSelectedList[1];
            DisplayMap.mPickUpGreen = 1 == mHookSelectedList[2];
            DisplayMap.mPickUpBlue = 1 == mHookSelectedList[3];
            DisplayMap.mPickUpPurple = 1 == mHookSelectedList[4];
            DisplayMap.mPickUpOrange = 1 == mHookSelectedList[5];
            GetSettingDataPickUp(haveIs: true);
        }
        else
        {
            mHookSelectedList[0] = 1;
            mHookSelectedList[1] = 1;
            mHookSelectedList[2] = 1;
            mHookSelectedList[3] = 1;
            mHookSelectedList[4] = 1;
            mHookSelectedList[5] = 1;
            PlayerPrefs.SetInt("Setting3DHookLogicred", 1);
            PlayerPrefs.SetInt("Setting3DHookLogicwhite", 1);
            PlayerPrefs.SetInt("Setting3DHookLogicgreen", 1);
            PlayerPrefs.SetInt("Setting3DHookLogicblue", 1);
            PlayerPrefs.SetInt("Setting3DHookLogicpurple", 1);
            PlayerPrefs.SetInt("Setting3DHookLogicorange", 1);
            DisplayMap.mPickUpGreen = true;
            DisplayMap.mPickUpBlue = true;
            DisplayMap.mPickUpPurple = true;
            DisplayMap.mPickUpOrange = true;
            GetSettingDataPickUp();
        }
        // The skill flags follow the same rule, keyed on autoskill1.
        if (PlayerPrefs.HasKey("Setting3DHookLogicautoskill1"))
        {
            DisplayMap.mSoulSkill1 = 1 == PlayerPrefs.GetInt("Setting3DHookLogicautoskill1");
            DisplayMap.mSoulSkill2 = 1 == PlayerPrefs.GetInt("Setting3DHookLogicautoskill2");
            DisplayMap.mSoulSkill3 = 1 == PlayerPrefs.GetInt("Setting3DHookLogicautoskill3");
            DisplayMap.mSoulSkill4 = 1 == PlayerPrefs.GetInt("Setting3DHookLogicautoskill4");
            DisplayMap.mSoulSkill5 = 1 == PlayerPrefs.GetInt("Setting3DHookLogicautoskill5");
            DisplayMap.mSoulSkill6 = 1 == PlayerPrefs.GetInt("Setting3DHookLogicautoskill6");
            DisplayMap.mSoulSkill7 = 1 == PlayerPrefs.GetInt("Setting3DHookLogicautoskill7");
            DisplayMap.mSoulSkill8 = 1 == PlayerPrefs.GetInt("Setting3DHookLogicautoskill8");
        }
        else
        {
            PlayerPrefs.SetInt("Setting3DHookLogicautoskill1", 1);
            PlayerPrefs.SetInt("Setting3DHookLogicautoskill2", 1);
            PlayerPrefs.SetInt("Setting3DHookLogicautoskill3", 1);
            PlayerPrefs.SetInt("Setting3DHookLogicautoskill4", 1);
            PlayerPrefs.SetInt("Setting3DHookLogicautoskill5", 1);
            PlayerPrefs.SetInt("Setting3DHookLogicautoskill6", 1);
            PlayerPrefs.SetInt("Setting3DHookLogicautoskill7", 1);
            PlayerPrefs.SetInt("Setting3DHookLogicautoskill8", 1);
            DisplayMap.mSoulSkill1 = true;
            DisplayMap.mSoulSkill2 = true;
            DisplayMap.mSoulSkill3 = true;
            DisplayMap.mSoulSkill4 = true;
            DisplayMap.mSoulSkill5 = true;
            DisplayMap.mSoulSkill6 = true;
            DisplayMap.mSoulSkill7 = true;
            DisplayMap.mSoulSkill8 = true;
        }
    }

    public void GetSettingDataPickUp(bool haveIs = false)
    {
    }

    /// <summary>
    /// Reloads the PlayerPrefs values into the list and the DisplayMap flags.
    /// </summary>
    public void CloseHookUI()
    {
        GetSettingData();
    }

    public void StopHook()
    {
        // Only fight states 1 and 2 are stopped; movement halts before the state is set to 0
        // through SetmAutoFightState.
        if (DisplayMap.mAutoFightState == 1 || DisplayMap.mAutoFightState == 2)
        {
            if (DisplayMap.mTarget != null)
            {
                DisplayMap.mTarget.StopAutoMove();
            }
            DisplayMap.SetmAutoFightState(0);
        }
    }

    /// <summary>
    /// Search data is reset only when not already in state 1, so a restart from ReturnToHookPoint
    /// moves the hook point without clearing anything else.
    /// </summary>
    public void StartAutoFight()
    {
        waitForStartAutoFight = false;
        if (DisplayMap.mAutoFightState != 1)
        {
            DisplayMap.mLastFindTargetName = "";
            DisplayMap.mLastFindTargetID = 0u;
            DisplayMap.ResetLastFindData();
            DisplayMap.mStartFindTarget = true;
            DisplayMap.mAutoFightState = 1;
        }
        if (!(DisplayMap.mTarget != null))
        {
            return;
        }
        DisplayMap.mHookPoint = DisplayMap.mTarget.GetTransformXYZ();
        if (Setting3DStatic.rangeMap)
        {
            string globalConfig = Global.GetGlobalConfig("HOOK_MAP_RANG");
            if (!string.IsNullOrEmpty(globalConfig))
            {
                DisplayMap.mHookRange = globalConfig.AFToFloat();
            }
            else
            {
                DisplayMap.mHookRange = 1000f;
            }
        }
        else if (Setting3DStatic.rangePoint)
        {
            DisplayMap.mHookRange = 1f;
        }
        else
        {
            string globalConfig2 = Global.GetGlobalConfig("HOOK_SCREEN_RANG");
            if (!string.IsNullOrEmpty(globalConfig2))
            {
                DisplayMap.mHookRange = globalConfig2.AFToFloat();
            }
            else
            {
                DisplayMap.mHookRange = 18f;
            }
        }
        // The configured value is halved to get the distance used by FindMonster. The defaults
        // give 500 for the map range, 0.5 for the point range and 9 for the screen range.
        DisplayMap.mHookRange /= 2f;
    }

    private void AutoCheckAndUseItem()
    {        
        if (Global.mInterClient == null || Global.mInterClient.mMap == null)
        {
            return;
        }
        // An HP potion is used when the medicine cooldown has run out, auto-eat is on and HP is
        // below max times hpPer. Example: with max 2000 and hpPer 0.5, it fires below 1000. MP is
        // not handled here.
        if (LittleChatPanelData.Instance.MedicineCDTime <= 0f && Setting3DStatic.autoEatHP && (float)Global.mInterClient.mMainCharacter.mHp < (float)Global.mInterClient.mMainCharacter.mMaxHp * Setting3DStatic.hpPer)
        {
            itemUser.AutoUseQuickHpItem();
        }
    }

    private void ChangeHookButtonEffect()
    {
        // This is the only place that changes mIsHooking. The new value is broadcast, and any
        // queued animator action is cleared.
        mIsHooking = !mIsHooking;
        MsgDispatch.SendMsg(CommonMsgEnum.ChangeHkStatus, mIsHooking);
        if (DisplayMap.mTarget != null && DisplayMap.mTarget.mPlayer3DRenderComponent.playerAnimator != null)
        {
            DisplayMap.mTarget.mPlayer3DRenderComponent.playerAnimator.ClearAction();
        }
    }

    private bool CheckHookFlag(int index)
    {
        // The index must be below the list count; with thirteen entries, index 8 is valid.
        return mHookSelectedList[index] == 1;
    }

    public void SetWait()
    {
        mapinfoDB mapinfoDB2 = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
        if (mapinfoDB2 != null)
        {
            // A map row with _automatic_fighting equal to 2 makes FindMonster wait. Other values
            // clear the wait, and a missing row leaves it unchanged.
            if (mapinfoDB2._automatic_fighting == 2)
            {
                isWaitingCountDown = true;
            }
            else
            {
                isWaitingCountDown = false;
            }
        }
    }
}
