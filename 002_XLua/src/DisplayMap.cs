/*
 * Holds the client's map-wide state in static fields and drives the local hero on the current map.
 * entermap builds the hero from the main character's data, loads or reuses the map's VDM data, and
 * applies per-map name and title rules; CleanData and DestroyTheEnd tear this down again. Auto
 * pathing starts in DoGotoCommand or CrossAutoFindRoad. These resolve the destination across
 * country variants of a map, may redirect through a border transfer NPC or a portal found by
 * GotoNearConnect and GetNextMapPos, and keep the pending destination in the mLastFind fields,
 * mContinuFindRoud and lastEnermyCountryLoadData. All of this state is static and shared, and the
 * pathing methods return early on a null mTarget or dereference it, so they rely on entermap
 * having run first.
 */
using System.Collections.Generic;
using System.Linq;
using XLua;
using AllaNor;
using Object = UnityEngine.Object;
using UnityEngine;
using InterMsg;
using DG.Tweening;
using HpBar;

public class DisplayMap
{
    /// <summary>
    /// Copied from the server-side map object on every entermap call, so they reflect the last map
    /// entered.
    /// </summary>
    public static bool mRunMonster = false;
    public static bool mRunPlayer = false;
    /// <summary>
    /// mMapName and mWeather are overwritten from entermap's arguments on each map entry.
    /// </summary>
    public static string mMapName;
    /// <summary>
    /// Set to true by the first entermap call and never cleared in this class.
    /// </summary>
    public static bool mPreLoaderFlag = false;
    /// <summary>
    /// Filled from GameRecastManager only when entermap starts a fresh map data load; when the same
    /// VDM is reused, the values from the earlier load are kept.
    /// </summary>
    public static float mNavWidth = 0;
    public static float mNavHeight = 0;
    public static float mUnityWidth = 0;
    public static float mUnityHeight = 0;
    public static int mWeather = 0;
    public static float mEnterMapX = 0f;
    public static float mEnterMapY = 0f;
    public static bool initflag = false;
    public static bool ChangeMapLoading = false;
    public static bool mIsFlyTo = false;
    public static bool mIsCrossAuto = false;
    public static bool mIsCollecting = false;
    public static bool mIsSitting = false;
    /// <summary>
    /// Holds EAutoState values cast to int. CrossAutoFindRoad and GotoNearConnect force it back to
    /// Start, while DoGotoCommand resets it only when it is AutoFighting.
    /// </summary>
    public static int mAutoFightState = (int)EAutoState.Start;
    public static bool mIsFightingMon = false;

    /// <summary>
    /// Backing field for IsAutoTask; starts as true, and writes through the property can close a
    /// panel.
    /// </summary>
    private static bool isAutoTask = true;
    public static int mWalk = 0;
    public static int mRundir = -1;
    public static string mNPCTalkTarget = "";
    public static uint mMonTarget = 0;
    /// <summary>
    /// Together with mLastFindTargetName, mLastFindMapX and mLastFindMapY, this is the current
    /// pathing goal. After a border redirect it names the transfer NPC's map and position, not the
    /// final target, which is then kept in lastEnermyCountryLoadData.
    /// </summary>
    public static string mLastFindMap = "";
    private static string _mLastFindTargetName = "";
    public static uint mLastFindTargetID = 0;
    public static float mLastFindMapX = 0f;
    public static float mLastFindMapY = 0f;
    /// <summary>
    /// Pending cross-map request, written by CrossAutoFindRoad as map_x_y_walk_target_type joined
    /// with underscores, and cleared to empty when a new search starts or the goal is on the
    /// current map.
    /// </summary>
    public static string mContinuFindRoud = "";
    public static bool mStartAutoFight = false;
    public static bool mStartFindTarget = false;
    public static bool mOneAttack = false;
    /// <summary>
    /// Final destination that is remembered while the hero is routed through a border transfer NPC.
    /// CrossAutoFindRoad overwrites it only when it is empty or when the call is not a continued
    /// road.
    /// </summary>
    public static RoadData lastEnermyCountryLoadData = null;
    public static int mOneSkill = 0;
    public static int mLastSkill = 0;
    public static bool isStart = false;
    /// <summary>
    /// Replaced with a fresh DisplayLayer on each entermap call, so objects added to an earlier
    /// layer are not carried over.
    /// </summary>
    public static DisplayLayer mLayerMid;
    public static bool mIsDoTask = false;
    public static bool mIsConnectAgain = false;
    public static bool mIsAutoLogin = false;

    /// <summary>
    /// Public backing field of mIsDoingTask; writing it directly skips the reset of mIsDoingTaskID
    /// that the property performs.
    /// </summary>
    public static bool _IsDoingTask = false;
    /// <summary>
    /// entermap clears this when it starts loading map data. When the VDM is reused, it sends the
    /// create-map-items event only while this is true.
    /// </summary>
    public static bool mMapVDMLoadDone = true;
    public static int mIsDoingTaskID = 0;
    public static bool mIsFirstInGame = false;
    /// <summary>
    /// mHookPoint starts at the origin, and mHookRange defaults to 18 world units.
    /// </summary>
    public static Vector3 mHookPoint = new Vector3(0, 0, 0);
    public static float mHookRange = 18f;
    public static bool mIsOutHookPoint = false;
    public static bool mIsDelayTalk = false;
    public static bool mIsStopDoingSth = false;
    public static float ChangeCameraParam = 1f;
    public static bool mFlyToFight = false;
    public static bool CrtDependency = false;
    public static bool mFindAttackMonPos = false;
    public static int mFindAttackX = 0;
    public static int mFindAttackY = 0;
    public static string mLastTarget = "";
    public static string mLoginName = "";
    public static bool mShowXunzhang = false;
    public static GarteRel.NetLoaderMaster netloaderM;
    public static DisplayGround mGround;
    /// <summary>
    /// True when entermap finds that the new map uses the same VDM file as the previous one.
    /// </summary>
    public static bool mIsEnterSameVDMMap = false;
    public static List<Vector3> mNpcMapLinePosList = new List<Vector3>();
    public static string mNpcMapEndName = "";
    public static Vector3 mNpcEndPoint = new Vector3(0, 0, 0);
    public static string mNpcPosShowText = "";
    public static bool CouldUseFeiXie = false;
    public static string mGameArea = "";
    public static int mMallState = 0;
    public static int mAllActivityLevelPoint = 0;
    public static int mMaxActivityLevelPoint = 0;

    public static bool mBlueEffectFlag = true;
    public static bool mPurpleEffectFlag = true;
    public static bool mOrangeEffectFlag = true;
    public static bool mGoldenEffectFlag = true;
    public static bool mRedEffectFlag = true;

    public static bool mPickUpWhite = false;
    public static bool mPickUpGreen = false;
    public static bool mPickUpBlue = false;
    public static bool mPickUpPurple = false;
    public static bool mPickUpOrange = false;
    public static bool mPickUpRed = false;
    public static bool mPickUpPink = false;


    /// <summary>
    /// Hero instance of the local player; entermap creates a new one on each entry and
    /// DestroyTheEnd drops the reference.
    /// </summary>
    public static Player3DMain mTarget;
    public static bool mSoulSkill1 = true;
    public static bool mSoulSkill2 = true;
    public static bool mSoulSkill3 = true;
    public static bool mSoulSkill4 = true;
    public static bool mSoulSkill5 = true;
    public static bool mSoulSkill6 = true;
    public static bool mSoulSkill7 = true;
    public static bool mSoulSkill8 = true;
    /// <summary>
    /// Cached from Global.uiMsgReceive on the first entermap call that finds it null.
    /// </summary>
    public static ToolsPlantLoader mPlantLoading = null;
    public static bool mUpdatePos = false;
    public static bool mIsPickUpItem = false;
    public static uint mPickUpItemID = 0;
    /// <summary>
    /// Stays at -1 until start() sets it to 50 during the first entermap call.
    /// </summary>
    public static int mShowPlayerNum = -1;
    /// <summary>
    /// Cleared to null at the start of each CrossAutoFindRoad call that gets past its early checks.
    /// </summary>
    public static Dictionary<string, object> DigDic = null;
    public static string mServerName = "";
    public static string mServerId = "";
    public static string mServerCrossId = "";
    public static bool mUseSkillNowFlag = false;
    public static bool ShowJHM = false;
    public static int HCorZYZ = 0;
    /// <summary>
    /// Hero prefab, loaded once by start() and instantiated by each entermap call.
    /// </summary>
    private static GameObject Hero;
    public static uint mFollowTargetID = 0;
    public static float GameCameraSize;
    private static float mUICameraSize;
    /// <summary>
    /// The setter broadcasts ENUM_Event_UICameraUpdated on every assignment, even when the value
    /// does not change.
    /// </summary>
    public static float UICameraSize
    {
        get
        {
            return mUICameraSize;
        }
        set
        {
            mUICameraSize = value;
            MsgDispatch.SendMsg((int)ENUM_GameEvent.ENUM_Event_UICameraUpdated, null);
        }
    }
    /// <summary>
    /// Assigning true also closes the storylinedebrispanel panel; assigning false only stores the
    /// value.
    /// </summary>
    public static bool IsAutoTask
    {
        get
        {
            return isAutoTask;
        }
        set
        {
            isAutoTask = value;
            if (isAutoTask)
            {
                UIManager.GetInstance().Close("storylinedebrispanel");
            }
        }
    }
    public static GarteRel.NetLoaderMapData netLoader = null;
    /// <summary>
    /// Jump-map ids that IsLeapPoint scans in list order; a null or empty list makes it return -1.
    /// </summary>
    public static List<int> mapLeapPointId = new List<int>();

    /// <summary>
    /// Every assignment is logged at debug level, including the repeated writes inside
    /// CrossAutoFindRoad.
    /// </summary>
    public static string mLastFindTargetName
    {
        get
        {
            return _mLastFindTargetName;
        }
        set
        {
            _mLastFindTargetName = value;
            LoggerHelper.Debug("测试id?mLastFindTargetName---------------------->>>" + _mLastFindTargetName);
        }
    }

    /// <summary>
    /// Setting this to false also zeroes mIsDoingTaskID, so the task id is only meaningful while
    /// the flag is true.
    /// </summary>
    public static bool mIsDoingTask
    {
        get
        {
            return _IsDoingTask;
        }
        set
        {
            _IsDoingTask = value;
            if (!value)
            {
                mIsDoingTaskID = 0;
            }
        }
    }

    /// <summary>
    /// Plain setter with no event or validation; callers pass EAutoState values cast to int.
    /// </summary>
    public static void SetmAutoFightState(int state)
    {
        mAutoFightState = state;
    }

    /// <summary>
    /// Team id recorded by entermap on the map with id ghz, and reset to 0 on every other map where
    /// the player's ghost is found.
    /// </summary>
    public static int mGuildWarMainCTeam = 0;
    public static int mGuildWarHaveDefend = -1;

    /// <summary>
    /// One-time setup run lazily by entermap while isStart is false: sets mShowPlayerNum to 50 and
    /// loads the Hero prefab that every later map entry instantiates.
    /// </summary>
    private static void start()
    {
        mShowPlayerNum = 50;
        isStart = true;
        Hero = (GameObject)Resources.Load("GameController/Player/Hero");
    }

    /// <summary>
    /// Builds the local hero for a newly entered map. The steps run in this order: one-time setup,
    /// a new middle layer, the hero instance, map data loading or reuse, appearance, HP and
    /// position, adding the hero to the layer, per-map name rules, and finally an event that
    /// carries the model transform. characterx and charactery are logic coordinates passed to
    /// SetPositionLogic.
    /// </summary>
    public static void entermap(string map_name, int weather, float characterx, float charactery)
    {
        AllaNor.GameTimeWatchLog.GameEnterMapWatchPrint("调用DisplayMap方法entermap");
        if (!isStart) { start(); }
        LoggerHelper.Debug("<color=blue>entermap-------------------->>" + map_name + "</color>");
        mMapName = map_name;
        mWeather = weather;
        mLayerMid = new DisplayLayer();
        mLayerMid.TheInit();
        InterCharacter player = Global.mInterClient.mMainCharacter;
        // Marks that the preloader has run; the flag only ever moves from false to true here.
        if (!mPreLoaderFlag)
        {
            mPreLoaderFlag = true;
        }
        if (mPlantLoading == null)
        {
            mPlantLoading = Global.uiMsgReceive.mPlantLoad;
        }
        if (mGround == null)
        {
            mGround = CameraManager.MainCamera.GetComponent<DisplayGround>();
        }
        // A new hero is created on every entry and parented under the game receiver with unit
        // local scale.
        mTarget = Object.Instantiate(Hero).GetComponent<Player3DMain>();
        mTarget.gameObject.transform.parent = Global.mGameReceive.transform;
        mTarget.gameObject.transform.localScale = Vector3.one;
        LoggerHelper.Debug("entermap-------------------->>" + map_name + "      " + characterx + "     " + charactery);

        // Map data is loaded again when the VDM file changed, or when the ground reports that it
        // can create map items. Otherwise the loaded map is reused and only the item-creation
        // event is replayed, and only if the earlier load has finished.
        mIsEnterSameVDMMap = IsSameMapVdm();
        if (!mIsEnterSameVDMMap || mGround.mCanCreateMapItemTag)
        {
            netLoader = new GarteRel.NetLoaderMapData();
            // The NavMesh size is read right after Load, so these values depend on
            // GameRecastManager having been updated by the load.
            netLoader.Load(map_name);

            mNavWidth = GameRecastManager.NavMeshWidth;
            mNavHeight = GameRecastManager.NavMeshHeight;
            mMapVDMLoadDone = false;
        }
        else
        {
            if (mMapVDMLoadDone)
            {
                MsgDispatch.SendMsg(AllaNor.ENUM_GameEvent.ENUM_Event_MapCreateMapItems, false, true);
            }
        }

        mRunMonster = Global.mInterClient.mMap.mRunMonster;
        mRunPlayer = Global.mInterClient.mMap.mRunPlayer;
        // The hero's identity comes from the main character: mParam holds the player's id and is
        // used below as the key into the map's ghost table.
        mTarget.mIsMain = true;
        mTarget.mObjectType = InterGhost.GHOST_TYPE_THIS;
        mTarget.mParam = player.mID;
        mTarget.mLevel = player.mLevel;
        mTarget.mTeXiao = player.mTeXiao;
        mTarget.mGender = player.mGender;
        mTarget.mGhostJob = player.mJob;


        mTarget.SetTargetRing(Global.mGameMsgReceive.TargetRingObj);
        mTarget.Direction = player.mDir;
        UtilPlayer3DHelper.ForceRenderChangeByMap(mTarget);
        // escortCarStatus 2 puts the hero on the escort car: the mount becomes the car model from
        // the quality config (skipped if that config is missing), and weapon, effect, wings and
        // the other decorations are cleared with -100 or 0.
        if (player.escortCarStatus == 2)
        {
            //镖运中 显示镖车
            EscortCarCfgDB t_cfg = JsonDB.Get_EscortCarCfgDB(player.escortCarQuality);
            if (t_cfg != null)
            {
                mTarget.Dress((int)PLAYER3D_MODEL_CHANGE_CATEGORY.PLAYER3D_MODEL_CHANGE_CATEGORY_MOUNT, t_cfg._model, true);
            }
            mTarget.Dress((int)PLAYER3D_MODEL_CHANGE_CATEGORY.PLAYER3D_MODEL_CHANGE_CATEGORY_WEAPON, -100, true);
            mTarget.Dress((int)PLAYER3D_MODEL_CHANGE_CATEGORY.PLAYER3D_MODEL_CHANGE_CATEGORY_EFFECT, -100, true);
            mTarget.Dress((int)PLAYER3D_MODEL_CHANGE_CATEGORY.PLAYER3D_MODEL_CHANGE_CATEGORY_WING, 0, true);
            mTarget.Dress((int)PLAYER3D_MODEL_CHANGE_CATEGORY.PLAYER3D_MODEL_CHANGE_CATEGORY_CHIBI, 0, true);
            mTarget.Dress((int)PLAYER3D_MODEL_CHANGE_CATEGORY.PLAYER3D_MODEL_CHANGE_CATEGORY_GOD_WING, 0, true);
            LoggerHelper.Debug("外观数据==发送玩家所有外观==穿戴魂环==111==在镖车中");
            mTarget.Dress((int)PLAYER3D_MODEL_CHANGE_CATEGORY.PLAYER3D_MODEL_CHANGE_CATEGORY_HUNHUAN, 0, true);
            mTarget.Dress((int)PLAYER3D_MODEL_CHANGE_CATEGORY.PLAYER3D_MODEL_CHANGE_CATEGORY_GHOST_BROOM, 0, false);
            mTarget.Dress((int)PLAYER3D_MODEL_CHANGE_CATEGORY.PLAYER3D_MODEL_CHANGE_CATEGORY_YAOPEI, 0, false);
            mTarget.Dress((int)PLAYER3D_MODEL_CHANGE_CATEGORY.PLAYER3D_MODEL_CHANGE_CATEGORY_MIJING, 0, false);
            mTarget.mPlayer3DRenderComponent.ShowHousePet(false);
            mTarget.mPlayer3DRenderComponent.ShowHunHuan(false);
            mTarget.mPlayer3DRenderComponent.ShowHunGu(false);
            mTarget.mPlayer3DRenderComponent.ShowTreasure(false);
        }
        else
        {
            // Normal case: each model slot is dressed from the main character's appearance ids,
            // looked up per EquipBitFlag.
            mTarget.Dress((int)PLAYER3D_MODEL_CHANGE_CATEGORY.PLAYER3D_MODEL_CHANGE_CATEGORY_MOUNT, player.mCloth, false);
            mTarget.Dress((int)PLAYER3D_MODEL_CHANGE_CATEGORY.PLAYER3D_MODEL_CHANGE_CATEGORY_WEAPON, player.mWeapon, false);
            mTarget.Dress((int)PLAYER3D_MODEL_CHANGE_CATEGORY.PLAYER3D_MODEL_CHANGE_CATEGORY_EFFECT, player.GetAppearanceID((int)EquipBitFlag.TeXiao), false);
            mTarget.Dress((int)PLAYER3D_MODEL_CHANGE_CATEGORY.PLAYER3D_MODEL_CHANGE_CATEGORY_WING, player.GetAppearanceID((int)EquipBitFlag.FrontDecoration), false);
            mTarget.Dress((int)PLAYER3D_MODEL_CHANGE_CATEGORY.PLAYER3D_MODEL_CHANGE_CATEGORY_CHIBI, player.GetAppearanceID((int)EquipBitFlag.BackDecoration), false);
            mTarget.Dress((int)PLAYER3D_MODEL_CHANGE_CATEGORY.PLAYER3D_MODEL_CHANGE_CATEGORY_GOD_WING, player.GetAppearanceID((int)EquipBitFlag.Throne), false);
            mTarget.Dress((int)PLAYER3D_MODEL_CHANGE_CATEGORY.PLAYER3D_MODEL_CHANGE_CATEGORY_HUNHUAN, player.GetAppearanceID((int)EquipBitFlag.HunHuan), false);
            mTarget.Dress((int)PLAYER3D_MODEL_CHANGE_CATEGORY.PLAYER3D_MODEL_CHANGE_CATEGORY_HUNGU, player.GetAppearanceID((int)EquipBitFlag.HunGu), false);
            mTarget.Dress((int)PLAYER3D_MODEL_CHANGE_CATEGORY.PLAYER3D_MODEL_CHANGE_CATEGORY_TREASURE, player.GetAppearanceID((int)EquipBitFlag.Treasure), false);
            mTarget.Dress((int)PLAYER3D_MODEL_CHANGE_CATEGORY.PLAYER3D_MODEL_CHANGE_CATEGORY_GHOST_BROOM, player.GetAppearanceID((int)EquipBitFlag.GhostBroom), false);
            mTarget.Dress((int)PLAYER3D_MODEL_CHANGE_CATEGORY.PLAYER3D_MODEL_CHANGE_CATEGORY_YAOPEI, player.GetAppearanceID((int)EquipBitFlag.NewMagicSoul), false);
            mTarget.Dress((int)PLAYER3D_MODEL_CHANGE_CATEGORY.PLAYER3D_MODEL_CHANGE_CATEGORY_MIJING, player.GetAppearanceID((int)EquipBitFlag.MiJing), false);
            mTarget.mPlayer3DRenderComponent.ShowHousePet(true);
            mTarget.mPlayer3DRenderComponent.ShowHunHuan(true);
            mTarget.mPlayer3DRenderComponent.ShowHunGu(false);
            mTarget.mPlayer3DRenderComponent.ShowTreasure(false);
        }

        // HP, bar colour, walk speed and logic position are set before the hero is added to the
        // layer.
        mTarget.SetHP(player.mHp, player.mMaxHp);
        mTarget.hpBarColor = HPBarColor.Green;
        mTarget.RefreshHpBar();
        mTarget.SetMoveSpeed(player.mWalkSpeed);
        mTarget.SetPositionLogic(characterx, charactery);

        mLayerMid.add_object(mTarget);

        // The out variable ghost stays in scope after this if, and it is null when the lookup
        // fails; the payload code further down depends on that.
        if (Global.mInterClient.mMap.mGhosts.TryGetValue(mTarget.mParam.ToString(), out InterGhost ghost))
        {
            mTarget.mID = ghost.mID;
            // A dead status flag on the ghost replays the death presentation for the hero through
            // ENUM_Event_PlayDead.
            if (ghost.mStatus.ContainsKey((int)OBJECT_BIT_FLAG.BF_ISDEAD))
            {
                MsgDispatch.SendMsg(ENUM_GameEvent.ENUM_Event_PlayDead, mTarget.mParam);
            }

            if (Global.mInterClient.mMap.mMap_ID.Equals("ghz"))
            {
                // On ghz the ghost's own team id is stored first and then compared with itself, so
                // the hero's name is shown as the ghost's name in Blue168 with the role title
                // hidden.
                mGuildWarMainCTeam = ghost.mTeamID;
                mTarget.ShowRoleTitle = false;
                if (mGuildWarMainCTeam == ghost.mTeamID)
                {
                    mTarget.SpecialName = ghost.mName;
                    mTarget.SpecialNameColor = (int)GlobalColor.Blue168;
                }
                else
                {
                    mTarget.SpecialName = ghost.mName;
                    mTarget.SpecialNameColor = (int)GlobalColor.Red_A;
                }
            }
            else
            {
                mGuildWarMainCTeam = 0;
            }

            // On dqz, and on any map whose id contains dfdj, the hero's role title, guild name,
            // realm title and couple name are hidden.
            if (Global.mInterClient.mMap.mMap_ID.Equals("dqz") || Global.mInterClient.mMap.mMap_ID.Contains("dfdj"))
            {
                mTarget.ShowRoleTitle = false;
                mTarget.ShowGuildName = false;
                mTarget.ShowRealmTitle = false;
                mTarget.ShowCoupleName = false;
            }
            // On the calbevo1–calbevo6 maps, every player, including others, is shown under the same
            // masked name with titles, names and country hidden. Other maps restore these settings
            // from PlayerPrefs, where 1 means hide and a missing key means show.
            if (Global.mInterClient.mMap.mMap_ID.Equals("calbevo1") || Global.mInterClient.mMap.mMap_ID.Equals("calbevo2") || Global.mInterClient.mMap.mMap_ID.Equals("calbevo3") || Global.mInterClient.mMap.mMap_ID.Equals("calbevo4") || Global.mInterClient.mMap.mMap_ID.Equals("calbevo5") || Global.mInterClient.mMap.mMap_ID.Equals("calbevo6"))
            {
                mTarget.ShowRoleTitle = false;
                mTarget.ShowGuildName = false;
                mTarget.ShowRealmTitle = false;
                mTarget.ShowCoupleName = false;
                mTarget.ShowCountryIcon = false;
                mTarget.SpecialName = Global.GetTip("Masked_men");
                mTarget.SpecialNameColor = (int)GlobalColor.Blue168;
                Setting3DStatic.OtherSpecialName = Global.GetTip("Masked_men");
                Setting3DStatic.hideOtherTitle = true;
                Setting3DStatic.hideOtherName = true;
                Setting3DStatic.hideOtherCountry = true;
            }
            else
            {
                Setting3DStatic.OtherSpecialName = "";
                if (PlayerPrefs.HasKey("Setting_Hide_Other_Title"))
                {
                    // A stored value of 1 hides other players' titles; any other stored value
                    // shows them.
                    Setting3DStatic.hideOtherTitle = PlayerPrefs.GetInt("Setting_Hide_Other_Title") == 1 ? true : false;
                }
                else
                {
                    Setting3DStatic.hideOtherTitle = false;
                }

                if (PlayerPrefs.HasKey("Setting_Hide_Other_Name"))
                {
                    Setting3DStatic.hideOtherName = PlayerPrefs.GetInt("Setting_Hide_Other_Name") == 1 ? true : false;
                }
                else
                {
                    Setting3DStatic.hideOtherName = false;
                }
                // The country hide flag is not read from PlayerPrefs here; it is always reset to
                // shown outside the masked maps.
                Setting3DStatic.hideOtherCountry = false;
            }
        }

        // A non-positive HP plays the dead state; otherwise HP is set again after the name rules.
        if (player.mHp <= 0)
        {
            mTarget.Dead();
        }
        else
        {
            mTarget.SetHP(player.mHp, player.mMaxHp);
        }
        // initflag is set even when no ghost was found for the hero.
        initflag = true;
        Dictionary<string, object> _data = new Dictionary<string, object>();
        // The model-config payload carries userTempID and objectType only when the ghost lookup
        // succeeded; modelTf and show are always sent.
        if (ghost != null)
        {
            _data["userTempID"] = ghost.mID;
            _data["objectType"] = ghost.mType;
        }
        _data["modelTf"] = mTarget.transform;
        _data["show"] = true;
        MsgDispatch.SendMsg(ENUM_GameEvent.ENUM_Event_PlayerCreateModeCfg, _data);

        // Ends every entermap call by asking AssetsManager to save its cache.
        saveCache();
    }

    private static void saveCache()
    {
        LoggerHelper.Debug("saveCache------------------>>>");
        AssetsManager._instance.SaveCacheByTime();
    }

    /// <summary>
    /// Closes npcmappanel and, when the game message receiver exists, resumes any pending road
    /// search through it.
    /// </summary>
    public static void TheInit()
    {
        UIManager.GetInstance().Close("npcmappanel");
        LoggerHelper.Debug("TheInit----------------------------->" + Time.time);
        if (Global.mGameMsgReceive != null)
        {
            Global.mGameMsgReceive.ContinuFindRoad();
        }
    }
    //是否在涞泽城
    public static bool IsInSafeArea(float x, float y)
    {
        return false;
    }

    /// <summary>
    /// Returns the id of the first jump point in mapLeapPointId whose _turnplot lies within a
    /// distance of 1.0 of (x, z), or -1 when none does. Ids without a jumpmapDB entry are skipped.
    /// Example: for a turn point at (10, 20), the position (10.6, 20.6) is about 0.85 away and
    /// matches.
    /// </summary>
    public static int IsLeapPoint(float x, float z)
    {
        if (mapLeapPointId != null && mapLeapPointId.Count > 0)
        {
            for (int i = 0; i < mapLeapPointId.Count; i++)
            {
                jumpmapDB _jumpmapDB = JsonDB.Get_jumpmapDB(mapLeapPointId[i]);
                if (_jumpmapDB != null)
                {
                    if (CalPointDistance(x, z, _jumpmapDB._turnplot.x, _jumpmapDB._turnplot.y) < 1.0f)
                    {
                        return mapLeapPointId[i];
                    }
                }
            }
        }

        return -1;
    }

    /// <summary>
    /// True only when endpointid has a jumpmapDB entry and (x, z) is less than 1.0 from its
    /// _donwplot landing point; a missing entry gives false.
    /// </summary>
    public static bool IsLeapEndPoint(float x, float z, int endpointid)
    {
        jumpmapDB _jumpmapDB = JsonDB.Get_jumpmapDB(endpointid);
        if (_jumpmapDB != null)
        {
            if (CalPointDistance(x, z, _jumpmapDB._donwplot.x, _jumpmapDB._donwplot.y) < 1.0f)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// True when the current map id contains story anywhere; with no client or no map it returns
    /// false.
    /// </summary>
    public static bool IsStoryMap()
    {
        if (Global.mInterClient == null || Global.mInterClient.mMap == null)
        {
            return false;
        }
        string str_cur_mapfull = Global.mInterClient.mMap.mMap_ID;
        if (str_cur_mapfull.Contains("story"))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Compares the current and previous map file names with string equality. Two null names count
    /// as the same file, and a missing client or map yields false.
    /// </summary>
    public static bool IsSameMapVdm()
    {
        if (Global.mInterClient == null || Global.mInterClient.mMap == null)
        {
            return false;
        }
        string str_cur_vdmfile = Global.mInterClient.mMap.mMapFile;
        string str_called_vdmfile = Global.mInterClient.mMap.mLastMapFile;
        if (str_cur_vdmfile == str_called_vdmfile)
        {
            return true;
        }

        return false;
    }

    //全民紫金坛故事地图
    public static bool IsStoryMapSame()
    {
        if (Global.mInterClient == null || Global.mInterClient.mMap == null)
        {
            return false;
        }
        string str_cur_vdmfile = Global.mInterClient.mMap.mMap_ID.Replace("story", "");
        if (Global.mInterClient.mMap.mLastMap_ID != null)
        {
            string str_called_vdmfile = Global.mInterClient.mMap.mLastMap_ID.Replace("story", "");
            if (str_cur_vdmfile == str_called_vdmfile)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// IsSameMapVdm is checked again at each step: the map loader is destroyed and the height mesh
    /// collider turned off only when the VDM file changed. The ground is told whether to keep its
    /// VDM data, and with gc_clean a global unload runs only for a changed VDM.
    /// </summary>
    public static void CleanData(bool gc_clean = true)
    {
        if (netLoader != null)
        {
            if (!IsSameMapVdm())
            {
                GameRecastManager.mUseMapHeightMeshCollider = false;
                netLoader.DestroyTheEnd();
                netLoader = null;
            }
        }
        if (mGround != null)
        {
            mGround.CleanMap(IsSameMapVdm());
        }
        if (gc_clean && !IsSameMapVdm())
        {
            Global.GC_Unload();
        }
    }

    /// <summary>
    /// Drops the hero reference and destroys the ground. gc_clean additionally unloads unused Unity
    /// assets and forces a .NET garbage collection, which can stall a frame.
    /// </summary>
    public static void DestroyTheEnd(bool gc_clean = true)
    {
        mTarget = null;
        if (mGround != null)
        {
            mGround.DestroyTheEnd();
        }
        if (gc_clean)
        {
            Resources.UnloadUnusedAssets();
            System.GC.Collect();
        }
    }

    /// <summary>
    /// Turns a goto command into a road search. Five entries with gotopos at index 1 mean x, y and
    /// target on the current map. Seven entries mean map, x, y, target and country type at indexes
    /// 2 to 6. Eight entries shift the target to index 6 and the type to index 7. Any other length
    /// only stops auto fighting and sets mIsDoTask.
    /// </summary>
    public static void DoGotoCommand(string[] param)
    {
        FindCountryType country_type = FindCountryType.TargetCountry;
        if (mAutoFightState == (int)EAutoState.AutoFighting)
        {
            SetmAutoFightState((int)EAutoState.Start);
        }
        mIsDoTask = true;
        if (5 == param.Length && param[1].Equals("gotopos"))
        {
            string mapid = Global.mInterClient.mMap.mMap_ID;
            country_type = FindCountryType.TargetCountry;
            float x = AFUtil.ParseFloat(param[2], 0);
            float y = AFUtil.ParseFloat(param[3], 0);
            string target = param[4];
            CrossAutoFindRoad(mapid, x, y, target, DisplayMap.mWalk, country_type, DisplayMap.mFlyToFight);
        }
        else if (param.Length == 7 || param.Length == 8)
        {
            int _type = 0;
            string _mapid = param[2];
            float _x = 0.0f;
            float _y = 0.0f;
            // A failed TryParse leaves 0, so a malformed coordinate sends the search to 0 on that
            // axis.
            float.TryParse(param[3], out _x);
            float.TryParse(param[4], out _y);
            mLastFindMapX = _x;
            mLastFindMapY = _y;
            string _target = "";

            switch (param.Length)
            {
                case 7:
                    _target = param[5];
                    mFlyToFight = false;
                    int.TryParse(param[6], out _type);
                    break;
                case 8:
                    _target = param[6];
                    mFlyToFight = true;
                    int.TryParse(param[7], out _type);
                    break;
                default:
                    _target = "";
                    mFlyToFight = false;
                    break;
            }
            // Compares with the previous target before CrossAutoFindRoad overwrites it; a
            // different target drops any half-finished collecting state.
            if (mLastFindTargetName != _target)
            {
                mIsCollecting = false;//如果采集了一半换地图 那就认为是重新采集一个新物品
            }
            CrossAutoFindRoad(_mapid, _x, _y, _target, 1, (FindCountryType)_type);
        }
    }

    /// <summary>
    /// Sets the pathing goal and starts the first leg. It strips any #suffix from the map id,
    /// checks the target map's level, resolves country variants of the map and NPC by country_type,
    /// possibly redirects to a border transfer NPC, and then either walks on the current map or
    /// asks GotoNearConnect for a portal. is_continue_road keeps a stored final destination from
    /// being replaced.
    /// </summary>
    public static void CrossAutoFindRoad(string map_name, float x, float z, string target_npc, int walk, FindCountryType country_type = FindCountryType.None, bool flytofight = false, bool is_continue_road = false)
    {
        LoggerHelper.Debug("测试idCrossAutoFindRoad----------------->>map_name:" + map_name + " x:" + x + " y:" + z + " target_npc:" + target_npc + " walk:" + walk + " flytofight:" + flytofight);
        // Nothing happens without a hero, with an empty map name, or while the hero is leaping.
        if (mTarget == null || string.IsNullOrEmpty(map_name) || mTarget.IsLeap)
        {
            return;
        }
        string map_full = map_name;
        // Everything from the first # on is dropped before lookup: map#2 becomes map.
        if (map_full.Contains("#"))
        {
            map_full = map_full.Remove(map_full.IndexOf("#"));
        }
        mapinfoDB _target_map_info = JsonDB.Get_mapinfoDB(map_full);
        if (Global.mInterClient.mMainCharacter.mLevel < _target_map_info._need_level)
        {
            Global.Alert(Global.GetTip("AutoCrossMapTips", Global.GetTotalLevelString(_target_map_info._need_level)), false);
            return;
        }

        mapinfoDB _cur_map_info = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
        if (_cur_map_info != null)
        {
            //地图信息里配置离开时需询问玩家
            if (_cur_map_info._autoRoadNeedLeave == (int)LeaveNeedTipType.Need && !Global.mInterClient.mMap.mMap_ID.Equals(map_full))
            {
                TipParam tTipParam = new TipParam();
                tTipParam.Text = Global.GetTip("MapLeaveTips");
                tTipParam.RCallBack = () =>
                {
                    Global.uiMsgReceive.littleMap.ClickLeaveButton();
                };
                MsgDispatch.SendMsg(ENUM_GameEvent.ENUM_Event_ShowCommonTip, tTipParam);
            }
        }

        DigDic = null;
        // Runs before mLastFindMap is updated below, so LinesMapNameReset compares against the
        // previous request's map.
        map_full = LinesMapNameReset(map_full);
        if (!string.IsNullOrEmpty(target_npc))
        {
            mLastFindTargetName = target_npc;
        }
        mOneAttack = false;
        mOneSkill = 0;
        MsgDispatch.SendMsg(ENUM_GameEvent.ENUM_Event_CloseMonsterChangeCamera, 0);
        mFlyToFight = flytofight;
        mContinuFindRoud = "";
        mLastFindMap = map_full;
        // Written unconditionally, so an empty target_npc clears the name even though the guarded
        // write above skipped it.
        mLastFindTargetName = target_npc;
        mLastFindMapX = x;
        mLastFindMapY = z;


        // None: each CountryMapDB row lists the same map in different countries separated by
        // semicolons. The first row that contains map_full supplies the member whose country
        // equals the current map's; the NPC is swapped the same way through CountryNPCDB rows.
        // Example: row a1;a2;a3 with target a2 while standing in a3's country gives mLastFindMap =
        // a3.
        if (country_type == FindCountryType.None)
        {
            lastEnermyCountryLoadData.Reset();
            foreach (var temp in JsonDB.CountryMapDBDict.Values)
            {
                List<string> temp_list = temp._sameNameDiffCountry.Split(';').ToList();
                bool have_find = false;
                for (int i = 0; i < temp_list.Count; i++)
                {
                    if (temp_list[i].Equals(map_full))
                    {
                        have_find = true;
                        break;
                    }
                }
                if (have_find)
                {
                    for (int i = 0; i < temp_list.Count; i++)
                    {
                        mapinfoDB _temp_target_map_info = JsonDB.Get_mapinfoDB(temp_list[i]);
                        if (_temp_target_map_info != null && _temp_target_map_info._county == _cur_map_info._county)
                        {
                            mLastFindMap = temp_list[i];
                            foreach (var temp_row in JsonDB.CountryNPCDBDict.Values)
                            {
                                List<string> temp_npc_list = temp_row._sameNameDiffCountry.Split(';').ToList();
                                if (temp_npc_list.Contains(target_npc))
                                {
                                    for (int j = 0; j < temp_npc_list.Count; j++)
                                    {
                                        npcgenDB _temp_target_npc_info = JsonDB.Get_npcgenDB(StringExpand.AFToInt(temp_npc_list[j]));
                                        if (_temp_target_npc_info != null && _temp_target_npc_info._t_countryId == _temp_target_map_info._county)
                                        {
                                            mLastFindTargetName = temp_npc_list[j];
                                            break;
                                        }
                                    }
                                    break;
                                }
                            }
                            break;
                        }
                    }
                    break;
                }
            }
        }
        else if (country_type == FindCountryType.SameCountry)
        {
            string temp_all_right_map_id = "";
            string temp_all_right_npc_id = "";
            if (_target_map_info._county != Global.mInterClient.mMainCharacter.mNation)
            {
                if (!is_continue_road)
                {
                    lastEnermyCountryLoadData.Reset();
                    //查找自己国家该地图
                    foreach (var temp in JsonDB.CountryMapDBDict.Values)
                    {
                        List<string> temp_list = temp._sameNameDiffCountry.Split(';').ToList();
                        bool have_find = false;
                        for (int i = 0; i < temp_list.Count; i++)
                        {
                            if (temp_list[i].Equals(map_full))
                            {
                                have_find = true;
                                break;
                            }
                        }
                        if (have_find)
                        {
                            for (int i = 0; i < temp_list.Count; i++)
                            {
                                mapinfoDB _temp_target_map_info = JsonDB.Get_mapinfoDB(temp_list[i]);
                                if (_temp_target_map_info != null && _temp_target_map_info._county == Global.mInterClient.mMainCharacter.mNation)
                                {
                                    temp_all_right_map_id = temp_list[i];
                                    foreach (var temp_row in JsonDB.CountryNPCDBDict.Values)
                                    {
                                        List<string> temp_npc_list = temp_row._sameNameDiffCountry.Split(';').ToList();
                                        if (temp_npc_list.Contains(target_npc))
                                        {
                                            for (int j = 0; j < temp_npc_list.Count; j++)
                                            {
                                                npcgenDB _temp_target_npc_info = JsonDB.Get_npcgenDB(StringExpand.AFToInt(temp_npc_list[j]));
                                                if (_temp_target_npc_info != null && _temp_target_npc_info._t_countryId == _temp_target_map_info._county)
                                                {
                                                    temp_all_right_npc_id = temp_npc_list[j];
                                                    break;
                                                }
                                            }
                                            break;
                                        }
                                    }
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }
            }
            if (string.IsNullOrEmpty(temp_all_right_map_id))
            {
                temp_all_right_map_id = map_full;
            }
            if (string.IsNullOrEmpty(temp_all_right_npc_id))
            {
                temp_all_right_npc_id = target_npc;
            }
            // Outside the player's nation, the resolved goal is parked in
            // lastEnermyCountryLoadData and the hero is sent to a border NPC first. Inside it, the
            // goal is used directly and the NPC id is also stored as a number.
            if (_cur_map_info._county != Global.mInterClient.mMainCharacter.mNation)
            {
                if (string.IsNullOrEmpty(lastEnermyCountryLoadData.targetMapId) || !is_continue_road)
                {
                    lastEnermyCountryLoadData.targetMapId = temp_all_right_map_id;
                    lastEnermyCountryLoadData.targetId = temp_all_right_npc_id;
                    lastEnermyCountryLoadData.taregtPos = new Vector2(x, z);
                    lastEnermyCountryLoadData.countryType = country_type;
                }
                // ParseBorderNPC has already rewritten the mLastFind fields to the transfer NPC
                // when it returns true; on false the search stops without moving.
                if (!ParseBorderNPC())
                {
                    return;//不能进行跨地图寻路
                }
            }
            else
            {
                mLastFindMap = temp_all_right_map_id;
                mLastFindTargetName = temp_all_right_npc_id;
                mLastFindTargetID = StringExpand.AFToUInt(temp_all_right_npc_id);
            }
        }
        else if (country_type == FindCountryType.EnermyCountry)
        {
            //当前就在敌对区域寻路
            if (UtilGameHelper.IsEnermyCountryInMap(Global.mInterClient.mMap.mMap_ID))
            {
                lastEnermyCountryLoadData.Reset();
                foreach (var temp in JsonDB.CountryMapDBDict.Values)
                {
                    List<string> temp_list = temp._sameNameDiffCountry.Split(';').ToList();
                    bool have_find = false;
                    for (int i = 0; i < temp_list.Count; i++)
                    {
                        if (temp_list[i].Equals(map_full))
                        {
                            have_find = true;
                            break;
                        }
                    }
                    if (have_find)
                    {
                        for (int i = 0; i < temp_list.Count; i++)
                        {
                            mapinfoDB _temp_target_map_info = JsonDB.Get_mapinfoDB(temp_list[i]);
                            if (_temp_target_map_info != null && _temp_target_map_info._county == _cur_map_info._county)
                            {
                                mLastFindMap = temp_list[i];
                                foreach (var temp_row in JsonDB.CountryNPCDBDict.Values)
                                {
                                    List<string> temp_npc_list = temp_row._sameNameDiffCountry.Split(';').ToList();
                                    if (temp_npc_list.Contains(target_npc))
                                    {
                                        for (int j = 0; j < temp_npc_list.Count; j++)
                                        {
                                            npcgenDB _temp_target_npc_info = JsonDB.Get_npcgenDB(StringExpand.AFToInt(temp_npc_list[j]));
                                            if (_temp_target_npc_info != null && _temp_target_npc_info._t_countryId == _temp_target_map_info._county)
                                            {
                                                mLastFindTargetName = temp_npc_list[j];
                                                break;
                                            }
                                        }
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                        break;
                    }
                }
            }
            else
            {
                // Not yet on enemy ground: remember the enemy target and route to the border
                // transfer NPC.
                if (string.IsNullOrEmpty(lastEnermyCountryLoadData.targetMapId) || !is_continue_road)
                {
                    lastEnermyCountryLoadData.targetMapId = map_full;
                    lastEnermyCountryLoadData.targetId = target_npc;
                    lastEnermyCountryLoadData.taregtPos = new Vector2(x, z);
                    lastEnermyCountryLoadData.countryType = country_type;
                }
                if (!ParseBorderNPC())
                {
                    return;//不能进行跨地图寻路
                }
            }
        }
        else if (country_type == FindCountryType.TargetCountry)
        {
            // TargetCountry needs a border hop only when the current and target maps lie in
            // different countries.
            if (_cur_map_info._county != _target_map_info._county)
            {
                //目标地图进入需要飞行, 如果目标身边有小飞鞋就优先使用
                if (_target_map_info._enterNeedFly == 1 && GotoNearConnect(mLastFindMap) == false)
                {
                    CheckOpenUI(mLastFindMap, target_npc, x, z);
                    return;
                }
                if (string.IsNullOrEmpty(lastEnermyCountryLoadData.targetMapId) || !is_continue_road)
                {
                    lastEnermyCountryLoadData.targetMapId = map_full;
                    lastEnermyCountryLoadData.targetId = target_npc;
                    lastEnermyCountryLoadData.taregtPos = new Vector2(x, z);
                    lastEnermyCountryLoadData.countryType = country_type;
                }
                if (!ParseBorderNPC())
                {
                    return;//不能进行跨地图寻路
                }
            }
        }

        // Common tail: any auto fight state goes back to Start and quick movement stops before the
        // new leg begins.
        SetmAutoFightState((int)EAutoState.Start);
        if (mTarget != null)
        {
            mTarget.StopQuickMove();
        }
        if (!Global.mInterClient.mMap.mMap_ID.Equals(mLastFindMap))
        {
            // Continuation key built from the possibly redirected goal, using mWalk rather than
            // the walk argument. Example: map m2, x 10.5, y 20, mWalk 1, target 1001 and type 3
            // give m2_10.5_20_1_1001_3.
            string Target = mLastFindMap + "_" + mLastFindMapX + "_" + mLastFindMapY + "_" + mWalk + "_" + mLastFindTargetName + "_" + (int)country_type;
            // When no portal or route is found, the method returns without moving and without
            // storing the key.
            if (GotoNearConnect(mLastFindMap))
            {
                if (string.IsNullOrEmpty(mContinuFindRoud))
                {
                    mContinuFindRoud = Target;
                }
                return;
            }
        }
        else
        {
            mIsCrossAuto = true;
            SetmAutoFightState((int)EAutoState.Start);
            mIsCollecting = false;
            mContinuFindRoud = "";
            //设定最近的NPC目标
            if (!string.IsNullOrEmpty(mLastFindTargetName))
            {
                // Targets found in the NPC definition table stop 3 units short of the point, or
                // 0.02 when mIsFlyTo is set; other named targets and bare positions use 0.02.
                if (JsonDB.npcdefDBDict.ContainsKey(StringExpand.AFToInt(mLastFindTargetName)))
                {
                    if (mIsFlyTo)
                    {
                        mTarget.AutoGotoNavPosHasDis(mLastFindMapX, mLastFindMapY, 0.02f);
                    }
                    else
                    {
                        mTarget.AutoGotoNavPosHasDis(mLastFindMapX, mLastFindMapY, 3f);
                    }

                }
                else
                {
                    mTarget.AutoGotoNavPosHasDis(mLastFindMapX, mLastFindMapY, 0.02f);
                }
            }
            else
            {
                mTarget.AutoGoToNavPos(new Vector3(mLastFindMapX, 0, mLastFindMapY), 0.02f);
            }
        }
    }

    /// <summary>
    /// Maps whose id contains GodPower open system panel 123604 with argument 1; any other map only
    /// shows the G_10392 alert.
    /// </summary>
    private static void CheckOpenUI(string map, string targetId, float x, float y)
    {
        if (map.Contains("GodPower"))//契约系统
        {
            SystemOpenUtil.OpenPanel(123604, 1);
            return;
        }
        XLuaCheckOpenUI();
    }

    private static void XLuaCheckOpenUI()
    {
        Global.Alert(Global.GetTip("G_10392"), false);
    }

    /// <summary>
    /// Scans the semicolon list in the COUNTRY_BORDER_TRANSFER_NPC config for the first NPC whose
    /// country equals the current map's. If the player's level reaches that NPC's map requirement,
    /// it becomes the new mLastFind goal and true is returned. A first match with too high a level
    /// returns false at once, and later entries are not tried. An empty config or no match also
    /// gives false.
    /// </summary>
    private static bool ParseBorderNPC()
    {
        mapinfoDB _cur_map_info = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
        string str = Global.GetGlobalConfig("COUNTRY_BORDER_TRANSFER_NPC");
        if (!string.IsNullOrEmpty(str))
        {
            List<string> temp_list = str.Split(';').ToList();
            //得出可用的国家转运者
            for (int i = 0; i < temp_list.Count; i++)
            {
                //逐个判断这些转运者的国家是否正确
                npcgenDB _target_npc_info = JsonDB.Get_npcgenDB(StringExpand.AFToInt(temp_list[i]));
                if (_target_npc_info != null)
                {
                    if (_target_npc_info._t_countryId == _cur_map_info._county)
                    {
                        //得出转运者等级是否足够使用
                        mapinfoDB _target_npc_in_map_info = JsonDB.Get_mapinfoDB(_target_npc_info._t_map);
                        if (_target_npc_in_map_info != null && Global.mInterClient.mMainCharacter.mLevel >= _target_npc_in_map_info._need_level)
                        {
                            mLastFindMap = _target_npc_info._t_map;
                            mLastFindTargetName = temp_list[i];
                            mLastFindMapX = _target_npc_info._t_pos._key;
                            mLastFindMapY = _target_npc_info._t_pos._value;
                            return true;
                        }
                        return false;
                    }
                }
            }
        }

        return false;
    }
    //只在当前vdm使用,从传送连接表查找
    private static bool GotoNearConnect(string target_mapid)
    {
        // No target, no current map, or an empty current map id means no route.
        if (string.IsNullOrEmpty(target_mapid) || Global.mInterClient.mMap == null || string.IsNullOrEmpty(Global.mInterClient.mMap.mMap_ID))
        {
            return false;
        }
        // 找附近的传送点
        List<Vector2> distance_list = new List<Vector2>();
        float go_x = -1;
        float go_y = -1;
        // Direct links: every connection from the current map to target_mapid whose destination
        // level the player meets, sorted by distance from the hero so that the nearest source
        // point comes first.
        foreach (mapconnectDB _mapconnectDB in JsonDB.mapconnectDBDict.Values)
        {
            if (_mapconnectDB._srcmapid.Equals(Global.mInterClient.mMap.mMap_ID))
            {
                mapinfoDB _target_map_info = JsonDB.Get_mapinfoDB(_mapconnectDB._tomapid);
                if (_target_map_info != null && Global.mInterClient.mMainCharacter.mLevel >= _target_map_info._need_level && _mapconnectDB._tomapid.Equals(target_mapid))
                {
                    distance_list.Add(new Vector2(_mapconnectDB._srcmapx, _mapconnectDB._srcmapy));
                }
            }
        }
        if (distance_list.Count > 0)
        {
            distance_list.Sort((Vector2 left, Vector2 right) =>
            {
                float leftDis = Vector2.Distance(new Vector2(mTarget.GetTransformX(), mTarget.GetTransformZ()), left);
                float rightDis = Vector2.Distance(new Vector2(mTarget.GetTransformX(), mTarget.GetTransformZ()), right);
                LoggerHelper.Debug("leftDis== " + leftDis);
                LoggerHelper.Debug("rightDis== " + rightDis);
                return leftDis.CompareTo(rightDis);
            });
            go_x = distance_list[0].x;
            go_y = distance_list[0].y;
        }
        // go_x starts at -1 as the not-found marker, so a connection whose source x is negative is
        // treated as missing.
        if (go_x >= 0)
        {
            mIsCrossAuto = true;
            mIsCollecting = false;
            SetmAutoFightState((int)EAutoState.Start);
            if (mTarget != null)
            {
                mTarget.StopQuickMove();
            }
            mTarget.AutoGoToNavPos(new Vector3(go_x, 0, go_y), 0.02f);
            return true;
        }
        else
        {
            // 地图相邻目的地表
            List<string> has_check_mapid_list = new List<string>();
            List<float> result = new List<float>();
            mapinfoDB _map_info = JsonDB.Get_mapinfoDB(target_mapid);
            // Indirect routes via map NPCs: an NPC whose placement map shares the target's country
            // and whose _is_map_npc list names target_mapid sends the search to that NPC's map.
            // Each match overwrites result, so the last match in dictionary order decides, and the
            // visited list is shared between them.
            foreach (var _npcdefDB in JsonDB.npcdefDBDict.Values)
            {
                //MapNPC特殊传送点
                mapinfoDB _map_npc_info = JsonDB.Get_mapinfoDB(_npcdefDB._t_place);
                if (_map_npc_info != null && _map_info._county == _map_npc_info._county)
                {
                    if (!string.IsNullOrEmpty(_npcdefDB._is_map_npc) && !_npcdefDB._is_map_npc.Equals("0"))
                    {
                        foreach (string mapid in _npcdefDB._is_map_npc.Split(';'))
                        {
                            if (mapid.Equals(target_mapid))
                            {
                                result = GetNextMapPos(Global.mInterClient.mMap.mMap_ID, _npcdefDB._t_place, ref has_check_mapid_list);
                                break;
                            }
                        }
                    }
                }
            }
            // Fallback: a plain multi-hop search to the target map over the connection table, with
            // a fresh visited list.
            if (result == null || result.Count < 1)
            {
                has_check_mapid_list.Clear();
                result = GetNextMapPos(Global.mInterClient.mMap.mMap_ID, target_mapid, ref has_check_mapid_list);
            }
            // GetNextMapPos returns either an empty list or exactly [x, y], so more than one
            // element means a usable first hop.
            if (result != null && result.Count > 1)
            {
                go_x = result[0];
                go_y = result[1];
                mIsCrossAuto = true;
                mIsCollecting = false;
                SetmAutoFightState((int)EAutoState.Start);
                if (mTarget != null)
                {
                    mTarget.StopQuickMove();
                }
                mTarget.AutoGotoNavPosHasDis(go_x, go_y, 0.02f);
                return true;
            }
            else
            {
                LoggerHelper.Debug("找不到能到目的地的传送点或车夫==TargetMapId==" + target_mapid);
                return false;
            }
        }
    }

    /// <summary>
    /// Depth-first search over the map connection table. Direct links from cur_mapid to the target
    /// are preferred; otherwise a link counts when the recursive search from its destination finds
    /// any route. The nearest candidate by the hero's current position is returned as [x, y], or an
    /// empty list. Example: with links A to B and B to C and target C, starting at A returns the
    /// position of the A to B portal.
    /// </summary>
    private static List<float> GetNextMapPos(string cur_mapid, string target_mapid, ref List<string> has_check_mapid_list)
    {
        List<Vector2> can_connect_mapid = new List<Vector2>();
        List<Vector2> connect_in_temp_map = new List<Vector2>();
        List<float> result = new List<float>();
        foreach (mapconnectDB _mapconnectDB in JsonDB.mapconnectDBDict.Values)
        {
            //怕有双向传送，所以排除目标地图回找发出地图
            if (has_check_mapid_list.Contains(_mapconnectDB._tomapid))
            {
                continue;
            }
            if (_mapconnectDB._srcmapid.Equals(cur_mapid))
            {
                if (_mapconnectDB._tomapid.Equals(target_mapid))
                {
                    mapinfoDB _target_map_info = JsonDB.Get_mapinfoDB(_mapconnectDB._tomapid);
                    if (_target_map_info != null && Global.mInterClient.mMainCharacter.mLevel >= _target_map_info._need_level)
                    {
                        connect_in_temp_map.Add(new Vector2(_mapconnectDB._srcmapx, _mapconnectDB._srcmapy));
                    }
                }
                else
                {
                    // cur_mapid is marked as visited only when one of its links is not a direct
                    // hit, just before recursing into that link's destination.
                    has_check_mapid_list.Add(_mapconnectDB._srcmapid);
                    mapinfoDB _target_map_info = JsonDB.Get_mapinfoDB(_mapconnectDB._tomapid);
                    // The recursion is depth-first and costs one full scan of the connection table
                    // per visited map; only the count of its result is used here.
                    if (_target_map_info != null && Global.mInterClient.mMainCharacter.mLevel >= _target_map_info._need_level && GetNextMapPos(_mapconnectDB._tomapid, target_mapid, ref has_check_mapid_list).Count > 0)
                    {
                        can_connect_mapid.Add(new Vector2(_mapconnectDB._srcmapx, _mapconnectDB._srcmapy));
                    }
                }
            }
        }

        if (connect_in_temp_map.Count > 0)
        {
            connect_in_temp_map.Sort((Vector2 left, Vector2 right) =>
            {
                float leftDis = Vector2.Distance(new Vector2(mTarget.GetTransformX(), mTarget.GetTransformZ()), left);
                float rightDis = Vector2.Distance(new Vector2(mTarget.GetTransformX(), mTarget.GetTransformZ()), right);
                return leftDis.CompareTo(rightDis);
            });
            result.Add(connect_in_temp_map[0].x);
            result.Add(connect_in_temp_map[0].y);
        }
        else if (can_connect_mapid.Count > 0)
        {
            can_connect_mapid.Sort((Vector2 left, Vector2 right) =>
            {
                float leftDis = Vector2.Distance(new Vector2(mTarget.GetTransformX(), mTarget.GetTransformZ()), left);
                float rightDis = Vector2.Distance(new Vector2(mTarget.GetTransformX(), mTarget.GetTransformZ()), right);
                return leftDis.CompareTo(rightDis);
            });
            result.Add(can_connect_mapid[0].x);
            result.Add(can_connect_mapid[0].y);
        }

        return result;
    }

    /// <summary>
    /// Starts a fly to the given map and position with fixed arguments 1 and 15, passing the target
    /// NPC.
    /// </summary>
    private static void LuaTargetFly(string map_name, float x, float y, string target_npc)
    {
        mTarget.Fly(new FlyParam(map_name, x, y, 1, target_npc, 15));
    }

    /// <summary>
    /// Only map names containing bjxc or bianjingxd are adjusted. If the player is on a different
    /// map than the previous goal, and the current id after StringHelper.EraseNumStr contains the
    /// previous goal after the same treatment, the current map id is returned so that the search
    /// stays on it. Every other name comes back unchanged.
    /// </summary>
    public static string LinesMapNameReset(string map_name)
    {
        if (map_name.Contains("bjxc") || map_name.Contains("bianjingxd"))
        {
            string _cur_map_name = Global.mInterClient.mMap.mMap_ID;
            string temp_cur_map_name = StringHelper.EraseNumStr(_cur_map_name);
            string temp_come_map_name = StringHelper.EraseNumStr(mLastFindMap);
            if (_cur_map_name != mLastFindMap && temp_cur_map_name.Contains(temp_come_map_name))
            {
                return _cur_map_name;
            }
            return map_name;
        }
        else
        {
            return map_name;
        }
    }

    /// <summary>
    /// True when the two points are less than 1.0 apart by CalPointDistance.
    /// </summary>
    public static bool IsCanOpenTreasure(float mx, float mz, float targetx, float targetz)
    {
        //距离小于1.0 可打开
        if (CalPointDistance(mx, mz, targetx, targetz) < 1.0f)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Inclusive check: a distance exactly equal to range, which defaults to 3, counts as near.
    /// </summary>
    public static bool IsCheckNearNpc(float mx, float mz, float targetx, float targetz, int range = 3)
    {
        if (CalPointDistance(mx, mz, targetx, targetz) <= range)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// True only beyond 5.0; a distance of exactly 5 gives false.
    /// </summary>
    public static bool IsCanShowFlyShope(float mx, float mz, float targetx, float targetz)
    {
        if (CalPointDistance(mx, mz, targetx, targetz) > 5.0f)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// An NPC missing from the middle layer, or not a Player3D, counts as too far; otherwise the
    /// limit is a distance greater than 2 from the hero.
    /// </summary>
    public static bool IsTooFar(uint npcid)
    {
        Player3D _target_char = DisplayMap.mLayerMid.find_object(npcid) as Player3D;
        if (_target_char != null)
        {
            if (CalPointDistance(DisplayMap.mTarget.GetTransformX(), DisplayMap.mTarget.GetTransformZ(), _target_char.GetTransformX(), _target_char.GetTransformZ()) > 2)
            {
                return true;
            }
        }
        else
        {
            return true;
        }
        return false;
    }

    //是否有限制技能
    public static bool IsMapLimitUseSkill(bool showTip = false)
    {
        return false;
    }

    /// <summary>
    /// Returns the squared distance with no square root, built from absolute coordinates, so
    /// callers must compare it with squared thresholds. Example: (3, 4) against (0, 0) gives 25.
    /// </summary>
    public static float CalDistance(Player3D a, Player3D b)
    {
        float x = (UnityEngine.Mathf.Abs(a.GetTransformX()) - UnityEngine.Mathf.Abs(b.GetTransformX()));
        float z = (UnityEngine.Mathf.Abs(a.GetTransformZ()) - UnityEngine.Mathf.Abs(b.GetTransformZ()));
        return x * x + z * z;
    }

    /// <summary>
    /// Subtracts absolute coordinates before taking the root, so it equals the Euclidean distance
    /// only when all coordinates are non-negative. Example: (3, 4) against (0, 0) gives 5.
    /// </summary>
    public static float CalPointDistance(float ax, float az, float bx, float bz)
    {
        float x = (UnityEngine.Mathf.Abs(ax) - UnityEngine.Mathf.Abs(bx));
        float z = (UnityEngine.Mathf.Abs(az) - UnityEngine.Mathf.Abs(bz));
        return (float)System.Math.Sqrt(x * x + z * z);
    }

    /// <summary>
    /// Packs truncated coordinates into a key: x 12.7 and y 34.2 give 12 * 100000 + 34 = 1200034.
    /// The product is computed in int, so decoding by CheckMapFindMonsterKey only works while 0
    /// &lt;= (int)y &lt; 100000 and x stays small enough not to overflow.
    /// </summary>
    public static long GetMapFindMonsterKey(float x, float y)
    {
        return (int)x * 100000 + (int)y;
    }

    /// <summary>
    /// Decodes the key with long division and remainder (1200034 gives 12 and 34) and returns the
    /// key unchanged if (x, y) lies within 4.0 of that point, otherwise 0.
    /// </summary>
    public static long CheckMapFindMonsterKey(float x, float y, long key)
    {
        float _x = key / 100000;
        float _y = key % 100000;
        if (DisplayMap.CalPointDistance(x, y, _x, _y) <= 4.0f)
        {
            return key;
        }
        return 0;
    }

    /// <summary>
    /// Raycasts on the nav mesh from the hero to (targetX, 0, targetY). A hit within 0.5 of the
    /// start is returned as it is; a farther hit is passed to MathCastHelper.GetTargetBoundPoint
    /// with offset -0.5 at the hero's height. When the ray reports no hit, the hero's own position
    /// is returned.
    /// </summary>
    public static Vector3 GetSkill3Point(float targetX, float targetY)
    {
        Vector3 startPoint = mTarget.GetTransformXYZ();
        Vector3 endPoint = new Vector3(targetX, 0, targetY);
        if (GameRecastManager._instance.Raycast(startPoint, endPoint))//Raycast碰撞
        {
            float[] hitPosition = GameRecastManager._instance.getHitPosition();
            if (DisplayMap.CalPointDistance(startPoint.x, startPoint.z, hitPosition[0], hitPosition[2]) <= 0.5f)
            {
                //不足0.5距离，说明碰撞位置就是
                return new Vector3(hitPosition[0], hitPosition[1], hitPosition[2]);
            }
            else
            {
                //减去距离
                return MathCastHelper.GetTargetBoundPoint(startPoint, new Vector3(hitPosition[0], startPoint.y, hitPosition[2]), -0.5f, 0);
            }
        }
        else
        {//Miss
            return startPoint;
        }
    }

    /// <summary>
    /// Forgets the stored final destination and the pending continuation key, so the next
    /// CrossAutoFindRoad call treats its destination as new.
    /// </summary>
    public static void ResetLastFindData()
    {
        lastEnermyCountryLoadData.Reset();
        mContinuFindRoud = "";
    }

    /// <summary>
    /// mAutoFightState when auto fight is off: IDLE is 0 (the hook controller tests != 0 for the
    /// same check). Nothing gives ANTIADDICTION_IDLE; it takes the next value after the states in
    /// use (0 to 2).
    /// </summary>
    public enum AUTOFIGHTSTATE
    {
        IDLE = 0,
        ANTIADDICTION_IDLE = 3
    }

    /// <summary>
    /// mAutoFightState while auto fight runs: 1 searching for a target, 2 fighting one (the camera
    /// and hook controller test == 2 || == 1 for the same check).
    /// </summary>
    public static class AutoFightState
    {
        public const int AUTO_FIGHT_SEARCH = 1;
        public const int AUTO_FIGHT_LOCK = 2;
    }
}
