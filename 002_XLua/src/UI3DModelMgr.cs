/*
 * Hands out UI3DModel components for GameObjects and tracks them by index. Pool reuses or adds the
 * component, binds it to a fresh index from the singleton's GameOnlyIDObject, and records it in a
 * static dictionary. UnPool hands the index back, unbinds the model and drops the entry. The
 * lazily created singleton holds only the ID source; the dictionary itself is static. The nested
 * enums name UI systems by fixed IDs and list animation kinds in order.
 */
using System.Collections.Generic;
using UnityEngine;

public class UI3DModelMgr
{
    /// <summary>
    /// Created by instance() on first use, with no locking.
    /// </summary>
    private static UI3DModelMgr _instance;

    /// <summary>
    /// Source of indices for Pool and target of Recycle in UnPool; assigned once, when the
    /// singleton is created.
    /// </summary>
    public GameOnlyIDObject UI3DModelID;

    /// <summary>
    /// Values are explicit and not contiguous (Default is 0, WingSystem 1037, TaskSelectReward
    /// 9527021), so they cannot serve as array indices or ordered ranges.
    /// </summary>
    public enum UISystemUID
    {
        Default = 0,
        WingSystem = 1037,
        MountSystem = 1235,
        ViewMountSystem = 123302,
        FazhenSystem = 1039,
        FashionIllusionSystem = 1223,
        FashionSurfaceSystem = 1224,
        BossSystem = 1009,
        AttributeSystem = 1034,
        EquipBagSystem = 1041,
        TraceSystem = 1146,
        TargetPanelSystem = 1060,
        TitlePanelSystem = 1061,
        LingchongSystem = 1175,
        RealPanelSystem = 1176,
        YaojiSystem = 1087,
        SpiritEquipPanelSystem = 1180,
        GodSkillPanelSystem = 1177,
        GodSkillModelPanelSystem = 1303,
        GodSkillNoticePanel = 1232,
        Ranking3DPanelSystem = 1059,
        UnionSystem = 1058,
        UnionBossSystem = 1006,
        UnionFightSystem = 1017,
        BuildArtifactSystem = 1097,
        GodSoldierSystem = 1098,
        HolyDeviceSystem = 1099,
        RecastArtifact = 1124,
        InterServiceSw = 1191,
        InterServiceGy = 1190,
        AarenaPanelSystem = 1010,
        SettingPanelSystem = 1155,
        MaterialPanelSystem = 1047,
        ExperienceSelfTrail = 1149,
        ExperienceSelfPalace = 1171,
        ExperienceTeamSwordPool = 1015,
        DailyPanel = 1093,
        FlowerSystem = 1205,
        KingWorship = 1136,
        Shenyumobai = 1162,
        TeamSystem = 1182,
        MarrySystem = 1207,
        MarryWeddingSystem = 1209,
        TalismanPanel = 1168,
        GodSkillNotice = 1272,
        qirihaoliPanel = 13310,
        JadeSystem = 1270,
        PifengSystem = 1271,
        TrumpSystem = 1258,
        VIPLegendPanel = 1222,
        AwakePanel = 1137,
        GodPowerEquipPanel = 2213,

        //镶嵌 - 武魂显示界面
        ViewGodPowerEquipPanel = 123301,
        GodPowerEquipPreviewEffectPanel = 221301,
        NpcTalkPanelSystem = 3000,
        NewFunctionPreviewSystem1 = 3001,
        NewFunctionPreviewSystem2 = 3002,
        Ranking3DDetailSystem = 3003,
        ArtifactUpLevelPanel = 3004,
        UnlockSystem = 3005,
        VipExpSystem = 3006,
        CommonTipSystem = 3007,
        Ranking3DPanelMateTypeHusband = 3008,
        Ranking3DPanelMateTypeWife = 3009,

        MainTaskPanel = 3010,
        SaunaBoatBuyPanel = 3011,
        FifteenDayNotice = 3012,
        FashionSnatchPanel = 3013,
        CjzppanelDataPanel = 3014,
        FourSystemEquipPanel = 3015,
        GodSkillTaskNotice = 3016,
        ChangeSlavePanel = 3017,
        BBFLPanel = 3018,
        Storyline = 3019,
        NpcStoryTalk = 3020,

        FirstRechargePanel = 3021,
        HotSpringLeftFashion = 3022,
        SelectRolePanel = 3023,
        CreateRolePanel = 3024,
        EquipCapeTrainPanel = 104811,

        GodSoldierStrongPanel = 102904,
        TaskSelectReward = 9527021,
        BossTargetTreasurePanel = 123601001,
        WorldBoss_K6 = 123601, //k6特殊版，排行榜调整到世界boss内部
        TumoBoss_K6 = 123602, //k6特殊版，排行榜调整到tumoboss内部
        BianJingBoss = 123603, //k9 新服彼岸鏡花boss
        Card_Boss = 113106, //积分赛称号boss
        GodPowerBoss = 123604, //k6 创联武斗新增武神boss

        Nation_Office = 1313,
        BaoQi = 1318,
        BaoQiSynthesi = 131805,

        HiddenWeapon=2226,//昆仑k6珍兽系统
        HunHuan = 1337,//魂环系统
        HuDun = 1338,//徽盾系统

        ChangeJob = 1181, //转职界面

        FlyUpRoad = 13310202, //飞升之路

        Frist_Recharge = 4000,//首冲礼包，限时特权卡显示

        RaiseDragon = 2225, //炼龙
        ZhiShengPanel = 999991, //至圣系统
        HiddenWeaponPanel =222601,//衣柜 - 隐藏节点测试场景
    }

    public const float baseScale = 240f;

    /// <summary>
    /// Maps each index issued by Pool to its model; stays null until the first Pool call creates
    /// it.
    /// </summary>
    private static Dictionary<int, UI3DModel> modelDict;

    /// <summary>
    /// The first call also creates the GameOnlyIDObject that Pool draws indices from.
    /// </summary>
    public static UI3DModelMgr instance()
    {
        if (_instance == null)
        {
            _instance = new UI3DModelMgr();
            _instance.UI3DModelID = new GameOnlyIDObject();
        }
        return _instance;
    }

    /// <summary>
    /// Logs and returns null for a null object. An object that already has a UI3DModel keeps that
    /// component and is bound to a new index, so pooling one object twice gives two dictionary
    /// entries that point to the same component.
    /// </summary>
    public static UI3DModel Pool(GameObject go)
    {
        if (go == null)
        {
            LoggerHelper.Debug("UI3DModel.Pool，go为空");
            return null;
        }
        if (modelDict == null)
        {
            modelDict = new Dictionary<int, UI3DModel>();
        }
        // Taken before the component lookup, so every call with a non-null object uses up one
        // index.
        int index = UI3DModelMgr.instance().UI3DModelID.NewIndex();
        UI3DModel m = go.GetComponent<UI3DModel>();
        if (m == null)
        {
            m = go.AddComponent<UI3DModel>();
        }

        m.Bind(index, go);

        // The indexer overwrites any existing entry for this index instead of throwing, as Add
        // would.
        modelDict[index] = m;

        return m;
    }

    /// <summary>
    /// Null input is logged and ignored. The index is recycled and the model unbound before the
    /// dictionary entry is removed.
    /// </summary>
    public static void UnPool(UI3DModel model)
    {
        if (model == null)
        {
            LoggerHelper.Debug("UI3DModelMgr.UnPool，model为空");
            return;
        }

        UI3DModelMgr.instance().UI3DModelID.Recycle(model.index);
        model.UnBind();
        // The key check lets a model whose entry is already gone pass without an exception.
        if (modelDict.ContainsKey(model.index))
        {
            modelDict.Remove(model.index);
        }
    }

    /// <summary>
    /// Default is 0 and the rest count up in declaration order, so Idle is 1, Greet 2 and Run 14;
    /// inserting a member shifts every later value.
    /// </summary>
    public enum UIAniType
    {
        /// <summary>
        /// 默认动作主界面3d模型
        /// </summary>
        Default = 0,
        Idle,
        Greet,
        Sitdown,
        Anishow,
        Attack,
        Skill1,
        Skill2,
        Skill3,
        Skill4,
        Skill5,
        Skill6,
        Skill7,
        Skill8,
        Run
    };
}
