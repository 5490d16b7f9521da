/*
 * Holds one story stage's data: SetConfig takes a checkpoints_copyDB row, keeps it, and parses its
 * packed string fields into typed properties and cached reward lists, while sectionStars is
 * written from outside to record progress. SetConfig must run before the getters are useful, since
 * until then the config and both reward lists are null and the other values are defaults.
 * IsPassSection reads only sectionStars.
 */
using System.Collections.Generic;
using UnityEngine;

public class StorylineInfo
{
    // 章节章节
    private int chapter;
    private int section;

    // 章节名章节名
    private string chapterName;
    private string sectionName;

    // 章节难度（普通副本/精英副本）
    private SectionDifficultDegree degree;

    // 章节通关最大星级数（大于等于0）
    private int maxStarNums;

    // 挑战章节限制条件：是否VIP限制、双倍挑战VIP等级限制（参数取自VIPGearLimit）
    private VIPGearLimit vipGears; //章节特权信息string
    private int vipLevelLimit;

    // 挑战章节限制条件：玩家等级限制
    private int playerLevelLimit;

    // 所属正配置
    private checkpoints_copyDB config;

    // 首通首次通关奖励物品
    private List<CommonAwardInfo> firstPassRewards; //首通奖励内容stirng

    // 章节扫荡奖励物品
    private List<CommonAwardInfo> sweepRewrds;//章节扫荡奖励内容string



    // ====battlefield config field====================

    private Vector3 sectionPos; //章节地图坐标信息string
    private int sectionShowType;
    private int sectionModelID;
    private string sectionTexName;
    private int sectionModelQuility;
    private string sectionModelShowName;//章节英雄模型名称string


    // ====battlefield info field====================

    // 关卡星级数
    public int sectionStars;//章节已获得星级（0表示未解锁）int 会服务器返回

    public bool isSelf;//是否经过本人修改

    /// <summary>
    /// The setters are private, so within this class only SetConfig assigns these properties.
    /// </summary>
    public int Chapter { get { return chapter; } private set { chapter = value; } }

    public int Section { get { return section; } private set { section = value; } }

    public string ChapterName { get { return chapterName; } private set { chapterName = value; } }

    public string SectionName { get { return sectionName; } private set { sectionName = value; } }

    public SectionDifficultDegree Degree { get { return degree; } private set { degree = value; } }

    public int MaxStarNums { get { return maxStarNums; } private set { maxStarNums = value; } }

    public VIPGearLimit VipGears { get { return vipGears; } private set { vipGears = value; } }

    public int VipLevelLimit { get { return vipLevelLimit; } private set { vipLevelLimit = value; } }

    public int PlayerLevelLimit { get { return playerLevelLimit; } private set { playerLevelLimit = value; } }

    public Vector3 SectionPos { get { return sectionPos; } private set { sectionPos = value; } }

    public int SectionShowType { get { return sectionShowType; } private set { sectionShowType = value; } }

    public int SectionModelID { get { return sectionModelID; } private set { sectionModelID = value; } }

    public string SectionTexName { get { return sectionTexName; } private set { sectionTexName = value; } }

    public int SectionModelQuility { get { return sectionModelQuility; } private set { sectionModelQuility = value; } }

    public string SectionModelShowName { get { return sectionModelShowName; } private set { sectionModelShowName = value; } }

    // 设置关卡副本对应的配置
    public void SetConfig(checkpoints_copyDB setConfig)
    {
        config = setConfig;
        Chapter = config._chapter;
        Section = config._section;
        ChapterName = config._chapter_name;
        SectionName = config._section_name;
        Degree = (SectionDifficultDegree)config._section_level;
        MaxStarNums = config._section_star;
        // _limit packs three numbers separated by ';': the VIP gear cast to VIPGearLimit, the VIP
        // level and the player level. For example "1;3;10" gives gear 1, VIP level 3 and player
        // level 10.
        var vipAndLevelLimits = config._limit.Split(';');
        VipGears = (VIPGearLimit)int.Parse(vipAndLevelLimits[0]);
        VipLevelLimit = int.Parse(vipAndLevelLimits[1]);
        PlayerLevelLimit = int.Parse(vipAndLevelLimits[2]);

        //使用get进行数据缓存，以免经常对string进行处理
        firstPassRewards = Global.ParseAwardMsg(config._front_section_award);
        // Both reward lists are parsed once here, and FirstPassRewards and SweepRewrds hand back
        // these same lists.
        sweepRewrds = Global.ParseAwardMsg(config._front_sweep_award);

        // The position is packed as "x_y" and becomes (x, y, 0), so "120_-45" gives (120, -45, 0).
        // z is always 0.
        var posStrings = config._section_position.Split('_');
        SectionPos = Vector3.right * float.Parse(posStrings[0]) + Vector3.up * float.Parse(posStrings[1]);

        SectionModelShowName = config._modelShowName;

        // section_show is a ';' list whose first part picks how the stage is shown. With fewer
        // than two parts an error is logged and the method returns, leaving the show fields at
        // their defaults while the fields above stay set.
        var sectionShowInfoStrings = config._section_show.Split(';');
        if (sectionShowInfoStrings.Length < 2)
        {
            LoggerHelper.Error("关卡副本配置表第" + Chapter + "章节第" + Section + "关的section_show字段格式错误");
            return;
        }
        SectionShowType = int.Parse(sectionShowInfoStrings[0]);
        // Type 1 reads a texture name, as in "1;map_bg". Type 2 reads a model ID and a quality, as
        // in "2;1001;3". Any other type sets neither.
        if (SectionShowType == 1)//图片表现
        {
            SectionTexName = sectionShowInfoStrings[1];
        }
        else if (SectionShowType == 2)//模型表现
        {
            SectionModelID = int.Parse(sectionShowInfoStrings[1]);
            SectionModelQuility = int.Parse(sectionShowInfoStrings[2]);
        }
    }

    // 获取关卡副本对应配置
    public checkpoints_copyDB GetConfig()
    {
        // Returns null until SetConfig has been called.
        return config;
    }

    // 获取首次通关奖励
    public List<CommonAwardInfo> FirstPassRewards()
    {
        return firstPassRewards;
    }

    // 获取扫荡奖励
    public List<CommonAwardInfo> SweepRewrds()
    {
        return sweepRewrds;
    }

    // 是否通过关卡
    public bool IsPassSection()
    {
        // A stage counts as passed once it has at least one star, and 0 stars means not passed.
        return sectionStars > 0;
    }
}
