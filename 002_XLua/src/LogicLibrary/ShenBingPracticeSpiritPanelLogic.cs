/*
 * Client-side model for a weapon refining panel that builds request messages from loosely typed
 * arguments and sends them with Global.SendLuaMsg under systemName, using ids 104 to 108. Reply
 * handlers read protobuf streams, update the cached level entries (allGuaItemData, guaZhengData)
 * and nCe, and broadcast string events through MsgDispatch. Three of the operation reply handlers
 * then call RequestPanelData, so a full panel refresh follows each change. Item views are rebuilt
 * from the Global.mInterClient stores on every query. Red-dot and upgrade checks combine those
 * views with JsonDB config rows and depend on ReceivePanelInfo having filled allGuaItemData first.
 */
using InterMsg;
using GodWeapon;
using item;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using XLua;
using AllaNor;

//神兵=>炼灵面板逻辑处理
namespace LogicLibrary
{
    /// <summary>
    /// State lives in instance fields. The constructor creates every collection before any server
    /// reply arrives, so the query methods can run against empty data on the first open.
    /// </summary>
    public class ShenBingPracticeSpiritPanelLogic : ModelBase
    {
        #region Dynamic
        #region 数据定义
        /// <summary>
        /// Passed as the first argument of every Global.SendLuaMsg call in this class, together
        /// with one of msgId_1 to msgId_5. The pair selects the request type on the other side.
        /// </summary>
        public const string systemName = "GodWeapon";
        public const int msgId_1 = 104;//界面数据请求 GodWeapon.C_S_RefineSpiritPanel
        public const int msgId_2 = 105;//点击卦象功能请求 GodWeapon.C_S_ClickGossipLevel
        /// <summary>
        /// These values match the nType codes listed for RequestClickGossipLevel: 1 means upgrade
        /// and 2 means rank-up. Callers pass one of them as the second argument, which is copied
        /// into C_S_ClickGossipLevel.nType.
        /// </summary>
        public const int msgId2_Type1 = 1;//升级
        public const int msgId2_Type2 = 2;//升阶
        /// <summary>
        /// These values match the nType codes listed for RequestSpiritSymbol: 1 means wear, 2 means
        /// remove and 3 means replace. Callers pass one of them as that method's first argument.
        /// </summary>
        public const int msgId3_Type1 = 1;//穿戴
        public const int msgId3_Type2 = 2;//卸下
        public const int msgId3_Type3 = 3;//替换
        public const int msgId_3 = 106;//灵符操作请求 GodWeapon.C_S_SpiritSymbol

        #region 灵符
        public const int fuQuality_1 = 1;//白色
        public const int fuQuality_2 = 2;//蓝色
        public const int fuQuality_3 = 3;//橙色
        public const int fuQuality_4 = 4;//红色
        #endregion

        public const int msgId4_Type1 = 1;//灵符萃取
        public const int msgId4_Type2 = 2;//灵符融合
        public const int msgId_4 = 107;//灵符融合请求 GodWeapon.C_S_SpiritSymbolFusionTransform
        public const int msgId_5 = 108;//查看详细属性请求

        /// <summary>
        /// These event names are the contract with listeners subscribed through MsgDispatch.
        /// Renaming a value silently disconnects every subscriber, because matching is by string.
        /// </summary>
        public const string ShenBing_PanelInfo = "ShenBing_PanelInfo";//返回=》界面数据
        public const string ShenBing_UpLv_Refresh = "ShenBing_UpLv_Refresh";//返回=》卦位升级、升阶刷新
        public const string ShenBingPracticeSpirit_nCeRefresh = "ShenBingPracticeSpirit_nCeRefresh";//炼灵-》战力刷新
        public const string operateBack = "OperateBack";
        public const string RefreshShenBingGzPanel = "RefreshShenBingGzPanel";//刷新卦阵界面
        public const string RefreshShenBingRhPanel = "RefreshShenBingRhPanel";//刷新融合界面
        public const string RefreshMainGoToUpLvPanelBtnRpState = "RefreshMainGoToUpLvPanelBtnRpState";//刷新主界面去炼灵界面按钮红点显示状态

        public const string ShenBingLianLingRuHeSelectRefresh = "ShenBingLianLingRuHeSelectRefresh";//炼灵融合界面选择灵符刷新

        public const string effectName_1 = "lianling_bagua_effect1";//卦象激活
        public const string effectName_2 = "lianling_bagua_effect2";//卦象卸下

        public const string effectName_3 = "";//灵符点击

        public const string effectName_4 = "";//灵符装备
        public const string effectName_5 = "";//特效5

        public const string effectName_6 = "xiake_shengji_effect";//战力变化

        /// <summary>
        /// This prefix is prepended to every message written by MyDebugLog and MyDebugError, so
        /// this class's log lines can be filtered as a group.
        /// </summary>
        public const string debugLogTitle = "神兵==炼灵==";
        #endregion
        #endregion
        #region 卦象 gossipArrayList
        //key：卦象itemId  克隆集合：
        public Dictionary<int, ShenBingGwUpPanelItemData> allGuaItemData;
        #endregion

        #region 灵符
        #region 灵符数据集合
        /// <summary>
        /// This field is reassigned to a brand-new dictionary on each call to
        /// GetLianLingItemDataDic. Code holding an older reference keeps seeing the old snapshot.
        /// </summary>
        public Dictionary<int, ShenBingLianLingItemData> lingFuItemDataDic;//key:mPos
        #endregion

        #region 术阵
        #region 奇门八卦阵
        #region 术阵数据集合
        //附加属性=》key:chessType1
        public Dictionary<int, ShenBingLianLingItemData> baGuaItemDataDic;
        /// <summary>
        /// Filled only by InitBaGuaZhenAddAttributeInfo. The key is the level number parsed from
        /// config and the value is the list of raw attribute strings for that level.
        /// GetBaGuaAddAttributeInfo reads it.
        /// </summary>
        public Dictionary<int, List<string>> baGuaZhenAddAttributeInfos;//gossipArray_attr
        #endregion
        #endregion

        #endregion

        #endregion
#region Attribute
        /// <summary>
        /// 炼灵总战力
        /// </summary>
        int nCe = 0;
        /// <summary>
        /// Every assignment broadcasts ShenBingPracticeSpirit_nCeRefresh with the new value, even
        /// when the value has not changed. Each reply handler assigns through this property, so
        /// each handled reply produces one refresh event.
        /// </summary>
        public int GetNce
        {
            get
            {
                return nCe;
            }
            set
            {
                nCe = value;
                MsgDispatch.SendMsg(ShenBingPracticeSpirit_nCeRefresh, nCe);//炼灵战力刷新
            }
        }
        /// <summary>
        /// 翅膀属性加成
        /// </summary>
        int wingAttrAdd = 0;
        public int GetWingAttrAdd
        {
            get
            {
                return wingAttrAdd;
            }
            set
            {
                wingAttrAdd = value;
            }
        }
        List<GodWeapon.gossipArrayData> guaZhengData;//当前已拥有的卦象线索
        /// <summary>
        /// This is the per-level list last received in ReceivePanelInfo. The red-dot checks,
        /// GetGuaLevel and the open/active checks iterate it and look each nId up in
        /// allGuaItemData.
        /// </summary>
        public List<GodWeapon.gossipArrayData> GetGuaZhengData
        {
            get
            {
                return guaZhengData;
            }
            set
            {
                guaZhengData = value;
            }
        }
        int guaItemInitLv;
        /// <summary>
        /// The getter runs InitGuaItemInitLv before returning. That method's body is empty, so the
        /// getter returns the stored value, which is 1 unless the setter changed it.
        /// </summary>
        public int GetGuaItemInitLv
        {
            get
            {
                InitGuaItemInitLv();
                return guaItemInitLv;
            }
            set
            {
                guaItemInitLv = value;
            }
        }
        /// <summary>
        /// 激活卦位的最佳数量
        /// </summary>
        int activeGuaBestNum;
        /// <summary>
        /// Starts at 9 in the constructor. Nothing else in this class reads or changes it.
        /// </summary>
        public int GetActiveGuaBestNum
        {
            get
            {
                return activeGuaBestNum;
            }
            set
            {
                activeGuaBestNum = value;
            }
        }
        #endregion

        #region System
        /// <summary>
        /// Creates every dictionary and list and sets guaItemInitLv to 1 and activeGuaBestNum to 9.
        /// Nothing is requested from the server here; RequestPanelData must be called separately.
        /// </summary>
        public ShenBingPracticeSpiritPanelLogic() : base()
        {
            allGuaItemData = new Dictionary<int, ShenBingGwUpPanelItemData>();
            lingFuItemDataDic = new Dictionary<int, ShenBingLianLingItemData>();
            baGuaItemDataDic = new Dictionary<int, ShenBingLianLingItemData>();
            baGuaZhenAddAttributeInfos = new Dictionary<int, List<string>>();
            guaZhengData = new List<gossipArrayData>();
            guaItemInitLv = 1;
            activeGuaBestNum = 9;
        }
        #endregion

        #region Interface
        #region 打开界面数据请求
        /// <summary>
        /// The request carries an empty string as its payload. ReceiveGossipLevelInfo,
        /// ReceiveRetOperate and the successful path of SpiritSymbolFusionTransform all call this
        /// again after their own updates.
        /// </summary>
        public void RequestPanelData()
        {

            MyDebugLog("请求界面数据");
            Global.SendLuaMsg(systemName, msgId_1, "");
        }
        #endregion

        #region 卦象功能请求
        /// <summary>
        /// type:类型 1升级 2升阶
        /// id：卦象位置
        /// int：卦象物品Id (萃取物品typeId)
        /// bool:是否选择所有卦象(全部萃取：选择背包中所有普通白、蓝物品进行萃取)
        /// </summary>
        public void RequestClickGossipLevel(params object[] param)
        {
            // With fewer than four arguments nothing is sent and nothing is logged, so a short
            // call from Lua has no visible effect.
            if (param.Length >= 4)
            {
                GodWeapon.C_S_ClickGossipLevel data = new GodWeapon.C_S_ClickGossipLevel();
                int nId;
                // Arguments are read by position: index 0 becomes nId and index 1 becomes nType.
                // Each value goes through ToString before parsing, so Lua numbers and numeric
                // strings both work. A value that fails to parse leaves the field at its default,
                // and a null argument throws on ToString.
                if (int.TryParse(param[0].ToString(), out nId))
                {
                    data.nId = nId;
                }
                int nType;
                if (int.TryParse(param[1].ToString(), out nType))
                {
                    data.nType = nType;
                }
                int nItemId;
                if (int.TryParse(param[2].ToString(), out nItemId))
                {
                    data.nItemId = nItemId;
                }
                bool bSelectAll;
                // bool.TryParse accepts "True" and "false" without regard to case. A boxed bool
                // argument therefore parses, because its ToString gives "True" or "False". Any
                // other text leaves bSelectAll at false.
                if (bool.TryParse(param[3].ToString(), out bSelectAll))
                {
                    data.bSelectAll = bSelectAll;
                }
                MyDebugLog("数据请求==升级==Id==" + data.nId + "==nType==" + data.nType + "==nItemId==" + data.nItemId + "==bSelectAll==" + data.bSelectAll);
                Global.SendLuaMsg(systemName, msgId_2, data);
            }
        }
        #endregion

        #region 灵符操作请求
        /// <summary>
        /// 请求操作-参数
        /// nType:操作类型 1穿戴 2卸下 3替换
        /// nResPos:物品在背包位置
        /// nTargetPos:物品穿戴的位置
        /// nDecomType：分解等级
        /// </summary>
        public void RequestSpiritSymbol(params object[] param)
        {
            // Every argument is optional and positional. For example, ("1","5","3") sends nType 1,
            // nStarPos 5 and nTargetPos 3 with an empty decomposition list. Missing or non-numeric
            // arguments leave their fields at the message defaults.
            GodWeapon.C_S_SpiritSymbol data = new GodWeapon.C_S_SpiritSymbol();

            int nType;
            if (param.Length >= 1)
            {
                if (int.TryParse(param[0].ToString(), out nType))
                {
                    data.nType = nType;
                }
            }
            int nStarPos;
            if (param.Length > 1)
            {
                if (int.TryParse(param[1].ToString(), out nStarPos))
                {
                    data.nStarPos = nStarPos;
                }
            }
            int nTargetPos;
            if (param.Length > 2)
            {
                if (int.TryParse(param[2].ToString(), out nTargetPos))
                {
                    data.nTargetPos = nTargetPos;
                }
            }
            // Every argument from index 3 onward is appended to nDecomType, and entries that fail
            // to parse are skipped. For example, ("3","0","0","1","x","4") produces the list [1,
            // 4].
            if (param.Length > 3)
            {
                int decomType = 0;
                for (int i = 3; i < param.Length; i++)
                {
                    if (int.TryParse(param[i].ToString(), out decomType))//nDecomType
                    {
                        data.nDecomType.Add(decomType);
                    }
                }
            }
            // This log line shows only the type and the two positions; the decomposition list is
            // not included.
            MyDebugLog("请求操作==Type==" + data.nType + "==Pos1==" + data.nStarPos + "==Pos2==" + data.nTargetPos);
            Global.SendLuaMsg(systemName, msgId_3, data);
        }
        #endregion
        #region 灵符融合请求
        /// <summary>
        /// 请求数据参数
        /// nSourcePos:融合灵符背包pos
        /// nTargetPos:融合灵符pos（对象灵符）
        /// nAssistPos:被融合属性来源灵符pos（辅助灵符）
        /// nAssistSelectAttr:被融合词条（辅助灵符）下标
        /// nLockAttr：锁定词条集合下标（对象灵符）
        /// bSelectAutoBuy：选择自动购买
        /// nRelic：秘藏是否被选中（不能一起选择）
        /// nMagic：上古是否被选中（不能一起选择）
        /// bSelectRelic:选择秘藏（是否删除秘藏属性）
        /// bSelectMagic：选择上古（是否删除上古属性）
        /// </summary>
        public void RequestSpiritSymbolFusionTransform(params object[] param)
        {
            // Fields are read from index 1 onward: 1 is the target position, 2 the assist
            // position, 3 the selected assist attribute index, 4 the lock list and 5 the auto-buy
            // flag. A missing trailing argument leaves its field at the default.
            GodWeapon.C_S_SpiritSymbolFusionTransform data = new GodWeapon.C_S_SpiritSymbolFusionTransform();

            int nTargetPos;
            if (param.Length > 1)
            {
                if (int.TryParse(param[1].ToString(), out nTargetPos))
                {
                    data.nTargetPos = nTargetPos;
                }
            }
            int nAssistPos;//辅助灵符
            if (param.Length > 2)
            {
                if (int.TryParse(param[2].ToString(), out nAssistPos))
                {
                    data.nAssistPos = nAssistPos;
                }
            }
            int nAssistSelectAttr;
            if (param.Length > 3)
            {
                if (int.TryParse(param[3].ToString(), out nAssistSelectAttr))
                {
                    data.nAssistSelectAttr = nAssistSelectAttr;
                }
            }
            if (param.Length > 4)
            {
                // The lock list arrives as a single underscore-separated string. "0_2_" yields [0,
                // 2], because empty pieces are skipped, and non-numeric pieces are dropped without
                // an error.
                var svStringArray = param[4].ToString().Split('_');
                for (int i = 0; i < svStringArray.Length; i++)
                {
                    if (!string.IsNullOrEmpty(svStringArray[i]))
                    {
                        int svId;
                        if (int.TryParse(svStringArray[i], out svId))
                        {
                            data.nLockAttr.Add(svId);
                        }
                    }
                }
            }
            bool bSelectAutoBuy;
            if (param.Length > 5)
            {
                // Only text that bool.TryParse accepts sets the flag, so a malformed value leaves
                // auto-buy at its default.
                if (bool.TryParse(param[5].ToString(), out bSelectAutoBuy))
                {
                    data.bSelectAutoBuy = bSelectAutoBuy;
                }
            }
            MyDebugLog("请求操作==灵符融合==Pos1==" + data.nTargetPos + "==Pos2==" + data.nAssistPos + "==SelectAttr==" + data.nAssistSelectAttr + "==LockAttr==" + data.nLockAttr + "==AutoBuy==" + data.bSelectAutoBuy);
            Global.SendLuaMsg(systemName, msgId_4, data);
        }
        #endregion

        #region 请求查看详细属性
        /// <summary>
        /// Sends an empty payload. The reply is handled by RefineSpiritAllAttr, which opens the
        /// detail window.
        /// </summary>
        public void RequestViewAttribute()
        {
            MyDebugLog("请求查看详细属性");
            Global.SendLuaMsg(systemName, msgId_5, "");
        }
        #endregion
        #region 网络返回数据解析方法
        #region 请求界面数据 返回
        /// <summary>
        /// Deserializes the full panel state and merges each level entry into allGuaItemData. It
        /// then stores the list and assigns nCe, which fires its own refresh event. Only after that
        /// does it broadcast ShenBing_PanelInfo and the red-dot refresh, so listeners see the
        /// caches already updated.
        /// </summary>
        public void ReceivePanelInfo(Stream cmd)
        {
            MyDebugLog("返回界面数据");
            GodWeapon.S_C_RefineSpiritPanel data = Global.ProtoDeserialize<GodWeapon.S_C_RefineSpiritPanel>(cmd);
            // This merge must run before the list is stored. GuaIsAllGetToOpenCondition and
            // GuaIsHaveGetToActiveOpenCondition look up every nId from GetGuaZhengData in
            // allGuaItemData and dereference the result.
            for (int i = 0; i < data.gossipArrayList.Count; i++)
            {
                RefreshGwItemData(data.gossipArrayList[i]);
            }
            // The received list replaces the previous one wholesale. An id that is absent from
            // this reply disappears from the list but stays in allGuaItemData.
            GetGuaZhengData = data.gossipArrayList;
            GetNce = data.nCe;
            for (int i = 0; i < GetGuaZhengData.Count; i++)
            {
                MyDebugLog("界面数据==" + GetGuaZhengData[i].nId + "==" + GetGuaZhengData[i].nLevel);
            }
            MsgDispatch.SendMsg(ShenBing_PanelInfo, data, true);
            MsgDispatch.SendMsg(RefreshMainGoToUpLvPanelBtnRpState);//刷新主界面去炼灵界面按钮红点显示状态
        }
        #endregion

        #region 卦象功能请求 返回
        /// <summary>
        /// Updates only the single changed level entry and nCe, then notifies listeners. The
        /// handler then requests the whole panel again, so the full list is refreshed when
        /// ReceivePanelInfo runs next.
        /// </summary>
        public void ReceiveGossipLevelInfo(Stream cmd)
        {
            GodWeapon.S_C_GossipLevel data = Global.ProtoDeserialize<GodWeapon.S_C_GossipLevel>(cmd);
            GetNce = data.nCe;
            RefreshGwItemData(data.gossipArray);
            MsgDispatch.SendMsg(ShenBing_UpLv_Refresh, data, true);//卦位升级刷新
            MsgDispatch.SendMsg(RefreshMainGoToUpLvPanelBtnRpState);//刷新主界面去炼灵界面按钮红点显示状态
            RequestPanelData();//请求面板数据
        }
        #endregion
        #region 灵符操作请求 返回
        /// <summary>
        /// 请求操作-返回
        /// nType:操作类型(2特效)
        /// 3分解方式（1全部2存在3一太4两仪5三才6四象7五行8六爻，9七星）nDecomType
        /// nResult:操作类型 1穿戴
        /// 
        /// nResult:1成功
        /// </summary>
        public void ReceiveRetOperate(Stream cmd)
        {
            // Both item dictionaries are rebuilt before any event is sent; the return values are
            // discarded because the calls reassign baGuaItemDataDic and lingFuItemDataDic.
            // Listeners of operateBack and the red-dot event therefore read views that reflect the
            // client's current item stores.
            GodWeapon.S_C_RetOperate data = Global.ProtoDeserialize<GodWeapon.S_C_RetOperate>(cmd);
            GetBaGuaItemDataDic();
            GetLianLingItemDataDic();
            GetNce = data.nCe;
            MsgDispatch.SendMsg(operateBack, data);//操作返回===》灵符界面播放相关操作
            MsgDispatch.SendMsg(RefreshMainGoToUpLvPanelBtnRpState);//刷新主界面去炼灵界面按钮红点显示状态
            RequestPanelData();//请求面板数据
        }
        #endregion
        #region 灵符融合请求 返回
        /// <summary>
        /// 融合返回数据
        /// 操作结果（1成功，2材料不足3背包装满）operateResult
        /// </summary>
        public void SpiritSymbolFusionTransform(Stream cmd)
        {
            // Only a result of 1 changes anything. Any other result is logged and then ignored: no
            // nCe update, no events and no new panel request.
            GodWeapon.S_C_SpiritSymbolFusionTransform data = Global.ProtoDeserialize<GodWeapon.S_C_SpiritSymbolFusionTransform>(cmd);
            int operateResult = data.nResult;
            MyDebugLog("灵符融合返回==operateResult-->" + operateResult);
            if (operateResult == 1)
            {
                GetNce = data.nCe;
                GetBaGuaItemDataDic();
                GetLianLingItemDataDic();
                // operateBack is sent here without a payload, while ReceiveRetOperate sends it
                // with its reply data. Listeners must therefore handle both forms.
                MsgDispatch.SendMsg(operateBack);//操作返回===》灵符界面播放相关操作
                MsgDispatch.SendMsg(RefreshShenBingGzPanel, data);//刷新卦阵界面
                MsgDispatch.SendMsg(RefreshShenBingRhPanel, data);//刷新融合界面
                MsgDispatch.SendMsg(RefreshMainGoToUpLvPanelBtnRpState);//刷新主界面去炼灵界面按钮红点显示状态
                RequestPanelData();//请求面板数据
            }
        }
        #endregion

        #region 请求查详细属性 返回
        /// <summary>
        /// 返回数据-详细属性
        /// </summary>
        public void RefineSpiritAllAttr(Stream cmd)
        {
            // Passes the deserialized reply straight to the window named
            // "shenbingpracticespirittippanel" and changes no cached state.
            GodWeapon.S_C_RefineSpiritAllAttr data = Global.ProtoDeserialize<GodWeapon.S_C_RefineSpiritAllAttr>(cmd);
            MyDebugLog("查看详细属性返回==打开详细属性界面");
            UIManager.GetInstance().Open("shenbingpracticespirittippanel", data);//打开炼灵战力详细界面
        }
        #endregion
        #endregion

        #region 炼灵相关DB
        /// <summary>
        /// Thin wrappers over JsonDB lookups. Every call to this method in this class passes key 1,
        /// so a single shared config row drives all the tier, cost and attribute parsing below.
        /// </summary>
        public godWeapon_refineSpiritDB GetRefineSpirit_PublicDB(int key = 1)
        {
            var godWeapon_RefineSpiritDB = JsonDB.Get_godWeapon_refineSpiritDB(key);
            return godWeapon_RefineSpiritDB;
        }
        /// <summary>
        /// Callers build the key as levelId * 1000 + level. For example, id 3 at level 5 reads row
        /// 3005 and its next level reads row 3006.
        /// </summary>
        public godWeapon_gossipArrayDB GetGossipArrayDB(int key)
        {
            var godWeapon_GossipArrayDB = JsonDB.Get_godWeapon_gossipArrayDB(key);
            return godWeapon_GossipArrayDB;
        }
        public godWeapon_spiritSymbolDB GetSymbolDB(int key)
        {
            var godWeapon_SpiritSymbolDB = JsonDB.Get_godWeapon_spiritSymbolDB(key);
            return godWeapon_SpiritSymbolDB;
        }
        /// <summary>
        /// Scans every shop row linearly and returns the first whose _itemid matches, or null when
        /// none does. If several rows share an item id, the dictionary's enumeration order decides
        /// which one is returned.
        /// </summary>
        public shop_itemDB GetShop_ItemDB(int itemId)
        {
            shop_itemDB shopItemDB = null;
            foreach (var item in JsonDB.shop_itemDBDict.Values)
            {
                if (item._itemid == itemId)
                {
                    shopItemDB = item;
                    break;
                }
            }
            return shopItemDB;
        }
        public itemdefDB GetItemdefDB(int typeId)
        {
            var itemDefDB = JsonDB.Get_itemdefDB(typeId);
            return itemDefDB;
        }
        public godWeapon_baseDB GetgGodWeaponBaseDB(int id)
        {
            var godWeapon_BaseDB = JsonDB.Get_godWeapon_baseDB(id);
            return godWeapon_BaseDB;
        }
        #endregion

        #region 初始化
        #region 卦象锁定数值 
        public void InitGuaItemInitLv()
        {
        }
        #endregion

        #region 八卦阵附加属性值
        /// <summary>
        /// The dictionary is replaced before parsing, so repeated calls never duplicate entries.
        /// Each '#' segment is split on '_'. The first piece is the level (0 if it is not numeric),
        /// and only the second piece is split on '|' into attribute strings. For "2_a|b#3_c", level
        /// 2 gets ["a","b"] and level 3 gets ["c"]. A repeated level appends to its existing list.
        /// </summary>
        public void InitBaGuaZhenAddAttributeInfo()
        {
            baGuaZhenAddAttributeInfos = new Dictionary<int, List<string>>();
            godWeapon_refineSpiritDB db = GetRefineSpirit_PublicDB(1);
            if (db != null)
            {
                var strArry_A = db._gossipArray_attr.Split('#');
                for (var i = 0; i < strArry_A.Length; i++)
                {
                    if (!string.IsNullOrEmpty(strArry_A[i]))
                    {
                        var strArry_B = strArry_A[i].Split('_');
                        int gossipLv = AFUtil.ParseInt(strArry_B[0], 0);
                        var strArry_Attr = strArry_B[1].Split('|');//附加属性（属性ID_属性值）
                        for (var j = 0; j < strArry_Attr.Length; j++)
                        {
                            if (!string.IsNullOrEmpty(strArry_Attr[j]))
                            {
                                if (baGuaZhenAddAttributeInfos.ContainsKey(gossipLv))
                                {
                                    baGuaZhenAddAttributeInfos[gossipLv].Add(strArry_Attr[j]);
                                }
                                else
                                {
                                    var strList = new List<string>();
                                    strList.Add(strArry_Attr[j]);
                                    baGuaZhenAddAttributeInfos.Add(gossipLv, strList);
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #endregion

        #region 八卦阵
        /// <summary>
        /// 获取卦象背包物品
        /// </summary>
        public Dictionary<int, InterMsg.InterItem> GetBaGuaItemDic()
        {
            // The log loop works on a copy of the values. The method itself returns the client's
            // own dictionary object, so a caller that mutates the result changes the shared store.
            var bagItemList = new List<InterItem>(Global.mInterClient.ShenBing_BaGuaItemDic.Values);
            for (var i = 0; i < bagItemList.Count; i++)
            {
                var item = bagItemList[i];
                MyDebugLog("位置==" + item.mPosition + "==typeId==" + item.mTypeID);
            }
            return Global.mInterClient.ShenBing_BaGuaItemDic;
        }
        /// <summary>
        /// 该卦位是否已经装备灵符
        /// </summary>
        public bool BaGuaIsHaveItem(int guaPos)
        {
            // Rebuilds the whole equipped-item view just to test one key. It is true when any
            // equipped item reports that position.
            bool result = false;
            var itemDic = GetBaGuaItemDataDic();
            if (itemDic.ContainsKey(guaPos))
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// 获取卦象物品数据详情
        /// </summary>
        public Dictionary<int, ShenBingLianLingItemData> GetBaGuaItemDataDic()
        {
            // The field is replaced on every call. Each entry wraps the client item with its
            // attribute and extra data, the nCe value from the key-13 block, and the star count
            // and level ids from the key-14 block.
            baGuaItemDataDic = new Dictionary<int, ShenBingLianLingItemData>();
            var dicNew = new Dictionary<int, ShenBingLianLingItemData>();
            var itemList = new List<InterItem>(GetBaGuaItemDic().Values);
            for (var i = 0; i < itemList.Count; i++)
            {
                var itemData = new ShenBingLianLingItemData();
                itemData.haveGuaIds = new List<int>();
                var item = itemList[i];
                var mPos = item.mPosition;
                itemData.mPosition = mPos;//位置
                itemData.dataItem = item;//物品信息

                // Attribute and extra data are looked up by the same mPosition key in separate
                // client stores. A missing entry leaves attrData or extraData null, and later
                // readers such as GetGuaNum must cope with that.
                if (GetLingFuItemAttrDic().ContainsKey(mPos))
                {
                    itemData.attrData = GetLingFuItemAttrDic()[mPos];//附加属性
                }
                if (GetLingFuItemOtherData().ContainsKey(mPos))
                {
                    itemData.extraData = GetLingFuItemOtherData()[mPos];//附加属性信息
                    // In each key-13 block, the first entry with subKey 1 sets nCe and ends the
                    // scan. The scan also ends when that entry's value does not parse, which
                    // leaves nCe at 0.
                    for (var j = 0; j < itemData.extraData.paramInfoList.Count; j++)
                    {
                        if (itemData.extraData.paramInfoList[j].key == 13)//功能类型（13-固定属性信息，强化功能需要的类型）
                        {
                            var svList = itemData.extraData.paramInfoList[j].kvList;
                            for (var m = 0; m < svList.Count; m++)
                            {
                                if (svList[m].subKey == 1)//战斗力
                                {
                                    int ce = 0;
                                    if (int.TryParse(svList[m].value, out ce))
                                    {
                                        itemData.nCe = ce;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
                // Positions normally appear once. If two items do report the same mPosition, the
                // later one overwrites the earlier one.
                if (!baGuaItemDataDic.ContainsKey(mPos))
                {
                    baGuaItemDataDic.Add(mPos, itemData);
                }
                else
                {
                    baGuaItemDataDic[mPos] = itemData;
                }
                if (!dicNew.ContainsKey(mPos))
                {
                    dicNew.Add(mPos, itemData);
                }
                else
                {
                    dicNew[mPos] = itemData;
                }
                // The loop condition guards against a null extraData. In key-14 blocks, each entry
                // whose subKey is not 101 or 102 and whose value parses as an int adds 1 to nStar1
                // and records that value in haveGuaIds. For example, subKeys 1, 2 and 101 with
                // values "3", "5" and "1" give nStar1 = 2 and haveGuaIds = [3, 5].
                for (var j = 0; itemData.extraData != null && j < itemData.extraData.paramInfoList.Count; j++)
                {
                    if (itemData.extraData.paramInfoList[j].key == 14)//强化以及刻印属性信息（14-卦阵附加属性信息）
                    {
                        for (var m = 0; m < itemData.extraData.paramInfoList[j].kvList.Count; m++)
                        {
                            var paramKeyValue = itemData.extraData.paramInfoList[j].kvList[m];
                            if (paramKeyValue.subKey != 101 && paramKeyValue.subKey != 102)//101秘藏  102上古
                            {
                                int guaId = 0;
                                if (int.TryParse(paramKeyValue.value, out guaId))
                                {
                                    itemData.nStar1++;//只要参与升级的只显示白色的星星===第一颗不点亮
                                    itemData.haveGuaIds.Add(guaId);
                                }
                            }
                        }
                    }
                }
                MyDebugLog("星星==" + itemData.nStar1 + "==" + itemData.mPosition);
            }
            return baGuaItemDataDic;
        }
        /// <summary>
        /// 获取炼灵道具数据
        /// </summary>
        public ShenBingLianLingItemData GetLianLingItemData(int mPos = 0)
        {
            // The InterItemDef predicates on the position decide which view to search. Only that
            // view is rebuilt, and it is rebuilt twice, once for ContainsKey and once for the
            // indexer. The result is null when neither predicate matches or the position holds no
            // item.
            ShenBingLianLingItemData lingFuData = null;
            if (InterItemDef.ShenBing_IsBaGuaItem(mPos))
            {
                if (GetBaGuaItemDataDic().ContainsKey(mPos))
                {
                    lingFuData = GetBaGuaItemDataDic()[mPos];
                }
            }
            else if (InterItemDef.ShenBing_IsLingFuItem(mPos))//灵符
            {
                if (GetLianLingItemDataDic().ContainsKey(mPos))
                {
                    lingFuData = GetLianLingItemDataDic()[mPos];
                }
            }
            return lingFuData;
        }
        #endregion

        #region 灵符
        /// <summary>
        /// 获取灵符背包物品
        /// </summary>
        public Dictionary<int, InterMsg.InterItem> GetEquipLingFuItem()
        {
            // Returns the client's live bag dictionary itself, keyed by item position.
            return Global.mInterClient.ShenBing_LingFuBagItemDic;
        }
        /// <summary>
        /// 获取物品信息
        /// </summary>
        public Dictionary<int, ShenBingLianLingItemData> GetLianLingItemDataDic()
        {
            // Built like GetBaGuaItemDataDic but from the bag store. It also copies mCreateTime
            // for sorting. nStar1 counts only inside the non-null extraData branch, and haveGuaIds
            // is not filled here.
            lingFuItemDataDic = new Dictionary<int, ShenBingLianLingItemData>();
            var itemList = new List<InterItem>(GetEquipLingFuItem().Values);
            for (var i = 0; i < itemList.Count; i++)
            {
                var itemData = new ShenBingLianLingItemData();
                var item = itemList[i];
                var mPos = item.mPosition;
                itemData.mPosition = mPos;//位置
                itemData.dataItem = item;//物品信息
                itemData.creatTime = item.mCreateTime;//物品创建时间
                itemData.nStar2 = 0;
                if (GetLingFuItemAttrDic().ContainsKey(mPos))
                {
                    itemData.attrData = GetLingFuItemAttrDic()[mPos];//附加属性
                }
                if (GetLingFuItemOtherData().ContainsKey(mPos))
                {
                    itemData.extraData = GetLingFuItemOtherData()[mPos];//附加属性信息
                    for (var j = 0; j < itemData.extraData.paramInfoList.Count; j++)
                    {
                        if (itemData.extraData.paramInfoList[j].key == 13)//功能类型（13-固定属性信息，强化功能需要的类型）
                        {
                            var svList = itemData.extraData.paramInfoList[j].kvList;
                            for (var m = 0; m < svList.Count; m++)
                            {
                                if (svList[m].subKey == 1)//战斗力
                                {
                                    int ce = 0;
                                    if (int.TryParse(svList[m].value, out ce))
                                    {
                                        itemData.nCe = ce;
                                    }
                                    break;
                                }
                            }
                        }
                        else if (itemData.extraData.paramInfoList[j].key == 14)//强化以及刻印属性信息（14-卦阵附加属性信息）
                        {
                            for (var m = 0; m < itemData.extraData.paramInfoList[j].kvList.Count; m++)
                            {
                                var paramKeyValue = itemData.extraData.paramInfoList[j].kvList[m];
                                if (paramKeyValue.subKey != 101 && paramKeyValue.subKey != 102)//101秘藏  102上古
                                {
                                    int parsedValue = 0;
                                    if (int.TryParse(paramKeyValue.value, out parsedValue))
                                    {
                                        itemData.nStar1++;
                                    }
                                }
                            }
                        }
                    }
                }
                if (!lingFuItemDataDic.ContainsKey(mPos))
                {
                    lingFuItemDataDic.Add(mPos, itemData);
                }
                else
                {
                    lingFuItemDataDic[mPos] = itemData;
                }
            }
            // Orders the bag by nCe, highest first, with ties broken by earlier creatTime. For
            // example, A (nCe 500, time 10), B (800, 20) and C (500, 5) become B, C, A. The sorted
            // list is then copied into a fresh dictionary in that order. Callers iterating Values,
            // such as GetBagLingFuItemPosition, see this order because the new dictionary has no
            // removals.
            if (itemList.Count > 1)//对道具进行排序
            {
                var listTemp = new List<ShenBingLianLingItemData>(lingFuItemDataDic.Values);
                listTemp.Sort((ShenBingLianLingItemData data1, ShenBingLianLingItemData data2) =>
                {
                    if (data1.nCe != data2.nCe)//战力
                    {
                        return -data1.nCe.CompareTo(data2.nCe);
                    }
                    return data1.creatTime.CompareTo(data2.creatTime);//时间
                });
                var dicTemp = new Dictionary<int, ShenBingLianLingItemData>();
                for (var i = 0; i < listTemp.Count; i++)
                {
                    var data = listTemp[i];
                    if (!dicTemp.ContainsKey(data.mPosition))
                    {
                        dicTemp.Add(data.mPosition, data);
                    }
                    else
                    {
                        dicTemp[data.mPosition] = data;
                    }
                }
                lingFuItemDataDic = dicTemp;
            }
            return lingFuItemDataDic;
        }
        /// <summary>
        /// Builds and sorts the same bag view as GetLianLingItemDataDic, but into a local
        /// dictionary. It leaves lingFuItemDataDic untouched, so callers can get a sorted snapshot
        /// without replacing the shared field.
        /// </summary>
        public Dictionary<int, ShenBingLianLingItemData> GetLianLingItemDataDic_JiShouHnag()
        {
            var dicJsh = new Dictionary<int, ShenBingLianLingItemData>();
            var itemList = new List<InterItem>(GetEquipLingFuItem().Values);
            for (var i = 0; i < itemList.Count; i++)
            {
                var itemData = new ShenBingLianLingItemData();
                var item = itemList[i];
                var mPos = item.mPosition;
                itemData.mPosition = mPos;//位置
                itemData.dataItem = item;//物品信息
                itemData.creatTime = item.mCreateTime;//物品创建时间
                itemData.nStar2 = 0;
                if (GetLingFuItemAttrDic().ContainsKey(mPos))
                {
                    itemData.attrData = GetLingFuItemAttrDic()[mPos];//附加属性
                }
                if (GetLingFuItemOtherData().ContainsKey(mPos))
                {
                    itemData.extraData = GetLingFuItemOtherData()[mPos];//附加属性信息
                    for (var j = 0; j < itemData.extraData.paramInfoList.Count; j++)
                    {
                        if (itemData.extraData.paramInfoList[j].key == 13)//功能类型（13-固定属性信息，强化功能需要的类型）
                        {
                            var svList = itemData.extraData.paramInfoList[j].kvList;
                            for (var m = 0; m < svList.Count; m++)
                            {
                                if (svList[m].subKey == 1)//战斗力
                                {
                                    int ce = 0;
                                    if (int.TryParse(svList[m].value, out ce))
                                    {
                                        itemData.nCe = ce;
                                    }
                                    break;
                                }
                            }
                        }
                        else if (itemData.extraData.paramInfoList[j].key == 14)//强化以及刻印属性信息（14-卦阵附加属性信息）
                        {
                            for (var m = 0; m < itemData.extraData.paramInfoList[j].kvList.Count; m++)
                            {
                                var paramKeyValue = itemData.extraData.paramInfoList[j].kvList[m];
                                if (paramKeyValue.subKey != 101 && paramKeyValue.subKey != 102)//101秘藏  102上古
                                {
                                    int parsedValue = 0;
                                    if (int.TryParse(paramKeyValue.value, out parsedValue))
                                    {
                                        itemData.nStar1++;
                                    }
                                }
                            }
                        }
                    }
                }
                if (!dicJsh.ContainsKey(mPos))
                {
                    dicJsh.Add(mPos, itemData);
                }
                else
                {
                    dicJsh[mPos] = itemData;
                }
            }
            if (itemList.Count > 1)//对道具进行排序
            {
                var listTemp = new List<ShenBingLianLingItemData>(dicJsh.Values);
                listTemp.Sort((ShenBingLianLingItemData data1, ShenBingLianLingItemData data2) =>
                {
                    if (data1.nCe != data2.nCe)//战力
                    {
                        return -data1.nCe.CompareTo(data2.nCe);
                    }
                    return data1.creatTime.CompareTo(data2.creatTime);//时间
                });
                var dicTemp = new Dictionary<int, ShenBingLianLingItemData>();
                for (var i = 0; i < listTemp.Count; i++)
                {
                    var data = listTemp[i];
                    if (!dicTemp.ContainsKey(data.mPosition))
                    {
                        dicTemp.Add(data.mPosition, data);
                    }
                    else
                    {
                        dicTemp[data.mPosition] = data;
                    }
                }
                dicJsh = dicTemp;
            }
            return dicJsh;
        }
        /// <summary>
        /// 附加属性详细数据
        /// </summary>
        public Dictionary<int, ExtraAttr> GetLingFuItemAttrDic()
        {
            // Returns the client's attribute store, keyed by item position and shared by the bag
            // and equipped views.
            return Global.mInterClient.ShenBing_LingFuItemAttrInfos;
        }
        /// <summary>
        /// 所有灵符附加信息
        /// </summary>
        public Dictionary<int, ExtraData> GetLingFuItemOtherData()
        {
            // Returns the client's extra-data store, also keyed by item position. The key-13 and
            // key-14 parameter blocks that every parser in this class reads come from here.
            return Global.mInterClient.ShenBing_LingFuItemOtherInfos;
        }
        #region 函数格式化
        /// <summary>
        /// 属性值转为百分比
        /// </summary>
        public string AttrValueGetPercent(int attrValue = 0, int decimalPlaces = 1, float multile = 100.0f)
        {
            // Divides by multile as a float and formats by decimalPlaces. With 1234 and the
            // default divisor of 100, 1 place gives "12.3%", 2 places give "12.34%", and any other
            // count gives "12%". Formatting uses the current culture.
            var str = "";
            switch (decimalPlaces)
            {
                case 1:
                    var num2 = attrValue / multile;
                    str = num2.ToString("0.0") + '%';
                    break;
                case 2:
                    var num3 = attrValue / multile;
                    str = num3.ToString("0.00") + '%';
                    break;
                default:
                    var num1 = attrValue / multile;
                    str = num1.ToString("0") + '%';
                    break;
            }
            return str;
        }
        #endregion

        #region 逻辑处理
        /// <summary>
        /// 检测当前是否有灵符
        /// </summary>
        public bool IsHaveLingFu()
        {
            // Rebuilds and sorts the whole bag view just to count it.
            return GetLianLingItemDataDic().Count > 0;
        }
        /// <summary>
        /// 卦位是否开放
        /// </summary>
        public bool GuaItemIsOpen(godWeapon_gossipArrayDB db, int guaItemPosId = 0)
        {
            // Only the main character's level against the row's _open_level decides the result.
            // The row must be non-null; the upgrade checks test for null before calling.
            return Global.mInterClient.mMainCharacter.mLevel >= db._open_level;
        }
        /// <summary>
        /// 判断该灵符是否可以激活
        /// </summary>
        public bool GuaIsCanActive(ShenBingLianLingItemData dataItem = null)
        {
            // Reads the value of the last subKey 3 entry in the first key-13 block; the break
            // stops after that block. It then asks GuaItemIsCanActive whether any bag item's
            // symbol type equals that value. The value stays 0 when the entry is missing.
            // extraData must be non-null.
            bool result = false;
            if (dataItem != null)
            {
                int guaNum = 0;
                var extraData = dataItem.extraData;
                for (int i = 0; i < extraData.paramInfoList.Count; i++)
                {
                    if (extraData.paramInfoList[i].key == 13)
                    {
                        for (int j = 0; j < extraData.paramInfoList[i].kvList.Count; j++)
                        {
                            item.ParamKeyValue paramKeyValue = extraData.paramInfoList[i].kvList[j];
                            if (paramKeyValue.subKey == 3)//卦集合
                            {
                                int num;
                                if (int.TryParse(paramKeyValue.value, out num))
                                {
                                    guaNum = num;
                                }
                            }
                        }
                        break;
                    }
                }
                result = GuaItemIsCanActive(guaNum);
            }
            return result;
        }
        /// <summary>
        /// 判断该灵符是否可以激活
        /// </summary>
        public bool GuaIsActive(ShenBingLianLingItemData dataItem = null)
        {
            // Uses the same extraction as GuaIsCanActive, but compares the value with the config
            // type of this item's own symbol instead of scanning the bag.
            bool result = false;
            if (dataItem != null)
            {
                int guaNum = 0;
                var extraData = dataItem.extraData;
                for (int i = 0; i < extraData.paramInfoList.Count; i++)
                {
                    if (extraData.paramInfoList[i].key == 13)
                    {
                        for (int j = 0; j < extraData.paramInfoList[i].kvList.Count; j++)
                        {
                            item.ParamKeyValue paramKeyValue = extraData.paramInfoList[i].kvList[j];
                            if (paramKeyValue.subKey == 3)//卦集合
                            {
                                int num;
                                if (int.TryParse(paramKeyValue.value, out num))
                                {
                                    guaNum = num;
                                }
                            }
                        }
                        break;
                    }
                }
                result = GuaItemIsGetToCondition(guaNum, dataItem.dataItem.mTypeID);
            }
            return result;
        }
        /// <summary>
        /// 判断当前灵符是否可以激活改卦位
        /// wearFuTypeId：当前激活改灵符类型
        /// typeId：物品在库中的id
        /// </summary>
        public bool GuaItemIsGetToCondition(int wearFuTypeId = 0, int typeId = 0)
        {
            // Returns false when the item's typeId has no spirit-symbol row. Otherwise it is true
            // only when the given type equals that row's _type.
            bool result = false;
            var dbData = GetSymbolDB(typeId);
            if (dbData != null)
            {
                MyDebugLog("wearFuTypeId-->" + wearFuTypeId);
                result = wearFuTypeId == dbData._type;//与符类型一致
            }
            return result;
        }
        /// <summary>
        /// 获取当前卦位卦象数量
        /// </summary>
        public int GetGuaNum(int pos)
        {
            // First collects the key-14 parameters other than 101 and 102. Then, for every key-14
            // attribute entry in order, it adds the value of the first collected parameter whose
            // subKey equals a counter starting at 1. For example, three key-14 attributes with
            // parameters (1:"2", 2:"3", 3:"1") give 6. A counter with no matching parameter adds
            // nothing.
            int guaNum = 0;
            var itemData = GetLianLingItemData(pos);
            if (itemData != null && itemData.extraData != null)
            {
                var extraData = itemData.extraData;
                List<item.ParamKeyValue> svList = new List<item.ParamKeyValue>();
                for (var i = 0; i < extraData.paramInfoList.Count; i++)
                {
                    if (extraData.paramInfoList[i].key == 14)
                    {
                        for (var j = 0; j < extraData.paramInfoList[i].kvList.Count; j++)
                        {
                            item.ParamKeyValue paramKeyValue = extraData.paramInfoList[i].kvList[j];
                            if (paramKeyValue.subKey != 101 && paramKeyValue.subKey != 102)//101秘藏 102上古
                            {
                                svList.Add(paramKeyValue);
                            }
                        }
                    }
                }
                int gossipArrayId = 1;
                var attrData = itemData.attrData;
                for (var i = 0; i < attrData.attrInfoList.Count; i++)
                {
                    var svItem = attrData.attrInfoList[i];
                    for (var j = 0; j < svItem.kvList.Count; j++)
                    {
                        if (svItem.key == 14)
                        {
                            for (var m = 0; m < svList.Count; m++)
                            {
                                var paramKeyValue = svList[m];
                                if (paramKeyValue.subKey == gossipArrayId)
                                {
                                    guaNum += AFUtil.ParseInt(paramKeyValue.value, 0);
                                    break;
                                }
                            }
                            gossipArrayId++;
                        }
                    }
                }
            }
            return guaNum;
        }
        /// <summary>
        /// 获取卦阵 几套属性激活
        /// </summary>
        public int GetBaGuaZhenSuitLevel()
        {
            // The config string holds tiers of the form "count;need" separated by '|', read in
            // order. A tier passes when at least count items are equipped and the smallest level
            // count among them is at least need. The first failure stops the scan. For "3;2|6;4"
            // with six items and a minimum of 3, tier 0 passes and tier 1 fails, so the method
            // returns 0. It returns -1 when no tier passes.
            int lv = -1;
            godWeapon_refineSpiritDB db = GetRefineSpirit_PublicDB(1);
            if (db != null)
            {
                var equipItemList = new List<InterMsg.InterItem>(Global.mInterClient.ShenBing_BaGuaItemDic.Values);
                var strArry = db._attrActiveLimtNum.Split('|');//达到以下条件激活对应属性=(0-条件数量)
                for (var i = 0; i < strArry.Length; i++)
                {
                    if (!string.IsNullOrEmpty(strArry[i]))
                    {
                        var strItempArry = strArry[i].Split(';');
                        var itemCondition = AFUtil.ParseInt(strItempArry[0], 0);//条件件数
                        var itemValue = AFUtil.ParseInt(strItempArry[1], 0);//卦象数量
                        MyDebugLog("卦象数量==条件==getToNum-->" + itemValue);
                        // Tiers are assumed to grow. Once the equipped count falls short of a
                        // tier, later tiers are not examined.
                        if (equipItemList.Count < itemCondition)//不足条件数量
                        {
                            break;
                        }
                        int guaNumMin = 0;
                        for (var j = 0; j < equipItemList.Count; j++)
                        {
                            var guaNumTemp = GetGuaNum(equipItemList[j].mPosition);
                            MyDebugLog("卦象数量==条件==guaNumTemp-->" + guaNumTemp);
                            // The minimum is recomputed for every tier by calling GetGuaNum on
                            // each equipped item. With no equipped items it stays 0, so only a
                            // tier with count 0 and need 0 can pass.
                            if (j == 0 || guaNumMin > guaNumTemp)
                            {
                                guaNumMin = guaNumTemp;
                            }
                        }
                        MyDebugLog("卦象数量==条件==guaNum-->" + guaNumMin + "==getToNum-->" + itemValue);
                        if (guaNumMin < itemValue)//卦象数量不足
                        {
                            break;
                        }
                        lv++;
                    }

                }
            }
            return lv;
        }
        /// <summary>
        /// 获卦阵 总卦象数
        /// </summary>
        public int GetBaGuaGuaNum()
        {
            // Sums GetGuaNum over every equipped position. Each call rebuilds the item views, so
            // the cost grows with the number of equipped items.
            int guaNum = 0;
            var equipItemList = new List<InterMsg.InterItem>(Global.mInterClient.ShenBing_BaGuaItemDic.Values);
            for (var j = 0; j < equipItemList.Count; j++)
            {
                guaNum = guaNum + GetGuaNum(equipItemList[j].mPosition);
            }
            return guaNum;
        }
        /// <summary>
        /// 八卦阵中升级N阶的卦数量（8级为1阶，轮回为第0阶）
        /// guaZhenGuaNum：卦阵中卦象数量
        /// </summary>
        public int GetGuaZhenGuaNum(int guaNum)
        {
            // Counts the equipped items whose level count is at least guaNum. For example, counts
            // 2, 5 and 8 with guaNum 5 give 2.
            int itemNum = 0;
            var equipItemList = new List<InterMsg.InterItem>(Global.mInterClient.ShenBing_BaGuaItemDic.Values);
            for (var j = 0; j < equipItemList.Count; j++)
            {
                var guaNumTemp = GetGuaNum(equipItemList[j].mPosition);
                if (guaNumTemp >= guaNum)
                {
                    itemNum++;
                }
            }
            return itemNum;

        }
        /// <summary>
        /// 获取卦阵激活条件及达到对应的数量对应的属性激活条件字符串
        /// </summary>
        public string GetSuitAttributeActiveLimitNum(int suitAttributeLv = 0)
        {
            // Returns the raw "count;need" text for a tier. The index is clamped, so a negative
            // level reads tier 0 and a level past the end reads the last segment. With three
            // segments, level 5 reads index 2. The result is an empty string when the config row
            // is missing.
            string str = "";
            godWeapon_refineSpiritDB db = GetRefineSpirit_PublicDB(1);
            if (db != null)
            {
                if (suitAttributeLv < 0)
                {
                    suitAttributeLv = 0;
                }
                var strArry = db._attrActiveLimtNum.Split('|');//达到以下条件激活对应属性=(0-条件数量)
                str = strArry[suitAttributeLv < strArry.Length ? suitAttributeLv : strArry.Length - 1];
            }
            return str;
        }
        /// <summary>
        /// 卦阵是否达到最大级
        /// </summary>
        public bool GetSuitAttributeIsMaxLv(int suitAttributeLv = 0)
        {
            bool result = false;
            godWeapon_refineSpiritDB db = GetRefineSpirit_PublicDB(1);
            if (db != null)
            {
                var strArry = db._attrActiveLimtNum.Split('|');//达到以下条件激活对应属性=(0-条件数量)
                // True once the level reaches the index of the last '|' segment. A trailing '|' in
                // the config adds an empty segment and moves that point by one.
                result = suitAttributeLv >= strArry.Length - 1;
            }
            return result;
        }
        /// <summary>
        /// 获取卦阵激活属性加成字符串
        /// </summary>
        public string GetSuitAddAttributeInfo(int suitAttributeLv = 0)
        {
            string str = "";
            godWeapon_refineSpiritDB db = GetRefineSpirit_PublicDB(1);
            if (db != null)
            {
                if (suitAttributeLv < 0)
                {
                    suitAttributeLv = 0;
                }
                // This config field is split on '_' rather than '|'. Indexing clamps the same way
                // as GetSuitAttributeActiveLimitNum.
                var strArry = db._spiritSymbol_attr.Split('_');//符技能属性加成(0条数)
                str = strArry[suitAttributeLv < strArry.Length ? suitAttributeLv : strArry.Length - 1];
            }
            return str;
        }
        /// <summary>
        /// 获取卦阵附加属性
        /// </summary>
        public List<string> GetBaGuaAddAttributeInfo(int guaZhenLv)
        {
            // Needs InitBaGuaZhenAddAttributeInfo to have run first; without it the result is
            // always an empty list. On a hit it returns the cached list object itself, so changes
            // the caller makes to it persist in the cache.
            List<string> gossipArray_attr = new List<string>();
            var keyList = new List<int>(baGuaZhenAddAttributeInfos.Keys);
            keyList.Sort((int data1, int datat2) =>
            {
                return data1.CompareTo(datat2);
            });
            if (baGuaZhenAddAttributeInfos.ContainsKey(guaZhenLv))
            {
                gossipArray_attr = baGuaZhenAddAttributeInfos[guaZhenLv];
            }
            if (gossipArray_attr.Count < 0)
            {
                gossipArray_attr = baGuaZhenAddAttributeInfos[keyList[keyList.Count - 1]];
            }
            return gossipArray_attr;
        }
        /// <summary>
        ///  获取卦位上灵符小图标图标名称
        /// </summary>
        public string GetSmallIconName(int pos)
        {
            // Returns an empty string when the position holds no item or the item's type has no
            // spirit-symbol row.
            var iconName = "";
            var itemData = GetLianLingItemData(pos);
            if (itemData != null)
            {
                var symbolDB = GetSymbolDB(itemData.dataItem.mTypeID);
                if (symbolDB != null)
                {
                    iconName = symbolDB._smallIconName;
                }
            }
            return iconName;
        }
        /// <summary>
        /// 灵符附加属性是否激活
        /// </summary>
        public bool LingFuAttributeIsActive(int pos)
        {
            // Active means GetAddGodweaponAttr returned two '|'-joined tier segments. That happens
            // once the level count reaches the first tier's threshold. Below that threshold it
            // returns one segment, so the split gives one piece and the result stays false.
            bool result = false;
            if (GetLianLingItemData(pos) != null)
            {
                var guaNum = GetGuaNum(pos);
                var str = GetAddGodweaponAttr(guaNum);
                MyDebugLog("卦象数量==guaNum-->" + guaNum + "==str-->" + str);
                if (!string.IsNullOrEmpty(str) && str.Split('|').Length >= 2)
                {
                    result = true;
                }
            }
            else
            {
                MyDebugLog("data为空==pos-->" + pos);
            }
            return result;
        }
        /// <summary>
        /// 判断*卦*位是否可以激活——当前卦位是否可以激活，只要其中一个可以激活则为true
        /// </summary>
        public bool GuaItemIsCanActive(int wearFuTypeId = 0)
        {
            // Rebuilds the sorted bag and returns true as soon as any item's symbol type matches.
            // An empty bag gives false.
            bool result = false;
            var lianLingData = new List<ShenBingLianLingItemData>(GetLianLingItemDataDic().Values);
            for (var j = 0; j < lianLingData.Count; j++)
            {
                var data = lianLingData[j];
                if (data != null)
                {
                    var symbolDB = GetSymbolDB(data.dataItem.mTypeID);
                    if (symbolDB != null)
                    {
                        if (wearFuTypeId == symbolDB._type)
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 主界面neiwen卦阵item红点显示
        /// </summary>
        public bool MainPanelMiddleItemRpState(ShenBingLianLingItemData guaData = null, int guaPosId = 1)
        {
            // Only the null-guaData path computes anything. It maps slot 1 to 8 to its config id
            // through GetGuaItemPosition and reports whether any bag item's symbol row has that
            // _array_id. A non-null guaData, or an empty bag, returns false.
            bool result = false;
            if (guaData == null)//空  此时为===》八卦阵和灵符界面进入的
            {
                //灵符背包是否有灵符
                //改卦位是否可以穿戴灵符
                if (GetLianLingItemDataDic().Count > 0)
                {
                    int guaPos = GetGuaItemPosition(guaPosId);
                    foreach (var data in GetLianLingItemDataDic().Values)
                    {
                        var symbolDB = GetSymbolDB(data.dataItem.mTypeID);
                        if (symbolDB != null && symbolDB._array_id == guaPos)
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 卦象升级升阶红点显示状态
        /// </summary>
        public bool MainPanelMiddleGuaIconRpState(ShenBingGwUpPanelItemData guaData = null)
        {
            // The icon shows a dot when either the level-up or the rank-up condition holds. Each
            // check returns false for null.
            return GuaItemIsCanUpLevel(guaData) || GuaItemIsCanUpExp(guaData);
        }
        /// <summary>
        /// 按钮红点显示状态
        /// </summary>
        public bool MainGoToGuaUpLvPanelBtnRpState()
        {
            // Checks each level entry in the list and stops at the first that can level up or rank
            // up while its bActiveGodWeapon is set. Ids missing from allGuaItemData are skipped. A
            // final gate clears the result unless at least one entry is both open and active.
            var result = false;
            for (int i = 0; i < GetGuaZhengData.Count; i++)
            {
                var dataItem = GetGwUpPanelItemData(GetGuaZhengData[i].nId);
                if (dataItem != null)
                {
                    result = GuaItemIsCanUpLevel(dataItem) || GuaItemIsCanUpExp(dataItem);
                    if (!GetGuaZhengData[i].bActiveGodWeapon)
                    {
                        result = false;
                    }
                    if (result)
                    {
                        break;
                    }
                }
            }
            if (!GuaIsHaveGetToActiveOpenCondition())
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// 卦位是否满足升级条件
        /// </summary>
        public bool GuaItemIsCanUpLevel(ShenBingGwUpPanelItemData guaData = null)
        {
            // The current row is looked up at id*1000+level. Each "type;need" pair in _level_exp
            // is compared with expList at the same index, and a missing entry counts as 0, so any
            // shortfall fails. Next, the next-level row must exist and the "type;count" cost must
            // be covered. For example, "100;50|2;30" with exp [60,30] and a cost of "5;10" with 12
            // owned gives true.
            bool result = false;
            if (guaData != null)
            {
                var godweaponGossipArray = GetGossipArrayDB(guaData.guaItemId * 1000 + guaData.data.nLevel);
                if (godweaponGossipArray != null && GuaItemIsOpen(godweaponGossipArray, 0) && guaData.data.bActiveGodWeapon == true)
                {
                    bool isCan = true;
                    string[] strArray = godweaponGossipArray._level_exp.Split('|');//前往激活下一卦象所需的经验【经验类型id-100（统一万能经验）
                    for (int i = 0; i < strArray.Length; i++)
                    {
                        var numStrArray = strArray[i].Split(';');
                        int type;
                        int condition2;
                        // A pair whose type or need does not parse is skipped and counts as met.
                        if (int.TryParse(numStrArray[0], out type) && int.TryParse(numStrArray[1], out condition2))
                        {
                            int exp = 0;
                            if (i < guaData.data.expList.Count)
                            {
                                exp = guaData.data.expList[i].nExp;
                            }
                            if (isCan && exp < condition2)
                            {
                                isCan = false;
                                break;
                            }
                        }
                    }
                    if (isCan)
                    {
                        var db_sguaPublic = GetRefineSpirit_PublicDB(1);
                        var nextGuaDB = GetGossipArrayDB(guaData.guaItemId * 1000 + (guaData.data.nLevel + 1));
                        if (nextGuaDB != null)
                        {
                            var guaStrCost = godweaponGossipArray._level_cost.Split(';');//升级材料
                            if (guaStrCost.Length >= 2)
                            {
                                int type;
                                int condition;
                                if (int.TryParse(guaStrCost[0], out type) && int.TryParse(guaStrCost[1], out condition))
                                {
                                    int ownedNum;
                                    // A cost type found in CurrencyNumDic is read as a currency
                                    // balance. Any other type is counted as bag items through
                                    // ItemUtil.CountItemNumber.
                                    if (Global.mInterClient.CurrencyNumDic.TryGetValue(type, out ownedNum))
                                    {
                                    }
                                    else
                                    {
                                        ownedNum = ItemUtil.CountItemNumber(type);
                                    }
                                    result = ownedNum >= condition;
                                }
                            }
                        }
                    }
                }
                if (!guaData.data.bActiveGodWeapon)
                {
                    result = false;
                }
            }
            return result;
        }
        /// <summary>
        /// 卦位升阶红点
        /// </summary>
        public bool GuaItemIsCanUpExp(ShenBingGwUpPanelItemData guaData = null)
        {
            // Shortfalls against _level_exp are summed in two groups: type 100 into allCost and
            // every other type into allCost1. Each non-zero group must be covered by bag items, at
            // "itemId;expEach" rates from _sun_exp and _shade_exp respectively. For example, a
            // shortfall of 30 with four items worth 10 each gives 40 and passes.
            bool result = false;
            if (guaData != null)
            {
                var godweaponGossipArray = GetGossipArrayDB(guaData.guaItemId * 1000 + guaData.data.nLevel);
                if (godweaponGossipArray != null)
                {
                    if (GuaItemIsOpen(godweaponGossipArray, 0) && guaData.data.bActiveGodWeapon == true)
                    {
                        float allCost = 0;
                        float currentCost = 0;
                        float allCost1 = 0;
                        float currentCost1 = 0;
                        string[] strArray = godweaponGossipArray._level_exp.Split('|');
                        for (int i = 0; i < strArray.Length; i++)
                        {
                            var numStrArray = strArray[i].Split(';');
                            int type;
                            int condition2;
                            if (int.TryParse(numStrArray[0], out type) && int.TryParse(numStrArray[1], out condition2))
                            {
                                int exp = 0;
                                if (i < guaData.data.expList.Count)
                                {
                                    exp = guaData.data.expList[i].nExp;
                                }
                                // Type 100 shortfalls can only be covered from _sun_exp items, and
                                // every other type only from _shade_exp items.
                                if (type == 100)
                                {
                                    if (exp < condition2)
                                    {
                                        allCost = allCost + (condition2 - exp);
                                    }
                                }
                                else
                                {
                                    if (exp < condition2)
                                    {
                                        allCost1 = allCost1 + (condition2 - exp);
                                    }
                                }
                            }
                        }
                        if (allCost > 0)
                        {
                            var db_sguaPublic = GetRefineSpirit_PublicDB(1);
                            var guaStrCost = db_sguaPublic._sun_exp.Split('|');//阳卦象经验丹消耗卦象经验(卦象经验丹类型id-单个经验丹能给/升阶/升阶时优先消耗阳卦象经验
                            foreach (var str in guaStrCost)
                            {
                                var numStrArray = str.Split(';');
                                int type;
                                int condition;
                                if (int.TryParse(numStrArray[0], out type) && int.TryParse(numStrArray[1], out condition))
                                {
                                    int bagNum = InterItemDef.GetItemNumInBag(type);
                                    if (bagNum > 0)
                                    {
                                        currentCost = currentCost + (bagNum * condition);
                                    }
                                }
                            }
                        }
                        if (allCost1 > 0)
                        {
                            var db_sguaPublic = GetRefineSpirit_PublicDB(1);
                            var guaStrCost = db_sguaPublic._shade_exp.Split('|');
                            foreach (var str in guaStrCost)
                            {
                                var numStrArray = str.Split(';');
                                int type;
                                int condition;
                                if (int.TryParse(numStrArray[0], out type) && int.TryParse(numStrArray[1], out condition))
                                {
                                    int bagNum = InterItemDef.GetItemNumInBag(type);
                                    if (bagNum > 0)
                                    {
                                        currentCost1 = currentCost1 + (bagNum * condition);
                                    }
                                }
                            }
                        }
                        // Starts true, then every non-zero shortfall group must be covered. When
                        // both groups are zero, all experience is already met, and the result is
                        // false because that case belongs to GuaItemIsCanUpLevel.
                        result = true;
                        if (allCost > 0)
                        {
                            result = (result && (currentCost >= allCost && allCost > 0));
                        }
                        if (allCost1 > 0)
                        {
                            result = (result && (currentCost1 >= allCost1 && allCost1 > 0));
                        }
                        if (allCost <= 0 && allCost1 <= 0)
                        {
                            result = false;
                        }
                        // No next-level row means the top level, so rank-up is never offered
                        // there, whatever items are held.
                        var nextGuaDB = GetGossipArrayDB(guaData.guaItemId * 1000 + guaData.data.nLevel + 1);
                        if (nextGuaDB == null)
                        {
                            result = false;
                        }
                    }
                }
                else
                {
                    result = false;
                }
                if (!guaData.data.bActiveGodWeapon)
                {
                    result = false;
                }
            }
            else
            {
                result = false;
                MyDebugLog("222=卦位升级红点-->");
            }
            return result;
        }
        /// <summary>
        /// 卦象是否全部满足开放条件
        /// 以及是否都已经被激活
        /// </summary>
        public bool GuaIsAllGetToOpenCondition()
        {
            // Fewer than six entries fails outright. Otherwise every entry must be open by level
            // and active. Each nId must exist in allGuaItemData, which ReceivePanelInfo guarantees
            // for the list it stores.
            bool isAllGetToCondition = true;
            var guaList = GetGuaZhengData;
            if (GetGuaZhengData.Count < 6)
            {
                isAllGetToCondition = false;
            }
            else
            {
                for (var i = 0; i < guaList.Count; i++)
                {
                    var itemData = GetGwUpPanelItemData(guaList[i].nId);
                    var guaDb = GetGossipArrayDB(itemData.guaItemId * 1000 + itemData.data.nLevel);
                    if (!GuaItemIsOpen(guaDb, 0) || guaList[i].bActiveGodWeapon == false)
                    {
                        isAllGetToCondition = false;
                        break;
                    }
                }
            }
            return isAllGetToCondition;
        }
        /// <summary>
        /// 卦象是否已经满足开放且被激活
        /// </summary>
        public bool GuaIsHaveGetToActiveOpenCondition()
        {
            // True as soon as one entry is both open by level and active. An empty list returns
            // false. The same allGuaItemData lookup rule applies as in GuaIsAllGetToOpenCondition.
            bool isHaveGetToCondition = false;
            var guaList = GetGuaZhengData;
            for (var i = 0; i < guaList.Count; i++)
            {
                var itemData = GetGwUpPanelItemData(guaList[i].nId);
                var guaDb = GetGossipArrayDB(itemData.guaItemId * 1000 + itemData.data.nLevel);
                if (GuaItemIsOpen(guaDb, 0) && guaList[i].bActiveGodWeapon == true)
                {
                    isHaveGetToCondition = true;
                    break;
                }
            }
            return isHaveGetToCondition;
        }
        /// <summary>
        /// 当前卦象最低等级
        /// </summary>
        public int GetGuaLevel()
        {
            // Returns the lowest nLevel in the list. An empty list returns the 999 starting value,
            // so callers treat 999 as meaning no data.
            int minLevel = 999;
            for (int i = 0; i < GetGuaZhengData.Count; i++)
            {
                if (GetGuaZhengData[i].nLevel < minLevel)
                {
                    minLevel = GetGuaZhengData[i].nLevel;
                }
            }
            return minLevel;
        }
        /// <summary>
        /// 获取卦位《DB》id
        /// </summary>
        public int GetGuaItemPosition(int posId = 0)
        {
            // Slots 1 to 8 map to fixed config ids. Any other value, including the default 0, maps
            // to 0, which MainPanelMiddleItemRpState then compares against _array_id.
            int gossArr = 0;
            switch (posId)
            {
                case 1:
                    gossArr = 24900;
                    break;
                case 2:
                    gossArr = 24901;
                    break;
                case 3:
                    gossArr = 24902;
                    break;
                case 4:
                    gossArr = 24903;
                    break;
                case 5:
                    gossArr = 24904;
                    break;
                case 6:
                    gossArr = 24905;
                    break;
                case 7:
                    gossArr = 24906;
                    break;
                case 8:
                    gossArr = 24907;
                    break;
            }
            return gossArr;
        }
        /// <summary>
        /// 获取炼灵灵符背包物品信息
        /// </summary>
        public ShenBingLianLingItemData GetBagLingFuItemPosition(int typeId = 0)
        {
            // Because the bag view is sorted by nCe, highest first, the first match is the
            // strongest item of that type, with the earliest-created one winning ties. The result
            // is null when the bag holds no item of that type.
            ShenBingLianLingItemData returnData = null;
            var itemList = new List<ShenBingLianLingItemData>(GetLianLingItemDataDic().Values);
            for (var i = 0; i < itemList.Count; i++)
            {
                var info = itemList[i];
                if (info.dataItem.mTypeID == typeId)
                {
                    returnData = info;
                    break;
                }
            }
            return returnData;
        }
        /// <summary>
        /// 获取卦象可穿戴的物品位置
        /// </summary>
        public int GetWearGuaItemPosition(bool showTips = false)
        {
            // Walks the ';'-separated candidate positions from the shared config row and returns
            // the first free one, or 0 when all are taken. The config row is used without a null
            // check, so it must exist.
            int position = 0;
            string[] strArry = GetRefineSpirit_PublicDB(1)._guaItemId.Split(';');
            for (var i = 0; i < strArry.Length; i++)
            {
                int candidatePos;
                if (int.TryParse(strArry[i], out candidatePos))
                {
                    if (!GetBaGuaItemDataDic().ContainsKey(candidatePos))
                    {
                        if (ConfirmWearPosition(candidatePos, showTips))
                        {
                            position = candidatePos;
                            break;
                        }
                    }
                }
            }
            return position;
        }
        /// <summary>
        /// 卦象穿戴之前，判断卦象位置是否可穿戴
        /// </summary>
        public bool ConfirmWearPosition(int pos = 0, bool showTips = false)
        {
            // True when nothing is equipped at the position. When it is occupied and showTips is
            // set, the alert shows the text for key "WingLianLing_Tip_21".
            bool result = false;
            if (!GetBaGuaItemDataDic().ContainsKey(pos))
            {
                result = true;
            }
            if (!result)
            {
                if (showTips)
                {
                    Global.Alert(Global.GetTip("WingLianLing_Tip_21"));
                }
            }
            return result;
        }
        /// <summary>
        /// 刷新卦象数据
        /// </summary>
        /// <param name="data"></param>
        public void RefreshGwItemData(gossipArrayData data)
        {
            // An existing id keeps its wrapper object and only swaps in the new data, so views
            // holding that wrapper see the update. A new id gets a wrapper whose guaItemId is the
            // entry's nId.
            if (allGuaItemData.ContainsKey(data.nId))
            {
                allGuaItemData[data.nId].data = data;
            }
            else
            {
                ShenBingGwUpPanelItemData cloneData = new ShenBingGwUpPanelItemData();
                cloneData.guaItemId = data.nId;
                cloneData.data = data;
                allGuaItemData.Add(data.nId, cloneData);
            }
        }
        /// <summary>
        /// 获取对应id卦象的数据
        /// </summary>
        public ShenBingGwUpPanelItemData GetGwUpPanelItemData(int typeId = 0)
        {
            // Returns null for an id that no reply has delivered yet. Callers that dereference the
            // result need ReceivePanelInfo to have run first.
            ShenBingGwUpPanelItemData targetItemData = null;
            if (allGuaItemData.ContainsKey(typeId))
            {
                targetItemData = allGuaItemData[typeId];
            }
            return targetItemData;
        }
        /// <summary>
        /// 升级卦象所提升的战力
        /// </summary>
        public string GetAddGodweaponAttr(int guaNum = 0)
        {
            //God Weapon 为装置的100%为基础参加以下卦象数量条件上升战力值(神兵增加的属性 卦象数量;“战力乘数系数(万分比)）数量不允许有变化，必须为9个，数值方面可变
            var str = "";
            // Scans the "count;multiplier" tiers and stops at the first tier whose count exceeds
            // guaNum. It returns the previous and current tiers joined by '|', or only the first
            // tier when none is below. For "1;a|3;b|9;c": 0 gives "1;a", 1 gives "1;a|3;b", 3
            // gives "3;b|9;c", 9 gives "9;c|9;c" and 10 gives "".
            var db = GetRefineSpirit_PublicDB(1);
            if (db != null)
            {
                var strArry = db._add_godweapon_attr.Split('|');
                for (var i = 0; i < strArry.Length; i++)
                {
                    if (!string.IsNullOrEmpty(strArry[i]))
                    {
                        var tempId = AFUtil.ParseInt(strArry[i].Split(';')[0], 0);
                        if (tempId > guaNum)
                        {
                            if (i - 1 < 0)//当前物品卦象数量 小于 第一个卦象数量
                            {
                                str = StringHelper.BuildString(strArry[i]);
                            }
                            else if (i == strArry.Length - 1)
                            {
                                str = StringHelper.BuildString(strArry[i - 1], "|", strArry[i]);
                            }
                            else
                            {
                                str = StringHelper.BuildString(strArry[i - 1], "|", strArry[i]);
                            }
                            break;
                        }
                        else if (tempId == guaNum)
                        {
                            // An exact match on the last tier returns that tier twice. The
                            // two-piece shape lets LingFuAttributeIsActive still report the
                            // attribute as active at the top tier.
                            if (i == strArry.Length - 1)
                            {
                                str = StringHelper.BuildString(strArry[i], "|", strArry[i]);
                                break;
                            }
                        }
                    }
                }
            }
            return str;
        }
        /// <summary>
        /// 是否卦象数量已满
        /// </summary>
        public bool GuaNumIsMax(int guaNum = 0)
        {
            // A count of 9 or more counts as full.
            return guaNum >= 9;
        }
        /// <summary>
        /// 获取灵符附加属性
        /// </summary>
        public List<ShenBingLlingItemTipAttrData> GetFuJiaAttrInfos(ShenBingLianLingItemData itemData, bool sortIs = false)
        {
            // Splits the key-14 parameters into two groups: subKeys 101 and 102, and all others.
            // For each key-14 attribute entry it then builds a tip row with the attribute id and
            // value, a sort index from the character attribute table, and the level count from the
            // parameter whose subKey equals a counter starting at 1. extraData and attrData must
            // be non-null.
            var gossipArrayId = 1;//卦象数量K-1  递增
            var occItem = 101;//炼灵相关
            List<item.ParamKeyValue> extraItem = new List<item.ParamKeyValue>();
            List<item.ParamKeyValue> notExtraItem = new List<item.ParamKeyValue>();
            var attrInfo = new List<ShenBingLlingItemTipAttrData>();
            if (itemData != null)
            {
                var extraData = itemData.extraData;
                for (var i = 0; i < extraData.paramInfoList.Count; i++)
                {
                    if (extraData.paramInfoList[i].key == 14)
                    {
                        for (var j = 0; j < extraData.paramInfoList[i].kvList.Count; j++)
                        {
                            item.ParamKeyValue paramKeyValue = extraData.paramInfoList[i].kvList[j];
                            MyDebugLog("获取附加属性==guaNum-->111-->" + paramKeyValue.subKey);
                            if (paramKeyValue.subKey == 101 ||
                                paramKeyValue.subKey == 102)
                            {
                                notExtraItem.Add(paramKeyValue);
                            }
                            else
                            {
                                extraItem.Add(paramKeyValue);
                            }
                        }
                    }
                }
                var attrData = itemData.attrData;
                for (var i = 0; i < attrData.attrInfoList.Count; i++)
                {
                    var svItem = attrData.attrInfoList[i];
                    for (var j = 0; j < svItem.kvList.Count; j++)
                    {
                        if (svItem.key == 14)
                        {
                            var ce = new ShenBingLlingItemTipAttrData();
                            ce.attrId = svItem.kvList[j].subKey;
                            ce.attrValue = svItem.kvList[j].value;
                            var charaData = JsonDB.Get_character_attributeDB(ce.attrId);
                            // An attribute id with no character attribute row keeps sortIndex 0,
                            // so it sorts first when sortIs is set.
                            if (charaData != null)
                            {
                                ce.sortIndex = charaData._sort;
                            }
                            for (var m = 0; m < extraItem.Count; m++)
                            {
                                var svKeyValue = extraItem[m];
                                if (svKeyValue.subKey == gossipArrayId)
                                {
                                    ce.guaNum = AFUtil.ParseInt(svKeyValue.value, 0);
                                    MyDebugLog("获取附加属性==guaNum-->" + ce.guaNum);
                                    break;
                                }
                            }
                            gossipArrayId++;

                            for (var m = 0; m < notExtraItem.Count; m++)
                            {
                                var svKeyValue = notExtraItem[m];
                                if (svKeyValue.subKey == occItem)
                                {
                                    int parsedValue;
                                    if (int.TryParse(svKeyValue.value, out parsedValue))
                                    {
                                        break;
                                    }
                                    break;
                                }
                            }
                            occItem++;
                            attrInfo.Add(ce);
                        }
                    }
                }
                // Sorts in ascending sortIndex order. Without sortIs, rows keep the order of the
                // attribute entries.
                if (sortIs)
                {
                    attrInfo.Sort((ShenBingLlingItemTipAttrData data1, ShenBingLlingItemTipAttrData data2) =>
                    {
                        return data1.sortIndex.CompareTo(data2.sortIndex);
                    });
                }
            }
            return attrInfo;
        }
        /// <summary>
        /// 卦象满足个数图标名称
        /// </summary>
        public string GuaNumIconName(int guaNum = 0)
        {
            // The name is assembled from the fixed prefix and the count by
            // StringHelper.BuildString.
            return StringHelper.BuildString("word_×", guaNum);
        }
        #endregion
        #endregion
        #endregion
#region Tools
        /// <summary>
        /// Writes at debug level with the class prefix. All the trace lines in this class go
        /// through here.
        /// </summary>
        public void MyDebugLog(string content = "")
        {
            LoggerHelper.Debug(debugLogTitle + content);
        }
        public void MyDebugError(string content = "")
        {
            LoggerHelper.Info(debugLogTitle + content, null, true);
        }
#endregion
    }
}
