/*
 * Keeps one overhead widget glued to a scene entity and fills it with that entity's name, HP bar,
 * guild, couple and follower lines, title and office textures, camp icon, NPC task icon, fortune
 * icons, boss relive timer and flag countdown. SetObjectData binds it to a ghost ID, finds the
 * shared InterGhost record in Global.mInterClient.mMap.mGhosts and the Player3D in
 * DisplayMap.mLayerMid, fills each piece, and subscribes handlers on AllaNor.MsgDispatch that
 * re-run the same helpers when server or settings data changes. Most helpers return early unless a
 * ghost's mID equals currentUserTempID, so every widget can receive every broadcast, and most end
 * in RecalculateHeadInfoRect, which restacks whatever is visible. LateUpdate projects the head
 * point to the screen each frame and, for other entities, shows or hides pieces about twice a
 * second by distance to DisplayMap.mTarget. OnClose, or the next SetObjectData, unsubscribes
 * everything, and Reset blanks the widget.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using System.Text.RegularExpressions;
using System.Collections;
using InterMsg;
using GuildWar;
using DataLibrary;
using BossMeet;
using DG.Tweening;
using LogicLibrary;
using HpBar;

/// <summary>
/// Needs a UIPanel on the same object and TweenPosition components on npcTaskStatus_spr and
/// bossOwner_spr. Awake fetches all three, and later code uses them directly.
/// </summary>
public class SceneHeadNameItemData : MonoBehaviour
{
    /// <summary>
    /// True from the moment SetOfficeTitle starts a texture load until LoadOfficeCompleted runs.
    /// While it is set, RecalculateHeadInfoRect reserves the office slot even though office_render
    /// may still be hidden.
    /// </summary>
    private bool isLoadOffice;
    public UITexture office_tex;
    public UILabel godPowerType_lbl;
    public GameObject xinOryun_go;
    public UILabel timer_lbl;
    public GameObject name_go;//名字和点，幅度的父对象
    public UISprite camp_spr;
    public GameObject root_go;
    public UISprite bossOwner_spr;
    public UISprite npcTaskStatus_spr;
    public GameObject npcTaskEffect_go;
    public UISprite hpColor_spr;
    public string redSliderSpriteName;
    public string greenSliderSpriteName;
    private string pigkillSliderSpriteName = "img_zjm_xxtd";//猪的头顶红色血条
    public UILabel followName_lbl;
    public UISlider hpProgress_sd;
    public UILabel petOwnerName_lbl;
    public UILabel guildName_lbl;
    public UILabel coupleName_lbl;
    public UILabel name_lbl;
    public UILabel bossDieTime_lbl;
    public UISprite guildWarFaction_spr;
    public MeshRenderer title_render;
    public MeshRenderer office_render;
    public UITexture title_tex;
    public UILabel title_lbl;
    public GameObject title_go;
    public GameObject otherName_go;//其他所有的名字父对象
    public GameObject coupleName_npcTaskStatus_go;
    public GameObject topWidget_go;
    public UISprite jiMaoXin_spr;
    public UISprite qiYunSpr_spr;
    public UIGrid xinOryun_grid;

    /// <summary>
    /// The bound ghost's ID. Nearly every Update helper compares a ghost's mID with it before
    /// touching the widget, and its ToString() is the key into mGhosts. Reset puts it back to 0.
    /// </summary>
    public uint currentUserTempID = 0;//当前显示的目标ID
    private Transform followTarget;
    /// <summary>
    /// One of the InterGhost.GHOST_TYPE_* values given to SetObjectData. It decides which listeners
    /// are added, the default head height in SetModelHeight, and whether mount height is added.
    /// </summary>
    private int currentObjectType;//当前显示的目标类型
    private UIPanel selfPanel;
    /// <summary>
    /// Head point above followTarget in world units, built by SetModelHeight. For example, a ghost
    /// with mNameHeight 150 gives (150 + 70) / 100 = 2.2 units up.
    /// </summary>
    private Vector3 nameOffset = new Vector3();//根据每个model的高度配置的偏移值
    /// <summary>
    /// Parking spot far outside the screen. It is used whenever there is no target, no enabled main
    /// camera, or the head point lies outside the camera's front cone. Positions are compared
    /// before assigning, so an already parked widget is not moved again every frame.
    /// </summary>
    private Vector3 farPos = new Vector3(10000, 10000, 0);
    /// <summary>
    /// Holds the cosine of the front view angle, not the angle itself. This lets UpdateSceneHeadPos
    /// test the cone with one dot product of unit vectors: a dot above this value means the head
    /// point lies inside the cone.
    /// </summary>
    private float cameraFrontViewAngle;
    private TweenPosition npcTaskStatusTween;
    private TweenPosition bossOwnerTween;
    private Coroutine delayToHideHpBarCoroutine;
    private Coroutine bossReliveCoroutine;

    /// <summary>
    /// Latest guild war column state and initial position list, cached by UpdateWarData and
    /// UpdateMonsterData. Until they arrive, GetColumnInfo returns null and GetColumnId returns -1,
    /// so UpdateMosterName leaves monster names unchanged.
    /// </summary>
    private GuildWar.Msg_S2C_GuildWar_Update_War_Info Msg_S2C_GuildWar_Update_War_Info;
    private GuildWar.Msg_S2C_GuildWar_Send_Init Msg_S2C_GuildWar_Send_Init;

    private string realmName;
    private string playerName = "";//主角，玩家，怪物，采集物单纯的名字，不包含帮派名称之类
    private Player3D player;//主角，玩家，怪物
    private InterGhost ig;//玩家数据对象，包含名字提供，CardNation，CardFuture_1和CardFuture_2
    /// <summary>
    /// mMonsterTypeID of the dead boss whose relive countdown is showing. OnClickReliveBtn opens
    /// the relive panel only while it is above 0; Reset and a countdown of 0 clear it.
    /// </summary>
    private int bossReliveId;//死亡的boss的id
    /// <summary>
    /// Distance limits read from the map table in Start. float.MaxValue stays in place when the map
    /// has no row or no pair, so no distance test hides anything there. UpdateSceneHeadPos and
    /// UpdateHP compare distances against titleX and nameX.
    /// </summary>
    private float titleX = float.MaxValue;//雕文的显示距离
    private float titleY = float.MaxValue;//雕文的显示距离
    private float nameX = float.MaxValue;//雕文的显示距离
    private float nameY = float.MaxValue;//雕文的显示距离
    /// <summary>
    /// Gates the throttled visibility block in UpdateSceneHeadPos. RecalculateHeadInfoRect sets it
    /// on every run, and Awake's Reset runs that method, so it is already true before the first
    /// SetObjectData.
    /// </summary>
    private bool isLoadTitleComplete = false;//判断是否已经加载政演完成,是否调了RecalculateHeadInfoRect
    /// <summary>
    /// Seconds gathered since the last distance check. The check runs once the value reaches 0.5
    /// and then resets it to 0, so for other entities it fires about twice per second. Starting at
    /// 0.5 lets the first eligible frame run the check at once.
    /// </summary>
    private float checkTitleShowCountTime = 0.5f;//初始为小于0.5秒的数值，保证打开界面先有一次显示隐藏判断
    private bool isShowTopInfo = false;//表示是否显示上面的信息
    /// <summary>
    /// Set while SetInfoShow(false) has hidden root_go. SetName's double-mount code reads it so
    /// that a name refresh does not re-show root_go during that time.
    /// </summary>
    private bool isFlying;//炸弹怪飞起来的时候，隐藏血条等信息
    /// <summary>
    /// Set when UpdateTitle starts loading a title texture. RecalculateHeadInfoRect then reserves
    /// the title slot and places the fortune icons as if a title were shown.
    /// </summary>
    private bool isLoadingTitle = false;//正在加载称号
    /// <summary>
    /// Set once LoadCompleted receives a texture and cleared by Reset. The distance check only
    /// shows or hides title_render while it is true.
    /// </summary>
    private bool isShowTitle = false;//是否显示打开称号的标志
    /// <summary>
    /// Whether the HP bar should currently be up. UpdateHP and DelayToHideHpBar keep it in step
    /// with the bar, and the distance check uses it to bring the bar back when the entity comes
    /// into range.
    /// </summary>
    private bool isShowHp = false;//是否显示血量

    public GameObject reliveBtn_go;
    /// <summary>
    /// Pulls the owner sprite 80 units down from its stacked slot. RecalculateHeadInfoRect adds 30
    /// back when no title is showing, so the net shift is -50 in that case.
    /// </summary>
    private int bossOwnerOffset = -80;
    /// <summary>
    /// Names of the effects currently loaded under the two fortune sprites; null means none yet.
    /// The update methods compare them with the name built for the new state so the same effect is
    /// not loaded twice, and destroy the sprite's children before loading a different one.
    /// </summary>
    public string jimao_effect_go = null;
    public string qiyun_effect_go = null;

    // 好友系统里面返回的 玩家唯一 ID
    public string mUniqueID;

    //UI传值消息通知
    public const string UpdateQiYunOrJiMaoIconShow_Add = "UpdateQiYunOrJiMaoIconShow_Add";


    /// 标记旗子相关属性
    private int flagsCountDownTime = 0;
    /// <summary>
    /// Accumulates Time.deltaTime so that UpdateFlagsRefreshTime can take one second off
    /// flagsCountDownTime per second of scaled game time.
    /// </summary>
    private float flagsTimer = 0.0f;


    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// Map IDs checked by CheckForceNameColorWhite with exact string equality. On any of these
    /// maps, SetName gives players the default name colour after the attack-mode and war colour
    /// rules have run.
    /// </summary>
    private static string[] mapNameColorWhite = { "zysxzs11", "zysxzs12", "zysxzs13", "zysxzs14", "zysxzs15",
        "zysxzs16", "zysxzs17", "zysxzs18", "zysxzs19", "zysxzs110", "zysxfs11", "zysxfs12", "zysxfs13", "zysxfs14", "zysxfs15",
        "zysxfs16", "zysxfs17", "zysxfs18", "zysxfs19", "zysxfs110", "zysxgjs11", "zysxgjs12", "zysxgjs13", "zysxgjs14", "zysxgjs15",
        "zysxgjs16", "zysxgjs17", "zysxgjs18", "zysxgjs19", "zysxgjs110", "zysxss11", "zysxss12", "zysxss13", "zysxss14", "zysxss15", 
        "zysxss16", "zysxss17", "zysxss18", "zysxss19", "zysxss110", "zysxzs2", "zysxfs2", "zysxgjs2", "zysxss2", "calbevo1", "calbevo2",
        "calbevo3", "calbevo4", "calbevo5", "calbevo6", "mwmk"
    };


    /// <summary>
    /// Caches the tweens and the panel before anything else runs, then blanks the widget so every
    /// piece starts hidden until SetObjectData fills it.
    /// </summary>
    private void Awake()
    {
        npcTaskStatusTween = npcTaskStatus_spr.GetComponent<TweenPosition>();
        bossOwnerTween = bossOwner_spr.GetComponent<TweenPosition>();
        selfPanel = GetComponent<UIPanel>();
        // Mathf.Cos takes radians, so CameraFrontViewAngle has to supply the angle in radians for
        // the cone test to match.
        cameraFrontViewAngle = Mathf.Cos(MathCastHelper.CameraFrontViewAngle());
        Reset();
    }

    /// <summary>
    /// Reads the per-map title and name display ranges once. A widget still alive after a map
    /// change keeps the ranges read here.
    /// </summary>
    private void Start()
    {
        if (Global.mInterClient.mMap == null)
            return;
        var data = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
        if (data != null)
        {
            // Each field holds two values separated by '|', such as "12|8". Only a field with at
            // least two parts replaces the defaults.
            string[] title_range = data._title_range.Split('|');
            string[] name_range = data._name_range.Split('|');
            if (title_range.Length > 1)
            {
                titleX = title_range[0].AFToFloat(0);
                titleY = title_range[1].AFToFloat(0);
            }
            if (name_range.Length > 1)
            {
                nameX = name_range[0].AFToFloat(0);
                nameY = name_range[1].AFToFloat(0);
            }
        }
    }

    /// <summary>
    /// Runs every frame: the fortune icon is hidden as soon as its task is gone, and the flag
    /// countdown ticks.
    /// </summary>
    private void Update()
    {
        ListenerQiYunTaskIconState();
        UpdateFlagsRefreshTime();
    }

    /// <summary>
    /// Positioning runs in LateUpdate so the label follows the target after this frame's movement
    /// in Update has been applied.
    /// </summary>
    private void LateUpdate()
    {
        UpdateSceneHeadPos();
    }


    /// <summary>
    /// Binds the widget to one ghost and rebuilds every piece. Callers pass the ghost ID, the
    /// transform to follow and its GHOST_TYPE. Calling it again with the same values, as
    /// UpdateEscortCarName does, refreshes everything at once.
    /// </summary>
    public void SetObjectData(uint userTempID, Transform target, int objectType)
    {
        // Listeners from a previous binding are removed first; without this, a rebound widget
        // would receive each message once per binding.
        RemoveListener();

        currentUserTempID = userTempID;
        followTarget = target;
        currentObjectType = objectType;

        // A null target means there is nothing to follow, so the widget asks SceneUIManager to
        // destroy the head info for that ID instead of showing anything.
        if (target == null)
        {
            SceneUIManager.DestroySceneObjectHeadInfo(userTempID);

            return;
        }

        if (DisplayMap.mLayerMid == null)
            return;

        if (Global.mInterClient.mMap == null)
            return;

        // mGhosts is keyed by the ID as a string. On a miss, the method returns after
        // RemoveListener, leaving the widget unsubscribed and showing whatever Reset or the last
        // binding left.
        if (!Global.mInterClient.mMap.mGhosts.TryGetValue(currentUserTempID.ToString(), out ig))
        {
            LoggerHelper.Debug("SceneHeadNameItemData.SetName,ig==null");

            return;
        }

        //获取神力等级
        int godPowerLevel = 0;
        // The main character's god power level comes from the equip panel logic, while other
        // entities use the level on their ghost record. The same split picks the office: the main
        // character's officeId, the king office for the two king NPC IDs, or otherwise the ghost's
        // officeId.
        if (ig.mID == Global.mInterClient.mMainCharacter.mID)
        {  //获取保存的神力值
            var logic = ModelManager.Instance.Get<GodPowerEquipPanelLogic>();
            if (logic != null && logic.godPowerEquipData != null)
                godPowerLevel = logic.godPowerEquipData.nGodPowerLevel;
        }
        else //为其他玩家神力时
        {
            godPowerLevel = ig.godPowerLevel;
        }
        //根据神力等级显示特定称号
        SetGodPowerName(godPowerLevel);

        //官职判定
        if (ig.mID == Global.mInterClient.mMainCharacter.mID)
            SetOfficeTitle(Global.mInterClient.mMainCharacter.officeId);
        else if (IsKingNpc(AFUtil.ParseInt(ig.mUniqueID, 0)))
            SetOfficeTitle((int)Global.EOffice.king);
        else
            SetOfficeTitle(ig.officeId);

        // Dropped map items get only a name, coloured by item quality. ig.mCloth is the key into
        // InterClient.mItemDesp2, and a missing definition leaves the name unset.
        if (objectType == InterGhost.GHOST_TYPE_MAP_ITEM)
        {
            DisplayObjectItem dropItem = DisplayMap.mLayerMid.find_object(currentUserTempID) as DisplayObjectItem;
            if (dropItem == null)
            {
                LoggerHelper.Debug("SceneHeadNameItemData.SetName,dropItem==null");

                return;
            }
            InterItemDef itemDesp = null;
            if (InterClient.mItemDesp2.TryGetValue(ig.mCloth, out itemDesp) == false)
            {
                // NOTE: 不可能发生
                return;
            }
            dropItem.mName = ig.mName;
            int ColorInt = EquipUtil.GetEffectLabelColorInt(itemDesp._DB._quality);
            // The quality colour is stored on the ghost record as mNameColor as well as being
            // passed to the label.
            ig.mNameColor = ColorInt;
            string ColorOk = ColorFormatHelper.GetHexColorByQuality(itemDesp._DB._quality);
            // For item definition 19011, the ghost's mNumber, shortened by
            // StringHelper.GetShortNum, goes in front of the name. Every other item shows its
            // plain name.
            if (ig.mCloth == 19011)
            {
                string name = StringHelper.BuildString(StringHelper.GetShortNum(ig.mNumber), ig.mName);
                UpdateName(ig, name, ColorInt);
            }
            else
            {
                UpdateName(ig, ig.mName, ColorInt);
            }
        }
        else
        {
            // Every other type must resolve to a Player3D. That instance is kept in the player
            // field, which the distance check, the load callbacks and UpdateName read later.
            player = DisplayMap.mLayerMid.find_object(currentUserTempID) as Player3D;
            if (player == null)
            {
                LoggerHelper.Debug("SceneHeadNameItemData.SetName,displayObject==null");
                return;
            }
            SetName(ig, player);
            // 野怪的 UniqueID 是一个随机 ID 
            this.mUniqueID = ig.mUniqueID;
            // Players and the main character subscribe to name, title, guild, status, mount and
            // ship changes. Changes to the main character's own office only matter when this
            // widget is bound to it, so that listener is added only for GHOST_TYPE_THIS.
            if (objectType == InterGhost.GHOST_TYPE_THIS || objectType == InterGhost.GHOST_TYPE_PLAYER)
            {
                AllaNor.MsgDispatch.AddListener((object)171, (Action<object>)processPlayerChange);
                AllaNor.MsgDispatch.AddListener((object)134, (Action<object>)processAttackModeRes);
                AllaNor.MsgDispatch.AddListener((object)185, (Action<object>)processPKstate_Effect);
                AllaNor.MsgDispatch.AddListener((object)187, (Action<object>)processPlay_Effect);
                AllaNor.MsgDispatch.AddListener((object)100009, (Action<object>)processPlay_Effect);
                AllaNor.MsgDispatch.AddListener((object)132, (Action<object>)S_C_ChangeName);
                AllaNor.MsgDispatch.AddListener((object)803, (Action<object>)OnGuildStateChange);
                AllaNor.MsgDispatch.AddListener((object)800, (Action<object>)OnGuildStateChange);
                AllaNor.MsgDispatch.AddListener((object)CMD_SPC.CMD_SPC_REBORN_DATA_NTF, (Action<object>)cNotifyRebornAttributeChange);
                AllaNor.MsgDispatch.AddListener((object)100035, (Action<object>)RefreshSpirit);
                AllaNor.MsgDispatch.AddListener((object)882, (Action<object>)RefreshTeamQi);
                AllaNor.MsgDispatch.AddListener((object)884, (Action<object>)RefreshTeamQi);
                AllaNor.MsgDispatch.AddListener((object)889, (Action<object>)RefreshTeamQi);
                AllaNor.MsgDispatch.AddListener((object)893, (Action<object>)RefreshTeamQi);
                AllaNor.MsgDispatch.AddListener((object)895, (Action<object>)RefreshTeamQi);
                AllaNor.MsgDispatch.AddListener((object)897, (Action<object>)RefreshTeamQi);
                AllaNor.MsgDispatch.AddListener((object)CMD_SPC.CMD_SPC_REALMNAMEINFO_NTF, (Action<object>)processRealmInfo);
                AllaNor.MsgDispatch.AddListener((object)CMD_SPC.CMD_SPC_USE_TITLE_RES, (Action<object>)processTitleUsed);
                AllaNor.MsgDispatch.AddListener((object)CMD_SPC.CMD_SPC_VIP_MSG, (Action<object>)cNotifyVipChange);
                AllaNor.MsgDispatch.AddListener((object)100186, (Action<object>)UpdateWarRoleCamp);
                AllaNor.MsgDispatch.AddListener((object)Scene.CMD_SPC.CMD_SPC_STATUS, (Action<object>)cNotifyStatusChange);
                AllaNor.MsgDispatch.AddListener((object)CMD_SPC.CMD_SPC_DOUBLEMOUNT_STATE_NTF, (Action<object>)processDoubleMountStateNtfy);
                AllaNor.MsgDispatch.AddListener((object)CMD_SPC.CMD_SPC_UPDATESHIP_STATE_NTF, (Action<object>)processUpdateShipInfoNtfy);
                AllaNor.MsgDispatch.AddListener((object)CMD_SPC.CMD_SPC_BATTLESTATE_NTF, (Action<object>)processUpdateBattleStateNtfy);
                AllaNor.MsgDispatch.AddListener((object)GodPowerEquipPanelLogic.UPDATE_ENTERGAME_SENDDATA, new Action<object>(UpdateEnterGameSendData));
                AllaNor.MsgDispatch.AddListener((object)UpdateQiYunOrJiMaoIconShow_Add, new Action<object>(ServeiceRefreshQiYunIcon));
                AllaNor.MsgDispatch.AddListener((object)Nation.EventChangePlayerOfficeId, (Action<object>)ChangePlayerOfficeId);
                if (objectType == InterGhost.GHOST_TYPE_THIS)
                    AllaNor.MsgDispatch.AddListener((object)Nation.EventChangeOffice, (Action<object>)ChangeMyOfficeId);

                // Title, owner sprite and, on the map whose ID is exactly "ghz", the guild war
                // camp icon are filled once here; their handlers refresh them later.
                UpdateTitle(ig, player);
                UpdateDynamicOwner(ig, player);
                if (Global.mInterClient.mMap.mMap_ID.Equals("ghz"))
                    UpdateGuildWarCampTitle(ig);
            }
            else if (objectType == InterGhost.GHOST_TYPE_MONSTER || objectType == InterGhost.GHOST_TYPE_NPC)
            {
                // Monsters and NPCs listen for name changes, boss death, flag parameters,
                // damageability and avatar changes instead of the player set.
                AllaNor.MsgDispatch.AddListener((object)CMD_SPC.CMD_SPC_UPDATE_NAME, (Action<object>)processNPCNameChange);
                AllaNor.MsgDispatch.AddListener((object)100185, (Action<object>)UpdateMosterName);
                AllaNor.MsgDispatch.AddListener((object)CMD_SPC.CMD_SPC_BOSSDIE_NTF, (Action<object>)ProcessBossDie);
                AllaNor.MsgDispatch.AddListener((object)CMD_SPC.CMD_SPC_RESOURCE_FLAG_PARAM, (Action<object>)UpdateBorderFlagParam);
                AllaNor.MsgDispatch.AddListener((object)"BossSystemViewData_UpdateBeHurtData", (Action<object>)UpdateBeHurtData);
                AllaNor.MsgDispatch.AddListener((object)"PigAvatarChange", (Action<object>)UpdateMonsterName);
                // NPCs get the task status icon. Monsters get a boss relive countdown, the HP bar
                // sprite chosen by damageability, and the flag timer seeded from ig.flagParam.
                if (objectType == InterGhost.GHOST_TYPE_NPC)
                {
                    AllaNor.MsgDispatch.AddListener((object)CMD_SPC.CMD_SPC_NPC_SHOWFLAGS_TYPE, (Action<object>)processNpcShowFlags);

                    UpdateNpcTaskStateIcon(ig);
                }
                else if (objectType == InterGhost.GHOST_TYPE_MONSTER)
                {
                    UpdateBossReliveTime(ig);

                    //【小喇叭：1-4-4联动皇陵】
                    UpdateBorderFlagHpSpr(ig);

                    UpdateBorderFlagParam(ig.flagParam);
                }
            }
            // These run for every non-item type once the type-specific setup is done. AddListener
            // last subscribes the handlers that all such widgets share.
            UpdateHPColor(ig, player.hpBarColor);
            UpdateHP(ig, ig.mHp, ig.mMaxHp);
            ShowCountryFlag(ig, player);
            UpdateJiMaoXin(ig.jimaoxin);
            UpdateQiYun(ig.qiyun);
            AddListener();
        }

        // Runs after the display object lookup because SetModelHeight reads the player field to
        // decide whether swimming uses the ship ID.
        SetModelHeight(ig);

        // Other entities whose Player3D does not force name and HP start with the name group and
        // follower name hidden. The distance check in UpdateSceneHeadPos shows them again once
        // they are within nameX.
        if (player != null && !player.mIsMain && !player.ShowName_Hp)
        {
            GameObjectExpand.AFHide(name_go);
            GameObjectExpand.AFHide(followName_lbl.gameObject);
        }
        else
        {
            GameObjectExpand.AFShow(name_go);
            GameObjectExpand.AFShow(followName_lbl.gameObject);
        }
    }

    /// <summary>
    /// 设置神力名称根据神力等级
    /// </summary>
    /// <param name="godPowerLevel"></param>
    private void SetGodPowerName(int godPowerLevel)
    {
        // Looks up the god power row for the level. The label shows the row's name, and is hidden
        // when there is no row or the name is empty. While the label is active, name layout
        // elsewhere shifts the camp icon 25 units further left.
        GodPowerValueLevelDB logic = JsonDB.Get_GodPowerValueLevelDB(godPowerLevel);
        if (logic != null)
        {
            if (!string.IsNullOrEmpty(logic._name))
            {
                GameObjectExpand.AFShow(godPowerType_lbl.gameObject);
                godPowerType_lbl.text = logic._name;
            }
            else
            {
                GameObjectExpand.AFHide(godPowerType_lbl.gameObject);
            }
        }
        else
        {
            GameObjectExpand.AFHide(godPowerType_lbl.gameObject);
        }
    }

    /// <summary>
    /// 修改玩家官阶
    /// </summary>
    /// <param name="param"></param>
    private void ChangePlayerOfficeId(object param)
    {
        // Applies only when the change is for the bound ghost. The new officeId is also written
        // into the shared ghost record, so the distance check in UpdateSceneHeadPos tests the new
        // office too.
        Country.s_c_Inform_office_change obj = param as Country.s_c_Inform_office_change;
        if (ig != null && ig.mID == (long)obj.srcId)
        {
            ig.officeId = obj.newOffice;
            LoggerHelper.Debug("玩家官职称号显示==officeId-->" + ig.officeId);
            SetOfficeTitle(ig.officeId);
        }
    }

    private void ChangeMyOfficeId(object param)
    {
        // Only a widget bound to the main character reacts. The new office is read from the main
        // character record rather than from the message.
        if (currentObjectType == InterGhost.GHOST_TYPE_THIS)
            SetOfficeTitle(Global.mInterClient.mMainCharacter.officeId);
    }

    private void SetOfficeTitle(int officeId)
    {
        country_officeDB logic = JsonDB.Get_country_officeDB(officeId);
        // The office texture is loaded only when the office row exists and its _playerTitle is
        // non-empty and not the string form of EOffice.none; otherwise office_tex is hidden. The
        // texture path is data_TitleTexturePath followed by _playerTitle.
        if (logic != null && !string.IsNullOrEmpty(logic._playerTitle) && !logic._playerTitle.Equals(((int)Global.EOffice.none).ToString()))
        {
            isLoadOffice = true;
            UITextureParam param = new UITextureParam(office_tex.gameObject);
            param.texturePath = AssetsManager.data_TitleTexturePath + logic._playerTitle;
            param.texture = office_tex;
            param.isMakePixelPerfect = true;
            param.loadDoneAction = LoadOfficeCompleted;
            UITextureManager.Instance.LoadTexture(param, true);
        }
        else
            GameObjectExpand.AFHide(office_tex.gameObject);
    }

    private void LoadOfficeCompleted(Texture tex, UITextureParam texParam)
    {
        // The loaded texture goes into both material slots, and the render is scaled to one tenth
        // of the texture's pixel size. A 200 x 60 texture gives scale x 20 and z 6;
        // RecalculateHeadInfoRect multiplies z by 10 again to get back 60 layout units.
        if (texParam.texture != null)
        {
            GameObjectExpand.AFShow(office_render.gameObject);
            office_render.material.SetTexture("_main", texParam.texture.mainTexture);
            office_render.material.SetTexture("_aplha_texture", texParam.texture.mainTexture);
            office_render.transform.AFSetScaleX(tex.width * 0.1f);
            office_render.transform.AFSetScaleZ(tex.height * 0.1f);
        }

        RecalculateHeadInfoRect();

        // Other entities hide the office right away; the distance check brings it back within
        // nameX when the office row is valid. The flags are updated last, so the relayout above
        // still reserved the office slot.
        if (player != null)
            if (!player.mIsMain)
            {
                GameObjectExpand.AFHide(office_render.gameObject);
            }
        isLoadOffice = false;
        isLoadTitleComplete = true;
    }

    /// <summary>
    /// 是不是皇帝npc
    /// </summary>
    /// <returns></returns>
    private bool IsKingNpc(int npc_id)
    {
        // True only for the two NPC unique IDs listed. SetObjectData and the distance check treat
        // such an NPC as holding the king office.
        return (npc_id == 10401 || npc_id == 10421);
    }

    #region 【小喇叭：1-4-4联动皇陵】
    /// <summary>
    /// Picks the HP bar sprite. Because &amp;&amp; binds tighter than ||, the bar is green when the
    /// ghost cannot be hurt (mIsBeHurt 0), or when it is a monster in the main character's nonzero
    /// team; otherwise it is red.
    /// </summary>
    private void UpdateBorderFlagHpSpr(InterGhost ig)
    {
        if (ig == null)
        {
            return;
        }

        Player3D displayObject = DisplayMap.mLayerMid.find_object(ig.mID) as Player3D;
        if (ig.mIsBeHurt == 0
        || displayObject != null
        && displayObject.mObjectType == InterGhost.GHOST_TYPE_MONSTER
        && ig.mTeamID > 0
        && ig.mTeamID == Global.mInterClient.mMainCharacter.mTeamID)
        {
            this.hpColor_spr.spriteName = greenSliderSpriteName;
        }
        else
        {
            this.hpColor_spr.spriteName = redSliderSpriteName;
        }

        #region 猪 
        InterGhost displayObjData = ig;
        // Pig monsters override that choice using guild activity data keyed by ghost ID: green for
        // the main character's guild, own nation or ally nation, and red otherwise. A pig missing
        // from pigMeetDatas keeps the earlier colour.
        if (Global.MonsterIsPig(displayObjData.mUniqueID))
        {
            BossMeet.S_C_MeetGuildPig data = null;
            LogicLibrary.BangPaiActivityPanelLogic panel = ModelManager.Instance.Get<LogicLibrary.BangPaiActivityPanelLogic>();
            if (panel.pigMeetDatas.TryGetValue(displayObjData.mID, out data) && data != null)
            {
                if (Global.mInterClient.mMainCharacter.mGuildName == data.sGuildName)
                {
                    hpColor_spr.spriteName = greenSliderSpriteName;
                }
                else if (Global.mInterClient.mMainCharacter.mNation == displayObjData.mNation)
                {
                    hpColor_spr.spriteName = greenSliderSpriteName;
                }
                else if (Global.mInterClient.mMainCharacter.mAllyNation == displayObjData.mNation)
                {
                    hpColor_spr.spriteName = greenSliderSpriteName;
                }
                else
                {
                    hpColor_spr.spriteName = redSliderSpriteName;
                }

                //狩猎情况下
                if (data.nKillFlag == 1)
                {
                    // A kill flag of 1 wins over every relation colour above.
                    hpColor_spr.spriteName = pigkillSliderSpriteName;
                }
            }

        }
        #endregion
    }
    #endregion

    /// <summary>
    /// Call when the widget is released. Unsubscribing first stops handlers from refilling pieces
    /// that Reset is about to hide.
    /// </summary>
    public void OnClose()
    {
        RemoveListener();
        Reset();

    }

    /// <summary>
    /// Stops the HP hide timer and the boss countdown first, so neither coroutine writes into the
    /// blanked widget later. Clearing followTarget makes UpdateSceneHeadPos park the widget at
    /// farPos on the next frame.
    /// </summary>
    private void Reset()
    {
        if (delayToHideHpBarCoroutine != null)
            StopCoroutine(delayToHideHpBarCoroutine);
        if (bossReliveCoroutine != null)
            StopCoroutine(bossReliveCoroutine);

        GameObjectExpand.AFHide(npcTaskStatus_spr.gameObject);
        GameObjectExpand.AFHide(followName_lbl.gameObject);
        GameObjectExpand.AFHide(hpProgress_sd.gameObject);
        GameObjectExpand.AFHide(petOwnerName_lbl.gameObject);
        GameObjectExpand.AFHide(guildName_lbl.gameObject);
        GameObjectExpand.AFHide(coupleName_lbl.gameObject);
        GameObjectExpand.AFHide(name_lbl.gameObject);
        GameObjectExpand.AFHide(bossDieTime_lbl.gameObject);
        GameObjectExpand.AFHide(guildWarFaction_spr.gameObject);
        GameObjectExpand.AFHide(jiMaoXin_spr.gameObject);
        GameObjectExpand.AFHide(qiYunSpr_spr.gameObject);
        GameObjectExpand.AFHide(timer_lbl.gameObject);
        GameObjectExpand.AFHide(title_render.gameObject);
        GameObjectExpand.AFHide(bossOwner_spr.gameObject);
        GameObjectExpand.AFHide(reliveBtn_go);
        bossReliveId = 0;

        currentUserTempID = 0;
        followTarget = null;
        isShowHp = false;
        isShowTitle = false;

        // The camp icon parent is hidden and the name is recentred at x 0, undoing the shift that
        // ShowCountryFlag applies when the icon is shown.
        GameObjectExpand.AFHide(camp_spr.transform.parent.gameObject);
        name_lbl.transform.AFSetX(0);

        RecalculateHeadInfoRect();
    }

    /// <summary>
    /// Handlers shared by every non-item binding: NPC talk and function windows, name additions,
    /// resource info, guild war data, title and name settings, HP and HP colour, dynamic owner,
    /// guild info and the two fortune icons.
    /// </summary>
    private void AddListener()
    {

        AllaNor.MsgDispatch.AddListener((object)CMD_SPC.CMD_SPC_NPC_TALK, (Action<object>)NpcTalkWindow);
        AllaNor.MsgDispatch.AddListener((object)Function.CMD_SPC.CMD_SPC_USEFUNC_NTF, (Action<object>)NpcTalkWindow);
        AllaNor.MsgDispatch.AddListener((object)CMD_SPC.CMD_SPC_UPDATE_NAME_ADD, (Action<object>)processNameAdd);
        AllaNor.MsgDispatch.AddListener((object)CMD_SPC.CMD_RED_RESINFO_PLAYER, (Action<object>)cResInfoPlayer);

        AllaNor.MsgDispatch.AddListener((object)"GuildWarPanelLogic_UPDATE_WAR_DATA", (Action<object>)UpdateWarData);
        AllaNor.MsgDispatch.AddListener((object)"GuildWarPanelLogic_UPDATE_MONSTER_DATA", (Action<object>)UpdateMonsterData);
        AllaNor.MsgDispatch.AddListener((object)Scene.CMD_SPC.EventOnSettingTitleActive, new Action<object>(OnSettingTitleActive));
        AllaNor.MsgDispatch.AddListener((object)Scene.CMD_SPC.EventOnSettingNameActive, new Action<object>(OnSettingNameActive));
        AllaNor.MsgDispatch.AddListener((object)CMD_SPC.CMD_SPC_IMPROVEHPNOTIFY, (Action<object>)UpdateSceneObjectHPColor);
        AllaNor.MsgDispatch.AddListener((object)CMD_SPC.CMD_SPC_UPDATEHP, (Action<object>)UpdateSceneObjectHP);
        AllaNor.MsgDispatch.AddListener((object)CMD_SPC.CMD_SPC_DYNAMICOWNERINFO_CHANGE, (Action<object>)ProcessDynamicOwnerInfoChange);
        AllaNor.MsgDispatch.AddListener((object)YunShiPanelView.UPDATE_QIYUN_DATA, (Action<object>)UpdateQiYun);
        AllaNor.MsgDispatch.AddListener((object)JiMaoXinChangePanelView.UPDATE_JIMAOXIN_DATA, (Action<object>)UpdateJiMaoXin);
        AllaNor.MsgDispatch.AddListener((object)163, (Action<object>)UpdateGhostGuildInfo);
    }

    /// <summary>
    /// Removes the union of every subscription that SetObjectData and AddListener can make,
    /// whatever the bound type, so one call clears any binding. Handlers registered as new
    /// Action&lt;object&gt;(...) still match, because delegates with the same target and method
    /// compare equal.
    /// </summary>
    private void RemoveListener()
    {
        AllaNor.MsgDispatch.RemoveListener((object)171, (Action<object>)processPlayerChange);
        AllaNor.MsgDispatch.RemoveListener((object)134, (Action<object>)processAttackModeRes);
        AllaNor.MsgDispatch.RemoveListener((object)185, (Action<object>)processPKstate_Effect);
        AllaNor.MsgDispatch.RemoveListener((object)187, (Action<object>)processPlay_Effect);
        AllaNor.MsgDispatch.RemoveListener((object)100009, (Action<object>)processPlay_Effect);
        AllaNor.MsgDispatch.RemoveListener((object)132, (Action<object>)S_C_ChangeName);
        AllaNor.MsgDispatch.RemoveListener((object)803, (Action<object>)OnGuildStateChange);
        AllaNor.MsgDispatch.RemoveListener((object)800, (Action<object>)OnGuildStateChange);
        AllaNor.MsgDispatch.RemoveListener((object)CMD_SPC.CMD_SPC_REBORN_DATA_NTF, (Action<object>)cNotifyRebornAttributeChange);
        AllaNor.MsgDispatch.RemoveListener((object)100035, (Action<object>)RefreshSpirit);
        AllaNor.MsgDispatch.RemoveListener((object)882, (Action<object>)RefreshTeamQi);
        AllaNor.MsgDispatch.RemoveListener((object)884, (Action<object>)RefreshTeamQi);
        AllaNor.MsgDispatch.RemoveListener((object)889, (Action<object>)RefreshTeamQi);
        AllaNor.MsgDispatch.RemoveListener((object)893, (Action<object>)RefreshTeamQi);
        AllaNor.MsgDispatch.RemoveListener((object)895, (Action<object>)RefreshTeamQi);
        AllaNor.MsgDispatch.RemoveListener((object)897, (Action<object>)RefreshTeamQi);
        AllaNor.MsgDispatch.RemoveListener((object)CMD_SPC.CMD_SPC_REALMNAMEINFO_NTF, (Action<object>)processRealmInfo);
        AllaNor.MsgDispatch.RemoveListener((object)CMD_SPC.CMD_SPC_USE_TITLE_RES, (Action<object>)processTitleUsed);
        AllaNor.MsgDispatch.RemoveListener((object)CMD_SPC.CMD_SPC_VIP_MSG, (Action<object>)cNotifyVipChange);
        AllaNor.MsgDispatch.RemoveListener((object)100186, (Action<object>)UpdateWarRoleCamp);
        AllaNor.MsgDispatch.RemoveListener((object)Scene.CMD_SPC.CMD_SPC_STATUS, (Action<object>)cNotifyStatusChange);
        AllaNor.MsgDispatch.RemoveListener((object)CMD_SPC.CMD_SPC_DOUBLEMOUNT_STATE_NTF, (Action<object>)processDoubleMountStateNtfy);
        AllaNor.MsgDispatch.RemoveListener((object)CMD_SPC.CMD_SPC_UPDATESHIP_STATE_NTF, (Action<object>)processUpdateShipInfoNtfy);
        AllaNor.MsgDispatch.RemoveListener((object)CMD_SPC.CMD_SPC_UPDATE_NAME, (Action<object>)processNPCNameChange);
        AllaNor.MsgDispatch.RemoveListener((object)100185, (Action<object>)UpdateMosterName);
        AllaNor.MsgDispatch.RemoveListener((object)CMD_SPC.CMD_SPC_BOSSDIE_NTF, (Action<object>)ProcessBossDie);
        AllaNor.MsgDispatch.RemoveListener((object)CMD_SPC.CMD_SPC_NPC_SHOWFLAGS_TYPE, (Action<object>)processNpcShowFlags);
        AllaNor.MsgDispatch.RemoveListener((object)CMD_SPC.CMD_SPC_NPC_TALK, (Action<object>)NpcTalkWindow);
        AllaNor.MsgDispatch.RemoveListener((object)Function.CMD_SPC.CMD_SPC_USEFUNC_NTF, (Action<object>)NpcTalkWindow);
        AllaNor.MsgDispatch.RemoveListener((object)CMD_SPC.CMD_SPC_UPDATE_NAME_ADD, (Action<object>)processNameAdd);
        AllaNor.MsgDispatch.RemoveListener((object)CMD_SPC.CMD_RED_RESINFO_PLAYER, (Action<object>)cResInfoPlayer);
        AllaNor.MsgDispatch.RemoveListener((object)"GuildWarPanelLogic_UPDATE_WAR_DATA", (Action<object>)UpdateWarData);
        AllaNor.MsgDispatch.RemoveListener((object)"GuildWarPanelLogic_UPDATE_MONSTER_DATA", (Action<object>)UpdateMonsterData);
        AllaNor.MsgDispatch.RemoveListener((object)Scene.CMD_SPC.EventOnSettingTitleActive, new Action<object>(OnSettingTitleActive));
        AllaNor.MsgDispatch.RemoveListener((object)Scene.CMD_SPC.EventOnSettingNameActive, new Action<object>(OnSettingNameActive));
        AllaNor.MsgDispatch.RemoveListener((object)CMD_SPC.CMD_SPC_IMPROVEHPNOTIFY, (Action<object>)UpdateSceneObjectHPColor);
        AllaNor.MsgDispatch.RemoveListener((object)CMD_SPC.CMD_SPC_UPDATEHP, (Action<object>)UpdateSceneObjectHP);
        AllaNor.MsgDispatch.RemoveListener((object)CMD_SPC.CMD_SPC_DYNAMICOWNERINFO_CHANGE, (Action<object>)ProcessDynamicOwnerInfoChange);
        AllaNor.MsgDispatch.RemoveListener((object)CMD_SPC.CMD_SPC_RESOURCE_FLAG_PARAM, (Action<object>)UpdateBorderFlagParam);
        AllaNor.MsgDispatch.RemoveListener((object)"BossSystemViewData_UpdateBeHurtData", (Action<object>)UpdateBeHurtData);
        AllaNor.MsgDispatch.RemoveListener((object)"PigAvatarChange", (Action<object>)UpdateMonsterName);
        AllaNor.MsgDispatch.RemoveListener((object)CMD_SPC.CMD_SPC_BATTLESTATE_NTF, (Action<object>)processUpdateBattleStateNtfy);
        AllaNor.MsgDispatch.RemoveListener((object)GodPowerEquipPanelLogic.UPDATE_ENTERGAME_SENDDATA, new Action<object>(UpdateEnterGameSendData));
        AllaNor.MsgDispatch.RemoveListener((object)UpdateQiYunOrJiMaoIconShow_Add, new Action<object>(ServeiceRefreshQiYunIcon));
        AllaNor.MsgDispatch.RemoveListener((object)163, (Action<object>)UpdateGhostGuildInfo);
        AllaNor.MsgDispatch.RemoveListener((object)YunShiPanelView.UPDATE_QIYUN_DATA, (Action<object>)UpdateQiYun);
        AllaNor.MsgDispatch.RemoveListener((object)JiMaoXinChangePanelView.UPDATE_JIMAOXIN_DATA, (Action<object>)UpdateJiMaoXin);
        AllaNor.MsgDispatch.RemoveListener((object)Nation.EventChangePlayerOfficeId, (Action<object>)ChangePlayerOfficeId);
        AllaNor.MsgDispatch.RemoveListener((object)Nation.EventChangeOffice, (Action<object>)ChangeMyOfficeId);
    }

    private void UpdateSceneHeadPos()
    {
        // With no target, or no enabled main camera, the widget is parked off screen and nothing
        // else runs this frame, including the distance check.
        if (followTarget == null)
        {
            if (transform.position != farPos)
                transform.position = farPos;

            return;
        }

        if (CameraManager.MainCamera == null || !CameraManager.MainCamera.enabled)
        {
            if (transform.position != farPos)
                transform.position = farPos;

            return;
        }

        // This is the vector from the camera to the head point. Comparing its unit version with
        // the camera's forward against cameraFrontViewAngle keeps points behind or beside the
        // camera from being projected onto the screen.
        Vector3 cameraForward = followTarget.position + nameOffset - CameraManager.MainCamera.transform.position;
        Vector3 dir = CameraManager.MainCamera.transform.forward;
        if (Vector3.Dot(dir.normalized, cameraForward.normalized) > cameraFrontViewAngle)
        {
            // WorldToScreenPos returns depth in z. The panel depth is set to -z so nearer labels,
            // with smaller z, draw above farther ones; for z 12.5 the depth becomes -12. z is then
            // cleared so the widget itself sits on the UI plane.
            Vector3 worldPos = MathCastHelper.WorldToScreenPos(followTarget.position + nameOffset, true);
            if (transform.position != worldPos)
            {
                selfPanel.depth = (int)-worldPos.z;
                worldPos.z = 0;
                transform.position = worldPos;
            }
        }
        else if (transform.position != farPos)
            transform.position = farPos;

        // Throttled visibility pass, gated by isLoadTitleComplete and timed by
        // checkTitleShowCountTime.
        if (isLoadTitleComplete)
        {
            if (checkTitleShowCountTime < 0.5f)
            {
                checkTitleShowCountTime += Time.deltaTime;
                return;
            }

            //在玩家，怪物宠物，采集物才会隐藏
            if (DisplayMap.mTarget != null && player != null && !player.mIsMain)
            {
                // Only other entities with a reference target take part. The distance is measured
                // from this entity to DisplayMap.mTarget, with the target's Z taken as an absolute
                // value.
                checkTitleShowCountTime = 0;
                float distance = DisplayMap.CalPointDistance(player.GetTransformX(), player.GetTransformZ(),
                    DisplayMap.mTarget.GetTransformX(), Mathf.Abs(DisplayMap.mTarget.GetTransformZ()));
                if (isShowTitle)
                {
                    // The title is toggled by distance only when a title other than 0 or 11401 is
                    // in use and neither title-hiding setting is on. Within titleX it is shown;
                    // beyond it, it is hidden.
                    if (ig != null && ig.mUsedTitles[0] != 11401 && ig.mUsedTitles[0] != 0 && !Setting3DStatic.hideOtherTitle && !Setting3DStatic.hideTitle)
                    {
                        if (distance <= titleX)
                        {
                            if (!title_render.gameObject.activeSelf)
                                GameObjectExpand.AFShow(title_render.gameObject);
                        }
                        else if (title_render.gameObject.activeSelf)
                            GameObjectExpand.AFHide(title_render.gameObject);
                    }
                }

                // King NPCs are given the king office on the shared ghost record on each pass, so
                // the office check below finds a valid row for them.
                if (IsKingNpc(AFUtil.ParseInt(ig.mUniqueID, 0)))
                    ig.officeId = (int)Global.EOffice.king;
                // The office render is shown only within nameX and when the office row would pass
                // the same test SetOfficeTitle uses; every other case hides it.
                if (distance <= nameX && ig != null && ig.officeId > 0)
                {
                    country_officeDB logic3 = JsonDB.Get_country_officeDB(ig.officeId);
                    if (logic3 != null && !string.IsNullOrEmpty(logic3._playerTitle) && !logic3._playerTitle.Equals(((int)Global.EOffice.none).ToString()))
                        GameObjectExpand.AFShow(office_render.gameObject);
                    else
                        GameObjectExpand.AFHide(office_render.gameObject);
                }
                else
                    GameObjectExpand.AFHide(office_render.gameObject);

                // Within nameX, or at any distance for a pig, the name groups come back. The
                // follower name returns only if it has text, and the HP bar only if isShowHp says
                // it should be up.
                if (distance <= nameX || Global.MonsterIsPig(player.mUniqueID))
                {
                    //在野怪和怪影情况下，重置名字信息
                    if (!followName_lbl.gameObject.activeSelf && !string.IsNullOrEmpty(followName_lbl.text))
                        GameObjectExpand.AFShow(followName_lbl.gameObject);
                    if (!name_go.activeSelf)
                        GameObjectExpand.AFShow(name_go);
                    if (!otherName_go.activeSelf)
                        GameObjectExpand.AFShow(otherName_go);
                    if (!coupleName_npcTaskStatus_go.activeSelf)
                        GameObjectExpand.AFShow(coupleName_npcTaskStatus_go);
                    if (!topWidget_go.activeSelf)
                        GameObjectExpand.AFShow(topWidget_go);
                    if (isShowHp && !hpProgress_sd.gameObject.activeSelf)
                        GameObjectExpand.AFShow(hpProgress_sd.gameObject);
                }
                else
                {
                    // Beyond nameX, the groups are hidden only when name_go is still active and
                    // the Player3D does not force name and HP.
                    if (name_go.activeSelf && !player.ShowName_Hp)
                    {
                        GameObjectExpand.AFHide(name_go);
                        GameObjectExpand.AFHide(otherName_go);
                        GameObjectExpand.AFHide(followName_lbl.gameObject);
                        GameObjectExpand.AFHide(coupleName_npcTaskStatus_go);
                        GameObjectExpand.AFHide(topWidget_go);
                        GameObjectExpand.AFHide(hpProgress_sd.gameObject);
                    }
                }
            }
            else
            {
                // This branch also covers a missing target or player. Only the main character's
                // other-names group is forced on here; the hide branch above never runs for it.
                if (player != null && player.mIsMain)
                    GameObjectExpand.AFShow(otherName_go);
            }

            // Relayout runs after every pass of this block, since any toggle above can change
            // which pieces are stacked.
            RecalculateHeadInfoRect();
        }
    }

    /// <summary>
    /// 设置显示的模型的高度，主要用于坐骑或者模型高低不同的怪物，NPC的情况
    /// </summary>
    private void SetModelHeight(InterGhost ghost)
    {
        // Ignores ghosts other than the bound one and does nothing before a target is set.
        if (ghost.mID != currentUserTempID)
            return;

        if (followTarget == null)
            return;

        // Raw height in layout units: mNameHeight plus 70 when the ghost supplies one, otherwise
        // 80 for map items and 180 for everything else.
        if (ghost.mNameHeight > 0)
            nameOffset = new Vector3(0, (ghost.mNameHeight + 70), 0);
        else
        {
            if (currentObjectType == InterGhost.GHOST_TYPE_MAP_ITEM)
                nameOffset = new Vector3(0, 80, 0);
            else
                nameOffset = new Vector3(0, 180, 0);
        }

        // Players and the main character add mount heights. The ship appearance ID wins;
        // otherwise, when the Player3D reports checkIdSwim, the ghost's mShipID is used. With a
        // nonzero ID, both the rider height and the rider name height for that ID and gender are
        // added.
        if (currentObjectType == InterGhost.GHOST_TYPE_THIS || currentObjectType == InterGhost.GHOST_TYPE_PLAYER)
        {
            int swimId = 0;
            if (player != null && player.checkIdSwim)
                swimId = ghost.mShipID;
            int id = ghost.GetAppearanceID(Define.SHOW_SHIP_APPEARANGEID) != 0 ? ghost.GetAppearanceID(Define.SHOW_SHIP_APPEARANGEID) : swimId;
            if (id != 0)
            {
                float riderHeight = DisplayGround.GetMountingY(id, ghost.mGhostGender);
                nameOffset.y += riderHeight;
                float riderNameHeight = DisplayGround.GetMountingNameY(id, ghost.mGhostGender);
                nameOffset.y += riderNameHeight;
            }
        }

        // Converts to world units: 180 becomes 1.8, and 150 + 70 with a mount adding 60 becomes
        // 2.8.
        nameOffset /= 100;
    }

    /// <summary>
    /// Stacks the visible pieces from the bottom up. yPos starts at the follower label's current y.
    /// Each visible piece is centred at yPos plus half its height, then yPos grows by that height
    /// plus 2. With the follower hidden and yPos 0, a 10-high bar lands at 5 (yPos 12), a 24-high
    /// name at 24 (yPos 38) and a 20-high guild line at 48 (yPos 60). Integer heights make odd
    /// halves round down.
    /// </summary>
    private void RecalculateHeadInfoRect()
    {
        // Every piece takes name_go's x, so they all stay aligned with the name row.
        Vector3 name_go_pos = name_go.transform.localPosition;
        float yPos = followName_lbl.transform.localPosition.y;
        const float spaceOffYPos = 2;
        if (followName_lbl.gameObject.activeInHierarchy && !string.IsNullOrEmpty(followName_lbl.text))
        {
            followName_lbl.transform.localPosition = new Vector3(name_go_pos.x, yPos, 0);
            yPos += followName_lbl.height + spaceOffYPos;
        }

        if (hpProgress_sd.gameObject.activeInHierarchy)
        {
            hpProgress_sd.transform.localPosition = new Vector3(name_go_pos.x, yPos + hpProgress_sd.foregroundWidget.height / 2, 0);
            yPos += hpProgress_sd.foregroundWidget.height + spaceOffYPos;
        }

        if (name_go.activeInHierarchy)
        {
            int height = name_lbl.height;
            // When the camp icon is shown, its height scaled by its parent's x scale replaces the
            // name label height for this row.
            if (camp_spr.gameObject.activeSelf)
                height = (int)(camp_spr.height * camp_spr.transform.parent.localScale.x);

            name_go.transform.localPosition = new Vector3(name_go_pos.x, yPos + height / 2, 0);
            //需要加上 camp_spr 的高度
            yPos += height + spaceOffYPos;
        }

        // The pet owner, guild and boss timer labels share one row under otherName_go. Its height
        // is always taken from guildName_lbl, whichever of the three has text.
        if ((guildName_lbl.gameObject.activeInHierarchy && !string.IsNullOrEmpty(guildName_lbl.text))
            || (bossDieTime_lbl.gameObject.activeInHierarchy && !string.IsNullOrEmpty(bossDieTime_lbl.text))
            || (petOwnerName_lbl.gameObject.activeInHierarchy && !string.IsNullOrEmpty(petOwnerName_lbl.text)))
        {
            otherName_go.transform.localPosition = new Vector3(name_go_pos.x, yPos + guildName_lbl.height / 2, 0);
            yPos += guildName_lbl.height + spaceOffYPos;
        }

        // The couple line sits 10 units below its centred slot and takes 7 extra units of room.
        if (coupleName_lbl.gameObject.activeInHierarchy && !string.IsNullOrEmpty(coupleName_lbl.text))
        {
            coupleName_lbl.transform.localPosition = new Vector3(name_go_pos.x, yPos + coupleName_lbl.height / 2 - 10, 0);
            yPos += coupleName_lbl.height + spaceOffYPos + 7;
        }

        // The title is reserved while loading and while shown. Its height is localScale.z times
        // 10, which undoes the 0.1 scale from LoadCompleted, so a 60-pixel texture takes 60 units.
        // It sits 10 below centre at z 10.
        if (isLoadingTitle || title_render.gameObject.activeInHierarchy)
        {
            title_render.transform.localPosition = new Vector3(name_go_pos.x, title_render.transform.localScale.z * 10 / 2 - 10 + yPos, 10);
            yPos += title_render.transform.localScale.z * 10 + spaceOffYPos;
        }

        // The office uses the same height rule, but sits 35 below centre and gives 40 units back,
        // so it overlaps the rows around it.
        if (isLoadOffice || office_render.gameObject.activeInHierarchy)
        {
            office_render.transform.localPosition = new Vector3(name_go_pos.x, office_render.transform.localScale.z * 10 / 2 - 35 + yPos, 2);
            yPos += office_render.transform.localScale.z * 10 + spaceOffYPos - 40;
        }

        // The owner sprite gets bossOwnerOffset, plus 30 when no title is shown.
        if (bossOwner_spr.gameObject.activeInHierarchy)
        {
            bossOwner_spr.transform.localPosition = new Vector3(name_go_pos.x, bossOwner_spr.height / 2 + yPos + bossOwnerOffset +
                (title_render.gameObject.activeInHierarchy ? 0 : 30), 0);
            yPos += bossOwner_spr.height + spaceOffYPos;
        }

        if (guildWarFaction_spr.gameObject.activeInHierarchy)
        {
            guildWarFaction_spr.transform.localPosition = new Vector3(name_go_pos.x, guildWarFaction_spr.height / 2 + yPos, 0);
            yPos += guildWarFaction_spr.height + spaceOffYPos;
        }

        if (jiMaoXin_spr.gameObject.activeInHierarchy || qiYunSpr_spr.gameObject.activeInHierarchy)
        {
            // With a title slot present, the fortune grid sits 40 below yPos; otherwise it is
            // centred on the jimao sprite's height. Reposition lays out whichever of the two icons
            // are active.
            if (isLoadingTitle || title_render.gameObject.activeInHierarchy)
                xinOryun_grid.gameObject.transform.localPosition = new Vector3(name_go_pos.x, 0 + yPos - 40, 0);
            else
                xinOryun_grid.gameObject.transform.localPosition = new Vector3(name_go_pos.x, jiMaoXin_spr.height / 2 + yPos, 0);
            xinOryun_grid.Reposition();
            yPos += jiMaoXin_spr.height + spaceOffYPos;
        }

        // Marks that a layout exists, which also enables the distance pass in UpdateSceneHeadPos.
        isLoadTitleComplete = true;
    }


    /// <summary>
    /// 气运任务状态改变时刷新icon
    /// </summary>
    /// <param name="param"></param>
    public void UpdateQiYun(object param)
    {
        // Applies a fortune state pushed by the fortune panel, but only on the widget showing the
        // main character. The shown name must equal the main character's short name and the role
        // IDs must match; otherwise the icon is hidden. A hidden name leaves playerName empty,
        // which also hides the icon.
        if (param != null)
        {
            if (playerName == null && Global.mInterClient.mMainCharacter == null)
            {
                GameObjectExpand.AFHide(qiYunSpr_spr.gameObject);
                return;
            }
            if (!playerName.Equals(StringHelper.GetShortName(Global.mInterClient.mMainCharacter.mName)))
            {
                GameObjectExpand.AFHide(qiYunSpr_spr.gameObject);
                return;
            }
            if (ig.roleID != Global.mInterClient.mMainCharacter.roleID)
            {
                GameObjectExpand.AFHide(qiYunSpr_spr.gameObject);
                return;
            }
            // States 1 to 6 select the sprites qiyun1 to qiyun6; 0 and any other value clear and
            // hide the sprite.
            int state = (int)param;
            GameObjectExpand.AFShow(qiYunSpr_spr.gameObject);
            switch (state)
            {
                case 0:
                    qiYunSpr_spr.spriteName = "";
                    GameObjectExpand.AFHide(qiYunSpr_spr.gameObject);
                    break;
                case 1:
                    qiYunSpr_spr.spriteName = "qiyun1";
                    break;
                case 2:
                    qiYunSpr_spr.spriteName = "qiyun2";
                    break;
                case 3:
                    qiYunSpr_spr.spriteName = "qiyun3";
                    break;
                case 4:
                    qiYunSpr_spr.spriteName = "qiyun4";
                    break;
                case 5:
                    qiYunSpr_spr.spriteName = "qiyun5";
                    break;
                case 6:
                    qiYunSpr_spr.spriteName = "qiyun6";
                    break;
                default:
                    qiYunSpr_spr.spriteName = "";
                    GameObjectExpand.AFHide(qiYunSpr_spr.gameObject);
                    break;
            }

            // The effect name is built as "qiyun" + state + "_effect". It is loaded on first use.
            // When the state changes, every child under the sprite is destroyed before the new
            // effect loads; the same state leaves the running effect alone.
            if (state != 0)
            {
                if (qiyun_effect_go == null)
                {
                    qiyun_effect_go = StringHelper.BuildString("qiyun" + state, "_effect");
                    Global.LoadEffect(qiyun_effect_go, qiYunSpr_spr);
                }
                else
                {
                    if (qiyun_effect_go != StringHelper.BuildString("qiyun" + state, "_effect"))
                    {
                        for (int i = 0; i < qiYunSpr_spr.transform.childCount; i++)
                        {
                            Destroy(qiYunSpr_spr.transform.GetChild(i).gameObject);
                        }
                        qiyun_effect_go = StringHelper.BuildString("qiyun" + state, "_effect");
                        Global.LoadEffect(qiyun_effect_go, qiYunSpr_spr);
                    }
                }
            }
        }
        // Relayout runs even when param is null.
        RecalculateHeadInfoRect();
    }

    /// <summary>
    /// Same mapping as UpdateQiYun, gated instead on the bound ID being the main character's ID
    /// with matching role IDs. A null param does nothing. Relayout here happens only on the path
    /// where an effect name was already stored.
    /// </summary>
    public void UpdateQiYunNew(object param = null)
    {
        if (param == null)
            return;
        if (Global.mInterClient.mMainCharacter.mID == currentUserTempID && ig.roleID == Global.mInterClient.mMainCharacter.roleID)
        {
            int state = (int)param;
            GameObjectExpand.AFShow(qiYunSpr_spr.gameObject);
            switch (state)
            {
                case 0:
                    qiYunSpr_spr.spriteName = "";
                    GameObjectExpand.AFHide(qiYunSpr_spr.gameObject);
                    break;
                case 1:
                    qiYunSpr_spr.spriteName = "qiyun1";
                    break;
                case 2:
                    qiYunSpr_spr.spriteName = "qiyun2";
                    break;
                case 3:
                    qiYunSpr_spr.spriteName = "qiyun3";
                    break;
                case 4:
                    qiYunSpr_spr.spriteName = "qiyun4";
                    break;
                case 5:
                    qiYunSpr_spr.spriteName = "qiyun5";
                    break;
                case 6:
                    qiYunSpr_spr.spriteName = "qiyun6";
                    break;
                default:
                    qiYunSpr_spr.spriteName = "";
                    GameObjectExpand.AFHide(qiYunSpr_spr.gameObject);
                    break;
            }

            if (state != 0)
            {
                if (qiyun_effect_go == null)
                {
                    qiyun_effect_go = StringHelper.BuildString("qiyun" + state, "_effect");
                    Global.LoadEffect(qiyun_effect_go, qiYunSpr_spr);
                }
                else
                {
                    if (qiyun_effect_go != StringHelper.BuildString("qiyun" + state, "_effect"))
                    {
                        for (int i = 0; i < qiYunSpr_spr.transform.childCount; i++)
                        {
                            Destroy(qiYunSpr_spr.transform.GetChild(i).gameObject);
                        }
                        qiyun_effect_go = StringHelper.BuildString("qiyun" + state, "_effect");
                        Global.LoadEffect(qiyun_effect_go, qiYunSpr_spr);
                    }
                    RecalculateHeadInfoRect();
                }
            }
        }
    }

    /// <summary>
    /// 服务器刷新头顶气运icon
    /// </summary>
    public void ServeiceRefreshQiYunIcon(object param = null)
    {
        // Handler for UpdateQiYunOrJiMaoIconShow_Add. The param is an InterGhost whose qiyun field
        // gives the state. Any bound entity whose ID matches is updated, with no main-character
        // test, and relayout happens only for a nonzero state.
        if (param == null)
            return;
        InterGhost inGhost = param as InterGhost;
        if (inGhost.mID != currentUserTempID)
            return;
        int state = inGhost.qiyun;
        GameObjectExpand.AFShow(qiYunSpr_spr.gameObject);
        switch (state)
        {
            case 0:
                qiYunSpr_spr.spriteName = "";
                GameObjectExpand.AFHide(qiYunSpr_spr.gameObject);
                break;
            case 1:
                qiYunSpr_spr.spriteName = "qiyun1";
                break;
            case 2:
                qiYunSpr_spr.spriteName = "qiyun2";
                break;
            case 3:
                qiYunSpr_spr.spriteName = "qiyun3";
                break;
            case 4:
                qiYunSpr_spr.spriteName = "qiyun4";
                break;
            case 5:
                qiYunSpr_spr.spriteName = "qiyun5";
                break;
            case 6:
                qiYunSpr_spr.spriteName = "qiyun6";
                break;
            default:
                qiYunSpr_spr.spriteName = "";
                GameObjectExpand.AFHide(qiYunSpr_spr.gameObject);
                break;
        }

        if (state != 0)
        {
            if (qiyun_effect_go == null)
            {
                qiyun_effect_go = StringHelper.BuildString("qiyun" + state, "_effect");
                Global.LoadEffect(qiyun_effect_go, qiYunSpr_spr);
            }
            else
            {
                if (qiyun_effect_go != StringHelper.BuildString("qiyun" + state, "_effect"))
                {
                    for (int i = 0; i < qiYunSpr_spr.transform.childCount; i++)
                    {
                        Destroy(qiYunSpr_spr.transform.GetChild(i).gameObject);
                    }
                    qiyun_effect_go = StringHelper.BuildString("qiyun" + state, "_effect");
                    Global.LoadEffect(qiyun_effect_go, qiYunSpr_spr);
                }
            }
            RecalculateHeadInfoRect();
        }
    }

    /// <summary>
    /// 监听任务是否满足移除
    /// </summary>
    private void ListenerQiYunTaskIconState()
    {
        //气运icon监听任务
        if (qiYunSpr_spr.gameObject.activeSelf && !Global.IsHaveQiYunZhiZhenTask())
        {
            // Runs each frame from Update. The activeSelf test comes first, so the task lookup is
            // only made while the icon is shown. Once Global.IsHaveQiYunZhiZhenTask is false, the
            // icon is cleared and the stack closes up.
            qiYunSpr_spr.spriteName = "";
            GameObjectExpand.AFHide(qiYunSpr_spr.gameObject);
            RecalculateHeadInfoRect();
        }
    }

    /// <summary>
    /// 接受的吉冒星任务必须是刺探军情任务
    /// </summary>
    /// <param name="param"></param>
    public void UpdateJiMaoXin(object param)
    {
        // Same gating and flow as UpdateQiYun, for the jimao icon: states 1 to 6 map to jimao1 to
        // jimao6 with "jimao" + state + "_effect" effects, and 0 or any other value hides the
        // sprite.
        if (param != null)
        {
            if (playerName == null && Global.mInterClient.mMainCharacter == null)
            {
                GameObjectExpand.AFHide(jiMaoXin_spr.gameObject);
                return;
            }
            if (!playerName.Equals(StringHelper.GetShortName(Global.mInterClient.mMainCharacter.mName)))
            {
                GameObjectExpand.AFHide(jiMaoXin_spr.gameObject);
                return;
            }
            if (ig.roleID != Global.mInterClient.mMainCharacter.roleID)
            {
                GameObjectExpand.AFHide(jiMaoXin_spr.gameObject);
                return;
            }
            int state = (int)param;
            GameObjectExpand.AFShow(jiMaoXin_spr.gameObject);
            switch (state)
            {
                case 0:
                    jiMaoXin_spr.spriteName = "";
                    GameObjectExpand.AFHide(jiMaoXin_spr.gameObject);
                    break;
                case 1:
                    jiMaoXin_spr.spriteName = "jimao1";
                    break;
                case 2:
                    jiMaoXin_spr.spriteName = "jimao2";
                    break;
                case 3:
                    jiMaoXin_spr.spriteName = "jimao3";
                    break;
                case 4:
                    jiMaoXin_spr.spriteName = "jimao4";
                    break;
                case 5:
                    jiMaoXin_spr.spriteName = "jimao5";
                    break;
                case 6:
                    jiMaoXin_spr.spriteName = "jimao6";
                    break;
                default:
                    jiMaoXin_spr.spriteName = "";
                    GameObjectExpand.AFHide(jiMaoXin_spr.gameObject);
                    break;
            }

            if (state != 0)
            {
                if (jimao_effect_go == null)
                {
                    jimao_effect_go = StringHelper.BuildString("jimao" + state, "_effect");
                    Global.LoadEffect(jimao_effect_go, jiMaoXin_spr);
                }
                else
                {
                    if (jimao_effect_go != StringHelper.BuildString("jimao" + state, "_effect"))
                    {
                        for (int i = 0; i < jiMaoXin_spr.transform.childCount; i++)
                        {
                            Destroy(jiMaoXin_spr.transform.GetChild(i).gameObject);
                        }
                        jimao_effect_go = StringHelper.BuildString("jimao" + state, "_effect");
                        Global.LoadEffect(jimao_effect_go, jiMaoXin_spr);
                    }
                }
            }
        }
        RecalculateHeadInfoRect();
    }

    /// <summary>
    /// Jimao counterpart of UpdateQiYunNew, with the same main-character gate and the same relayout
    /// only when an effect name was already stored.
    /// </summary>
    public void UpdateJiMaoXinNew(object param = null)
    {
        if (param == null)
            return;
        if (Global.mInterClient.mMainCharacter.mID == currentUserTempID && ig.roleID == Global.mInterClient.mMainCharacter.roleID)
        {
            int state = (int)param;
            GameObjectExpand.AFShow(jiMaoXin_spr.gameObject);
            switch (state)
            {
                case 0:
                    jiMaoXin_spr.spriteName = "";
                    GameObjectExpand.AFHide(jiMaoXin_spr.gameObject);
                    break;
                case 1:
                    jiMaoXin_spr.spriteName = "jimao1";
                    break;
                case 2:
                    jiMaoXin_spr.spriteName = "jimao2";
                    break;
                case 3:
                    jiMaoXin_spr.spriteName = "jimao3";
                    break;
                case 4:
                    jiMaoXin_spr.spriteName = "jimao4";
                    break;
                case 5:
                    jiMaoXin_spr.spriteName = "jimao5";
                    break;
                case 6:
                    jiMaoXin_spr.spriteName = "jimao6";
                    break;
                default:
                    jiMaoXin_spr.spriteName = "";
                    GameObjectExpand.AFHide(jiMaoXin_spr.gameObject);
                    break;
            }

            if (state != 0)
            {
                if (jimao_effect_go == null)
                {
                    jimao_effect_go = StringHelper.BuildString("jimao" + state, "_effect");
                    Global.LoadEffect(jimao_effect_go, jiMaoXin_spr);
                }
                else
                {
                    if (jimao_effect_go != StringHelper.BuildString("jimao" + state, "_effect"))
                    {
                        for (int i = 0; i < jiMaoXin_spr.transform.childCount; i++)
                        {
                            Destroy(jiMaoXin_spr.transform.GetChild(i).gameObject);
                        }
                        jimao_effect_go = StringHelper.BuildString("jimao" + state, "_effect");
                        Global.LoadEffect(jimao_effect_go, jiMaoXin_spr);
                    }
                    RecalculateHeadInfoRect();
                }
            }
        }
    }

    /// <summary>
    /// 服务器刷新吉冒星任务状态
    /// </summary>
    public void ServeiceRefreshJiMaoIcon(object param = null)
    {
        // Jimao counterpart of ServeiceRefreshQiYunIcon; the state is read from the ghost's
        // jimaoxin field.
        if (param == null)
            return;
        InterGhost inGhost = param as InterGhost;
        if (inGhost.mID != currentUserTempID)
            return;
        int state = inGhost.jimaoxin;
        GameObjectExpand.AFShow(jiMaoXin_spr.gameObject);
        switch (state)
        {
            case 0:
                jiMaoXin_spr.spriteName = "";
                GameObjectExpand.AFHide(jiMaoXin_spr.gameObject);
                break;
            case 1:
                jiMaoXin_spr.spriteName = "jimao1";
                break;
            case 2:
                jiMaoXin_spr.spriteName = "jimao2";
                break;
            case 3:
                jiMaoXin_spr.spriteName = "jimao3";
                break;
            case 4:
                jiMaoXin_spr.spriteName = "jimao4";
                break;
            case 5:
                jiMaoXin_spr.spriteName = "jimao5";
                break;
            case 6:
                jiMaoXin_spr.spriteName = "jimao6";
                break;
            default:
                jiMaoXin_spr.spriteName = "";
                GameObjectExpand.AFHide(jiMaoXin_spr.gameObject);
                break;
        }

        if (state != 0)
        {
            if (jimao_effect_go == null)
            {
                jimao_effect_go = StringHelper.BuildString("jimao" + state, "_effect");
                Global.LoadEffect(jimao_effect_go, jiMaoXin_spr);
            }
            else
            {
                if (jimao_effect_go != StringHelper.BuildString("jimao" + state, "_effect"))
                {
                    for (int i = 0; i < jiMaoXin_spr.transform.childCount; i++)
                    {
                        Destroy(jiMaoXin_spr.transform.GetChild(i).gameObject);
                    }
                    jimao_effect_go = StringHelper.BuildString("jimao" + state, "_effect");
                    Global.LoadEffect(jimao_effect_go, jiMaoXin_spr);
                }
            }
            RecalculateHeadInfoRect();
        }
    }

    /// <summary>
    /// 监听任务是否满足移除
    /// </summary>
    private void ListenerJiMaoXinTaskIconState()
    {
        //吉冒星icon监听任务
        if (jiMaoXin_spr.gameObject.activeSelf && !Global.IsHaveCiTanJunQingTask())
        {
            // Hides the jimao icon and closes up the stack once Global.IsHaveCiTanJunQingTask
            // reports the task is gone.
            jiMaoXin_spr.spriteName = "";
            GameObjectExpand.AFHide(jiMaoXin_spr.gameObject);
            RecalculateHeadInfoRect();
        }
    }


    //NPC头顶状态图标 ！ ？等
    public void UpdateNpcTaskStateIcon(InterGhost ghost)
    {
        // Needs the bound ghost, its Player3D and an NPC table row. Any miss logs and leaves the
        // icon as it was.
        if (ghost.mID != currentUserTempID)
        {
            return;
        }

        Player3D player = null;
        player = DisplayMap.mLayerMid.find_object(currentUserTempID) as Player3D;
        if (player == null)
        {
            LoggerHelper.Debug("SceneHeadNameItemData.UpdateNpcTaskStateIcon,player==null");

            return;
        }

        int npcdefId = ghost.mNpcDefId;
        npcdefDB npcdef = JsonDB.Get_npcdefDB(npcdefId);
        if (npcdef == null)
        {
            LoggerHelper.Debug("npc配置表不包含:" + npcdefId);
            return;
        }

        // Show flags 1 and 10 pick their sprites, show the sprite and effect, and start the bounce
        // tween. Any other value uses the idle sprite with no effect and no tween.
        int show_state = ghost.mNpcShowFlags;
        switch (show_state)
        {
            case 1:
                npcTaskStatus_spr.spriteName = "img_NPC3";
                npcTaskStatus_spr.MakePixelPerfect();
                GameObjectExpand.AFShow(npcTaskStatus_spr.gameObject);
                RecalculateHeadInfoRect();
                GameObjectExpand.AFShow(npcTaskEffect_go);
                npcTaskStatusTween.enabled = true;
                break;
            case 10:
                npcTaskStatus_spr.spriteName = "img_wenhao1_1";
                npcTaskStatus_spr.MakePixelPerfect();
                GameObjectExpand.AFShow(npcTaskStatus_spr.gameObject);
                RecalculateHeadInfoRect();
                GameObjectExpand.AFShow(npcTaskEffect_go);
                npcTaskStatusTween.enabled = true;
                break;
            default:
                npcTaskStatus_spr.spriteName = "img_NPC3";
                npcTaskStatus_spr.MakePixelPerfect();
                GameObjectExpand.AFHide(npcTaskEffect_go);
                npcTaskStatusTween.enabled = false;
                // Reads as (gap <= 0) || (headtext non-empty && first entry empty). The idle
                // sprite is hidden when _t_gap is not positive or the first head text is empty,
                // and shown otherwise.
                if (npcdef._t_gap.AFToFloat(0) <= 0 || npcdef._t_headtext.Length != 0 && string.IsNullOrEmpty(npcdef._t_headtext[0]))
                    GameObjectExpand.AFHide(npcTaskStatus_spr.gameObject);
                else
                    GameObjectExpand.AFShow(npcTaskStatus_spr.gameObject);
                RecalculateHeadInfoRect();
                break;
        }
    }

    public void UpdateFollowName(InterGhost ghost, string followNameStr, int color)
    {
        if (ghost.mID != currentUserTempID)
            return;

        // Parsed as (not the main character && hideOtherName) || empty text, so the main
        // character's follower name ignores the hide setting.
        if (Global.mInterClient.mMainCharacter.mID != currentUserTempID && Setting3DStatic.hideOtherName || string.IsNullOrEmpty(followNameStr))
        {
            followName_lbl.text = "";
            GameObjectExpand.AFHide(followName_lbl.gameObject);
        }
        else
        {
            var name = StringHelper.GetShortName(followNameStr);
            followName_lbl.text = name;
            followName_lbl.color = ColorFormatHelper.ParseColorByInt(color);
            GameObjectExpand.AFShow(followName_lbl.gameObject);
        }

        RecalculateHeadInfoRect();
    }

    private void UpdateHPColor(InterGhost ghost, HpBar.HPBarColor hpBarColor)
    {
    }

    private void UpdateHP(InterGhost ghost, long cur_hp, long max_hp)
    {
        if (ghost.mID != currentUserTempID)
            return;

        Player3D player = null;
        player = DisplayMap.mLayerMid.find_object(currentUserTempID) as Player3D;
        if (player == null)
        {
            LoggerHelper.Debug("SceneHeadNameItemData.UpdateHP,player==null");

            return;
        }

        if (player.mIsMain)  //主角单独处理
            return;

        // A missing ghost record leaves data null, which only skips the pig test further down.
        InterGhost data = null;
        if (Global.mInterClient.mMap.mGhosts.ContainsKey(currentUserTempID.ToString()))
            data = Global.mInterClient.mMap.mGhosts[currentUserTempID.ToString()];

        //是否一定会显示的地图上显示血条
        if (player.CheckNeedShowHPBar())
            player.ShowName_Hp = true;

        //野怪死亡时在帮会地图血条显示关闭（并不是死亡几秒后）
        if (ghost.mType == InterGhost.GHOST_TYPE_MONSTER)
        {
            // The ShowName_Hp flag lives on the Player3D and persists. CheckNeedShowHPBar turns it
            // on above; a dead monster with the special hide bit set turns it off again here.
            if (CheckFuncHelper.CheckBinary(ghost.mTeXiao, Define.Player_SpecialMode_Hide) && player.isDie)
                player.ShowName_Hp = false;
        }

        //野怪，怪影的情况，默认不显示
        if (player.ShowName_Hp)
        {
            // A forced Player3D shows name and bar. Otherwise, ordinary monsters that are not
            // cruise monsters, on maps that do not show enemy names, have both hidden, and pigs
            // keep their name.
            GameObjectExpand.AFShow(name_lbl.gameObject);
            GameObjectExpand.AFShow(hpProgress_sd.gameObject);
        }
        else if (currentObjectType == InterGhost.GHOST_TYPE_MONSTER && !player.IsCruiseMonster && !Global.NeedShowEnemyNameMap())
        {
            GameObjectExpand.AFHide(name_lbl.gameObject);
            GameObjectExpand.AFHide(hpProgress_sd.gameObject);
            if (data != null)
            {
                if (Global.MonsterIsPig(data.mUniqueID))
                    GameObjectExpand.AFShow(name_lbl.gameObject);
            }
            isShowHp = false;
        }

        //二级屏蔽
        if (cur_hp == max_hp && !player.mIsMain && !player.ShowName_Hp)
        {
            // An unforced entity at full HP, for example 500/500, keeps no bar; 499/500 goes on to
            // the checks below.
            GameObjectExpand.AFHide(hpProgress_sd.gameObject);
            RecalculateHeadInfoRect();
            isShowHp = false;
            return;
        }

        // Zero or negative values hide the bar, which also keeps the division below from using a
        // zero maximum.
        if (max_hp <= 0 || cur_hp <= 0)
        {
            GameObjectExpand.AFHide(hpProgress_sd.gameObject);
            isShowHp = false;
            RecalculateHeadInfoRect();
            return;
        }
        // 野怪第一个判断屏蔽
        if (player != null && !player.mIsMain && !Global.MonsterIsPig(player.mUniqueID) && DisplayMap.mTarget != null)
        {
            // Other non-pig entities farther than nameX from the reference target hide the bar
            // instead of showing it.
            float distance = DisplayMap.CalPointDistance(player.GetTransformX(), player.GetTransformZ(),
                    DisplayMap.mTarget.GetTransformX(), Mathf.Abs(DisplayMap.mTarget.GetTransformZ()));
            if (distance > nameX)
            {
                GameObjectExpand.AFHide(hpProgress_sd.gameObject);
                isShowHp = false;
                RecalculateHeadInfoRect();
                return;
            }
        }

        if (max_hp <= 0 || cur_hp <= 0)
        {
            GameObjectExpand.AFHide(hpProgress_sd.gameObject);
            isShowHp = false;
            RecalculateHeadInfoRect();
            return;
        }

        // The bar is shown after a hit; a bar that is not forced is hidden again by the timer
        // below.
        hpProgress_sd.gameObject.SetActive(true);
        GameObjectExpand.AFShow(name_go);
        isShowHp = true;

        RecalculateHeadInfoRect();

        // The fill is the HP fraction, so 250 of 500 gives 0.5.
        hpProgress_sd.value = (float)cur_hp / (float)max_hp;

        //被屏蔽的角色都在显示3秒后重新关闭
        if (!player.ShowName_Hp)
        {
            // Each update restarts the 3-second timer, so an unforced bar stays up until 3 seconds
            // after the last one.
            if (delayToHideHpBarCoroutine != null)
                StopCoroutine(delayToHideHpBarCoroutine);

            delayToHideHpBarCoroutine = StartCoroutine(DelayToHideHpBar());
        }
    }

    /// <summary>
    /// Hides the bar and closes the gap once the cached 3-second wait ends. Reset and later
    /// UpdateHP calls stop it early.
    /// </summary>
    private IEnumerator DelayToHideHpBar()
    {
        yield return WaitForSecondsCache.WaitForSeconds_3;

        GameObjectExpand.AFHide(hpProgress_sd.gameObject);
        isShowHp = false;
        RecalculateHeadInfoRect();
    }

    /// <summary>
    /// Handler for "PigAvatarChange". It writes the new name into the shared ghost record, then
    /// rebuilds the name through SetName. The locals player and ig hide the fields of the same
    /// names, so the bound fields stay untouched.
    /// </summary>
    private void UpdateMonsterName(object param = null)
    {
        S_C_AvatarChange data = param as S_C_AvatarChange;
        if (data == null)
        {
            LoggerHelper.Debug("怪物形象改变==数据为空");

            return;
        }

        if (Global.mInterClient.mMap.mGhosts.ContainsKey(data.id.ToString()))
        {
            var player = DisplayMap.mLayerMid.find_object((uint)data.id) as Player3D;
            var ig = Global.mInterClient.mMap.mGhosts[data.id.ToString()];
            if (ig.mID != currentUserTempID)
                return;

            ig.mName = data.sName;
            SetName(ig, player);
        }
    }

    /// <summary>
    /// Adds the localized battle tag to the end of the name while mBattleState is 1, and strips
    /// every copy of it otherwise. The EndsWith test keeps the tag from being appended twice.
    /// </summary>
    private void processUpdateBattleStateNtfy(object param)
    {
        if (ig != null)
        {
            string battle = Global.GetTip("BattleState_1");
            if (ig.mBattleState == 1)
            {
                if (!name_lbl.text.EndsWith(battle))
                    name_lbl.text += battle;
            }
            else if (name_lbl.text.EndsWith(battle))
            {
                name_lbl.text = name_lbl.text.Replace(battle, "");
            }
        }

        float godPowerWidth = godPowerType_lbl.gameObject.activeSelf ? 25 : 0;
        // Re-centres the camp icon to the left of the new label width. With width 120 and the god
        // power label shown, x = -(60 + 4) - 25 = -89.
        camp_spr.transform.parent.AFSetX(-(name_lbl.width / 2 + 4)- godPowerWidth);
    }

    /// <summary>
    /// Refreshes the god power label when the equip panel's saved data arrives, only on the main
    /// character's widget.
    /// </summary>
    private void UpdateEnterGameSendData(object param)
    {
        if (ig == null || ig.mID != Global.mInterClient.mMainCharacter.mID)
            return;
        //获取保存的神力值
        var logic = ModelManager.Instance.Get<GodPowerEquipPanelLogic>();
        if (logic != null && logic.godPowerEquipData != null)
            SetGodPowerName(logic.godPowerEquipData.nGodPowerLevel);
    }

    /// <summary>
    /// Name builder without a colour argument. Escorting players (escortCarStatus 2) get a relation
    /// colour and a label of playerName, the cart quality in brackets and an optional state tip,
    /// using playerName as it stands. Every other case shows the short form of nameStr.
    /// </summary>
    private void UpdateMonsterPigName(InterGhost ghost, string nameStr, Player3D obj = null)
    {
        if (ghost.mID != currentUserTempID)
            return;

        bool showMonsterTitle = false;
        if (obj != null)
        {
            if (obj.mObjectType == InterGhost.GHOST_TYPE_PLAYER)
            {
                if (!obj.mIsMain)
                    showMonsterTitle = true;
            }
            else if (obj.mObjectType == InterGhost.GHOST_TYPE_SLAVE)
            {
                if (!obj.mIsMainSlave)
                    showMonsterTitle = true;
            }
            else if (obj.mObjectType == InterGhost.GHOST_TYPE_MONSTER)
            {
                bool bFlag = false;
                mondefDB mondefDB = JsonDB.Get_mondefDB(obj.mUniqueID.AFToInt());
                if (mondefDB != null)
                {
                    if (mondefDB._boss_type == (int)Global.BossType.MidasGhost)
                    {
                        bFlag = true;
                    }
                }
                // Monsters other than MidasGhost with an enhancement level above 0 get the level
                // tip appended to the name.
                if (!bFlag && ghost.mBossEnhancementLevel > 0)
                {
                    nameStr += Global.GetTip("B_H_C_L_10790", ghost.mBossEnhancementLevel);
                }
            }
            else
            {
                showMonsterTitle = false;
            }
        }

        if (showMonsterTitle && Setting3DStatic.hideOtherName || (string.IsNullOrEmpty(nameStr)
            || ghost.mType == InterGhost.GHOST_TYPE_MONSTER
            && CheckFuncHelper.CheckBinary(ghost.mTeXiao, Define.Player_SpecialMode_Hide) && player.isDie))
        {
            if (Setting3DStatic.OtherSpecialName != null)
            {
                playerName = Setting3DStatic.OtherSpecialName;
                name_lbl.text = playerName;
                GameObjectExpand.AFShow(name_lbl.gameObject);
            }
            else
            {
                playerName = "";
                name_lbl.text = "";
                GameObjectExpand.AFHide(name_lbl.gameObject);
            }
        }

        float godPowerWidth = godPowerType_lbl.gameObject.activeSelf ? 25 : 0;
        if (ghost.mType == InterGhost.GHOST_TYPE_PLAYER && ghost.escortCarStatus == 2)
        {
            if (ghost.mID == Global.mInterClient.mMainCharacter.mID)
            {
                name_lbl.color = ColorFormatHelper.ParseColorByInt(Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_AttackModeGreen"), 16));
            }
            else
            {
                if (ghost.mNation > 0)
                {
                    if (ghost.mNation == Global.mInterClient.mMainCharacter.mNation || ghost.mNation == Global.mInterClient.mMainCharacter.mAllyNation)
                    {
                        name_lbl.color = ColorFormatHelper.ParseColorByInt(Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_AllyCountry"), 16));
                    }
                    else
                    {
                        name_lbl.color = ColorFormatHelper.ParseColorByInt(Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_Enemy"), 16));
                    }
                }
            }

            string t_escortCarState = "";
            if (ghost.escortCarState == 1)
                t_escortCarState = Global.GetTip("S_H_N_I_D_11693");
            int quality = ghost.escortCarQuality;
            name_lbl.text = StringHelper.BuildString(playerName, "(", ColorFormatHelper.GetColorNameByQuality(quality), ")", t_escortCarState);
            camp_spr.transform.parent.AFSetX(-(name_lbl.width / 2 + 4) - godPowerWidth);
        }
        else
        {
            playerName = StringHelper.GetShortName(nameStr);
            GameObjectExpand.AFShow(name_lbl.gameObject);
            name_lbl.text = playerName;
            camp_spr.transform.parent.AFSetX(- (name_lbl.width / 2 + 4)- godPowerWidth);
        }

        RecalculateHeadInfoRect();
    }

    /// <summary>
    /// Re-runs the full binding with the current ID, target and type, so the escort suffix,
    /// listeners and every other piece are rebuilt together.
    /// </summary>
    public void UpdateEscortCarName()
    {
        SetObjectData(currentUserTempID, followTarget, currentObjectType);
    }

    /// <summary>
    /// Central name writer. Non-main players and non-main pets count as "other" names for the hide
    /// setting. Monsters other than MidasGhost and TomGhost get the enhancement tip appended when
    /// mBossEnhancementLevel is above 0.
    /// </summary>
    private void UpdateName(InterGhost ghost, string nameStr, int color, Player3D obj = null)
    {
        if (ghost.mID != currentUserTempID)
            return;

        bool showMonsterTitle = false;
        if (obj != null)
        {
            if (obj.mObjectType == InterGhost.GHOST_TYPE_PLAYER)
            {
                if (!obj.mIsMain)
                    showMonsterTitle = true;
            }
            else if (obj.mObjectType == InterGhost.GHOST_TYPE_SLAVE)
            {
                if (!obj.mIsMainSlave)
                    showMonsterTitle = true;
            }
            else if (obj.mObjectType == InterGhost.GHOST_TYPE_MONSTER)
            {
                bool bFlag = false;
                mondefDB mondefDB = JsonDB.Get_mondefDB(obj.mUniqueID.AFToInt());
                if (mondefDB != null)
                {
                    if (mondefDB._boss_type == (int)Global.BossType.MidasGhost || mondefDB._boss_type == (int)Global.BossType.TomGhost)
                    {
                        bFlag = true;
                    }
                }
                if (!bFlag && ghost.mBossEnhancementLevel > 0)
                {
                    nameStr += Global.GetTip("B_H_C_L_10790", ghost.mBossEnhancementLevel);
                }
            }
            else
            {
                showMonsterTitle = false;
            }
        }

        // The name is hidden, or replaced by Setting3DStatic.OtherSpecialName when one is set, in
        // three cases: an "other" name is hidden by settings, the name is empty, or a dead monster
        // carries the special hide bit. playerName follows the label, so an empty name here also
        // blocks the fortune icons.
        if ((showMonsterTitle && Setting3DStatic.hideOtherName) || (string.IsNullOrEmpty(nameStr)
            || ghost.mType == InterGhost.GHOST_TYPE_MONSTER
            && CheckFuncHelper.CheckBinary(ghost.mTeXiao, Define.Player_SpecialMode_Hide) && player.isDie))
        {
            if (Setting3DStatic.OtherSpecialName != null)
            {
                playerName = Setting3DStatic.OtherSpecialName;
                name_lbl.text = playerName;
                GameObjectExpand.AFShow(name_lbl.gameObject);
            }
            else
            {
                playerName = "";
                name_lbl.text = "";
                GameObjectExpand.AFHide(name_lbl.gameObject);
            }
        }
        else
        {
            // Otherwise the short name is shown in the given colour. Escorting players
            // (escortCarStatus 2) use the YabiaoNameTips format with the cart quality, plus the
            // state tip when escortCarState is 1.
            playerName = StringHelper.GetShortName(nameStr);
            GameObjectExpand.AFShow(name_lbl.gameObject);
            name_lbl.color = ColorFormatHelper.ParseColorByInt(color);

            if (ghost.mType == InterGhost.GHOST_TYPE_PLAYER || ghost.mType == InterGhost.GHOST_TYPE_THIS)
            {
                if (ghost.escortCarStatus == 2)
                {
                    string t_escortCarState = "";
                    if (ghost.escortCarState == 1)
                        t_escortCarState = Global.GetTip("S_H_N_I_D_11693");
                    int quality = ghost.escortCarQuality;
                    name_lbl.text = StringHelper.BuildString(Global.GetTip("YabiaoNameTips", playerName, ColorFormatHelper.GetColorNameByQuality(quality)), t_escortCarState);
                }
                else
                {
                    name_lbl.text = playerName;
                }
            }
            else
            {
                name_lbl.text = playerName;
            }
            // The battle tag is appended after formatting, and the camp icon is then placed left
            // of the final width.
            if (ghost != null && ghost.mBattleState == 1)
                name_lbl.text += Global.GetTip("BattleState_1");
            camp_spr.transform.parent.AFSetX((float)-(name_lbl.width / 2 + 4) - (godPowerType_lbl.gameObject.activeSelf ? 25 : 0));
        }

        // MidasGhost monsters, looked up by mMonsterTypeID, are recoloured by relation: green for
        // the escort owner, the ally colour for the same or an allied nation, and the enemy colour
        // otherwise. A nation of 0 keeps the colour passed in.
        if (ghost.mType == InterGhost.GHOST_TYPE_MONSTER)
        {
            //啊黑狼头顶变色
            mondefDB mondefDB = JsonDB.Get_mondefDB(ghost.mMonsterTypeID);
            if (mondefDB != null)
            {
                if (mondefDB._boss_type == (int)Global.BossType.MidasGhost)
                {
                    
                    if (ghost.escortCarOwnerId == Global.mInterClient.mMainCharacter.roleID)
                    {
                        name_lbl.color = ColorFormatHelper.ParseColorByInt(Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_AttackModeGreen"), 16));
                    }
                    else
                    {
                        if (ghost.mNation > 0)
                        {
                            if (ghost.mNation == Global.mInterClient.mMainCharacter.mNation || ghost.mNation == Global.mInterClient.mMainCharacter.mAllyNation)
                            {
                                name_lbl.color = ColorFormatHelper.ParseColorByInt(Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_AllyCountry"), 16));
                            }
                            else
                            {
                                name_lbl.color = ColorFormatHelper.ParseColorByInt(Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_Enemy"), 16));
                            }
                        }
                    }
                }
            
            }
         }
        RecalculateHeadInfoRect();
    }

    /// <summary>
    /// Hidden under the same rule as the follower name. Guilds of a nation that is neither the main
    /// character's nor its ally use the enemy colour. Pig monsters always show white text built
    /// from their nation name and short guild name.
    /// </summary>
    private void UpdateGuildName(InterGhost ghost, string guildStr, Color color)
    {
        if (ghost.mID != currentUserTempID)
            return;

        if (Global.mInterClient.mMainCharacter.mID != currentUserTempID && Setting3DStatic.hideOtherName || string.IsNullOrEmpty(guildStr))
        {
            guildName_lbl.text = "";
            GameObjectExpand.AFHide(guildName_lbl.gameObject);
        }
        else
        {
            guildName_lbl.text = guildStr;
            //跨国不显示正常颜色
            if (ghost.mNation != Global.mInterClient.mMainCharacter.mNation && ghost.mNation != Global.mInterClient.mMainCharacter.mAllyNation)
            {
                guildName_lbl.color = ColorFormatHelper.ParseColorByStr(Global.GetGlobalConfig("SceneNameColor_Enemy"));
            }
            else
            {
                guildName_lbl.color = color;
            }
            GameObjectExpand.AFShow(guildName_lbl.gameObject);

            if (Global.MonsterIsPig(ghost.mUniqueID))//猪的公会名称
            {
                guildName_lbl.color = Color.white;
                guildName_lbl.text = Global.GetTip("MonsterPig_GuildName", Global.GetCountryName(ghost.mNation.ToString()), StringHelper.GetShortName(guildStr));
            }
        }

        RecalculateHeadInfoRect();
    }

    private void UpdateBorderFlagParam(object param)
    {
        // Applies a flag message or the ghost's flagParam. A null param, or one for another source
        // ID, stops the countdown and hides the timer label.
        UtilDomainFlagParam flagParam = param as UtilDomainFlagParam;
        if (flagParam == null || currentUserTempID != flagParam.mSrcId)
        {
            flagsCountDownTime = 0;
            GameObjectExpand.AFHide(timer_lbl.gameObject);
            return;
        }
        else
        {
            GameObjectExpand.AFShow(timer_lbl.gameObject);
        }

        // mRefreshTime seeds the countdown in seconds, which UpdateFlagsRefreshTime then ticks
        // down. A value of 0 or less leaves the label empty.
        this.flagsCountDownTime = flagParam.mRefreshTime;
        if (flagsCountDownTime > 0)
        {
            var showTime = TimeFormatHelper.Second2DisplayNew(flagsCountDownTime, false, true, true);
            this.timer_lbl.text = Global.GetTip("Flags_FreshTime_Tip", showTime);
            if (flagsCountDownTime <= 0)
            {
                this.timer_lbl.text = "";
                this.flagsCountDownTime = 0;
            }
        }
        else
        {
            this.timer_lbl.text = "";
        }

        // The guild line shows the owning guild, using the BorderFlagStateTips form with mCapture
        // when that is above 0.
        GameObjectExpand.AFShow(guildName_lbl.gameObject);
        if (flagParam.mCapture > 0)
        {
            //把字符串添加到label后边
            guildName_lbl.text = Global.GetTip("BorderFlagStateTips", flagParam.mGuildName, flagParam.mCapture);
        }
        else
        {
            guildName_lbl.text = flagParam.mGuildName;
        }
    }

    private void UpdateFlagsRefreshTime()
    {
        // Ticks one second at a time. After 1 second of game time, 65 becomes 64 and the label is
        // rebuilt; reaching 0 clears it. Resetting flagsTimer to 0 drops any overshoot past the
        // second, so each tick takes at least one second.
        if (this.flagsCountDownTime > 0)
        {
            this.flagsTimer += Time.deltaTime;
            if (this.flagsTimer >= 1.0f)
            {
                this.flagsTimer = 0;
                this.flagsCountDownTime -= 1;

                var showTime = TimeFormatHelper.Second2DisplayNew(flagsCountDownTime, false, true, true);
                this.timer_lbl.text = Global.GetTip("Flags_FreshTime_Tip", showTime);
                if (this.flagsCountDownTime <= 0)
                {
                    this.timer_lbl.text = "";
                    this.flagsCountDownTime = 0;
                }
            }

        }
        else
        {
            // With no countdown running, any leftover text is cleared and a negative value is
            // normalised to 0.
            if (this.flagsCountDownTime != 0)
            {
                this.timer_lbl.text = "";
                this.flagsCountDownTime = 0;
            }
            else
            {
                if (this.flagsCountDownTime <= 0 && !string.IsNullOrEmpty(timer_lbl.text))
                {
                    this.timer_lbl.text = "";
                }
            }
        }
    }

    /// <summary>
    /// Handler for boss damageability updates; it recolours the HP bar sprite when the message is
    /// for the bound ID.
    /// </summary>
    private void UpdateBeHurtData(object param)
    {
        S_C_CanbeDamage data = param as S_C_CanbeDamage;
        if (data == null || this.currentUserTempID != data.id)
            return;

        InterGhost displayData = null;
        if (Global.mInterClient.mMap.mGhosts.TryGetValue(data.id.ToString(), out displayData))
        {
            UpdateBorderFlagHpSpr(displayData);
        }
    }
    private void UpdatePetOwnerName(InterGhost ghost, string petOwnerNameStr)
    {
        if (ghost.mID != currentUserTempID)
            return;

        if (Global.mInterClient.mMainCharacter.mID != currentUserTempID && Setting3DStatic.hideOtherName || string.IsNullOrEmpty(petOwnerNameStr))
        {
            petOwnerName_lbl.text = "";
            GameObjectExpand.AFHide(petOwnerName_lbl.gameObject);
        }
        else
        {
            bool flag = true;
            // MAP_HIDE_SLAVENAME is a '|'-separated list of map IDs. On a listed map, for example
            // "a|b" while on map "b", the owner line is hidden.
            string mapSlaveNameList = Global.GetGlobalConfig("MAP_HIDE_SLAVENAME");
            if (!string.IsNullOrEmpty(mapSlaveNameList))
            {
                if (Global.mInterClient != null && Global.mInterClient.mMap != null 
                    && mapSlaveNameList.Split('|').Contains(Global.mInterClient.mMap.mMap_ID))
                {
                    flag = false;
                }
            }

            if (flag)
            {
                petOwnerName_lbl.text = petOwnerNameStr;
                GameObjectExpand.AFShow(petOwnerName_lbl.gameObject);
            }
            else
            {
                petOwnerName_lbl.text = "";
                GameObjectExpand.AFHide(petOwnerName_lbl.gameObject);
            }
        }

        RecalculateHeadInfoRect();
    }

    public void UpdateCoupleName(InterGhost ghost, string coupleName, int color, bool partnerNameIs = false)
    {
        if (ghost.mID != currentUserTempID)
            return;

        // Hidden like the follower name, and also when Global.NoShowCoupleName says so. A partner
        // name gets white text with a dark grey outline (61, 56, 55 out of 255); other couple text
        // keeps the given colour with a black outline.
        if (Global.mInterClient.mMainCharacter.mID != currentUserTempID && Setting3DStatic.hideOtherName || (string.IsNullOrEmpty(coupleName) || Global.NoShowCoupleName()))
        {
            coupleName_lbl.text = "";
            GameObjectExpand.AFHide(coupleName_lbl.gameObject);
        }
        else
        {
            string nameStr = Global.GetTip("S_H_N_I_D_11686", coupleName);
            coupleName_lbl.text = nameStr;
            coupleName_lbl.color = ColorFormatHelper.ParseColorByInt(color);
            GameObjectExpand.AFShow(coupleName_lbl.gameObject);
            if (partnerNameIs == true)
            {
                coupleName_lbl.color = Color.white;
                coupleName_lbl.effectStyle = UILabel.Effect.Outline8;
                coupleName_lbl.effectColor = new Color(61.0f / 255, 56.0f / 255, 55.0f / 255);
            }
            else
            {
                coupleName_lbl.effectStyle = UILabel.Effect.Outline8;
                coupleName_lbl.effectColor = Color.black;      
            }
            
           
        }

        RecalculateHeadInfoRect();
    }

    private void UpdateBossReliveTime(InterGhost ghost)
    {
        if (ghost.mID != currentUserTempID)
            return;

        // Stops any running countdown first, so two coroutines never write the same label. A
        // positive mBossDieCountDown hides the name, shows the timer, records the boss for the
        // relive button, and shows that button when Global.NeedShowRelive allows.
        if (bossReliveCoroutine != null) StopCoroutine(bossReliveCoroutine);
        if (ghost.mBossDieCountDown <= 0)
        {
            bossReliveId = 0;
            bossDieTime_lbl.text = "";
            GameObjectExpand.AFHide(bossDieTime_lbl.gameObject);
            GameObjectExpand.AFHide(reliveBtn_go);
        }
        else
        {
            bossReliveCoroutine = StartCoroutine(BossReliveCountdown(ghost.mName, ghost.mBossDieCountDown));
            GameObjectExpand.AFHide(name_lbl.gameObject);
            GameObjectExpand.AFShow(bossDieTime_lbl.gameObject);
            bossReliveId = ghost.mMonsterTypeID;
            reliveBtn_go.SetActive(Global.NeedShowRelive());
        }

        RecalculateHeadInfoRect();
    }

    public void OnClickReliveBtn()
    {
        if (bossReliveId > 0)
            UIManager.GetInstance().Open("resurgencebosspanel", bossReliveId, 0);
    }

    /// <summary>
    /// Uses real-time waits, so the countdown ignores Time.timeScale. Starting at 3, it shows 3, 2
    /// and 1 a second apart, then ends with the label still showing 1. Only another
    /// UpdateBossReliveTime call clears it and shows the name again.
    /// </summary>
    private IEnumerator BossReliveCountdown(string name, int countDown)
    {
        while (countDown > 0)
        {
            bossDieTime_lbl.text = Global.GetTip("S_H_N_I_D_11685", name, TimeFormatHelper.BuildTimeString(countDown));
            countDown--;
            yield return new WaitForSecondsRealtime(1);
        }
    }

    private void SetTeamQiIsShow(InterGhost ghost)
    {
    }

    /// <summary>
    /// Hidden when settings hide other titles for an entity that is not the main character, hide
    /// all titles, or hide the main character's own title.
    /// </summary>
    private void UpdateTitle(InterGhost ghost, Player3D player)
    {
        if (ghost.mID != currentUserTempID)
            return;


        if (!player.mIsMain && Setting3DStatic.hideOtherTitle
            || Setting3DStatic.hideTitle
            || (player.mIsMain && Setting3DStatic.hideSelfTtile))
        {
            GameObjectExpand.AFHide(title_render.gameObject);

            RecalculateHeadInfoRect();

            return;
        }

        short[] arr = ghost.mUsedTitles;
        // mUsedTitles[0] is the active title. A Player3D that does not show role titles still
        // shows title 11401, and 0 means no title.
        if (!player.ShowRoleTitle && arr[0] != 11401)
        {
            GameObjectExpand.AFHide(title_render.gameObject);

            RecalculateHeadInfoRect();

            return;
        }

        if (arr[0] == 0)
        {
            GameObjectExpand.AFHide(title_render.gameObject);
        }
        else
        {
            isLoadingTitle = true;
       
            UITextureParam param = new UITextureParam(title_tex.gameObject);
            // With a title row whose _ty_pic is nonzero, the picture ID names the texture and
            // title_lbl shows _t_title. Otherwise the title ID names the texture and title_lbl is
            // cleared. title_render is renamed after the chosen file.
            var litteTitle = JsonDB.Get_titleDB(arr[0]);
            if (litteTitle != null && litteTitle._ty_pic != 0)
            {
                var file = litteTitle._ty_pic.ToString();
                GameObjectExpand.AFShow(title_go);
                title_lbl.text = litteTitle._t_title;
                param.texturePath = AssetsManager.data_TitleTexturePath + file;
                title_render.name = file;
            }
            else
            {
                GameObjectExpand.AFHide(title_go);
                title_lbl.text = "";
                param.texturePath = AssetsManager.data_TitleTexturePath + arr[0].ToString();
                title_render.name = arr[0].ToString();
            }
            param.texture = title_tex;
            param.isMakePixelPerfect = true;
            param.loadDoneAction = LoadCompleted;
            // The load finishes in LoadCompleted. The relayout below already reserves space
            // because isLoadingTitle is set.
            UITextureManager.Instance.LoadTexture(param, true);
        }
        RecalculateHeadInfoRect();
    }

    /// <summary>
    /// Same texture and scale handling as LoadOfficeCompleted. The child label's scale is the
    /// inverse of the render's, so with render scale x 20 the label gets 0.05 and keeps its own
    /// size on screen.
    /// </summary>
    private void LoadCompleted(Texture tex, UITextureParam texParam)
    {
        if (texParam.texture != null)
        {
            GameObjectExpand.AFShow(title_render.gameObject);
            title_render.material.SetTexture("_main", texParam.texture.mainTexture);
            title_render.material.SetTexture("_aplha_texture", texParam.texture.mainTexture);
            title_render.transform.AFSetScaleX(tex.width * 0.1f);
            title_render.transform.AFSetScaleZ(tex.height * 0.1f);

            title_lbl.transform.AFSetScaleX(1f / title_render.transform.localScale.x);
            title_lbl.transform.AFSetScaleY(1f / title_render.transform.localScale.z);
            isShowTitle = true;
        }

        RecalculateHeadInfoRect();

        // Other entities hide the title at once; the distance pass shows it within titleX now that
        // isShowTitle is true.
        if (player != null)
            if (!player.mIsMain)
            {
                GameObjectExpand.AFHide(title_render.gameObject);
            }
        isLoadTitleComplete = true;
    }

    private void ShowCrossServerFlag(InterGhost ghost)
    {
        Global.NeedShowCrossServerFlag();
    }

    private void ShowCountryFlag(InterGhost ghost, Player3D obj)
    {
        // MidasGhost monsters may show a camp icon, like players.
        bool showMonsterCampIcon = false;
        if (ghost.mType == InterGhost.GHOST_TYPE_MONSTER)
        {
            mondefDB mondefDB = JsonDB.Get_mondefDB(ghost.mUniqueID.AFToInt());
            if (mondefDB != null)
            {
                if (mondefDB._boss_type == (int)Global.BossType.MidasGhost)
                {
                    showMonsterCampIcon = true;
                }
            }
        }

        float godPowerWidth = godPowerType_lbl.gameObject.activeSelf ? 25 : 0;
        // Both operands need hideOtherCountry, so the icon is hidden whenever that setting is on,
        // main character included.
        if (!player.mIsMain && Setting3DStatic.hideOtherCountry || Setting3DStatic.hideOtherCountry)
        {
            GameObjectExpand.AFHide(camp_spr.transform.parent.gameObject);
        }
        else
        {
            if (obj.ShowCountryIcon)
            {
                // Shown when a MidasGhost monster, a player, or a monster on a country-icon map
                // has a nation above 0, or when this is the main character with a nation above 0.
                // The name then moves right to x 14 minus the god power width to make room.
                if ((showMonsterCampIcon || ghost.mType == InterGhost.GHOST_TYPE_PLAYER || ShowCountryFlagOther(ghost, obj)) && ghost.mNation > 0 || ghost.mType == InterGhost.GHOST_TYPE_THIS && Global.mInterClient.mMainCharacter.mNation > 0)
                {
                    GameObjectExpand.AFShow(camp_spr.transform.parent.gameObject);
                    name_lbl.transform.AFSetX(14 - godPowerWidth);
                    // Players and monsters on country-icon maps show their own nation. The main
                    // character, and a MidasGhost monster elsewhere, show the main character's
                    // nation.
                    if (ghost.mType == InterGhost.GHOST_TYPE_PLAYER || ShowCountryFlagOther(ghost, obj))
                        camp_spr.spriteName = Global.SetCardNationIcon(ghost.mNation);
                    else
                        camp_spr.spriteName = Global.SetCardNationIcon(Global.mInterClient.mMainCharacter.mNation);
                    camp_spr.MakePixelPerfect();

                    return;
                }
            }
            // Otherwise the icon is hidden and the name sits at minus the god power width.
            GameObjectExpand.AFHide(camp_spr.transform.parent.gameObject);
            name_lbl.transform.AFSetX(-godPowerWidth);
        }
    }

    /// <summary>
    /// True only for monsters on maps where Global.NeedShowMonsterCountryIconMap is true.
    /// </summary>
    private bool ShowCountryFlagOther(InterGhost ghost, Player3D obj)
    {
        bool bFlag = false;
        if (ghost.mType == InterGhost.GHOST_TYPE_MONSTER && Global.NeedShowMonsterCountryIconMap())
            bFlag = true;
        return bFlag;
    }

    private void UpdateDynamicOwner(InterGhost ghost, Player3D player)
    {
        if (ghost.mID != currentUserTempID)
            return;

        // Owner type NORMAL shows the owner sprite and NONE hides it; other values leave it as it
        // was.
        int state = ghost.mOwnerType;
        switch (state)
        {
            case (int)EOwnerType.NORMAL:
                GameObjectExpand.AFShow(bossOwner_spr.gameObject);
                break;
            case (int)EOwnerType.NONE:
                GameObjectExpand.AFHide(bossOwner_spr.gameObject);
                break;
        }

        RecalculateHeadInfoRect();
        if (bossOwner_spr.gameObject.activeInHierarchy)
        {
            // The tween is rebuilt from the freshly laid-out position to 15 units higher.
            // bossOwnerTween sits on bossOwner_spr, so both ends are measured on that sprite.
            bossOwnerTween.enabled = true;
            bossOwnerTween.from = bossOwner_spr.transform.localPosition;
            bossOwnerTween.to = bossOwnerTween.transform.localPosition + new Vector3(0, 15, 0);
            bossOwnerTween.PlayForward();
        }
        else
        {
            bossOwnerTween.enabled = false;
        }
        GameObjectExpand.AFHide(bossOwner_spr.gameObject);
    }

    private void UpdateGuildWarCampTitle(InterGhost ghost)
    {
        if (ghost.mID != currentUserTempID)
            return;

        // mTeamID serves as the camp column; there is no icon when it is 0 or
        // DisplayMap.mGuildWarHaveDefend is -1. With a defender (value 1), team 1 always gets
        // GuildWarCamp1, the team equal to mGuildWarMainCTeam gets GuildWarCamp3, and others get
        // GuildWarCamp2. With no defender, only the last two rules apply. So with a defender and
        // mGuildWarMainCTeam 1, a team-1 ghost still gets GuildWarCamp1.
        int ColumnId = ghost.mTeamID;
        if (ColumnId != 0 && DisplayMap.mGuildWarHaveDefend != -1)
        {
            if (DisplayMap.mGuildWarHaveDefend == 1)
            {
                if (ColumnId == 1)
                {
                    guildWarFaction_spr.spriteName = "GuildWarCamp1";
                }
                else
                {
                    if (DisplayMap.mGuildWarMainCTeam == ColumnId)
                    {
                        guildWarFaction_spr.spriteName = "GuildWarCamp3";
                    }
                    else
                    {
                        guildWarFaction_spr.spriteName = "GuildWarCamp2";
                    }
                }
            }
            else
            {
                if (DisplayMap.mGuildWarMainCTeam == ColumnId)
                {
                    guildWarFaction_spr.spriteName = "GuildWarCamp3";
                }
                else
                {
                    guildWarFaction_spr.spriteName = "GuildWarCamp2";
                }
            }
            GameObjectExpand.AFShow(guildWarFaction_spr.gameObject);
        }
        else
        {
            guildWarFaction_spr.spriteName = "default";
            GameObjectExpand.AFHide(guildWarFaction_spr.gameObject);
        }

        RecalculateHeadInfoRect();
    }


    /// <summary>
    /// A map counts as competitive when its ID contains "jjc"; SetName keeps the digits in monster
    /// names there.
    /// </summary>
    private bool IsCompetitiveMap()
    {
        bool bFlag = false;
        if (Global.mInterClient.mMap.mMap_ID.Contains("jjc"))
        {
            bFlag = true;
        }
        return bFlag;
    }

    /// <summary>
    /// Builds the name colour and text for the bound ghost by type, then writes them through
    /// UpdateName and the guild, couple, follower and pet owner helpers. Colours come from hex
    /// strings in the global config, parsed in base 16. obj.mName is set to the raw ghost name
    /// first.
    /// </summary>
    private void SetName(InterGhost g, Player3D obj)
    {
        if (g == null || obj == null)
            return;

        if (g.mID != currentUserTempID)
            return;

        //显示名字：颜色
        int color = Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_Default"), 16);
        string name = g.mName;
        obj.mName = name;
        if (g.mType == InterGhost.GHOST_TYPE_MONSTER)
        {
            // Monsters that cannot be hurt, that share the main character's nonzero team, or that
            // share or ally its nonzero nation are green. Others use the BOSS colour when the
            // special hide bit is set, and the monster colour otherwise.
            if (g.mIsBeHurt == 0
            || (g.mTeamID > 0 && g.mTeamID == Global.mInterClient.mMainCharacter.mTeamID)
            || (g.mNation > 0 && (g.mNation == Global.mInterClient.mMainCharacter.mNation || g.mNation == Global.mInterClient.mMainCharacter.mAllyNation)))
            {
                //不可攻击的BOSS为绿色
                color = Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_AttackModeGreen"), 16);
            }
            else
            {
                if (CheckFuncHelper.CheckBinary(g.mTeXiao, Define.Player_SpecialMode_Hide))
                    color = Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_BOSS"), 16);
                else
                    color = Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_Monster"), 16);
            }

            #region monster name 
            string tempNameStr = StringHelper.GetShortName(name);
            //屏蔽野怪名字数字
            mondefDB mondefDB0 = JsonDB.Get_mondefDB(obj.mUniqueID.AFToInt());
            // Digits are stripped from monster names, so "Wolf12" shows as "Wolf". Hook monsters,
            // MidasGhost monsters and competitive maps are exempt.
            if (!string.IsNullOrEmpty(tempNameStr) && !g.IsHookMonster())
            {
                if (mondefDB0 == null || mondefDB0._boss_type != (int)Global.BossType.MidasGhost)
                {
                    //非竞技场，非宝源城
                    if (!IsCompetitiveMap())
                    {
                        //BOSS名字显示，并且带编号
                        tempNameStr = tempNameStr.Replace("0", "");
                        tempNameStr = tempNameStr.Replace("1", "");
                        tempNameStr = tempNameStr.Replace("2", "");
                        tempNameStr = tempNameStr.Replace("3", "");
                        tempNameStr = tempNameStr.Replace("4", "");
                        tempNameStr = tempNameStr.Replace("5", "");
                        tempNameStr = tempNameStr.Replace("6", "");
                        tempNameStr = tempNameStr.Replace("7", "");
                        tempNameStr = tempNameStr.Replace("8", "");
                        tempNameStr = tempNameStr.Replace("9", "");
                    }
                }
            }
            #endregion

            // A monster's name prefix is shown on the guild line.
            if (!string.IsNullOrEmpty(g.mNamePre))
            {
                UpdateGuildName(g, g.mNamePre, ColorFormatHelper.ParseColorByInt(Convert.ToInt32((Global.GetGlobalConfig("SceneNameColor_Guild")), 16)));
            }

            // Maps flagged by Global.NeedSetEnemyNameRedColorMaps override every monster colour
            // chosen above.
            if (Global.NeedSetEnemyNameRedColorMaps())
                color = Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_SpecialRedColor"), 16);

            if (obj.ShowNameJointLv)
            {
                //头顶信息屏蔽
                var templateData = JsonDB.Get_mondefDB(g.mMonsterTypeID);
                if (templateData != null)
                {
                    // _head_msg picks the format. 1 gives an empty name, which UpdateName hides; 2
                    // gives the stripped name; anything else adds the level unless
                    // Global.NeedHideMonsterLevel is true.
                    int key = AFUtil.ParseInt(templateData._head_msg, 0);
                    switch (key)
                    {
						case 1:
							this.UpdateName(g, string.Empty, color, obj);
							break;
						case 2:
							this.UpdateName(g, tempNameStr, color, obj);
							break;
						default:
							if (Global.NeedHideMonsterLevel())
							{//屏蔽野怪等级名字
								this.UpdateName(g, tempNameStr, color, obj);
							}
							else
							{//显示野怪等级名字
								string levelStr = "";
								// MidasGhost and TomGhost monsters get no level, so their label
								// starts with the separating space. Reborn monsters use the total
								// level string; others get "Lv" plus the level, for example "Lv45
								// Wolf".
								if (mondefDB0 == null
									|| (mondefDB0._boss_type != (int)Global.BossType.MidasGhost
									&& mondefDB0._boss_type != (int)Global.BossType.TomGhost))
								{
									if (Global.GetRebornLevel(g.mLevel) > 0)//转
									{
										levelStr = Global.GetTotalLevelString(g.mLevel, true, false, false);
									}
									else//没转
									{
										levelStr = "Lv" + g.mLevel;
									}
								}
								this.UpdateName(g, levelStr + " " + tempNameStr, color, obj);
							}
							break;
					} 
                }
			}
            else
            {
                UpdateName(g, tempNameStr, color, obj);
            }
        }
        else if (g.mType == InterGhost.GHOST_TYPE_PLANT)
        {
            // Plants use the BOSS colour when the special hide bit is set, and the plant colour
            // otherwise.
            if (CheckFuncHelper.CheckBinary(g.mTeXiao, Define.Player_SpecialMode_Hide))
                color = Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_BOSS"), 16);
            else
                color = Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_Plant"), 16);

            UpdateName(g, name, color, obj);
        }
        else if (g.mType == InterGhost.GHOST_TYPE_GHOST_ITEM)//战斗陷阱
        {
            UpdateName(g, "", color, obj);
        }
        else if (g.mType == InterGhost.GHOST_TYPE_PLAYER || g.mType == InterGhost.GHOST_TYPE_THIS)
        {
            // The main character keeps the main colour, which only the war and forced-white rules
            // below can change. Other players are coloured by the main character's attack mode.
            if (g.mType == InterGhost.GHOST_TYPE_THIS)
                color = Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_Main"), 16);
            else
                color = Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_Default"), 16);

            if (g.mType == InterGhost.GHOST_TYPE_PLAYER)
            {
                switch (Global.mInterClient.mMainCharacter.mAttackMode)
                {
                    // Mode 100 shows every other player red.
                    case 100:
                        //如果带PK状态，显示红名
                        color = Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_AttackModeRed"), 16);
                        break;
                    case 102:
                        // In mode 102, the same group is green; otherwise the same or an allied
                        // country gets the same-country colour and everyone else is red.
                        if (DisplayGround.IsSameGroup(g))
                        {//如果是同一队伍显示绿名
                            color = Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_AttackModeGreen"), 16);
                        }
                        else
                        {
                            //如果是同一国家，设为绿名
                            if (UtilGameHelper.IsSameCountryOrAllyCountry(obj.mID.ToString()))
                                color = Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_SameCountry"), 16);//"2200FF"
                            else
                                color = Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_AttackModeRed"), 16);
                        }
                        break;
                    case 103:
                        // Mode 103 applies only when both sides have a guild name and a guild
                        // title above 101; otherwise the default colour stays. The same guild is
                        // green. Others get the same-country colour on maps where
                        // _canSelectSameCountry is 0 and they share or ally the nation, and red
                        // otherwise.
                        if (g.mGuildName.Length > 0 && g.mGuildTitle > 101 && Global.mInterClient.mMainCharacter.mGuildTitle > 101 && Global.mInterClient.mMainCharacter.mGuildName.Length > 0)
                        {//如果是帮会模式，显示紫名
                            if (Global.mInterClient.mMainCharacter.mGuildName == g.mGuildName)
                            {
                                color = Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_AttackModeGreen"), 16);
                            }
                            else
                            {
                                //如果在安全区，是同一国家，设为绿名
                                var mapinfo = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
                                if (mapinfo != null && mapinfo._canSelectSameCountry == 0 && UtilGameHelper.IsSameCountryOrAllyCountry(obj.mID.ToString()))
                                    color = Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_SameCountry"), 16);//"2200FF"
                                else
                                    color = Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_AttackModeRed"), 16);
                            }
                        }
                        break;
                    case 105:
                        // Mode 105 is green for the same team and red for everyone else.
                        if (DisplayGround.IsSameTeamID(g))
                        {//如果是同一队伍显示绿名
                            color = Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_AttackModeGreen"), 16);
                        }
                        else
                        {
                            color = Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_AttackModeRed"), 16);
                        }
                        break;
                    default:
                        // Any other mode checks same group first, then same nation, then ally
                        // nation, then enemy.
                        if (Global.mInterClient.mMainCharacter.mGroupID > 0 && g.mGroupID == Global.mInterClient.mMainCharacter.mGroupID)
                            color = Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_SameGroup"), 16);
                        else if (Global.mInterClient.mMainCharacter.mNation == g.mNation)
                            color = Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_SameCountry"), 16);
                        else if (Global.mInterClient.mMainCharacter.mAllyNation == g.mNation)
                            color = Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_AllyCountry"), 16);
                        else
                            color = Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_Enemy"), 16);
                        break;
                }
            }

            // During a war state, players with a guild turn red. Members of the main character's
            // guild, and the main character itself, turn green instead.
            if (Global.mInterClient.mWarState > 0 && g.mGuildName.Length > 0)
            {
                color = Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_AttackModeRed"), 16);
                if (g.mGuildName.Length > 0 && Global.mInterClient.mMainCharacter.mGuildName.Length > 0)
                {
                    if (Global.mInterClient.mMainCharacter.mGuildName == g.mGuildName)
                    {
                        color = Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_AttackModeGreen"), 16);
                    }
                }
                if (g.mID == Global.mInterClient.mMainCharacter.mID)
                {
                    color = Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_AttackModeGreen"), 16);
                }
            }

            // Forced-white maps override all player colours, the main character's included.
            if (CheckForceNameColorWhite())
                color = Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_Default"), 16);

            UpdateName(g, name, color, obj);

            // Couple names show only when the Player3D allows it and the ghost has one; they use
            // the couple colour with the partner outline.
            if (!obj.ShowCoupleName)
            {
                UpdateCoupleName(g, "", Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_Default"), 16));
            }
            else if (!string.IsNullOrEmpty(g.mCoupleName))
            {
                string coupleNameStr = StringHelper.GetShortName(g.mCoupleName);
                UpdateCoupleName(g, coupleNameStr, Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_Couple"), 16), true);
            }
            else
            {
                UpdateCoupleName(g, "", Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_Default"), 16));
            }

            if (obj.ShowGuildName && !string.IsNullOrEmpty(g.mGuildName))
            {
                //去掉公会等级
                string gName = g.mGuildName;
                // The first match of the configured pattern is removed from the guild name before
                // it is wrapped in the guild tip. A Player3D that hides guild names, or a ghost
                // without one, clears the line.
                Regex mRegexId = new Regex(Global.GetTip("S_H_10527")); //"\u0020"
                Match matchId = mRegexId.Match(gName);
                if (matchId != null && !string.IsNullOrEmpty(matchId.Value))
                {
                    gName = gName.Replace(matchId.Value, "");
                }

                Color guildNameColor = ColorFormatHelper.ParseColorByInt((Convert.ToInt32((Global.GetGlobalConfig("SceneNameColor_Guild")), 16)));
                string iconWord = Global.GetTip("S_H_N_I_D_11687",gName);
                string guildNameStr = StringHelper.BuildString(iconWord);
                UpdateGuildName(g, guildNameStr, guildNameColor);
            }
            else
            {
                UpdateGuildName(g, "", ColorFormatHelper.ParseColorByInt(Convert.ToInt32((Global.GetGlobalConfig("SceneNameColor_Default")), 16)));
            }

            string followNameStr = "";
            int followColor = 0;
            // Double-mount state INIT shows the follower line and root_go; CLOSE clears the line
            // and hides root_go; any other state keeps root_go shown. While isFlying is set,
            // root_go is not re-shown.
            if (obj.mDoubleMountFollowInfo.nState == Define.DOUBLEMOUNT_FOLLOWINFO_STATE_INIT)
            {
                followNameStr = Global.GetDoubleMountModeName(obj.mDoubleMountFollowInfo.nType, obj.mDoubleMountFollowInfo.szTName);
                followColor = Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_Follower"), 16);

                if (!isFlying)
                    GameObjectExpand.AFShow(root_go);

                isShowTopInfo = true;
            }
            else
            {
                if (obj.mDoubleMountFollowInfo.nState == Define.DOUBLEMOUNT_FOLLOWINFO_STATE_CLOSE)
                {
                    followNameStr = "";
                    followColor = Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_Default"), 16);
                    GameObjectExpand.AFHide(root_go);
                    isShowTopInfo = false;
                }
                else
                {
                    if (!isFlying)
                        GameObjectExpand.AFShow(root_go);

                    isShowTopInfo = true;
                }
            }

            UpdateFollowName(g, followNameStr, followColor);
            SetTeamQiIsShow(g);
        }
        else if (g.mType == InterGhost.GHOST_TYPE_NPC)
        {
            // NPC names may hold '|'-separated parts. "||" is collapsed first and the second part
            // is shown, so "a||b" shows "b". A name with one part, or no name, falls back to the
            // table's _t_name, and a missing row only logs.
            color = Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_Plant"), 16);
            //需要重新加载
            int npcdefId = g.mNpcDefId;
            var building = JsonDB.Get_npcdefDB(npcdefId);
            if (!string.IsNullOrEmpty(g.mName))
            {
                string[] arr = g.mName.Replace("||", "|").Split('|');
                if (arr.Length > 1)
                {
                    UpdateName(g, arr[1], color, obj);
                }
                else if(building != null)
                {
                    UpdateName(g, building._t_name, color, obj);
                }
                else
                {
                    LoggerHelper.Debug("npc配置表不包含:" + npcdefId);
                }
            }
            else if (building != null)
            {
                UpdateName(g, building._t_name, color, obj);
            }
            else
            {
                LoggerHelper.Debug("npc配置表不包含:" + npcdefId);
            }
        }
        else if (g.mType == InterGhost.GHOST_TYPE_SLAVE)
        {
            // Pets are coloured by quality plus one. When the owner's ghost is present, they show
            // the owner's short name with a suffix tip.
            color = EquipUtil.GetEffectLabelColorInt(g.mPetQuality + 1);
            UpdateName(g, name, color, obj);
            InterGhost ownerItem = null;
            if (Global.mInterClient.mMap.mGhosts.TryGetValue(g.mOwnerID.ToString(), out ownerItem))
            {
                string petOwnerNameStr = StringHelper.GetShortName(ownerItem.mName) + Global.GetTip("S_H_N_I_D_11691");
                UpdatePetOwnerName(g, petOwnerNameStr);
            }
        }
        else if (g.mType == InterGhost.GHOST_TYPE_NEUTRAL)
        {//刘备诸葛亮关羽张飞模型
            // Neutral names join the prefix and suffix with "<br>", then lose every digit.
            color = Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_Neutral"), 16);
            if (g.mNamePre.Length > 0) name = g.mNamePre + "<br>" + name;
            if (g.mNamePro.Length > 0) name = name + "<br>" + g.mNamePro;
            string tempNameStr = name;
            if (!string.IsNullOrEmpty(tempNameStr))
            {
                tempNameStr = tempNameStr.Replace("0", "");
                tempNameStr = tempNameStr.Replace("1", "");
                tempNameStr = tempNameStr.Replace("2", "");
                tempNameStr = tempNameStr.Replace("3", "");
                tempNameStr = tempNameStr.Replace("4", "");
                tempNameStr = tempNameStr.Replace("5", "");
                tempNameStr = tempNameStr.Replace("6", "");
                tempNameStr = tempNameStr.Replace("7", "");
                tempNameStr = tempNameStr.Replace("8", "");
                tempNameStr = tempNameStr.Replace("9", "");
            }
            UpdateName(g, tempNameStr, color, obj);
        }

        // The colour is stored before the special name override, so mNameColor keeps the relation
        // colour.
        g.mNameColor = color;

        //显示特别名字
        if (obj.SpecialName != "")
        {
            // A Player3D special name, set by the guild war handlers, replaces the label. A
            // SpecialNameColor of -1 keeps the computed colour.
            if (obj.SpecialNameColor != -1)
                color = obj.SpecialNameColor;
            UpdateName(g, obj.SpecialName, color, obj);
        }
    }

    /// <summary>
    /// Handler for message 163. The param is a dictionary whose "id" entry is compared with the
    /// bound ID as text before the name is rebuilt.
    /// </summary>
    private void UpdateGhostGuildInfo(object param = null)
    {
        if (DisplayMap.mLayerMid == null || param == null || Global.mInterClient == null || Global.mInterClient.mMap == null)
            return;

        System.Object temp;
        if (((Dictionary<object, object>)param).TryGetValue("id", out temp))
        {
            if (currentUserTempID.ToString() != temp.ToString())
                return;
            DisplayPixesObject obj = DisplayMap.mLayerMid.find_object(currentUserTempID);
            InterGhost g;
            if (Global.mInterClient.mMap.mGhosts.TryGetValue(temp.ToString(), out g) && g != null && obj != null)
            {
                SetName(g, (Player3D)obj);
            }
        }
    }

    //暂时禁用
    private static int GetJueXingNameColor(int level)
    {
        // Maps levels 1 to 5 to packed 24-bit RGB values, and anything else to white.
        switch (level)
        {
            case 1:
                return 0xcbebf4;
            case 2:
                return 0xdbd9c4;
            case 3:
                return 0xdbb49b;
            case 4:
                return 0xf5b753;
            case 5:
                return 0xfffd2a;
            default:
                return 0xffffff;
        }
    }

    /// <summary>
    /// Returns false when no map is loaded; otherwise it is an exact match against
    /// mapNameColorWhite.
    /// </summary>
    private static bool CheckForceNameColorWhite()
    {
        if (Global.mInterClient == null || Global.mInterClient.mMap == null)
            return false;

        foreach(var it in mapNameColorWhite)
        {
            if (Global.mInterClient.mMap.mMap_ID.Equals(it))
                return true;
        }
        return false;
    }

    /// <summary>
    /// The param is converted to an ID. SetName and SetModelHeight both return early unless it is
    /// the bound ghost, so only that widget refreshes its name and height.
    /// </summary>
    private void processPlayerChange(object param)
    {
        if ( Global.mInterClient == null || DisplayMap.mLayerMid == null)
            return;
        uint tempId = Convert.ToUInt32(param);
        var mainPlayer = DisplayMap.mLayerMid.find_object(tempId) as Player3D;
        if (mainPlayer != null && Global.mInterClient.mMap.mGhosts.ContainsKey(tempId.ToString()))
        {
            InterGhost data = Global.mInterClient.mMap.mGhosts[tempId.ToString()];
            SetName(data, mainPlayer);
            SetModelHeight(data);
        }
    }

    /// <summary>
    /// Walks every ghost under a lock on the ghost dictionary, which only excludes other code
    /// locking the same object. SetName filters to the bound ID, so this widget is rebuilt when its
    /// own ghost is a player, the main character or a pet.
    /// </summary>
    private void processAttackModeRes(object param)
    {
        if (DisplayMap.mLayerMid == null)
            return;

        lock (Global.mInterClient.mMap.mGhosts)
        {
            foreach (InterGhost g in Global.mInterClient.mMap.mGhosts.Values)
            {
                var obj = DisplayMap.mLayerMid.find_object(g.mID);
                if (obj != null)
                    if (obj.mObjectType == InterGhost.GHOST_TYPE_PLAYER || obj.mObjectType == InterGhost.GHOST_TYPE_THIS || obj.mObjectType == InterGhost.GHOST_TYPE_SLAVE)
                    {
                        Player3D mainPlayer2 = obj as Player3D;
                        SetName(g, mainPlayer2);
                    }
            }
        }
    }

    /// <summary>
    /// The param must be a boxed uint. Only players and the main character are refreshed.
    /// </summary>
    private void processPKstate_Effect(object param)
    {
        if (DisplayMap.mLayerMid == null || Global.mInterClient.mMap == null || Global.mInterClient.mMap.mGhosts == null)
            return;

        if (Global.mInterClient.mMap.mGhosts.ContainsKey(((uint)param).ToString()))
        {
            InterGhost data = Global.mInterClient.mMap.mGhosts[((uint)param).ToString()];
            if (data.mType == InterGhost.GHOST_TYPE_PLAYER || data.mType == InterGhost.GHOST_TYPE_THIS)
            {
                var player = DisplayMap.mLayerMid.find_object((uint)param) as Player3D;

                if (player != null)
                {
                    SetName(data, player);
                }
            }
        }
    }

    private void processPlay_Effect(object param)
    {
        // Unboxing casts must match the stored types exactly, so a value stored with a different
        // numeric type throws InvalidCastException. Only team-token skill effects refresh the
        // owner's name, with the owner's ghost looked up by the Player3D's mParam.
        var data = param as Dictionary<object, object>;
        if (data != null)
        {
            Eff eff = new Eff();
            eff.skill_name = (string)data["skill_name"];
            eff.skill_type = (int)data["skill_type"];
            eff.paramID = (uint)data["paramID"];
            eff.resID = (int)data["resID"];
            eff.ownerID = (uint)data["ownerID"];
            eff.paramX = (float)data["paramX"];
            eff.paramY = (float)data["paramY"];

            //判断是否为本地处理的标志
            if (data.ContainsKey("local"))
                eff.local = (bool)data["local"];

            var player = DisplayMap.mLayerMid != null ? DisplayMap.mLayerMid.find_object(eff.ownerID) as Player3D : null;
            if (player != null && Global.mInterClient.mMap.mGhosts.ContainsKey(player.mParam.ToString()) && eff.skill_type == CMD_SPC.EST_BATTLE_TEAMTOKENSKILL)
            {
                InterGhost ownerData = Global.mInterClient.mMap.mGhosts[player.mParam.ToString()];
                SetName(ownerData, player);
            }
        }
    }

    /// <summary>
    /// The param must be the boxed uint ID; only the widget bound to it refreshes.
    /// </summary>
    private void S_C_ChangeName(object param)
    {
        uint userTempID = (uint)param;
        InterGhost data;
        if (currentUserTempID == userTempID && Global.mInterClient.mMap.mGhosts.TryGetValue(userTempID.ToString(), out data))
        {
            if (DisplayMap.mLayerMid != null)
            {
                DisplayPixesObject displayObject = DisplayMap.mLayerMid.find_object(currentUserTempID);
                SetName(data, displayObject as Player3D);
            }
        }
    }

    /// <summary>
    /// The main character's record is passed, and SetName's ID check means only a widget bound to
    /// the main character changes.
    /// </summary>
    private void OnGuildStateChange(object param)
    {
        if (DisplayMap.mLayerMid != null)
        {
            DisplayPixesObject displayObject = DisplayMap.mLayerMid.find_object(currentUserTempID);
            SetName(Global.mInterClient.mMainCharacter, displayObject as Player3D);
        }
    }

    private void cNotifyRebornAttributeChange(object param)
    {
        // When the ID is the reference target's mParam, the main character record is rebuilt
        // against DisplayMap.mTarget. Otherwise the ghost and display object for that ID are used.
        uint roleID = (uint)param;
        if (DisplayMap.mTarget != null && roleID.Equals(DisplayMap.mTarget.mParam))
        {
            if (DisplayMap.mTarget != null)
                SetName(Global.mInterClient.mMainCharacter, DisplayMap.mTarget);
        }
        else
        {
            if (DisplayMap.mLayerMid == null)
                return;

            DisplayPixesObject displayObject = DisplayMap.mLayerMid.find_object(roleID);
            InterGhost data = null;
            lock (Global.mInterClient.mMap.mGhosts)
            {
                if (Global.mInterClient.mMap.mGhosts.ContainsKey(roleID.ToString()))
                {
                    data = Global.mInterClient.mMap.mGhosts[roleID.ToString()];
                }
            }

            if (displayObject != null && data != null)
            {
                SetName(data, displayObject as Player3D);
            }
        }
    }

    /// <summary>
    /// Spirit changes rebuild the main character's name against DisplayMap.mTarget; SetName ignores
    /// the call on other widgets.
    /// </summary>
    private void RefreshSpirit(object param)
    {
        if (DisplayMap.mTarget != null)
            SetName(Global.mInterClient.mMainCharacter, DisplayMap.mTarget);
    }

    private void NpcTalkWindow(object param)
    {
        Dictionary<object, object> resDic = (Dictionary<object, object>)param;
        // Only window 5 with talk 1 triggers a refresh of the main character's name; any other
        // talk message is ignored.
        if ((int)resDic["windowid"] == 5 && (int)resDic["talkid"] == 1)//XWindow.WINDOW_GODPOWER == 5
        {
            SetName(Global.mInterClient.mMainCharacter, DisplayMap.mTarget);
        }
    }

    private void processNameAdd(object param)
    {
        // The param is a role ID. It is looked up in the ghost table and the display layer, and
        // SetName then filters to the bound widget.
        uint roleID = (uint)param;//传入RoleID
        lock (Global.mInterClient.mMap.mGhosts)
        {
            if (DisplayMap.mLayerMid != null && Global.mInterClient != null
                   && Global.mInterClient.mMap.mGhosts.ContainsKey(roleID.ToString()) && DisplayMap.mLayerMid.find_object(roleID) != null)
                SetName(Global.mInterClient.mMap.mGhosts[roleID.ToString()], DisplayMap.mLayerMid.find_object(roleID) as Player3D);
        }
    }

    private void cResInfoPlayer(object param)
    {
        Dictionary<object, object> data = param as Dictionary<object, object>;
        if (data != null)
        {
            // Applies only when the resource info is for the bound ghost and that ghost's display
            // object is a player. Name and camp icon are then rebuilt.
            uint id = (uint)data["player_id"];
            if (ig != null && ig.mID == id)
            {
                Player3D obj = DisplayMap.mLayerMid.find_object(id) as Player3D;
                if (obj != null && obj.mObjectType == InterGhost.GHOST_TYPE_PLAYER)
                {
                    SetName(ig, obj);
                    ShowCountryFlag(ig , obj);
                }
            }
        }
    }

    /// <summary>
    /// Caches the latest column state for GetColumnInfo.
    /// </summary>
    private void UpdateWarData(object param)
    {
        Msg_S2C_GuildWar_Update_War_Info = param as GuildWar.Msg_S2C_GuildWar_Update_War_Info;
    }

    /// <summary>
    /// Caching the position list also re-evaluates guild war names for every ghost on the map.
    /// </summary>
    private void UpdateMonsterData(object param)
    {
        Msg_S2C_GuildWar_Send_Init = param as GuildWar.Msg_S2C_GuildWar_Send_Init;
        InitPlayersCamp();

    }

    /// <summary>
    /// 这个方法是把场景中的角色，怪物初始化
    /// </summary>
    private void InitPlayersCamp()
    {
        if (DisplayMap.mLayerMid == null)
            return;

        // Players get the camp icon and a special name from UpdateRoleName; monsters get owner
        // names from UpdateMosterName. Only the bound widget's labels change, but SpecialName is
        // written on the Player3D of each player visited and of each monster whose column is
        // found.
        foreach (InterGhost g in Global.mInterClient.mMap.mGhosts.Values)
        {
            DisplayPixesObject obj = DisplayMap.mLayerMid.find_object(g.mID);
            if (obj != null)
            {
                if (g.mType == InterGhost.GHOST_TYPE_PLAYER || g.mType == InterGhost.GHOST_TYPE_THIS)
                {
                    UpdateGuildWarCampTitle(g);
                    UpdateRoleName(g);
                }
                else if (g.mType == InterGhost.GHOST_TYPE_MONSTER)
                {
                    UpdateMosterName(g);
                }
            }
        }
    }

    private void UpdateRoleName(object param)
    {

        InterGhost g = param as InterGhost;
        var player = DisplayMap.mLayerMid.find_object(g.mID) as Player3D;
        if (player == null)
            return;
        // Members of mGuildWarMainCTeam get special colour 5631591 and everyone else gets
        // 16711680; the name text itself is unchanged.
        if (DisplayMap.mGuildWarMainCTeam == g.mTeamID)
        {
            player.SpecialName = g.mName;
            player.SpecialNameColor = 5631591;
        }
        else
        {
            player.SpecialName = g.mName;
            player.SpecialNameColor = 16711680;
        }


        SetName(g, player);
    }

    /// <summary>
    /// 安插点更新状态数据后，显示对应归属
    /// </summary>
    /// <param name="param"></param>
    private void UpdateMosterName(object param)
    {
        InterGhost g = param as InterGhost;
        var player = DisplayMap.mLayerMid.find_object(g.mID) as Player3D;
        if (player == null)
            return;

        // The monster's column is found by its exact position. No position list, or no matching
        // column, leaves the name alone.
        int ColumnId = GetColumnId(g.mX, g.mY);
        if (ColumnId == -1)
            return;

        GuildWar.sGuildWarColumnInfo ColumnInfo = GetColumnInfo(ColumnId);
        if (ColumnInfo == null)
            return;

        // With no owner, a tip is appended to the name. Otherwise the owner is shown in brackets
        // on a second line, coloured 5631591 when the owner camp equals mGuildWarMainCTeam and
        // 16711680 otherwise.
        if (String.IsNullOrEmpty(ColumnInfo.strOwner))
        {
            player.SpecialName = player.mName + Global.GetTip("S_H_N_I_D_11692");
            player.SpecialNameColor = 5631591;
        }
        else if (DisplayMap.mGuildWarMainCTeam == ColumnInfo.nOwnerCamp)
        {
            player.SpecialName = StringHelper.BuildString(player.mName, "\n", "(", ColumnInfo.strOwner, ")");
            player.SpecialNameColor = 5631591;
        }
        else
        {
            player.SpecialName = StringHelper.BuildString(player.mName, "\n", "(", ColumnInfo.strOwner, ")");
            player.SpecialNameColor = 16711680;
        }



        SetName(g, player);
    }


    /// <summary>
    /// 根据传过来的参数，查到对应的BOSS发出监听，BOSS死亡调用
    /// </summary>
    private void ProcessBossDie(object param)
    {
        // The param is a dictionary with boxed srcID, countDown and resourceID. The countdown
        // shown is read from the ghost record's mBossDieCountDown, found through the Player3D's
        // mParam.
        Dictionary<string, object> re = param as Dictionary<string, object>;
        uint srcID = (uint)re["srcID"];
        int countDown = (int)re["countDown"];
        int resourceID = (int)re["resourceID"];

        Player3D player = (Player3D)DisplayMap.mLayerMid.find_object(srcID);
        if (player == null)
            return;

        InterGhost displayData = null;
        if (Global.mInterClient.mMap.mGhosts.TryGetValue(player.mParam.ToString(),out displayData) )
        {
            UpdateBossReliveTime(displayData);
        }
    }

    private void UpdateWarRoleCamp(object param)
    {
        // Runs only on maps whose ID contains "ghz". Every ghost is re-evaluated, then the
        // message's ghost gets its special name.
        if (!Global.mInterClient.mMap.mMap_ID.Contains("ghz"))
            return;

        InitPlayersCamp();
        UpdateRoleName(param);
    }

    private int GetColumnId(float x, float y)
    {
        if (Msg_S2C_GuildWar_Send_Init == null)
            return -1;

        // Linear search with exact float equality on positions; it returns the matching column's
        // nID.
        for (int i = 0; i < Msg_S2C_GuildWar_Send_Init.posList.Count; i++)
        {
            if (Msg_S2C_GuildWar_Send_Init.posList[i].nPosX == x &&
                Msg_S2C_GuildWar_Send_Init.posList[i].nPosY == y)
            {
                return Msg_S2C_GuildWar_Send_Init.posList[i].nID;
            }
        }
        return -1;
    }
    private GuildWar.sGuildWarColumnInfo GetColumnInfo(int id)
    {
        // Returns the cached column whose nID matches, or null when there is none or no war info
        // yet.
        if (Msg_S2C_GuildWar_Update_War_Info == null)
            return null;
        for (int i = 0; i < Msg_S2C_GuildWar_Update_War_Info.columnlist.Count; i++)
        {
            if (Msg_S2C_GuildWar_Update_War_Info.columnlist[i].nID == id)
            {
                return Msg_S2C_GuildWar_Update_War_Info.columnlist[i];
            }
        }
        return null;
    }


    private void cNotifyVipChange(object param)
    {
        // VIP changes rebuild the main character's name; SetName ignores the call on other
        // widgets.
        SetName(Global.mInterClient.mMainCharacter, DisplayMap.mTarget);
    }

    private void processNPCNameChange(object param)
    {
        uint playerId = System.Convert.ToUInt32(param);
        if (DisplayMap.mLayerMid == null || Global.mInterClient.mMap == null)
            return;
        // SetName filters to the bound ID, so only the NPC's own widget changes.
        lock (Global.mInterClient.mMap.mGhosts)
        {
            DisplayPixesObject displayObject = DisplayMap.mLayerMid.find_object(playerId);
            InterGhost data = Global.mInterClient.mMap.mGhosts[playerId.ToString()];
            SetName(data, displayObject as Player3D);
        }
    }


    private void RefreshTeamQi(object param)
    {
        InterGhost data;
        if (Global.mInterClient.mMap.mGhosts.TryGetValue(currentUserTempID.ToString(), out data))
        {
            SetTeamQiIsShow(data);
        }
    }

    private void processRealmInfo(object param)
    {
    }

    private void processTitleUsed(object param)
    {
        // The display object comes from the message's ID, while the ghost record comes from the
        // bound ID.
        uint playerId = (uint)param;
        if (DisplayMap.mLayerMid == null)
            return;

        var player = DisplayMap.mLayerMid.find_object(playerId) as Player3D;
        InterGhost data;
        if (player != null && (Global.mInterClient.mMap.mGhosts.TryGetValue(currentUserTempID.ToString(), out data)))
        {
            UpdateTitle(data, player);
        }
    }

    private void OnSettingTitleActive(object param)
    {
        // Re-applies the title settings to the bound entity, logging when the client, map or ghost
        // table is missing.
        Player3D player = DisplayMap.mLayerMid.find_object(currentUserTempID) as Player3D;
        if (player != null)
        {
            if (Global.mInterClient == null)
            {
                LoggerHelper.Error("Global.mInterClient==null");

                return;
            }

            if (Global.mInterClient.mMap == null)
            {
                LoggerHelper.Error("Global.mInterClient.mMap==null");

                return;
            }

            if (Global.mInterClient.mMap.mGhosts == null)
            {
                LoggerHelper.Error("Global.mInterClient.mMap.mGhosts==null");

                return;
            }

            if (Global.mInterClient.mMap.mGhosts.ContainsKey(currentUserTempID.ToString()))
            {
                InterGhost data = Global.mInterClient.mMap.mGhosts[currentUserTempID.ToString()];
                UpdateTitle(data, player);
            }
        }
    }

    private void OnSettingNameActive(object param)
    {
        Player3D player = DisplayMap.mLayerMid.find_object(currentUserTempID) as Player3D;
        if (player != null)
        {
            // Only other players and pets are affected by the other-name setting, so only they
            // rebuild their names.
            bool showMonsterTitle = false;
            if (player.mObjectType == InterGhost.GHOST_TYPE_PLAYER)
            {
                if (!player.mIsMain)
                    showMonsterTitle = true;
            }
            else if (player.mObjectType == InterGhost.GHOST_TYPE_SLAVE)
            {
                if (!player.mIsMainSlave)
                    showMonsterTitle = true;
            }

            if (showMonsterTitle && Global.mInterClient.mMap.mGhosts.ContainsKey(currentUserTempID.ToString()))
            {
                InterGhost data = Global.mInterClient.mMap.mGhosts[currentUserTempID.ToString()];
                SetName(data, player);
            }
        }
    }

    private void UpdateSceneObjectHPColor(object param)
    {
        // Passes the bar colour through to UpdateHPColor for the matching ghost.
        Dictionary<string, object> data = param as Dictionary<string, object>;
        uint userTempID = (uint)data["userTempID"];
        HpBar.HPBarColor hpBarColor = (HpBar.HPBarColor)data["hpBarColor"];

        InterGhost displayData;
        if (Global.mInterClient.mMap != null)
            if (Global.mInterClient.mMap.mGhosts.TryGetValue(userTempID.ToString(), out displayData))
                UpdateHPColor(displayData, hpBarColor);
    }

    private void UpdateSceneObjectHP(object param)
    {
        // The dictionary holds a boxed userTempID (uint) and HP values (long). UpdateHP ignores
        // ghosts other than the bound one.
        Dictionary<string, object> data = param as Dictionary<string, object>;
        uint userTempID = (uint)data["userTempID"];
        long cur_hp = (long)data["cur_hp"];
        long max_hp = (long)data["max_hp"];

        InterGhost displayData;
        if (Global.mInterClient.mMap != null)
            if (Global.mInterClient.mMap.mGhosts.TryGetValue(userTempID.ToString(), out displayData))
                UpdateHP(displayData, cur_hp, max_hp);
    }

    private void cNotifyStatusChange(object param)
    {
        Dictionary<string, object> data = param as Dictionary<string, object>;
        uint id = 0;
        // The ID arrives as an object and is parsed from its text.
        if (!uint.TryParse(data["ID"].ToString(), out id))
            return;

        if (!Global.mInterClient.mMap.mGhosts.ContainsKey(id.ToString()))
            return;
        InterGhost g = Global.mInterClient.mMap.mGhosts[id.ToString()];
        InterStatus mStatus = data["status"] as InterStatus;
        // For the picture-title status, the title is rebuilt, except when title 11401 is in use
        // and the status duration is 1 or more.
        if (mStatus.id == Define.STATE_PICTURETITLE)
        {
            if (mStatus.dura < 1 && g.mUsedTitles[0] == 11401)
            {
                Player3D p3d = (Player3D)DisplayMap.mLayerMid.find_object(g.mID);
                UpdateTitle(g, p3d);
            }
            else if (g.mUsedTitles[0] != 11401)
            {
                Player3D p3d = (Player3D)DisplayMap.mLayerMid.find_object(g.mID);
                UpdateTitle(g, p3d);
            }
        }
    }

    private void processDoubleMountStateNtfy(object param)
    {
        // The param is the ghost ID, already in string key form.
        string gid = (string)param;
        InterGhost ghost;
        if (Global.mInterClient.mMap.mGhosts.TryGetValue(gid, out ghost))
        {
            Player3D mainPlayer = (Player3D)DisplayMap.mLayerMid.find_object(ghost.mID);
            if (mainPlayer != null)
            {
                SetName(ghost, mainPlayer);
            }
        }
    }

    /// <summary>
    /// Ship changes alter the mount height, so only the head offset is recomputed.
    /// </summary>
    private void processUpdateShipInfoNtfy(object param)
    {
        string gid = (string)param;
        InterGhost ghost;
        if (Global.mInterClient.mMap.mGhosts.TryGetValue(gid, out ghost))
        {
            SetModelHeight(ghost);
        }
    }

    private void processNpcShowFlags(object param)
    {
        // The param is the NPC's ghost record; UpdateNpcTaskStateIcon checks it against the bound
        // ID.
        InterGhost ghost = (InterGhost)param;
        if (ghost == null)
            return;
        UpdateNpcTaskStateIcon(ghost);
    }

    /// <summary>
    /// Only player widgets react. The type shows or hides the owner sprite when nSrcID is the bound
    /// ID, and the bounce tween is rebuilt from the new layout.
    /// </summary>
    private void ProcessDynamicOwnerInfoChange(object param)
    {
        var data = param as Dictionary<string, object>;
        if (data != null)
        {
            int nSrcID = (int)data["nSrcID"];
            int nType = (int)data["nType"];
            string strOwnerName = data["strOwnerName"].ToString();
            int nOwnerGroupFlag = (int)data["nOwnerGroupFlag"];

            if (currentObjectType == InterGhost.GHOST_TYPE_PLAYER || currentObjectType == InterGhost.GHOST_TYPE_THIS)
            {
                if (nSrcID == (int)currentUserTempID)
                {
                    switch (nType)
                    {
                        case (int)EOwnerType.NORMAL:
                            GameObjectExpand.AFShow(bossOwner_spr.gameObject);
                            break;
                        case (int)EOwnerType.NONE:
                            GameObjectExpand.AFHide(bossOwner_spr.gameObject);
                            break;
                    }
                }

                RecalculateHeadInfoRect();
                if (bossOwner_spr.gameObject.activeInHierarchy)
                {
                    bossOwnerTween.enabled = true;
                    bossOwnerTween.from = bossOwner_spr.transform.localPosition;
                    bossOwnerTween.to = bossOwnerTween.transform.localPosition + new Vector3(0, 15, 0);
                    bossOwnerTween.PlayForward();
                }
                else
                {
                    bossOwnerTween.enabled = false;
                }
            }
        }
        GameObjectExpand.AFHide(bossOwner_spr.gameObject);
    }

    /// <summary>
    /// Toggles the whole widget root while an entity is flying. isFlying keeps SetName's
    /// double-mount code from re-showing it until SetInfoShow(true) is called.
    /// </summary>
    public void SetInfoShow(bool show)
    {
        if (show)
        {
            isFlying = false;
            GameObjectExpand.AFShow(root_go);
            isShowTopInfo = true;
        }
        else
        {
            isFlying = true;
            GameObjectExpand.AFHide(root_go);
            isShowTopInfo = false;
        }
    }
}
