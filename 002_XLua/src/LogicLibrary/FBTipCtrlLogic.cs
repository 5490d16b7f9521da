/*
 * Sets up the logic object for the FBTipCtrl tip panel. Its constructor subscribes handler methods
 * to the MsgDispatch bus, keyed either by message-name strings or by EMessgaeType values cast to
 * int. It then fills a set of display strings. The fields hold in and out positions and angles for
 * a box and an arrow, layout sizes, and the per-activity panel data, caches and flags that those
 * handlers share. Construction runs in a fixed order: the listed registrations, then
 * XluaAddListener, then InitText.
 */
using UnityEngine;
using AllaNor;
using System.Collections.Generic;
using DataLibrary;
using System;
using DG.Tweening;

namespace LogicLibrary
{
    public partial class FBTipCtrlLogic
    {
        /// <summary>
        /// Paired in and out values: the box moves between 63 and -298, a travel of 361 units,
        /// while the arrow moves between 253 and 20.
        /// </summary>
        private float KuangInPos = 63.0f;
        private float KuangOutPos = -298.0f;


        private float ArrowInPos = 253.0f;
        private float ArrowOutPos = 20;
        /// <summary>
        /// The out angle turns the arrow 180 degrees about the Y axis, mirroring it relative to the
        /// unrotated in state.
        /// </summary>
        private Vector3 ArrowInAngles = new Vector3(0, 0, 0f);
        private Vector3 ArrowOutAngles = new Vector3(0, 180f, 0f);

        /// <summary>
        /// These text fields stay null until InitText runs as the last step of the constructor,
        /// which fills them from tip keys.
        /// </summary>
        private string teamStr;
        private string taskStr;
        private string littleMonsterStr;
        private string explainStr;
        private string campStr;
        private string activityStr;
        private string battleGroundTargetStr;
        private string bossStr;   //仙界大杀特杀
        private FBTipCtrlData FBTipCtrl;
        /// <summary>
        /// Layout sizes are set only at declaration, to 260, 260 and 230; nothing shown here
        /// changes them.
        /// </summary>
        int leftBgWidth = 260;

        int leftHelpBgWidth = 260;

        int leftHelpBgHeight = 230;

        /// <summary>
        /// The list is created empty at declaration, so it is never null on first use, while
        /// fubenDownAward starts as null.
        /// </summary>
        List<ExperienceInLeftDisplayItemData> leftItemList = new List<ExperienceInLeftDisplayItemData>();
        ExperienceInLeftDisplayItemData fubenDownAward;

        /// <summary>
        /// Values are typed as object, so each reader must cast them to whatever type was stored
        /// under that int key.
        /// </summary>
        Dictionary<int, object> activityMsgDic = new Dictionary<int, object>();
        private bool isMWMKSetHelpMsg = false;//外网秘籍右侧辅助界面是否已经设置了数据

        HotSpringLeftPanelData hotSpringLeftData;
        string hotSpringName;
        FairyMagicHegemonyLeftPanelData fairyMagicHegemonyLeftPanelData;
        string fairyMagicHegemony;
        ThreeBoundaryDuelLeftPanelData threeBoundaryDuelLeftPanelData;
        string threeBoundaryDuel;
        PanguLeftPanelData panguLeftPanelData;
        string pangu;
        string boss;
        SecretBossLeftPanelData secretBossLeftPanelData;
        string immortalWorldContending;
        ImmortalWarLeftPanelData immortalWarLeftPanelData;
        ImmortalWarTopPanelData immortalWarTopPanelData;
        string immortalWar;
        bool immortalWaiting = true;//仙界是否在排队
        string guildBoss;
        QuanMinDaTiData questionPanelData;
        string question;
        bool questionWaiting = true;
        bool isQuestionFirstClickButton1 = true;
        GuildWarLeftPanelData guildWarLeftPanelData;
        GuildWarTopPanelData guildWarTopPanelData;
        string guildWar;
        WeddingLeftPanelData weddingLeftPanelData;
        WeddingTopPanelData weddingTopPanelData;
        string wedding;
        TumoBossLeftPanelView tumoBossLeftPanelView;
        WorldBossLeftPanelView worldBossLeftPanelView;
        GodPowerLeftPanelView godPowerBossLeftPanelView;
        /// <summary>
        /// Set explicitly to null, as is campWarLeftView; the other panel data and view fields
        /// above also start null by default.
        /// </summary>
        GodPowerEquip.S_C_LeadPanelData godpowerBossLeftData = null;
        CampWarLeftPanelView campWarLeftView = null;
        /// <summary>
        /// Unlike the InitText fields, this holds the tip key itself, not the text looked up for
        /// it.
        /// </summary>
        string activityWillStart = "TIP_ACTIVITY_WILL_START";//活动即将开始
        Dictionary<string, DateTime> crossServerBossDateTimeDic = new Dictionary<string, DateTime>();

        int nQuality = 0;
        string _Type;

        /// <summary>
        /// Paging state starts with nowPage at 0 and hasMoreData true, and showMonsterMapsArr stays
        /// null until assigned.
        /// </summary>
        string[] showMonsterMapsArr;
        int nowPage;
        bool hasMoreData = true;
        Dictionary<int, List<CampNumberData>> CampDicList = new Dictionary<int, List<CampNumberData>>();
        int CoinNum;
        string BossName;
        /// <summary>
        /// Per monster group: refresh countdown and remaining count, shown for left tip type 27.
        /// Nothing in the client fills it, so that tip keeps its last text.
        /// </summary>
        List<HuoDongShiFengInfo> mHuoDongShiFengInfo = new List<HuoDongShiFengInfo>();
        List<FuBenDisplayInfo.sLeftTipsInfo> GWGCList = new List<FuBenDisplayInfo.sLeftTipsInfo>();
        /// <summary>
        /// These int-keyed caches of transforms, coroutines, labels and label text all start empty.
        /// </summary>
        Dictionary<int, Transform> GWGCDic = new Dictionary<int, Transform>();
        Dictionary<int, Coroutine> CoroutineDic = new Dictionary<int, Coroutine>();
        FuBenDisplayInfo.VecLeftTipsInfo _tipinfo;
        Dictionary<int, Transform> RewardDic = new Dictionary<int, Transform>();
        FuBenDisplayInfo.RankInfos _rankinfo;
        Dictionary<int, UILabel> AllLabels = new Dictionary<int, UILabel>();
        Dictionary<int, string> LabelText = new Dictionary<int, string>();
        string _stringDesp;
        bool ServerChange;
        int _ShowState;
        /// <summary>
        /// _isInScreen starts true while isInAnim starts false, so the panel begins in the in state
        /// with no animation marked as running.
        /// </summary>
        bool _isInScreen = true;
        bool isInAnim;
        /// <summary>
        /// Animation duration of 0.2; being const, it is shared by every instance and cannot be
        /// changed at run time.
        /// </summary>
        private const float AnimTime = 0.2f;

        public FBTipCtrlLogic()
        {
            // Each call ties one key to a method of this instance; string keys and int-cast
            // EMessgaeType keys go through the same dispatcher.
            MsgDispatch.AddListener("FBTipCtrl_Awake", Awake);
            MsgDispatch.AddListener("FBTipCtrl_TaskTopClick", TaskTopClick);
            MsgDispatch.AddListener((int)EMessgaeType.CommonLuaMsg, CommonLuaMsg);
            MsgDispatch.AddListener((int)EMessgaeType.GameMoneyChange, cNotifyGameMoneyChange);
            // Four message types, OpenRegistration, FreshRegistration, RefurbishFairyPlace and
            // FBFail, all route to Close, while Connect_Fail goes to DisConnect instead.
            MsgDispatch.AddListener((int)EMessgaeType.OpenRegistration, Close);
            MsgDispatch.AddListener((int)EMessgaeType.FreshRegistration, Close);
            MsgDispatch.AddListener((int)EMessgaeType.RefurbishFairyPlace, Close);//重置
            MsgDispatch.AddListener((int)EMessgaeType.Connect_Fail, DisConnect);
            MsgDispatch.AddListener((int)EMessgaeType.FBFail, Close);
            //K6BOSSHEAD关闭按钮
            MsgDispatch.AddListener("FBTipCtrl_CloseBossHead", ClearWorldBossLeftPanelData_K6);
            //K6BOSSHEAD激活
            MsgDispatch.AddListener("FBTipCtrl_BossHeadActive", ShowK6BossPanel);
            MsgDispatch.AddListener("HotSpringLeftPanelData_UpdateMainInfo", HotSpringUpdateMainInfo);
            MsgDispatch.AddListener("HotSpringLeftPanelData_UpdateExpInfo", HotSpringUpdateExpInfo);
            MsgDispatch.AddListener("HotSpringLeftPanelData_UpdateBossTimeInfo", HotSpringUpdateBossTimeInfo);
            MsgDispatch.AddListener("DianFengPanelData_UpdateFieldInfo", FairyMagicHegemonyUpdateFieldInfo);
            MsgDispatch.AddListener("DianFengPanelData_UpdateTeamInfo", FairyMagicHegemonyUpdateTeamInfo);
            MsgDispatch.AddListener("DianFengPanelData_UpdateEndInfo", FairyMagicHegemonyUpdateEndInfo);
            MsgDispatch.AddListener("DuoQiPanelData_UpdateFieldInfo", ThreeBoundaryDuelUpdateFieldInfo);
            MsgDispatch.AddListener("DuoQiPanelData_UpdateTeamInfo", ThreeBoundaryDuelUpdateTeamInfo);
            MsgDispatch.AddListener("DuoQiPanelData_UpdateEndInfo", ThreeBoundaryDuelUpdateEndInfo);
            // WolrdBossUpdateInfo is registered under two keys, Boss_AttackRank and
            // World_Boss_LeftPanel_Data, so either message reaches the same handler.
            MsgDispatch.AddListener("Boss_AttackRank", WolrdBossUpdateInfo);//单服世界BOSS
            MsgDispatch.AddListener(NewBossViewData.World_Boss_LeftPanel_Data, WolrdBossUpdateInfo);//单服世界BOSS
            MsgDispatch.AddListener(NewBossViewData.World_Boss_LeftPanel_SingleBoss_Data, WolrdBossUpdateSingleInfo);//单服世界BOSS
            MsgDispatch.AddListener(NewBossViewData.Power_Boss_LeftPanel_Data, PowerBossUpdateInfo); //战力BOSS
            MsgDispatch.AddListener(NewBossViewData.Power_Boss_LeftPanel_SingleBoss_Data, PowerBossUpdateSingleInfo); //战力BOSS
            MsgDispatch.AddListener(NewBossViewData.SelfCommonBoss_LeadPanleInfo, SelfCommonUpdateInfo); //自创BOSS
            MsgDispatch.AddListener(NewBossViewData.SecretBoss_LeftPanel_Data, SecretBossUpdateInfo);//神秘BOSS
            MsgDispatch.AddListener(NewBossViewData.SecretBoss_LeftPanel_SingleBoss_Data, SecretBossUpdateSingleInfo);//神秘BOSS
            MsgDispatch.AddListener(NewBossViewData.SupremeBoss_LeftPanel_Data, SupremeBossUpdateInfo);//至尊BOSS
            MsgDispatch.AddListener(NewBossViewData.SupremeBoss_LeftPanel_SingleBoss_Data, SupremeBossUpdateSingleInfo);//至尊BOSS
            MsgDispatch.AddListener("GuildWarPanelLogic_UPDATE_WAR_DATA", GuildWarUpdateMainInfo);//帮派战
            MsgDispatch.AddListener("GuildWarPanelLogic_UPDATE_SCORE_DATA", GuildWarUpdateScoreInfo);//帮派战
            MsgDispatch.AddListener("GuildWarPanelLogic_UPDATE_MONSTER_DATA", GuildWarUpdateMonsterInfo);//帮派战
            MsgDispatch.AddListener("GuildWarPanelLogic_SET_HELP_INFO", GuildWarSetHelpInfo);//帮派战辅助信息
            MsgDispatch.AddListener("WeddingPanelLogic_UPDATE_WAR_DATA", WeddingUpdateMainInfo);//结婚
            MsgDispatch.AddListener("WeddingPanelLogic_UPDATE_PROGRESS_DATA", WeddingUpdateProgressInfo);//结婚
            MsgDispatch.AddListener(NewBossViewData.CrossServer_Task_Boss_Data, CrossServerBossUpdateInfo);//跨服Boss

            MsgDispatch.AddListener((int)EMessgaeType.MAP_ENTER_ACK, Process_MAP_ENTER);
            MsgDispatch.AddListener("Boss_AttackRank_CountryRank", BianJingBossUpdateInfo_CountryRank); //边境BOSS
            MsgDispatch.AddListener("CampSystem_UpdateLeftPanel", CampSystem_UpdateLeftPanel); //阵营战（主界面左侧面板）
            // Runs after every fixed registration above and before InitText, so the display
            // strings are still null while it runs.
            XluaAddListener();
            InitText();
        }

        void InitText()
        {
            // Each field receives the text that Global.GetTip returns for its key; the lookup
            // happens once per instance, at construction.
            teamStr = Global.GetTip("O_P_3");
            taskStr = Global.GetTip("L_T_C_2");
            littleMonsterStr = Global.GetTip("TIP_SECRETBOSSLEFTPANEL_NORAMALMONSTER");
            explainStr = Global.GetTip("FBT_C_L_10676");
            campStr = Global.GetTip("O_P_5");
            activityStr = Global.GetTip("S_DN_2");
            battleGroundTargetStr = Global.GetTip("FBT_C_L_10679");
            bossStr = Global.GetTip("Npc_M_moster");//仙界大杀特杀
        }

        /// <summary>
        /// The body is empty, so the constructor's call to it registers no further listeners.
        /// </summary>
        void XluaAddListener()
        {
        }
    }
}
