/*
 * Holds plain data records and integer constant tables that UI panels, task lists, bag, pet,
 * mount-follow and fly code use to pass state around. UtilItemParam sets display defaults in its
 * constructor, and BuildItemParam fills in only the parent, item type and count on top of them.
 * TaskData is the only class with real logic: SetTaskData stores the task fields, sorts the task
 * id into a DailyTaskType, and then looks up that type's sort index in a semicolon list from task
 * config entry 1. The remaining classes are field bags with constructors or Reset methods that set
 * start values. The last classes are tables of integer ids.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using InterMsg;

/// <summary>
/// Settings for building one item slot view: where it sits, which item and count it shows, and
/// which badges, labels and click handlers it uses.
/// </summary>
public class UtilItemParam
{
    /// <summary>
    /// Both positions start at int.MaxValue and the type at -1, so a new param does not point at
    /// slot 0 or item 0. The name label defaults to 46 units below the icon, font size 16, centred.
    /// Most show flags start true, and callbacks start unset.
    /// </summary>
    public UtilItemParam()
    {
        mPos = int.MaxValue;
        mTypeID = -1;
        TargetPos = int.MaxValue;
        mLocalPos = Vector3.zero;
        mLocalScale = Vector3.one;
        Anim2Scale = Vector3.one;
        CallBackMethod = string.Empty;
        ShowSelect = true;
        CanClick = true;
        shortNum = true;
        ShowQualityBg = true;
        mItemNamePos = new Vector3(0, -46);
        mItemNameLabelFontSize = 16;
        mItemNameLabelPivot = UIWidget.Pivot.Center;
        showUpgradeLevel = true;
        showGodPowerEquipPahse = true;
        IconName = "";
        IsShowDressFlag = true;
    }
    //所在列表位置
    public int mPos;
    /// <summary>
    /// 物品类型 
    /// </summary>
    public int mTypeID;
    /// <summary>
    /// 数量
    /// </summary>
    public long mZipNum;
    /// <summary>
    /// 移动到背包目标位置
    /// </summary>
    public int TargetPos;
    /// <summary>
    /// Set by callers; the constructor leaves it at 0.
    /// </summary>
    public int VipLevel;
    /// <summary>
    /// 物品template
    /// </summary>
    public InterMsg.InterItem mItem;
    public Transform mParent;
    public Vector3 mLocalPos;
    public Vector3 mLocalScale;
    public Vector3 Anim2Scale;
    public GameObject CallBackTarget;
    public string CallBackMethod;
    public bool BiaoQian;
    public bool ShowSelect;
    //是否带UI交互
    public bool ShowTag;
    public bool CanClick;
    public string showText;
    public bool freshNum;
    public bool shortNum;
    public bool mAlwaysShowNum;
    public bool ShowNumInBag;
    public bool ShowQualityBg;
    public bool ShowHardenLvEffect;
    public bool ShowItemName;       //背景UI下面显示名称
    public bool ShowItemLevel;      //背景UI下面显示等级
    public bool ShowNumInDown;      //背景UI数量显示在下面
    public Vector3 mItemNamePos;
    public int mItemNameLabelFontSize;
    public UIWidget.Pivot mItemNameLabelPivot;
    public UtilPubItemUIType UIType;
    public bool IsSetGrey;
    public bool IsFreshGrey;
    public int mComparNum;
    public bool ShowComparNum;
    public bool showUpgradeLevel;
    public bool showGodPowerEquipPahse;
    public UIScrollView secondScrollView;
    public OnClickBg BgClick;
    public OnClickBg BGDoubleClick;
    public string IconName;
    public bool IsShowDressFlag;
    //物品拥有数量
    public int haveNum;

    /// <summary>
    /// 用于其他人职业和衣服
    /// </summary>
    public long playerRoleId;

    public InterMsg.InterGhost otherIg;     //其他人衣服和武器

    public bool IsBagItem;

    public bool otherTipState1;//ROLE_1响应2020天珠职业无法穿戴所需要的参数
    /// <summary>
    /// Uses an object initializer, which runs after the constructor, so every other default stays
    /// in place. The int count is widened to the long mZipNum.
    /// </summary>
    public static UtilItemParam BuildItemParam(Transform parent, int itemID,int itemNum)
    {
        UtilItemParam param = new UtilItemParam()
        {
            mParent = parent,
            mTypeID = itemID,
            mZipNum = itemNum
        };
        return param;
    }

    /// <summary>
    /// Handler for a click or double click on a slot background; it receives the PubItemView that
    /// was clicked.
    /// </summary>
    public delegate void OnClickBg(PubItemView view);
    /// <summary>
    /// Data for a small task entry: the task id, its text, a map of TaskData by id, and whether the
    /// task runs on its own (on by default).
    /// </summary>
    public class UtilMiniTaskParam
    {
        public UtilMiniTaskParam()
        {

            TaskDesp = "";
            AutoDoTask = true;
        }
        public int TaskID;
        public string TaskDesp;
        public Dictionary<int, TaskData> mTaskMap;
        public bool AutoDoTask;
        public int TaskState;
    }
}

/// <summary>
/// One task row. SetTaskData fills it and gives it both a DailyTaskType and a sort index taken from
/// config.
/// </summary>
public class TaskData
{
    public string mName;
    public string mDesp;
    public int mTaskID;
    public int mState;
    public int mParam_1;
    public int mParam_2;
    public int mParam_3;
    public int mParam_4;
    public int mTargetNum;
    /// <summary>
    /// Index of this task's type in the configured sort list. It is 0 when the type is not listed,
    /// which ties it with the first listed type.
    /// </summary>
    public int mSort;

    public DailyTaskType taskType;
    /// <summary>
    /// The InterTask checks run in a fixed order and the first match decides taskType, so an id
    /// that meets several checks gets the earliest branch. An id that meets none gets None.
    /// t_targetNum defaults to 0 when omitted.
    /// </summary>
    public void SetTaskData(string desp,string name,int id,int state,int param_1,int param_2,int param_3,int param_4,int t_targetNum=0)
    {
        InterMsg.InterTask.IsWoXinChangDanTask(id);
        mDesp = desp;
        mName = name;
        mTaskID = id;
        mState = state;
        mParam_1 = param_1;
        mParam_2 = param_2;
        mParam_3 = param_3;
        mParam_4 = param_4;
        mTargetNum = t_targetNum;
        if (InterMsg.InterTask.IsBorderTask(id))
        {
            taskType = DailyTaskType.Border;
        }
        else if(InterMsg.InterTask.IsBranchTask(id))
        {
            taskType = DailyTaskType.Branch;
        }
        else if(InterMsg.InterTask.IsDailyTask(id))
        {
            taskType = DailyTaskType.RaisePig;
        }
        else if(InterMsg.InterTask.IsCTJQ(id))
        {
            taskType = DailyTaskType.Ctjq;
        }
        else if (InterMsg.InterTask.IsDGSL(id))
        {
            taskType = DailyTaskType.EnemyCy;
        }
        else if(InterMsg.InterTask.IsFHLYL(id))
        {
            taskType = DailyTaskType.Fhly;
        }
        else if(InterMsg.InterTask.IsGuildTask(id))
        {
            taskType = DailyTaskType.Guild;
        }
        else if(InterMsg.InterTask.IsMainTask(id))
        {
            taskType = DailyTaskType.Main;
        }
        else if(InterMsg.InterTask.IsQDTF(id))
        {
            taskType = DailyTaskType.Qdtf;
        }
        else if (InterMsg.InterTask.IsQYZZ(id))
        {
            taskType = DailyTaskType.Qyzz;
        }
        else if(InterMsg.InterTask.IsRaisePigTask(id))
        {
            taskType = DailyTaskType.RaisePig;
        }
        else if (InterMsg.InterTask.IsRewardTask(id))
        {
            taskType = DailyTaskType.Reward;
        }
        else if (InterMsg.InterTask.IsRunBusinessTask(id))
        {
            taskType = DailyTaskType.Business;
        }
        else if (InterMsg.InterTask.IsShouHuBianJinTask(id))
        {
            taskType = DailyTaskType.Guard;
        }
        else if (InterMsg.InterTask.IsWoXinChangDanTask(id))
        {
            taskType = DailyTaskType.NormalCy;
        }
        else if (InterMsg.InterTask.GongChengLueDi(id))
        {
            taskType = DailyTaskType.Gcld;
        }
        else if (InterMsg.InterTask.IsYabiaoTask(id))
        {
            taskType = DailyTaskType.Yabiao;
        }
        else
        {
            taskType = DailyTaskType.None;
        }

        // Reset before the search so a missing type leaves 0, not a value left from an earlier
        // call.
        mSort = 0;
        // Config entry 1 holds the type order as numbers joined by ';'. For example, with "3;1;5"
        // and a taskType whose int value is 5, the loop stops at i = 2 and mSort becomes 2.
        string[] sortString = JsonDB.Get_taskpublicdefDB(1)._taskSort.Split(';');
        for(int i=0;i<sortString.Length;++i)
        {
            // Each entry is parsed with a fallback of 0 and compared with the enum's int value.
            // Only the first match is kept, because of the break.
            if(StringExpand.AFToInt(sortString[i],0)==(int)taskType)
            {
                mSort = i;
                break;
            }
        }
    }

    /// <summary>
    /// Returns the text after the last "\n" in mDesp. For "Title\nGo there", LastIndexOf gives 5,
    /// index becomes 6, and the result is "Go there". With no newline, -1 becomes 0 and the whole
    /// string comes back. With three or more lines, only the last line is returned.
    /// </summary>
    public string GetDespFromSecondLine()
    {
        int index = mDesp.LastIndexOf("\n");
        ++index;
        return mDesp.Substring(index);
    }
}

/// <summary>
/// Job and sex paired with the head icon sprite name built from them; serializable so Unity can
/// show and save it.
/// </summary>
[System.Serializable]
public class UtilHeadIconSpriteName
{
    /// <summary>
    /// The sprite name is built from the "head0_" prefix, then sex, then "_", then job. Sex comes
    /// before job, so callers must pass the same order to get matching names.
    /// </summary>
    public UtilHeadIconSpriteName(int job, int sex)
    {
        this.job = job;
        this.sex = sex;
        this.spriteName = StringHelper.BuildString("head0_", sex, "_", job);
    }

    public int job;
    public int sex;
    public string spriteName;
}

/// <summary>
/// Serializable pair of layout positions for one key.
/// </summary>
[Serializable]
public class UtilTiYanVipTipsVector
{
    public int key;
    public Vector3 pos;
    public Vector3 dontHaveTimeLabelPos;
}

/// <summary>
/// Arguments for a skill use request: target point on the X/Z plane, angle, caster job and gender,
/// and whether the caster is mounted. isReq starts true, and OtherParam carries any extra object.
/// </summary>
public class UtilUseSkillParam
{
    public UtilUseSkillParam()
    {
        isReq = true;
    }
    public Boolean isReq;
    public int skillType;
    public Boolean buttontrigger;
    public int job;
    public int gender;
    public float targetX;
    public float targetZ;
    public UInt32 targetParam;
    public int angle;
    public Boolean onMount;//是否在坐骑上
    public Eff eff;
    public System.Object OtherParam;
}

//职业相关数据
public class UtilJobParam
{
    /// <summary>
    /// Job id with its display name and two type/description text pairs.
    /// </summary>
    public int mJob;
    public string mName;
    public string mType1;
    public string mType2;
    public string mDesc1;
    public string mDesc2;
}

//主城系统 领地旗帜数据
public class UtilDomainFlagParam
{
    /// <summary>
    /// State of one territory flag: its source id, the owning guild's name, and capture and refresh
    /// values.
    /// </summary>
    public int mSrcId;
    public string mGuildName;
    public int mCapture;
    public int mCanCapture;
    public int mRefreshTime;
}

//背包数据
public class BagItemParam
{
    /// <summary>
    /// One bag or warehouse slot: position, lock state with the VIP level needed to unlock it, and
    /// the item held.
    /// </summary>
    public int pos;
    public UtilBagLockType lockType;
    public int unLockNeedVipLv;
    public InterMsg.InterItem it;
	public Int32 type;
    public bool canDepose;
    public bool isSelect;
    public bool isWarehouse;

    /// <summary>
    /// Returns the slot to an empty, unlocked state: item null, position 0, no lock.
    /// </summary>
    public void Reset()
    {
        pos = 0;
        lockType = UtilBagLockType.None;
        unLockNeedVipLv = 0;
        it = null;
        type = 0;
		canDepose = false;
        isWarehouse = false;
	}
}

//宠物数据
public class UtilPetParam
{
    /// <summary>
    /// info is created up front so callers can read it without a null check. Star count and level
    /// start at 1, and fadeIndex at -1.
    /// </summary>
    public UtilPetParam()
    {
        info = new HousePet.HousePetInfo();
        starNum = 1;
        lv = 1;
        fadeIndex = -1;
    }
    public int id;
    public HousePet.HousePetInfo info;
    public housePet_baseDB db;
    public int IsActive;
    public int activeItemId;
    public int needNum;
    public int starNum;
    public int lv;
    public int fadeIndex;
    public bool washFull;
}

//国家战略数据
public class UtilStrategryParam
{
    /// <summary>
    /// Pairs a country tech skill's runtime info with its config row.
    /// </summary>
    public Country.TechSkillInfo Info;
    public country_techSkillDB db;
}

/// <summary>
/// Skill effect data: skill types, name, parameters, resource id and ids of owner and parameter.
/// skill_name starts empty, and godSkillAppearType starts at 1 while every other number starts at
/// 0.
/// </summary>
public class Eff
{
    public int skill_type;
    public int skill_type2;

    public string skill_name = "";
    public float paramX;
    public float paramY;

    public int resID;

    public int turnDir;

    public uint paramID;
    public uint ownerID;
    public int godSkillAppearType = 1;

    public bool local;
    
    public float emptyX;
    public float emptyY;
}

/// <summary>
/// Harden cost data for one id. Both lists start empty so callers can add entries straight away.
/// </summary>
public class UtilEquipHardenConsumeParam
{
    public UtilEquipHardenConsumeParam()
    {
        num = new List<int>();
        successRate = new List<int>();
    }
    public int id;
    public List<int> num;
    public List<int> successRate;
}

/// <summary>
/// Dragon training state: level, experience, the current wash attributes with their power, and a
/// temporary wash set with its own power. Slot levels are kept in a dictionary keyed by int.
/// </summary>
public class UtilRaiseDragonDataParam
{
    public UtilRaiseDragonDataParam()
    {
        // All collections are created here, so a new instance holds empty lists and an empty map,
        // not nulls.
        washDataList = new List<UtilRaiseDragonWashDataParam>();
        washDataTempList = new List<UtilRaiseDragonWashDataParam>();
        RaiseDragonAttrPosLevel = new Dictionary<int, int>();
    }
    public int level;
    public int exp;
    public List<UtilRaiseDragonWashDataParam> washDataList;
    public long washPower;
    public List<UtilRaiseDragonWashDataParam> washDataTempList;
    public long washTempPower;
    public Dictionary<int, int> RaiseDragonAttrPosLevel;
}

/// <summary>
/// Same layout as the dragon data, but slot levels are kept in a list of int rather than a
/// dictionary.
/// </summary>
public class UtilCapeDataParam
{
    public UtilCapeDataParam()
    {
        washDataList = new List<UtilCapeWashDataParam>();
        washDataTempList = new List<UtilCapeWashDataParam>();
        capeAttrPosLevel = new List<int>();
    }
    public int level;
    public int exp;
    public List<UtilCapeWashDataParam> washDataList;
    public long washPower;
    public List<UtilCapeWashDataParam> washDataTempList;
    public long washTempPower;
    public List<int> capeAttrPosLevel;
}

/// <summary>
/// Pairs a card fate node with its key and config row.
/// </summary>
public class UtilCardFateParam
{
    public int Key;
    public CardSystem.FateNode Node;
    public card_fateDB DB;
}

/// <summary>
/// One washed cape attribute: key, value, star count and lock value, all set once through the
/// constructor.
/// </summary>
public class UtilCapeWashDataParam
{
    public UtilCapeWashDataParam(int key, long value, int star, int lock_value)
    {
        attrKey = key;
        attrValue = value;
        washStar = star;
        lockValue = lock_value;
    }
    public int attrKey;
    public long attrValue;
    public int washStar;
    public int lockValue;
}

/// <summary>
/// Same shape as the cape wash entry, used for dragon wash lists.
/// </summary>
public class UtilRaiseDragonWashDataParam
{
    public UtilRaiseDragonWashDataParam(int key, long value, int star, int lock_value)
    {
        attrKey = key;
        attrValue = value;
        washStar = star;
        lockValue = lock_value;
    }
    public int attrKey;
    public long attrValue;
    public int washStar;
    public int lockValue;
}

/// <summary>
/// One guild member row with identity, rank, online state, appearance, donations, power and times.
/// mFacade maps names to ints and is not created here.
/// </summary>
public class GuildMember
{
    public long mRoldId;
    public string mName;
    public string mShortName;
    public short mTitle;
    public short mOnline;
    public short mSex;
    public short mJob;
    public short mLevel;
    public int mLastTime;
    public int mHeadId;
    public int mHeadBgId;
    public int mHistoryDonation;
    public int weekDonation;
    public int surplusDonation;
    public long mPower;
    public int mNation;
    public int mJoinTime;
    public Dictionary<string, int> mFacade;
};

/// <summary>
/// Follow data for a shared mount: the source and target ids, state and type, the source mount id,
/// and the target's name and look.
/// </summary>
public class DoubleMountFollowInfo
{
    /// <summary>
    /// Runs ResetInfo so a new instance starts with all numbers at zero and an empty name rather
    /// than null.
    /// </summary>
    public DoubleMountFollowInfo()
    {
        ResetInfo();
    }
    public int nSrcID;
    public int nState;
    public int nTargetID;
    public int nType;
    public int nSrcMountID;//宠物ID
    public string szTName;
    public int nTJob;
    public int nTGender;
    public int nTCloth;
    public int nTWeapon;
    public int nTWing;
    /// <summary>
    /// Writes every field on one warning line, in declaration order.
    /// </summary>
    public void Log()
    {
        LoggerHelper.Warning("DoubleMountFollowInfo----->>nSrcID:" + this.nSrcID + "     nState:" + this.nState 
            + "     nTargetID:" + this.nTargetID + "     nType:" + this.nType + "     nSrcMountID:" + this.nSrcMountID
            + "     szTName:" + this.szTName + "     nTJob:" + this.nTJob + "     nTGender:" + this.nTGender
            + "     nTCloth:" + this.nTCloth + "     nTWeapon:" + this.nTWeapon + "     nTWing:" + this.nTWing);
    }
    /// <summary>
    /// Sets every field back to the same values the constructor leaves, so an instance can be
    /// reused.
    /// </summary>
    public void ResetInfo()
    {
        this.nSrcID = 0;
        this.nState = 0;
        this.nTargetID = 0;
        this.nType = 0;
        this.nSrcMountID = 0;
        this.szTName = "";
        this.nTJob = 0;
        this.nTGender = 0;
        this.nTCloth = 0;
        this.nTWeapon = 0;
        this.nTWing = 0;
    }
}

/// <summary>
/// Pathing target: map id, target id, a 2D position, and a country filter that defaults to None.
/// </summary>
public class RoadData
{
    public string targetId = "";
    public string targetMapId = "";
    public Vector2 taregtPos = Vector2.zero;

    public FindCountryType countryType;

    /// <summary>
    /// Takes the map id first and the target id second, the reverse of the field order, so callers
    /// must pass arguments in this order.
    /// </summary>
    public RoadData(string map_id, string target_id, Vector2 target_pos, FindCountryType country_type = FindCountryType.None)
    {
        this.targetId = target_id;
        this.targetMapId = map_id;
        this.taregtPos = target_pos;
        this.countryType = country_type;
    }

    /// <summary>
    /// Clears back to empty strings, the zero vector and None.
    /// </summary>
    public void Reset()
    {
        this.targetId = "";
        this.targetMapId = "";
        this.taregtPos = Vector2.zero;
        this.countryType = FindCountryType.None;
    }
}


public class UtilGameType
{
}

/// <summary>
/// Fixed team ids used by cross-server code.
/// </summary>
public class UtilPlayer3DData
{
    //战队的星球类型
    public const int CROSS_SERVER_TEAMID_SHEN = 100000004;
    public const int CROSS_SERVER_TEAMID_MO = 100000001;
    public const int CROSS_SERVER_TEAMID_SHENG = 100000003;
    public const int CROSS_SERVER_TEAMID_YAO = 100000002;
}

/// <summary>
/// Request to fly to a map position, with level, npc id, type and flight time.
/// </summary>
public class FlyParam
{
    /// <summary>
    /// 地图id,名字
    /// </summary>
    public string mapName;
    public float x;
    public float y;
    public int level;
    public string npcID;
    public int type;

    /// <summary>
    /// 飞行时长
    /// </summary>
    public float flyTime;

    public FlyParam()
    {

    }
    /// <summary>
    /// Sets flyTime to 0 explicitly; the no-argument constructor leaves it at the default 0 too.
    /// </summary>
    public FlyParam(string mapName, float x, float y, int level, string npcID, int type)
    {
        this.mapName = mapName;
        this.x = x;
        this.y = y;
        this.level = level;
        this.npcID = npcID;
        this.type = type;
        this.flyTime = 0f;
    }

    /// <summary>
    /// Builds a param whose only non-default value is flyTime = -1. The map name and npc id stay
    /// null, and all numbers stay 0.
    /// </summary>
    public static FlyParam CreateCancelParam()
    {
        FlyParam param = new FlyParam();
        param.flyTime = -1;
        return param;
    }
}

/// <summary>
/// Sex ids as stored in data.
/// </summary>
public class UtilSexType
{
    //性别男
    public const int man = 200;
    //性别女
    public const int woman = 201;
}

/// <summary>
/// Job ids. 100 to 102 are before the level 60 challenge and 103 to 105 after it, in the same
/// warrior, mage, archer order.
/// </summary>
public class UtilJobType
{
    //100 60级前战士
    public const int job100 = 100;
    //101 60级前法师
    public const int job101 = 101;
    //102 60级前 弓箭手
    public const int job102 = 102;
    //103 挑战后战士
    public const int job103 = 103;
    //104 挑战后法师
    public const int job104 = 104;
    //105 挑战后 弓箭手
    public const int job105 = 105;
}

/// <summary>
/// Red dot ids used to look up and refresh the red dot on a UI entry. Several six-digit ids share
/// their first four digits with a four-digit id in the same group.
/// </summary>
public class UtilRedPointType
{
    public const int RedP_YLXL = 131601;
    public const int RedP_YLLM = 131602;
    public const int RedP_YLDH = 131603;
    public const int RedP_ZB_1326 = 1326;
    public const int RedP_ZBGuild_2223 = 2223;
    public const int RedP_GM_116800 = 116800;
    public const int RedP_WG_1168 = 1168;//天赋
    public const int RedP_WG_116801 = 116801;//机缘
    public const int RedP_MS_1176 = 1176;//秘术红点
    public const int RedP_CP_SD_221606 = 221606;//	储备宝箱
    public const int RedP_BP_NZ_105801 = 105801;
    public const int RedP_BP_JN_105802 = 105802;
    public const int RedP_BP_GZ_107801 = 107801;
    public const int RedP_BP_LDJL_107802 = 107802;
    public const int RedP_BP_JF_107803 = 107803;
    public const int RedP_BP_JX_1133 = 1133;
    public const int RedP_BP_GCLC_107213 = 107213;
    public const int RedP_BP_LDZ_107214 = 107214;
    public const int RedP_BP_YZ_107215 = 107215;
    public const int RedP_BP_QD_107216 = 107216;
    public const int RedP_BP_MJ_107220 = 107220;
    public const int RedP_BP_GH_107901 = 107901;
    public const int RedP_BP_XX_1077 = 1077;
    public const int RedP_BP_SS_1006 = 1006;
    public const int RedP_BP_DZ_1017 = 1017;
    public const int RedP_BP_QF_1132 = 1132;
    public const int RedP_BP_ZP_1231 = 1231;
    public const int RedP_BP_RW_1013 = 1013;
    public const int RedP_XS_RW_1011 = 1011;//限时活动任务
    public const int RedP_ZL_1322 = 1322;
    public const int RedP_ZZYG = 1323;
    public const int RedP_XJ_BB_1241 = 1241;
	public const int RedP_XJ_QH_1242 = 1242;
	public const int RedP_XJ_TZ_1243 = 1243;
	public const int RedP_XY_BB_1244 = 1244;
	public const int RedP_XY_QH_1245 = 1245;
	public const int RedP_XY_TZ_1246 = 1246;
	public const int RedP_LC_BB_1247 = 1247;
	public const int RedP_LC_QH_1248 = 1248;
	public const int RedP_LC_TZ_1249 = 1249;
	public const int RedP_PH_BB_1250 = 1250;
	public const int RedP_PH_QH_1251 = 1251;
	public const int RedP_PH_TZ_1252 = 1252;
	public const int RedP_LQ_BB_1259 = 1259;
	public const int RedP_LQ_QH_1260 = 1260;
	public const int RedP_LQ_TZ_1261 = 1261;
	public const int RedP_MD_BB_1262 = 1262;
	public const int RedP_MD_QH_1263 = 1263;
	public const int RedP_MD_TZ_1264 = 1264;
	public const int RedP_BS_BB_1265 = 1265;
	public const int RedP_BS_QH_1266 = 1266;
	public const int RedP_BS_TZ_1267 = 1267;
	public const int RedP_CH_1061 = 1061;
	public const int RedP_MB_1060 = 1060;
    public const int RedP_RW_1273 = 1273;

    //充值豪礼红点Id
    public const int RedP_MYTX_2100 = 2100;
    //终身周卡
    public const int RedP_MYZBTS_1090 = 1090;
    public const int RedP_MYZB_1089 = 1089;
    //开启活动的
    public const int RedP_GNKQ_1305 = 1305;
    public const int RedP_BS_1286 = 1286;
    //战纹替换
    public const int RedP_ZBYC_1048 = 1048;
    //战纹替换 随机，合成，锻造，强灭，详情
    public const int RedP_ZBSJ = 104801;
    public const int RedP_ZBHC = 104802;
    public const int RedP_ZBCL = 104803;
    public const int RedP_ZBQM = 104804;
    public const int RedP_ZBXQ = 1054;
    public const int RedP_CapeTrain = 104811;           //披风培养
    public const int RedP_CapeWash = 104812;            //披风洗练
    public const int RedP_RaiseDragonTrain = 222501;    //驯龙培养
    public const int RedP_RaiseDragonWash = 222502;     //驯龙洗练

    //元素晶石
    //背包，镶嵌，分离
    public const int RedP_SJSL_123601 = 123601;
    public const int RedP_MHTM_123602 = 123602;
    //凶王勋章
    public const int RedP_XW_QH_102904 = 102904;
    public const int RedP_XW_DZ_102901 = 102901;
    public const int RedP_XW_MW_102902 = 102902;
    public const int RedP_XW_BX_102903 = 102903;
    //QQ联赛红点
    public const int RedP_JJC_1010 = 1010;
    //全民联赛
    public const int RedP_ZJDQ_1010 = 1019;
    //副本
    public const int RedP_FB_113100 = 1131;
    public const int RedP_FB_DR_113100 = 113100;
    public const int RedP_FB_JQ_113101 = 113101;
    public const int RedP_FB_JY_113102 = 113102;
    public const int RedP_FB_CL_1002 = 1002;
    public const int RedP_FB_JQ_113105 = 113105;
    public const int RedP_FB_LDQX_113106 = 113106;
    public const int RedP_FB_GGZJ_1170 = 1170;
    //基因副本
    public const int RedP_FB_ZD_113110 = 113110;
    public const int RedP_FB_HLBK_113111 = 113111;
    public const int RedP_FB_SDMZ_113112 = 113112;
    //掌中宠
    public const int RedP_SZ_ZQ_103502 = 103502;
    //诸天群神神职 幻境
    public const int RedP_CW_JC_131903 = 131903;
    public const int RedP_CW_SX_131901 = 131901;
    public const int RedP_CW_XL_131902 = 131902;

    //诸天群神坐骑 幻境
    public const int RedP_ZQ_JC_123505 = 123505;
    public const int RedP_ZQ_JJ_123501 = 123501;
    public const int RedP_ZQ_JN_123502 = 123502;
    public const int RedP_ZQ_XT_123503 = 123503;
    public const int RedP_ZQ_XS_123504 = 123504;
    public const int RedP_ZQ_1235 = 1235;
    //宠物捡蛋
    public const int RedP_CJ_1312 = 1312;
    //神装熔炼
    public const int RedP_SZ_1035 = 1035;
    //染色界面
    public const int RedP_BQ_JC_131801 = 131801;
    public const int RedP_BQ_SJ_131802 = 131802;
    public const int RedP_BQ_SX_131803 = 131803;
    public const int RedP_BQ_FL_131804 = 131804;
    public const int RedP_BQ_HC_131805 = 131805;
}

/// <summary>
/// Ids for player growth systems.
/// </summary>
public class UtilPlayerSystemType
{
    public const int WING = 100; //翅膀 
    public const int MOUNT = 200; //坐骑 
    public const int MATRIX = 300; //通灵 
    public const int TOTEMS = 400; //图腾 
    public const int STEP = 401; //进阶系统
    public const int TARGET_ATTS = 402;//EAUT_TARGET_ATTS_NEW = 402,	// 重铸系统
    public const int REALM = 403;//EAUT_LIFETALENT_T		= 403,	// 境界
    public const int FLORAL = 404;//EAUT_FASHION			= 404,	// 时装系统
    public const int MATE_RING = 405;//EAUT_MATE_RING		= 405,	// 情侣戒指
    public const int STAR_PULSE = 406;//EAUT_STAR_PULSE	= 406,	// 星脉
	/// <summary>
	/// JADE and HunHuan both equal 407, so a comparison with either one matches both.
	/// </summary>
	public const int JADE = 407;//EAUT_JADE			    = 407,	// 玉佩(缥缈幻境)
    public const int HunHuan = 407;//EAUT_SYSTEM_SPIRIT    = 407,  // 魂环 
    public const int SYSTEM_CLOAK = 408;//EAUT_SYSTEM_CLOAK = 408, //披风
    public const int TRUMP = 409;
    public const int FUWEN = 500; //符文 
    public const int GLYPHS = 600;//EAUT_TALENT			= 600,	// 天赋
    public const int HANDBOOK = 700;//EAUT_CHARACTER_PIC	= 700,	// 角色图鉴
    public const int FASHION = 800;//EAUT_FASHION			= 800,	// 时装进阶
    public const int AWAKE = 900;//EAUT_RH_SYSTEM = 900, //英灵

    public const int RAISEDRAGON = 3300;//养龙

    public const int HEAD_BACKGROUND = 2000;//头像背景
    public const int CHAT_BUBBLE = 2100;//聊天气泡
    public const int HEAD_ICON = 2200;//头像
    public const int SPIRIT_PET = 2300; //灵兽寄养中
    public const int SUIT_HALO = 2400;  //时装光环

    public const int HOUSEPET = 2800;//宠物

    public const int CLOAK = 2900; //披风
    public const int EQUIP_HARDEN = 3000;//强化大师
    public const int TREASURE = 3100;//宝器
    public const int GODPOWEREQUIP = 3200; //神装
}

/// <summary>
/// Ids for systems that change how the player model is drawn. Apart from CLOTH and WEAPON, the
/// values match the same-named ids in UtilPlayerSystemType.
/// </summary>
public class UtilPlayerSystemDrawType
{
    public const int CLOTH = 0;
    public const int WEAPON = 1;

    public const int WING = 100; //翅膀 
    public const int MOUNT = 200; //坐骑 
    public const int FASHION_SUIT = 2400;//时装套装
    public const int HOUSEPET = 2800;//宠物

    public const int CLOAK = 2900; //披风
    public const int EQUIP_HARDEN = 3000;//强化大师
    public const int TREASURE = 3100;//宝器
    public const int GODPOWEREQUIP = 3200; //神装
    public const int HunHuan = 407;//EAUT_SYSTEM_SPIRIT    = 407,  // 魂环 

    public const int RAISEDRAGON = 3300;//养龙
}

/// <summary>
/// Item quality grades as rising integers from NONE = 0 to PINK = 6, so "at least this grade" can
/// be tested with a plain numeric compare.
/// </summary>
class UtilGoodQuality
{
    public const int NONE = 0;
    public const int GREEN = 1;
    public const int BLUE = 2;
    public const int PURPLE = 3;
    public const int ORANGE = 4;
    public const int RED = 5;
    public const int PINK = 6;
}
