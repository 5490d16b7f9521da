/*
 * Defines the message data the client passes around and the numeric codes that label those
 * messages. InterMap holds one map's state: its IDs and files, ghost tables, connections, mini-map
 * NPCs, safe areas and block points, plus per-map options. Smaller records cover skills,
 * companions, companion skills and feed items, and status effects. AuthenticateResult and
 * InterProtocol are plain tables of int constants with a few nested enums. Only a few members
 * contain logic: InterMapMiniNpc resolves its display name through JsonDB, InterSkill classifies a
 * skill ID through SkillUtil or a fixed list, and InterSlave copies itself field by field.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using XLua;

namespace InterMsg
{
    /// <summary>
    /// Serializable marks the type for serializers that honour that attribute. LuaCallCSharp tells
    /// XLua to generate bindings, so Lua scripts can read and write these public fields directly.
    /// </summary>
    [Serializable, LuaCallCSharp]
    public class InterMap
    {
        #region
        /// <summary>
        /// The constructor sets this to an empty string, not null, so a fresh map can be compared
        /// or passed to Equals without a null check.
        /// </summary>
        public string mMap_ID;
        /// <summary>
        /// The constructor does not set this. It stays null until the previous map's ID is copied
        /// in.
        /// </summary>
        public string mLastMap_ID;
        /// <summary>
        /// Like mLastMapFile below, this has no default in the constructor and is null on a new
        /// instance.
        /// </summary>
        public string mMapFile;
        public string mLastMapFile;
        /// <summary>
        /// Starts at -1 from the constructor rather than the int default of 0.
        /// </summary>
        public int mMiniMapID;
        /// <summary>
        /// Starts at -1 from the constructor, so 0 is not what an unset map reports.
        /// </summary>
        public int mWeather;
        public int mMaskType;
        /// <summary>
        /// Starts at 1 from the constructor, not 0.
        /// </summary>
        public int mLine;
        public string mName;
        /// <summary>
        /// Created empty in the constructor, so callers can Add to it at once without creating it
        /// first.
        /// </summary>
        public List<int> pkMode;
        /// <summary>
        /// Keyed by string and created empty. Reading a missing key through the indexer throws
        /// KeyNotFoundException, so lookups that may miss should use TryGetValue.
        /// </summary>
        public Dictionary<string, InterGhost> TeamGhosts;

        #endregion

        #region
        /// <summary>
        /// Created empty in the constructor. Add throws on a duplicate string key, while assigning
        /// through the indexer replaces the existing ghost.
        /// </summary>
        public Dictionary<string, InterGhost> mGhosts;
        #endregion

        #region
        //Key对象类型 0为人物 1为怪物 2为宠物 3为npc
        public Dictionary<object, InterGhost> mMiniGhosts;

        /// <summary>
        /// The constructor does not create this list, so it is null until a list is assigned.
        /// Iterate it only after that.
        /// </summary>
        public List<InterMapConn> mConn;

        /// <summary>
        /// Keyed by int and not created by the constructor, so it is null on a fresh InterMap.
        /// </summary>
        public Dictionary<int, InterMapSafeArea> mSafeArea;
        #endregion

        /// <summary>
        /// Not created by the constructor, so it stays null until the mini-map NPC list is
        /// assigned.
        /// </summary>
        public List<InterMapMiniNpc> mMiniNpc;

        /// <summary>
        /// Keyed by int. Like mConn and mSafeArea, it is not created in the constructor and is null
        /// until set.
        /// </summary>
        public Dictionary<int, InterMapBlockFlagPos> mMapStopBlockPos;

        /// <summary>
        /// Gives sentinel values to the IDs, weather, line and mini-map ID, and creates pkMode,
        /// TeamGhosts, mGhosts and mMiniGhosts empty. Every other reference field (mConn,
        /// mSafeArea, mMiniNpc, mMapStopBlockPos, the file and name strings) is left null.
        /// </summary>
        public InterMap()
        {
            mMap_ID = "";
            mWeather = -1;
            mLine = 1;
            pkMode = new List<int>();
            TeamGhosts = new Dictionary<string, InterGhost>();
            mGhosts = new Dictionary<string, InterGhost>();
            mMiniGhosts = new Dictionary<object, InterGhost>();
            // This is the only bool the constructor sets to true. mRunMonster and mRunPlayer keep
            // the default false until assigned.
            mIsShowPlayerHead = true;
            mMiniMapID = -1;
        }

        /// <summary>
        /// 允许怪物行动
        /// </summary>
        public bool mRunMonster;

        /// <summary>
        /// 允许玩家移动
        /// </summary>
        public bool mRunPlayer;

        /// <summary>
        /// 1 自由 2 组队 3 联盟 4 全体 5 行会 6 家族 7 阵营 8 红名
        /// </summary>
        public int mOptionPKProhibit;
        /// <summary>
        /// Has no summary and no constructor default, so it starts at 0 like mOptionPKProhibit.
        /// </summary>
        public int mOptionPKAllow;
        /// <summary>
        /// 自动复活 0表示不自动复活 大过0表示过了x毫秒自动复活
        /// </summary>
        public int mOptionAutoAlive;
        /// <summary>
        /// Not set by the constructor, so a fresh map reports 0 here.
        /// </summary>
        public int mNotmount;

        /// <summary>
        /// Set to true in the constructor. Any code that builds an InterMap another way keeps the
        /// bool default of false.
        /// </summary>
        public bool mIsShowPlayerHead;
    }

    /// <summary>
    /// Describes one link from a point on a map to a point on a target map, with a radius and a
    /// level requirement. Unlike InterMap it is marked only Serializable, not LuaCallCSharp.
    /// </summary>
    [Serializable]
    public class InterMapConn
    {
        /// <summary>
        /// 所在地图
        /// </summary>
        public string mMapID;
        /// <summary>
        /// 起点X坐标
        /// </summary>
        public float mFromX;
        /// <summary>
        /// 起点Y坐标
        /// </summary>
        public float mFromY;
        /// <summary>
        /// 目标地图
        /// </summary>
        public string mDesMapID;
        /// <summary>
        /// The target map's display name, kept next to mDesMapID so a caller can show the
        /// destination without a second lookup.
        /// </summary>
        public string mDesMapName;
        /// <summary>
        /// 终点X坐标
        /// </summary>
        public float mDesX;
        /// <summary>
        /// 终点Y坐标
        /// </summary>
        public float mDesY;
        /// <summary>
        /// 连接点范围
        /// </summary>
        public int mSize;
        /// <summary>
        /// 等级限制
        /// </summary>
        public int mNeedLevel;
    }

    /// <summary>
    /// Holds an NPC's map, names, position and definition ID for the mini-map. The DD methods
    /// expose those values through method calls, which Lua can reach via the LuaCallCSharp binding.
    /// </summary>
    [Serializable(), LuaCallCSharp]
    public class InterMapMiniNpc
    {
        /// <summary>
        /// 地图ID
        /// </summary>
        public string mMapID;
        /// <summary>
        /// NPC名称
        /// </summary>
        public string mNpcName;
        /// <summary>
        /// 后缀
        /// </summary>
        public string mAliasName;
        /// <summary>
        /// NPC服务器默认前缀
        /// </summary>
        public string mNpcAddName;
        /// <summary>
        /// X坐标
        /// </summary>
        public float mX;
        /// <summary>
        /// Y坐标
        /// </summary>
        public float mY;
        /// <summary>
        /// NPC定义的ID
        /// </summary>
        public int mNpcDefId;

        /// <summary>
        /// Returns mMapID unchanged, including null if it was never set.
        /// </summary>
        public string DDMapID()
        {
            return this.mMapID;
        }

        /// <summary>
        /// Looks the name up in the NPC definition table by mNpcDefId. It does not use any of the
        /// stored name fields, so the result can differ from mNpcName.
        /// </summary>
        public string DDNpcName()
        {
            // The lookup key is the numeric definition ID. A missing or wrong mNpcDefId goes to
            // the null branch below even when mNpcName is filled in.
            npcdefDB ndb = JsonDB.Get_npcdefDB(mNpcDefId);
            // On a miss the method logs the stored mNpcName as context and returns string.Empty.
            // Callers therefore get an empty string for an unknown ID and never see an exception
            // from this path.
            if (ndb == null)
            {
                LoggerHelper.Debug("npc配置表不包含:mNpcName" + mNpcName);
                return string.Empty;
            }
            // Returns the definition's name field as it is, without adding mAliasName or
            // mNpcAddName.
            return ndb._t_name;
        }

        /// <summary>
        /// Returns the stored mNpcName with no table lookup, so it works even when mNpcDefId
        /// matches no definition.
        /// </summary>
        public string DDFullNpcName()
        {
            return this.mNpcName;
        }

        /// <summary>
        /// Returns the raw float coordinate with no conversion, as does DDY below.
        /// </summary>
        public float DDX()
        {
            return this.mX;
        }

        public float DDY()
        {
            return this.mY;
        }
    }

    /// <summary>
    /// Holds a pair of integer coordinates and is stored in InterMap.mSafeArea under an int key. It
    /// carries no Serializable or LuaCallCSharp attribute.
    /// </summary>
    public class InterMapSafeArea
    {
        public int mX;
        public int mY;
    }

    /// <summary>
    /// Holds a block point's own mKey plus integer coordinates. It is stored in
    /// InterMap.mMapStopBlockPos, whose dictionary has a separate int key of its own.
    /// </summary>
    public class InterMapBlockFlagPos
    {
        public int mKey;
        public int mX;
        public int mY;
    }

    /// <summary>
    /// Result codes for authentication. Success is 100, not 0, and the error codes run without gaps
    /// from 101 to 106.
    /// </summary>
    public class AuthenticateResult
    {
        /// <summary>
        /// Success checks must compare against this constant. A test against 0 would treat every
        /// code here as a failure.
        /// </summary>
        public const int cResAuthenticateResultSucc = 100;                                               //验证成功
        public const int cResAuthenticateResultErrorSystem = 101;                                        //系统忙，请稍后再试
        public const int cResAuthenticateResultErrorSessionIDError = 102;                                //SessionID错误
        public const int cResAuthenticateResultErrorReqError = 103;                                      //验证申请失效
        public const int cResAuthenticateResultErrorAuthTypeError = 104;                                 //登陆任务验证类型错误
        public const int cReqAuthenticateResultErrorSessionTimeOut = 105;                                //session超时
        public const int cReqAuthenticateResultErrorServerFullError = 106;                               //服务器爆满
    }

    /// <summary>
    /// A flat table of message IDs declared as const int. Each value is copied into every caller at
    /// compile time, so changing one means rebuilding all code that uses it. IDs are grouped into
    /// ranges by feature, the debug group sits at 1000000 and above, and cReqGetItemDesp is the
    /// only negative value. A switch statement that uses two of these as case labels will not
    /// compile if they share a value, so a new ID needs a free number.
    /// </summary>
    public class InterProtocol
    {
        /// <summary>
        /// This block uses values from 1000000 to 1000008, far above every feature range below, so
        /// it cannot collide with them.
        /// </summary>
        public const int cReqDebug = 1000000;
        public const int cResConnetSta = 1000001;
        public const int cResRun = 1000002;
        public const int cNotifyItemChange = 1000003;//道具基础属性强化洗炼化通知“刷新背包=true”
        public const int cNotifyItemStrongChange = 1000004;
        public const int cNotifyItemTalismanChange = 1000005;

        public const int S_C_Item_Spirit_Equip_Purify_Change_Ntfy = 1000006;
        public const int S_C_Item_Extra_Param_Common_Change_Ntfy = 1000007;
        public const int S_C_Item_Extra_Attr_List_Change_Ntfy = 1000008;

        // 连接服务器
        public const int cReqAuthenticate = 1;
        /// <summary>
        /// In this connection block each request takes an odd number and its answer the next even
        /// one, for example 1/2 for authenticate and 9/10 for entering the game.
        /// </summary>
        public const int cResAuthenticate = 2;
        public const int cReqListCharacter = 3;
        public const int cResListCharacter = 4;
        public const int cReqCreateCharacter = 5;
        public const int cResCreateCharacter = 6;
        public const int cReqDeleteCharacter = 7;
        public const int cResDeleteCharacter = 8;
        public const int cReqEnterGame = 9;
        public const int cResEnterGame = 10;
        public const int cNotifyCharacterLoad = 11;
        /// <summary> 跨服通讯  </summary>
        public const int cReqCrossPlay = 14;
        /// <summary>
        /// Values are set explicitly from 0 to 3, with 0 meaning success. Reordering the members
        /// leaves their numbers unchanged.
        /// </summary>
        public enum EM_CrossPlay
        {
            EM_CrossPlay_Success = 0,                //成功
            EM_CrossPlay_Can_Not_Cross_Play = 1,     //活动时间已过
            EM_CrossPlay_Ghost_Not_Exist = 2,        //对象不存在
            EM_CrossPlay_Full = 3,                   //下线人数超过上限
        }
        /// <summary> 跨服应答  </summary>
        public const int cResCrossPlay = 15;
        /// <summary>
        /// Nothing in this block uses 12, 13 or 16.
        /// </summary>
        public const int cNotifySessionClosed = 17;

        // 数据变化与查找
        public const int cReqSlowWalk = 101;
        public const int cResWalk = 102;			//移动失败时返回的,移动成功时后台会广播位置变化信息
        public const int cNotifyWalk = 103;
        public const int cReqTurn = 104;
        public const int cNotifyTurn = 105;
        public const int cReqPickUp = 106;
        /// <summary> 触发传送门 </summary>
        public const int cReqTriggerGhostItem = 107; //触发玩家，Ghost等物体 
        public const int cNotifyTriggerGhostItem = 108;

        /// <summary>
        /// The skill messages form a run of three: 109, 110, then 111, with the boss variant
        /// following at 112.
        /// </summary>
        public const int cReqUseSkill = 109;
        public const int cResUseSkill = 110;
        public const int cNotifyUseSkill = 111;
        public const int cNotifyBossUseSkill = 112;
        public const int cNotifyPlayerRoleID = 113;

        /// <summary>
        /// Relive uses 114 for the request and 115 for the notify, with the HP/MP refresh request
        /// next at 116.
        /// </summary>
        public const int cReqRelive = 114;
        public const int cNotifyRelive = 115;
        public const int cReqFreshHPMP = 116;

        public const int cReqInfoPlayer = 117;
        public const int cResInfoPlayer = 118;
        public const int C_S_Info_Get_Status = 119;
        public const int cNotifyStatusChangePacket = 120;
        public const int cNotifyStatusChange = 121;

        /// <summary>采集</summary>
        public const int cReqCollectPlant = 122; // 自动寻路
        public const int cResPlayerStatusCollecting = 123; // 开始采集
        public const int cResPPlayerStatusEndCollect = 124; // 采集结束
        public const int cReqCancelCollect = 125;// 取消采集     
        public const int S_C_OnLineMeditationStatusChange = 126;//点击冥想的状态返回（是否在冥想）

        // Jump   
        /// <summary>请求跳跃</summary>
        public const int C_S_TriggerJump = 127;
        /// <summary>跳跃应答（成功或失败）</summary>
        public const int S_C_TriggerJump = 128;
        public const int S_C_DynamicOwnerInfoChange = 130;
        public const int S_C_SKILLBUFF_PICTURE_Ntfy = 131;
        public const int S_C_ChangeName = 132;

        // 战斗
        public const int cReqChangeAttackMode = 133;  //请求改变攻击模式
        /// <summary>
        /// The pair 133/134 is a request followed by its answer, the same layout as the connection
        /// block.
        /// </summary>
        public const int cResChangeAttackMode = 134;

        // 道具
        public const int cReqBagUseItem = 135;
        public const int cReqUndressItem = 136;//脱掉装备
        public const int cReqItemPositionExchange = 137;
        public const int cReqDropItem = 138;
        public const int cReqDestoryItem = 139;
        public const int cReqSortItem = 140;
        public const int S_C_Sort_Item_Begin = 141;
        public const int S_C_Sort_Item_End = 142;
        public const int cReqItemTalk = 143;
        public const int cNotifyItemTalk = 144;

        // 任务
        public const int cReqTaskClick = 145;   // 请求接受任务
        public const int cRes_Task_Forbit_Staus = 146;  //任务关闭状态
        public const int cReqCancelTask = 147;  //请求取消任务

        /// <summary>
        /// 伙伴AI
        /// </summary>
        public const int cReqSwithSlaveAIMode = 148;

        // 客户端配置信息相关
        public const int cReqSaveSetting = 151;
        public const int cNotLoadSetting = 152;
        public const int cReqGemStoneFusion = 153; //请求宝石升级
        /// <summary>
        /// 1005:请求打开强化UI请求 20150623
        /// </summary>
        public const int cReqUpgradeEquip = 154;
        /// <summary>
        /// Only the first member has an explicit value, so the rest count up from it: Add is 1,
        /// Clear is 2 and ReordItem is 3. Inserting a member before the last one would shift the
        /// later values.
        /// </summary>
        public enum EM_DepotSlotOpType
        {
            E_DepotSlot_Add = 1,                      //增加SLOT
            E_DepotSlot_Clear,                        //清理SLOT
            E_DepotReordItem,                         //请求重排仓库
        }
        /// <summary>
        /// 1006:增加、清理一个仓库格子
        /// </summary>
        public const int cReqAddDepotSlot = 155;

        /// <summary>
        /// 156 follows the depot slot message at 155 and comes before the ping pair at 157/158.
        /// </summary>
        public const int cNotifyWorldLevelEffectExp = 156;

        //延时//
        public const int cReqPing = 157; // 请求ping，测试网络延时协议 
        public const int cResPing = 158; // 应答ping，测试网络延时协议

        /// <summary>
        /// 82:更新男女次数
        /// </summary>
        public const int cReqUpdateChinaLimit = 159;
        /// <summary>
        /// The leaderboard request and its answer take 160 and 161, with the server script request
        /// next at 162.
        /// </summary>
        public const int cReqGetChartInfo = 160; //获取排行榜信息
        public const int cResGetChartInfo = 161; //获取排行榜信息返回
        public const int cReqServerScript = 162; //请求调用服务端脚本

        /// <summary>72:新,行会属性</summary>
        public const int cNotifyGhostGuildInfo = 163;
        /// <summary> 道具品质提升值改变 </summary>
        public const int S_C_Item_Refine_Change_Ntfy = 164;
        public const int cNotifyInfoItemStrongChange = 165;
        public const int cNotifyInfoItemTalismanChange = 166;
        public const int S_C_Info_Item_Refine_Change_Ntfy = 167;
        public const int S_C_Info_Item_Spirit_Equip_Purify_Change_Ntfy = 168;

        // 数据通知
        public const int cNotifyInjury = 169;					// 角色受伤
        /// <summary>
        /// Sits between the injury notify at 169 and the run of change notifies that starts at 171.
        /// </summary>
        public const int cNotifyDie = 170;

        public const int cNotifyPlayerChange = 171;			// 角色基本信息变化通知
        public const int cNotifySkillChange = 172;				// 角色技能信息变化通知 
        public const int cNotifyAttributeChange = 173;			// 角色属性变化通知
        public const int cNotifyActiveObjAttChange = 174;       // 角色特性属性变化通知
        public const int cNotifyGameMoneyChange = 175;			// 角色游戏币信息变化通知
        public const int cNotifyHPMPChange = 176;				// 角色HPMP信息变化通知
        public const int cNotifyTaskChange = 177;               // 任务变化
        public const int cNotifyExpChange = 178;                // 经验值改变
        public const int cNotifyLevelChange = 179;              // 等级改变
        public const int cNotifyForceMove = 180;                // 强制行走

        public const int cResCommonItem = 181;                  // 公用几个类型的协议检测返回值
        /// <summary>
        /// Values come from their position: Success 0, Failed 1, Failed_ErrorStatus 2,
        /// Failed_NotEnoughMoney 3, Failed_ObjNotExisted 4. Adding a member anywhere but the end
        /// renumbers every member after it.
        /// </summary>
        public enum EM_CommonRetType
        {
            E_CommonRetValue_Success = 0,
            E_CommonRetValue_Failed,
            E_CommonRetValue_Failed_ErrorStatus,
            E_CommonRetValue_Failed_NotEnoughMoney,
            E_CommonRetValue_Failed_ObjNotExisted,
        }

        /// <summary>
        /// From here to 406 most notify IDs are consecutive, but 193, 195 and 196 are skipped.
        /// </summary>
        public const int cNotifyAlert = 182;                    // 服务器通知弹出消息
        /// <summary> 魅力值改变 </summary>
        public const int cNotifyCharmChange = 183;
        public const int cNotifyFindRoadGotoNotify = 184;
        public const int cNotifyPKStateChange = 185;
        public const int cNotifyCountDown = 186;
        public const int cNotifyPlayEffect = 187;
        public const int cNotifyGameParam = 188;
        public const int cNotifyInfoItemChange = 189;
        public const int cNotifyWarInfo = 190;		//战场信息通知
        public const int cNotifySlotAdd = 191;
        public const int cNotifyInPositionReliveLevel = 192;
        public const int cNotifyPlayerTalk = 194;           // NPC说话，服务端主动推送
        public const int cReqFly = 197;//请求飞行地图界面
        public const int cNotifySlaveState = 198;
        public const int cNotifyAutoFight = 199;
        public const int cNotifyVipChange = 200;    // VIP改变
        public const int cNotifyTitleSysAttributeChange = 201;
        /// <summary>  请求更换法器 </summary>
        public const int cReqPrayerEquip = 202;
        public const int cNotifyRebornAttributeChange = 203;  // 角色重生属性变化通知
        public const int cNotifyFBCountDown = 204;
        public const int cNotifyEnableWindown = 205;
        public const int cNotifyEveryDayWindowid = 206;
        public const int cReqMainPlayerLocalPosition = 207;
        public const int cResMainPlayerLocalPosition = 208;

        public const int cReqOperatorMount = 209;
        public const int cReqSuperEquipComposite = 210;
        /// <summary>手机互动UI新增查询详细信息</summary>
        public const int cReqGetChartPlayerFacade = 211;
        /// <summary>对应的应答</summary>
        public const int cResChartPlayerFacade = 212;
        /// <summary>服饰时装更新信息</summary> 
        public const int cNotyfyInfoAvatarChange = 213;

        /// <summary>一键装备分解</summary>
        public const int cReqOneKeyDecomposeEquip = 214;
        /// <summary>装备分解请求</summary>
        public const int cReqDecomposeEquip = 215;

        /// <summary>给客户端通知物品发生的变化</summary>
        public const int cNotifyItemChangePack = 216;
        /// <summary>宝石位置改变通知</summary>
        public const int cNotifyGemStonePosChange = 217;

        /// <summary>
        /// 218 and 219 form a request and answer pair, followed by notifies from 220 upward.
        /// </summary>
        public const int cReqCommonLuaMsg = 218;
        public const int cResCommonLuaMsg = 219;
        public const int cNotifyPlayerSystemData = 220;
        public const int cNotifyPlayerSystemInfo = 221;
        public const int cNotifyWindowIcon = 222;
        public const int cReqAutoDecomQualitySet = 223;
        /// <summary> 拾取道具特效 </summary>
        public const int cNtyPickUpEffect = 224;
        /// <summary> 刷新玩家装饰镜 </summary>
        public const int S_C_Online_Load_Json = 225;
        /// <summary> 身上装备评分改变 </summary>
        public const int S_C_Equip_CE_Change = 226;

        public const int cReqAutoBrokenSetting = 227;
        public const int cNtyAutoBrokenSetting = 228;
        /// <summary> 通知客户端押运车 数据 </summary>
        public const int cNtyEscortCarInfo = 229;
        // 消息系统
        public const int cReqMapChat = 601;
        /// <summary>
        /// Each chat channel takes three consecutive IDs in request, answer, notify order: map 601
        /// to 603, private 604 to 606, guild 607 to 609, group 610 to 612, normal 613 to 615, horn
        /// 616 to 618, world 619 to 621.
        /// </summary>
        public const int cResMapChat = 602;
        public const int cNotifyMapChat = 603;
        public const int cReqPrivateChat = 604;
        public const int cResPrivateChat = 605;
        public const int cNotifyPrivateChat = 606;
        public const int cReqGuildChat = 607;
        public const int cResGuildChat = 608;
        public const int cNotifyGuildChat = 609;
        public const int cReqGroupChat = 610;
        public const int cResGroupChat = 611;
        public const int cNotifyGroupChat = 612;
        public const int cReqNormalChat = 613;
        public const int cResNormalChat = 614;
        public const int cNotifyNoramlChat = 615;
        public const int cReqHornChat = 616;
        public const int cResHornChat = 617;
        public const int cNotifyHornChat = 618;
        public const int cReqWorldChat = 619;
        public const int cResWorldChat = 620;
        public const int cNotifyWorldChat = 621;
        /// <summary> 发送跨服喇叭 </summary>
        public const int C_S_Cross_Server_Horn_Chat = 622;
        /// <summary>  发送跨服喇叭回复 </summary>    
        public const int S_C_Cross_Server_Horn_Chat = 623;
        /// <summary> 通知客户端增加跨服喇叭消息 </summary>
        public const int S_C_Cross_Server_Horn_Chat_Ntfy = 624;
        /// <summary> 通知客户端增加GM发喇叭消息 </summary>
        public const int S_C_GM_Chat_Ntfy = 625;
        /// <summary> 发全服消息GM物品补偿后发通知</summary>
        public const int C_S_GM_Chat = 626;
        /// <summary>國家聊天 20150818</summary>
        public const int cReqCountryChat = 627;
        /// <summary>
        /// Country chat keeps the three-ID layout at 627 to 629, and alliance chat follows at 630
        /// to 632.
        /// </summary>
        public const int cResCountryChat = 628;
        public const int cNotifyCountryChat = 629;
        /// <summary>同盟聊天 20150818</summary>
        public const int cReqCountryAllyChat = 630;
        public const int cResCountryAllyChat = 631;
        public const int cNotifyCountryAllyChat = 632;

        // 界面通讯
        public const int cReqNPCTalk = 701;
        public const int cResNPCTalk = 702;
        /// <summary> 客户端请求对话 </summary>
        public const int S_C_NPCProtoTalk = 703;
        public const int cResNPCTalkWindow = 704;
        public const int cReqIconTalk = 705;
        public const int cReqPlayerTalk = 711;

        //行会消息
        public const int cReqListGuild = 781;
        /// <summary>
        /// Guild IDs run from 781 to 805 without gaps, then jump to 812 through 814.
        /// </summary>
        public const int cNotifyListGuildItem = 782;
        public const int cReqGetGuildInfo = 783;
        public const int cResGetGuildInfo = 784;
        public const int cReqCreateGuild = 785;
        public const int cReqJoinGuild = 786;
        public const int cReqSetGuildInfo = 787;
        public const int cReqListGuildMember = 788;
        public const int cResListGuildMember = 789;
        public const int cReqListGuildEnemy = 790;
        public const int cResListGuildEnemy = 791;
        public const int cReqListGuildFriend = 792;
        public const int cResListGuildFriend = 793;
        public const int cReqChangeGuildMemberTitle = 794;
        public const int cReqChangeEnemyGuild = 795;
        public const int cReqChangeFriendGuild = 796;
        public const int cReqLeaveGuild = 797;
        public const int cNotApplyGuildChange = 798;
        public const int cReqUnapplyGuild = 799;
        public const int cNotGuildStateChange = 800;
        public const int cReqGuildEventLog = 801;
        public const int cNotifyGuildEventLog = 802;
        public const int cNotifyGuildInfo = 803;
        public const int cNotifyListGuildBegin = 804;
        public const int cNotifyListGuildEnd = 805;
        public const int cNotifyGuildLevel = 812;
        public const int cReqChangeGuildSet = 813;
        // 出发消息
        public const int cReqGuildMemberEnd = 814;

        #region group小组系统
        /// <summary>
        /// The group system runs from 881 to 928. 923 and 924 are not used, and most requests are
        /// followed directly by their answer.
        /// </summary>
        public const int C_S_Create_Group = 881;
        public const int S_C_Create_Group = 882;
        public const int C_S_Group_Get_Group_List_By_Type = 883;
        public const int S_C_Group_Get_Group_List_By_Type = 884;
        public const int C_S_Group_Match = 885;
        public const int S_C_Group_Match = 886;
        public const int C_S_Group_Get_Match_Status = 887;
        public const int C_S_Join_Group = 888;
        public const int S_C_Join_Group = 889;
        public const int C_S_Agree_Join_Group = 890;
        public const int S_C_Agree_Join_Group = 891;
        public const int C_S_Leave_Group = 892;
        public const int S_C_Leave_Group = 893;
        public const int C_S_Get_Group_Member_List = 894;
        public const int S_C_Get_Group_Member_List = 895;
        public const int S_C_Add_Group_Member = 896;
        public const int S_C_Update_Group_Member = 897;
        public const int S_C_Del_Group_Member = 898;
        public const int C_S_Kick_Member_Group = 899;
        public const int C_S_Group_Get_Can_Join_Player = 900;
        public const int S_C_Group_Get_Can_Join_Player = 901;
        public const int C_S_Invite_Group = 902;
        public const int S_C_Invite_Group = 903;
        public const int S_C_Be_Invite_Group = 904;
        public const int C_S_Group_Get_Invite_List = 905;
        public const int S_C_Group_Get_Invite_List = 906;
        public const int C_S_Group_Clear_GroupInvitor = 907;
        public const int C_S_Agree_Invite_Group = 908;
        public const int S_C_Agree_Invite_Group = 909;
        public const int C_S_Group_Set_Leader = 910;
        public const int C_S_Group_Disband = 911;
        public const int C_S_Group_One_Key = 912;
        public const int C_S_Group_GET_SET_INFO = 913;
        public const int S_C_Group_GET_SET_INFO = 914;
        public const int C_S_Group_SET = 915;
        public const int S_C_Group_SET = 916;
        public const int C_S_Group_Leader_Follow = 917;
        public const int S_C_Group_Leader_Follow = 918;
        public const int S_C_Group_Update_Follow_OBJ_ID = 919;
        /// <summary> 有人想加入小队（该消息一定要发给小队队长）$note</summary>
        public const int S_C_Someone_Want_To_Join_Group = 920;
        /// <summary> 列表求加入小队(需要验证权限)$get</summary>
        public const int C_S_Want_To_Join_List_Group = 921;
        /// <summary> 小队求加入信息列表(需要验证权限)$get</summary>
        public const int S_C_Want_To_Join_List_Group = 922;
        public const int C_S_Group_Clear_GroupInvite = 925;
        public const int C_S_Group_FindRoadAndGoTo = 926;
        public const int C_S_Group_Cancel_Follow = 927;
        /// <summary> 单个组队成员信息通知 </summary>
        public const int cNotifyGroupInfo = 928;
        #endregion

        // 好友系统
        public const int cReqFriendChange = 981; //请求减小，增加好友
        /// <summary>
        /// The friend block pairs requests with answers: 981/982 and 984/985, with 983 between
        /// them.
        /// </summary>
        public const int cResFriendChange = 982; //应答请求
        public const int S_C_Been_Friend_By = 983; //同意添加关注（消息通知）
        public const int cReqFriendFresh = 984; //刷新好友列表
        public const int cResFriendFresh = 985; //刷新好友列表回复

        // 邮件系统
        public const int cNotifyNewMail = 1001;//通知 新邮件到来
        /// <summary>
        /// Mail IDs run without gaps from 1001 to 1018.
        /// </summary>
        public const int C_S_Delete_Mail = 1002;
        public const int cNotifyDeleteMessages = 1003; // 通知服务器哪些邮件要删除
        public const int cReqMail = 1004;//指定要 邮件标题和数据
        public const int cResMail = 1005;//邮件标题和数据信息
        public const int cReqMailTitle = 1006;//请求 邮件标题和数据
        public const int cResMailTitle = 1007;
        public const int cReqMailData = 1008; //请求 邮件标题
        public const int cResMailData = 1009;  // 邮件标题信息
        public const int cReqMailItem = 1010;//请求 邮件内物品
        public const int cResMailItem = 1011;//返回 邮件内物品
        public const int cNotifyEmailChangePack = 1012;//通知 邮件内物品发生了变化
        public const int S_C_EmailItem_StrongInfo_Ntfy = 1013;
        public const int S_C_EmailItem_WashPrayInfo_Ntfy = 1014;
        public const int S_C_EmailItem_RefineInfo_Ntfy = 1015;
        public const int S_C_EmailItem_PurifyInfo_Ntfy = 1016;
        public const int S_C_EmailItem_CommonInfo_Ntfy = 1017;
        public const int S_C_EmailItem_AttrInfo_Ntfy = 1018;

        // 队伍系统
        public const int cNotifyTeamInfo = 1051;	//队伍信息广播
        /// <summary>
        /// The team block uses 1051 to 1055.
        /// </summary>
        public const int S_C_Team_Member_Change = 1052;
        public const int C_S_Get_Page_Team_Member = 1053;
        public const int S_C_Page_Team_Member = 1054;
        public const int S_C_Team_Member_Info_Change_Packet = 1055;
        #region async message
        /// <summary>地图中角色跳转流程二：角色跳转消息通知(角色进入地图通知)</summary>
        public const int cNotifyMapEnter = 1071;
        /// <summary>地图中角色跳转流程零：都有谁(地图中角色信息)</summary>
        public const int cNotifyMapMeet = 1072;
        /// <summary>地图中角色跳转流程三：角色离开地图通知</summary>
        public const int cNotifyMapLeave = 1073;
        /// <summary>地图中角色跳转流程四：步步为营-windows.cs线(角色跳转成功通知)</summary>
        public const int cNotifyMapBye = 1074;
        /// <summary> 大地图分线信息 </summary>
        public const int S_C_Scene_Line_Map_Info = 1075;
        /// <summary> 大地图分线信息模拟客户端向服务器发送切换线路请求 </summary>
        public const int C_S_Scene_Change_Line_Map = 1076;
        // 服务端通知同步大地图阻挡点
        public const int S_C_Map_DBlock_Key_Change = 1077;
        #endregion
        /// <summary>
        /// The map and creature notifies continue from the async block and run from 1078 up to
        /// 1099. 1086 is skipped.
        /// </summary>
        public const int cNotifyNpcShowFlags = 1078;
        //主界面即时战斗信息第一行显示（如几线、掉率等）
        public const int cNotifyMapItemOwner = 1079;//通知生物信息改变
        public const int cNotifyMonsterAddInfo = 1080;	// 怪物添加信息(显示名称)
        /// <summary> \brief 怪物称号信息通知 </summary>
        public const int S_C_Monster_Title_Info_Ntfy = 1081;// 怪物添加信息(显示称号)
        public const int S_C_Plant_Add_InfoNtfy = 1082;  // 植物添加信息
        public const int cNotifyPlayerAddInfo = 1083;	// 角色信息（强化、行会、伴侣、师徒）
        public const int cNotifyMapOption = 1084;
        public const int cNotifyNameAdd = 1085;
        public const int cNotifyMapMiniNpc = 1087;  // 小地图npc定义
        public const int cNotifySlaveAddInfo = 1088;	// 伙伴添加信息
        public const int cNotifyBossDie = 1089;		//boss死亡类型
        public const int S_C_Monster_Dead_Effect_Ntfy = 1090;    //怪物死亡特效通知
        public const int cNotifyNpcName = 1091;	// 规定了Npc名称         
        public const int cNotifyTitleUsed = 1092;        //称号使用
        /// <summary> NPC名称变化通知 </summary>
        public const int cNotifyNPCNameChange = 1093;
        public const int cNtyNpcAddInfo = 1094; // NPC信息头上加称号，头像占位等
        /// <summary> NPC队伍ID通知 </summary>
        public const int S_C_NPC_Team_ID = 1095;    //战场敌对队伍判断       
        public const int S_C_MapItemOwner_Ntfy = 1096;//掉落标记通知
        public const int S_C_Ntfy_Realm_Info = 1097;// 世界国家道标信息通知
        /// <summary> “双人骑乘“状态改变 </summary>
        public const int S_C_DoubleMount_State_Ntfy = 1098;
        //通知客户端飞船的等级和激活状态
        public const int S_C_UpdateShipInfo_Ntfy = 1099;

        /// <summary>点卷</summary>
        public const int cReqFreshDiamond = 1178;

        /// <summary>commision info</summary>
        public const int S_C_Consign_Item_Change_Ntfy = 1181;

        /// <summary>通知客户端交易信息改变</summary>
        public const int cNotifyTradeInfo = 1191;
        /// <summary> 通知客户端领土战旗帜信息 </summary>
        public const int S_C_DomainWarFlag = 1100;
        /// <summary> 通知玩家镖车主人信息 </summary>
        public const int cNotifyEscortCarOwner = 1101;
        /// <summary> 限时战场状态 </summary>
        public const int cNotifyLimitBattleState = 1102;

        //请求PlayerOnLine的知识库
        public const int cReqGetItemDesp = -9999;
    }

    /// <summary>
    /// Holds one skill slot (type, level and position) and two static helpers that classify a skill
    /// ID without needing an instance.
    /// </summary>
    [Serializable(), LuaCallCSharp]
    public class InterSkill
    {
        /// <summary>
        /// The members are 1 and 2, with none at 0. A default or unset ESkillType holds 0, which
        /// matches no named member.
        /// </summary>
        public enum ESkillType
        {
            Active = 1,		// 主动技能
            Buff = 2,		// Buff
        };

        /// <summary>
        /// Lives in InterSkill, not InterProtocol, so sharing the number 602 with the map chat
        /// answer causes no clash between them.
        /// </summary>
        public const int SKILL_TYPE_LevelUp = 602;

        public int mTypeID;
        public int mLevel;
        public int mPos;		// if pos is 0, its a passive skill

        /// <summary>
        /// Fetches the level-1 definition for the given skill type and returns true only when it
        /// exists and its _skill_attack_type is 0.
        /// </summary>
        public static bool IsAttack(int skill_type)
        {
            // Always asks for level 1, so the answer depends only on the skill type and never on
            // the level a player has learned.
            skilldefDB skillDB = SkillUtil.GetDefByIDAndLevel(skill_type, 1);
            // The null check runs before the field is read. An unknown skill type therefore
            // returns false instead of throwing.
            if (skillDB != null && skillDB._skill_attack_type == 0)
            {
                return true;
            }

            // Reached both when no definition exists and when the attack type is anything but 0.
            return false;
        }

        /// <summary>
        /// 是否只是服务代触发的
        /// </summary>
        public static bool IsServerTrigger(int skill_type)
        {
            // Answers from a fixed list with no table lookup. Only the five listed IDs return
            // true, and any other value, including 0 or a negative number, falls to default.
            switch (skill_type)
            {

                // The case labels share one body. A new server-only skill needs another case label
                // here, because nothing else feeds this list.
                case 1901:
                case 1902:
                case 1903:
                case 1906:
                case 1908:
                    {
                        return true;
                    }
                // Covers every ID not listed above, so a new skill counts as client-triggered
                // until it is added.
                default:
                    {
                        return false;
                    }
            }
        }
    }

    /// <summary>伙伴数据</summary>
    [Serializable, LuaCallCSharp]
    public class InterSlave
    {
        // 基本信息
        public int nIndex;
        /// <summary>
        /// The fields below are copied one by one in CopySlave. A newly added field is not copied
        /// unless CopySlave is updated too.
        /// </summary>
        public int nLockState;
        public string strName;
        public int nType;
        public int nScore;
        public int nResID;
        public int nLevel;
        public int nFSCount;
        public bool bIsBattle;
        public int nAtkType;

        /// <summary>
        /// Most stats from here on come as a current value and a matching Max field, for example
        /// nHp with nMaxHp.
        /// </summary>
        public int nExp;
        public int nMaxExp;
        public int nGrowth;
        public int nMaxGrowth;
        public int nHp;
        public int nMaxHp;
        public int nAttackSpd;
        public int nMaxAttackSpd;
        public int nAttack;
        public int nMaxAttack;
        public int nDefence;
        public int nMaxDefence;
        public int nAccuracy;
        public int nMaxAccuracy;
        public int nDodge;
        public int nMaxDodge;
        public int nCrit;
        public int nMaxCrit;
        public int nAntiCrit;
        public int nMaxAntiCrit;

        // 扩展属性
        public int nIconID;
        /// <summary>
        /// nKey and the nAttr fields below are also copied in CopySlave's initializer.
        /// </summary>
        public int nKey;
        public int nAttrHp;
        public int nAttrAttackSpd;
        public int nAttrAttack;
        public int nAttrDefence;
        public int nAttrAccuracy;
        public int nAttrDodge;
        public int nAttrCrit;
        public int nAttrAntiCrit;

        /// <summary> 物理穿甲千分比 </summary>
        public int nIgnoreDefenceRate;

        // 伙伴技能
        public List<InterSlaveSkill> skillList;
        /// <summary>
        /// Created empty in the constructor, like skillList. CopySlave fills both lists from the
        /// source.
        /// </summary>
        public List<InterSlaveFeedInfo> feedList;

        public int nPos;

        /// <summary>
        /// Builds a new InterSlave from another one. Value fields and strings are copied in the
        /// object initializer, and the two lists are refilled afterwards. A null slave, or a null
        /// list on it, makes this throw.
        /// </summary>
        public static InterSlave CopySlave(InterSlave slave)
        {
            // The initializer runs after the parameterless constructor, so the copy already has
            // its own empty lists and nPos set to int.MaxValue before these assignments.
            InterSlave inter = new InterSlave()
            {
                nIndex = slave.nIndex,
                nLockState = slave.nLockState,
                strName = slave.strName,
                nType = slave.nType,
                nScore = slave.nScore,
                nResID = slave.nResID,
                nLevel = slave.nLevel,
                nFSCount = slave.nFSCount,
                bIsBattle = slave.bIsBattle,
                nAtkType = slave.nAtkType,

                nExp = slave.nExp,
                nMaxExp = slave.nMaxExp,
                nGrowth = slave.nGrowth,
                nMaxGrowth = slave.nMaxGrowth,
                nHp = slave.nHp,
                nMaxHp = slave.nMaxHp,
                nAttackSpd = slave.nAttackSpd,
                nMaxAttackSpd = slave.nMaxAttackSpd,
                nAttack = slave.nAttack,
                nMaxAttack = slave.nMaxAttack,
                nDefence = slave.nDefence,
                nMaxDefence = slave.nMaxDefence,
                nAccuracy = slave.nAccuracy,
                nMaxAccuracy = slave.nMaxAccuracy,
                nDodge = slave.nDodge,
                nMaxDodge = slave.nMaxDodge,
                nCrit = slave.nCrit,
                nMaxCrit = slave.nMaxCrit,
                nAntiCrit = slave.nAntiCrit,
                nMaxAntiCrit = slave.nMaxAntiCrit,

                nIconID = slave.nIconID,
                nKey = slave.nKey,
                nAttrHp = slave.nAttrHp,
                nAttrAttackSpd = slave.nAttrAttackSpd,
                nAttrAttack = slave.nAttrAttack,
                nAttrDefence = slave.nAttrDefence,
                nAttrAccuracy = slave.nAttrAccuracy,
                nAttrDodge = slave.nAttrDodge,
                nAttrCrit = slave.nAttrCrit,
                nAttrAntiCrit = slave.nAttrAntiCrit,
                nIgnoreDefenceRate = slave.nIgnoreDefenceRate
            };

            // Clears the copy's own list, not the source list, because the constructor gave the
            // copy a separate List instance.
            inter.skillList.Clear();
            // AddRange copies references, so both slaves share the same InterSlaveSkill objects.
            // Editing one skill entry changes it for both. A null source list throws
            // ArgumentNullException.
            inter.skillList.AddRange(slave.skillList);

            inter.feedList.Clear();
            // Same as the skill list: the feed entries are shared by reference between the source
            // and the copy.
            inter.feedList.AddRange(slave.feedList);

            // Assigned after the initializer. It replaces the constructor's int.MaxValue with the
            // source position, so a copy of an unpositioned slave also holds int.MaxValue.
            inter.nPos = slave.nPos;

            return inter;
        }

        /// <summary>
        /// Creates both lists empty, so code that adds skills or feed entries needs no null check.
        /// Sets nPos to int.MaxValue instead of 0.
        /// </summary>
        public InterSlave()
        {
            skillList = new List<InterSlaveSkill>();
            feedList = new List<InterSlaveFeedInfo>();
            // A new slave starts at int.MaxValue, so 0 is not its position until one is assigned.
            nPos = int.MaxValue;
        }
    }

    /// <summary>
    /// Holds one companion skill entry. CopySlave shares these objects by reference rather than
    /// cloning them.
    /// </summary>
    [Serializable]
    public class InterSlaveSkill
    {
        public int nSkillID;
        public int nSkillType;
        public int nNeedGrowth;
    }

    /// <summary>
    /// Holds one feed item entry with a remaining count and a range from nMinAddValue to
    /// nMaxAddValue. Copies share these by reference too.
    /// </summary>
    [Serializable]
    public class InterSlaveFeedInfo
    {
        public int nItemID;
        public int nRemainCount;
        public int nMinAddValue;
        public int nMaxAddValue;
    }

    /// <summary>
    /// Holds one status effect with its total duration, current duration, parameters and source.
    /// </summary>
    [Serializable]
    public class InterStatus
    {
        public int id;
        public int dura;
        /// <summary>
        /// The field initializer sets -1, and the constructor leaves it alone, so every new status
        /// starts at -1 while dura starts at 0.
        /// </summary>
        public int nowDura = -1;
        /// <summary>
        /// Created by the field initializer, which runs before the constructor body. That is why
        /// the Clear call below finds a list and not null.
        /// </summary>
        public List<long> paramList = new List<long>();
        public int passive;
        public int from_type;
        public int from_id;
        public string from_name;

        /// <summary>
        /// Sets id and dura to 0 and empties paramList. The other fields keep their defaults, apart
        /// from nowDura, which is -1.
        /// </summary>
        public InterStatus()
        {
            id = 0;
            dura = 0;
            paramList.Clear();
        }
    }
}
