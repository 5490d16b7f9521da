/*
 * Runs the client side of the wing LianLing feature. SendMsg turns UI arguments into requests for
 * Global.SendLuaMsg. The Receive handlers deserialize the protobuf replies, update the cached
 * state, raise MsgDispatch events and usually request the panel data (200) again. Cached state is
 * the per-gossip wrappers in allGuaItemData, the last gossip list, nCe, the wing bonus and two
 * dictionaries rebuilt on demand from the client's item stores. The red-point and upgrade checks
 * combine those caches with JsonDB config rows, so they depend on ReceivePanelInfo having filled
 * guaZhengData and allGuaItemData first.
 */
using LitJson;
using System;
using System.Collections.Generic;
using System.IO;
using InterMsg;
using ProtoBuf;
using UnityEngine;
using AllaNor;
using Wing;
using item;
using MessageLibrary;

namespace LogicLibrary
{
    /// <summary>
    /// Keeps this feature's state between server replies; every check below reads this instance's
    /// fields and the client's global item stores.
    /// </summary>
    public class WingLianLingPanelLogic : ModelBase
    {
        public const string systemName = "Wing";
        /// <summary>
        /// Request ids handled by SendMsg: 200 and 204 send an empty payload, while 201, 202 and
        /// 203 build a protobuf request from the later arguments.
        /// </summary>
        public const int msgId_1 = 200;
        public const int msgId_2 = 201;
        public const int msgId2_Type1 = 1;
        public const int msgId2_Type2 = 2;
        public const int msgId_3 = 202;
        public const int msgId3_Type1 = 1;
        public const int msgId3_Type2 = 2;
        public const int msgId3_Type3 = 3;
        public const int msgId_4 = 203;
        public const int msgId4_Type1 = 1;
        public const int msgId4_Type2 = 2;
        public const int msgId_5 = 204;

        public const int fuQuality_1 = 1;
        public const int fuQuality_2 = 2;
        public const int fuQuality_3 = 3;
        public const int fuQuality_4 = 4;

        #region 面板msg
        /// <summary>
        /// Event names raised through MsgDispatch by the receive handlers so that UI listeners can
        /// refresh.
        /// </summary>
        public const string WingLL_PanelInfo = "WingLL_PanelInfo";
        public const string WingLL_UpLv_Refresh = "WingLL_UpLv_Refresh";
        public const string wingLianLing_nCeRefresh = "WingLianLing_nCeRefresh";
        public const string operateBack = "OperateBack";
        public const string RefreshWingGzPanel = "RefreshWingGzPanel";
        public const string RefreshWingRhPanel = "RefreshWingRhPanel";
        public const string RefreshMainGoToUpLvPanelBtnRpState = "RefreshMainGoToUpLvPanelBtnRpState";
        #endregion

        #region 
        public const string effectName_1 = "lianling_bagua_effect1";       
        public const string effectName_2 = "lianling_bagua_effect2";
        public const string effectName_3 = "lianling_guaxiang_effect";
        public const string effectName_4 = "lianling_orange_effect";
        public const string effectName_5 = "lianling_red_effect";
        public const string effectName_6 = "xiake_shengji_effect";
        #endregion

        public const string debugLogTitle = "翅膀炼灵==";
        /// <summary>
        /// Wrappers keyed by gossip nId, filled only through RefreshGwItemData. This class only
        /// adds or replaces entries, so an id the server stops sending stays here.
        /// </summary>
        public Dictionary<int, GwUpPanelItemData> allGuaItemData = new Dictionary<int, GwUpPanelItemData>();
        /// <summary>
        /// Last nCe taken from an operate or fusion reply; assign it through GetNce so that
        /// listeners are notified.
        /// </summary>
        private int nCe;
        private int wingAttrAdd;
        public int GetNce
        {
            get
            {
                return nCe;
            }
            set
            {
                // The event is raised on every assignment, even when the new value equals the old
                // one, so listeners may refresh needlessly but never miss a change.
                nCe = value;
                MsgDispatch.SendMsg(wingLianLing_nCeRefresh, nCe);

            }
        }
        /// <summary>
        /// Holds nWingAdd from the last panel reply. Unlike GetNce, setting it raises no event.
        /// </summary>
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

        /// <summary>
        /// Both fields are replaced with new dictionaries each time GetLianLingItemDataDic or
        /// GetBaGuaItemDataDic runs, so a reference taken earlier keeps the older snapshot.
        /// </summary>
        public Dictionary<int, LianLingItemData> lingFuItemDataDic = new Dictionary<int, LianLingItemData>();
        public Dictionary<int, LianLingItemData> baGuaItemDataDic = new Dictionary<int, LianLingItemData>();
        /// <summary>
        /// Gossip entries from the last panel reply. It stays empty until ReceivePanelInfo runs,
        /// and the checks below then return their empty-list results (false, true or 999).
        /// </summary>
        private List<gossipArrayData> guaZhengData = new List<gossipArrayData>();
        public List<gossipArrayData> GetGuaZhengData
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

        /// <summary>
        /// param[0] is the request id, parsed through ToString, so both an int and a numeric string
        /// work. An id that does not parse or is outside 200–204 sends nothing, and params must
        /// hold at least one element. A later argument that fails to parse leaves its field at 0 or
        /// false instead of stopping the request.
        /// </summary>
        public void SendMsg(params object[] param)
        {
            int msgType = 0;
            if (int.TryParse(param[0].ToString(), out msgType))
            {
                switch (msgType)
                {
                    case msgId_1:
                        {
                            MyDebugLog("数据请求==界面");
                            Global.SendLuaMsg(systemName, msgType, "");
                        }
                        break;
                    case msgId_2:
                        {
                            // With fewer than five arguments, 201 sends nothing. The order is id,
                            // nId, nType, nItemId, bSelectAll; bool.TryParse accepts "true" or
                            // "True", and any other text leaves bSelectAll false.
                            if (param.Length >= 5)
                            {
                                C_S_ClickGossipLevel info = new C_S_ClickGossipLevel();
                                int nId = 0;
                                if (int.TryParse(param[1].ToString(), out nId))
                                {
                                    info.nId = nId;
                                }
                                int nType = 0;
                                if (int.TryParse(param[2].ToString(), out nType))
                                {
                                    info.nType = nType;
                                }
                                int nItemId = 0;
                                if (int.TryParse(param[3].ToString(), out nItemId))
                                {
                                    info.nItemId = nItemId;
                                }
                                bool bSelectAll = false;
                                if (bool.TryParse(param[4].ToString(), out bSelectAll))
                                {
                                    info.bSelectAll = bSelectAll;
                                }
                                MyDebugLog("数据请求==升级==Id==" + info.nId + "==nType==" + info.nType + "==nItemId==" + info.nItemId + "==bSelectAll==" + info.bSelectAll);
                                Global.SendLuaMsg(systemName, msgType, info);
                            }
                        }
                        break;
                    case msgId_3:
                        {
                            C_S_SpiritSymbol info = new C_S_SpiritSymbol();
                            int pType = 0;
                            if (param.Length > 1 && int.TryParse(param[1].ToString(), out pType))
                            {
                                info.nType = pType;
                            }
                            int pPos1 = 0;
                            if (param.Length > 2 && int.TryParse(param[2].ToString(), out pPos1))
                            {
                                info.nStarPos = pPos1;
                            }
                            int pPos2 = 0;
                            if (param.Length > 3 && int.TryParse(param[3].ToString(), out pPos2))
                            {
                                info.nTargetPos = pPos2;
                            }
                            // Every argument from index 4 on that parses as an int is appended to
                            // nDecomType. For example (202, 1, 3, 5, 7, 8) gives nType 1, nStarPos
                            // 3, nTargetPos 5 and nDecomType [7, 8]; non-numeric entries are
                            // skipped.
                            if (param.Length > 4)
                            {
                                for (int i = 4; i < param.Length; i++)
                                {
                                    int decomPos = 0;
                                    if (int.TryParse(param[i].ToString(), out decomPos))
                                    {
                                        info.nDecomType.Add(decomPos);
                                    }
                                }
                            }
                            MyDebugLog("请求操作==Type==" + info.nType + "==Pos1==" + info.nStarPos + "==Pos2==" + info.nTargetPos);
                            Global.SendLuaMsg(systemName, msgType, info);
                        }
                        break;
                    case msgId_4:
                        {
                            // Positional arguments are type, target position, assist position and
                            // selected attribute, then an optional lock attribute at index 5 and
                            // an auto-buy flag at index 6. Trailing arguments that are missing
                            // keep their defaults of 0 and false.
                            C_S_SpiritSymbolFusionTransform info = new C_S_SpiritSymbolFusionTransform();
                            int pType = 0;
                            if (param.Length > 1 && int.TryParse(param[1].ToString(), out pType))
                            {
                                info.nType = pType;
                            }
                            int pPos1 = 0;
                            if (param.Length > 2 && int.TryParse(param[2].ToString(), out pPos1))
                            {
                                info.nTargetPos = pPos1;
                            }
                            int pPos2 = 0;
                            if (param.Length > 3 && int.TryParse(param[3].ToString(), out pPos2))
                            {
                                info.nAssistPos = pPos2;
                            }
                            int pSelectAttr = 0;
                            if (param.Length > 4 && int.TryParse(param[4].ToString(), out pSelectAttr))
                            {
                                info.nAssistSelectAttr = pSelectAttr;
                            }
                            if (param.Length > 5)
                            {
                                int pLockAttr = 0;
                                if (int.TryParse(param[5].ToString(), out pLockAttr))
                                {
                                    info.nLockAttr = pLockAttr;
                                }
                            }
                            if (param.Length > 6)
                            {
                                bool pAutoBuy = false;
                                if (bool.TryParse(param[6].ToString(), out pAutoBuy))
                                {
                                    info.bSelectAutoBuy = pAutoBuy;
                                }
                            }
                            MyDebugLog("请求操作==灵符融合/改造==Type==" + info.nType + "==Pos1==" + info.nTargetPos + "==Pos2==" + info.nAssistPos + "==SelectAttr==" + info.nAssistSelectAttr + "==LockAttr==" + info.nLockAttr + "==AutoBuy==" + info.bSelectAutoBuy);
                            Global.SendLuaMsg(systemName, msgType, info);
                        }
                        break;
                    case msgId_5:
                        {
                            MyDebugLog("请求查看详细属性");
                            Global.SendLuaMsg(systemName, msgType, "");
                        }
                        break;
                }
            }
        }

        public void ReceivePanelInfo(Stream cmd)
        {
            // Every returned entry is merged into allGuaItemData before the list replaces
            // guaZhengData. Anything reacting to the events below can therefore find a wrapper for
            // each id in the new list.
            S_C_RefineSpiritPanel info = Global.ProtoDeserialize<S_C_RefineSpiritPanel>(cmd);
            for (int i = 0; i < info.gossipArrayList.Count; i++)
            {
                RefreshGwItemData(info.gossipArrayList[i]);
            }

            GetGuaZhengData = info.gossipArrayList;
            GetWingAttrAdd = info.nWingAdd;
            MyDebugLog("翅膀属性加成==" + GetWingAttrAdd);
            MsgDispatch.SendMsg(WingLL_PanelInfo, info, true);
            MsgDispatch.SendMsg(RefreshMainGoToUpLvPanelBtnRpState);
        }

        public void ReceiveGossipLevelInfo(Stream cmd)
        {
            // Only the single returned entry is merged here. The panel request at the end fetches
            // the whole list again so that guaZhengData catches up.
            S_C_GossipLevel info = Global.ProtoDeserialize<S_C_GossipLevel>(cmd);
            RefreshGwItemData(info.gossipArray);
            MsgDispatch.SendMsg(WingLL_UpLv_Refresh, info, true);
            MsgDispatch.SendMsg(RefreshMainGoToUpLvPanelBtnRpState);

            SendMsg(msgId_1);
        }

        public void ReceiveRetOperate(Stream cmd)
        {
            S_C_RetOperate info = Global.ProtoDeserialize<S_C_RetOperate>(cmd);
            int nType = info.nType;
            int nResult = info.nResult;
            // Both item dictionaries are rebuilt before GetNce is set. The nCe event and the
            // operateBack listeners then read dictionaries that match the item stores at this
            // point.
            GetBaGuaItemDataDic();
            GetLianLingItemDataDic();
            GetNce = info.nCe;
            MsgDispatch.SendMsg(operateBack, info);
            MsgDispatch.SendMsg(RefreshMainGoToUpLvPanelBtnRpState);

            SendMsg(msgId_1);
        }

        public void SpiritSymbolFusionTransform(Stream cmd)
        {
            S_C_SpiritSymbolFusionTransform info = Global.ProtoDeserialize<S_C_SpiritSymbolFusionTransform>(cmd);
            int nType = info.nType;
            int nResult = info.nResult;
            // Nothing happens unless nResult is 1: there is no rebuild, no event and no panel
            // request. Otherwise the order matches ReceiveRetOperate, but operateBack goes out
            // here without a payload.
            if (nResult == 1)
            {
                GetNce = info.nCe;
                GetBaGuaItemDataDic();
                GetLianLingItemDataDic();
                MsgDispatch.SendMsg(operateBack);
                MsgDispatch.SendMsg(RefreshWingGzPanel, info);
                MsgDispatch.SendMsg(RefreshWingRhPanel, info);
                MsgDispatch.SendMsg(RefreshMainGoToUpLvPanelBtnRpState);

                SendMsg(msgId_1);
            }
        }

        public void RefineSpiritAllAttr(Stream cmd)
        {
            // The reply goes straight to UIManager to open winglianlingtippanel, and no state is
            // stored.
            S_C_RefineSpiritAllAttr info = Global.ProtoDeserialize<S_C_RefineSpiritAllAttr>(cmd);
            UIManager.GetInstance().Open("winglianlingtippanel", info, 1000);
        }

        #region data
        /// <summary>
        /// Every call below that passes no argument reads the row with key 1.
        /// </summary>
        public refineSpirit_publicDB GetRefineSpirit_PublicDB(int key = 1)
        {
            return JsonDB.Get_refineSpirit_publicDB(key);
        }

        public GossipArrayDB GetGossipArrayDB(int key)
        {
            return JsonDB.Get_GossipArrayDB(key);
        }

        public SpiritSymbolDB GetSymbolDB(int key)
        {
            return JsonDB.Get_SpiritSymbolDB(key);
        }

        /// <summary>
        /// Scans all shop rows in turn and returns the first whose _itemid matches, or null. If
        /// several rows share an item id, which one is returned depends on the dictionary's value
        /// order.
        /// </summary>
        public shop_itemDB GetShop_ItemDB(int itemId)
        {
            shop_itemDB shopItemDB = null;
            foreach (var data in JsonDB.shop_itemDBDict.Values)
            {
                if (data._itemid == itemId)
                {
                    shopItemDB = data;
                    break;
                }
            }
            return shopItemDB;
        }

        public itemdefDB GetItemdefDB(int typeId)
        {
            return JsonDB.Get_itemdefDB(typeId);
        }

        /// <summary>
        /// Logs each equipped item and returns the client's BaGuaItemDic. Because MyDebugLog has an
        /// empty body, the loop produces no output.
        /// </summary>
        public Dictionary<int, InterItem> GetBaGuaItemDic()
        {
            var equipBaGuaItems = new List<InterItem>(Global.mInterClient.BaGuaItemDic.Values);
            for (int i = 0; i < equipBaGuaItems.Count; i++)
            {
                var itemData = equipBaGuaItems[i];
                MyDebugLog("位置==" + itemData.mPosition + "==typeId==" + itemData.mTypeID);
            }
            return Global.mInterClient.BaGuaItemDic;
        }

        /// <summary>
        /// Builds one wrapper per equipped bagua item, keyed by mPosition. Attribute data and extra
        /// data are attached when the client's LingFu info stores hold an entry under the same
        /// position.
        /// </summary>
        public Dictionary<int, LianLingItemData> GetBaGuaItemDataDic()
        {
            baGuaItemDataDic = new Dictionary<int, LianLingItemData>();
            Dictionary<int, LianLingItemData> tempDic = new Dictionary<int, LianLingItemData>();
            List<InterItem> equipBaGuaItems = new List<InterItem>(GetBaGuaItemDic().Values);
            for (int i = 0; i < equipBaGuaItems.Count; i++)
            {
                LianLingItemData data = new LianLingItemData();
                data.haveGuaIds = new List<int>();
                InterItem itemData = equipBaGuaItems[i];
                int _position = itemData.mPosition;
                data.mPosition = _position;
                data.dataItem = itemData;
                if (GetLingFuItemAttrDic().ContainsKey(_position))
                {
                    data.attrData = GetLingFuItemAttrDic()[_position];
                }

                if (GetLingFuItemOtherData().ContainsKey(_position))
                {
                    data.extraData = GetLingFuItemOtherData()[_position];

                    // In each key-13 entry, the first kv with subKey 1 supplies nCe, so kvList
                    // [(1, "350")] gives nCe 350. A value that fails to parse ends that search,
                    // and nCe keeps its previous value.
                    for (int j = 0; j < data.extraData.paramInfoList.Count; j++)
                    {
                        if (data.extraData.paramInfoList[j].key == 13)
                        {
                            List<ParamKeyValue> sortList = data.extraData.paramInfoList[j].kvList;
                            for (int m = 0; m < sortList.Count; m++)
                            {
                                if (sortList[m].subKey == 1)
                                {
                                    int potentialValue = 0;
                                    if (!int.TryParse(sortList[m].value, out potentialValue))
                                    {
                                        break;
                                    }
                                    data.nCe = potentialValue;
                                    break;
                                }
                            }

                        }
                    }
                }
                // If two items report the same mPosition, the later one in enumeration order
                // replaces the earlier one.
                if (!baGuaItemDataDic.ContainsKey(_position))
                {
                    baGuaItemDataDic.Add(_position, data);
                }
                else
                {
                    baGuaItemDataDic[_position] = data;
                }
                if (!tempDic.ContainsKey(_position))
                {
                    tempDic.Add(_position, data);
                }
                else
                {
                    tempDic[_position] = data;
                }
                // Each key-14 kv whose subKey is neither 101 nor 102 and whose value parses as an
                // int adds one to nStar1 and stores the parsed value in haveGuaIds. For example,
                // subKeys 1, 2 and 101 with values "5", "7" and "9" give two increments and
                // haveGuaIds [5, 7]. The null check covers items that have no extra data.
                for (int j = 0; data.extraData != null && j < data.extraData.paramInfoList.Count; j++)
                {
                    if (data.extraData.paramInfoList[j].key == 14)
                    {
                        for (int m = 0; m < data.extraData.paramInfoList[j].kvList.Count; m++)
                        {
                            ParamKeyValue paramItem = data.extraData.paramInfoList[j].kvList[m];
                            if (paramItem.subKey != 101 && paramItem.subKey != 102)
                            {
                                int locePosId = 0;
                                if (int.TryParse(paramItem.value, out locePosId))
                                {
                                    data.nStar1 = data.nStar1 + 1;
                                    data.haveGuaIds.Add(locePosId);
                                }
                            }
                        }
                    }
                }

                MyDebugLog("星星==" + data.nStar1 + "==" + data.mPosition);
            }

            return baGuaItemDataDic;
        }

        /// <summary>
        /// Chooses the builder from the category InterItemDef gives the position. It returns null
        /// when the position belongs to neither category or holds no item. Both the check and the
        /// lookup call the builder, so the cached field ends up replaced with a freshly built
        /// dictionary.
        /// </summary>
        public LianLingItemData GetLianLingItemData(int mPos = 0)
        {
            LianLingItemData item = null;
            if (InterItemDef.IsBaGuaItem(mPos))
            {
                if (GetBaGuaItemDataDic().ContainsKey(mPos))
                {
                    item = GetBaGuaItemDataDic()[mPos];
                }
            }
            else if (InterItemDef.IsLingFuItem(mPos))
            {
                if (GetLianLingItemDataDic().ContainsKey(mPos))
                {
                    item = GetLianLingItemDataDic()[mPos];
                }
            }
            return item;
        }

        public Dictionary<int, InterItem> GetEquipLingFuItem()
        {
            return Global.mInterClient.LingFuBagItemDic;
        }

        /// <summary>
        /// Uses the same per-item parsing as the bagua builder, but also records creatTime and
        /// resets nStar2 to 0. Key-14 values only raise nStar1, and no id list is kept.
        /// </summary>
        public Dictionary<int, LianLingItemData> GetLianLingItemDataDic()
        {
            lingFuItemDataDic = new Dictionary<int, LianLingItemData>();
            List<InterItem> equipLingFuItems = new List<InterItem>(GetEquipLingFuItem().Values);
            for (int i = 0; i < equipLingFuItems.Count; i++)
            {
                LianLingItemData lianLingItemData = new LianLingItemData();
                InterItem itemData = equipLingFuItems[i];
                int mPos = itemData.mPosition;
                lianLingItemData.mPosition = mPos;
                lianLingItemData.dataItem = itemData;
                lianLingItemData.creatTime = itemData.mCreateTime;
                lianLingItemData.nStar2 = 0;
                if (GetLingFuItemAttrDic().ContainsKey(mPos))
                {
                    lianLingItemData.attrData = GetLingFuItemAttrDic()[mPos];
                }

                if (GetLingFuItemOtherData().ContainsKey(mPos))
                {
                    lianLingItemData.extraData = GetLingFuItemOtherData()[mPos];

                    for (int j = 0; j < lianLingItemData.extraData.paramInfoList.Count; j++)
                    {
                        if (lianLingItemData.extraData.paramInfoList[j].key == 13)
                        {
                            List<ParamKeyValue> sortList = lianLingItemData.extraData.paramInfoList[j].kvList;
                            for (int m = 0; m < sortList.Count; m++)
                            {
                                if (sortList[m].subKey == 1)
                                {
                                    int potentialValue = 0;
                                    if (!int.TryParse(sortList[m].value, out potentialValue))
                                    {
                                        break;
                                    }
                                    lianLingItemData.nCe = potentialValue;
                                    break;
                                }
                            }

                        }
                        else if (lianLingItemData.extraData.paramInfoList[j].key == 14)
                        {
                            for (int m = 0; m < lianLingItemData.extraData.paramInfoList[j].kvList.Count; m++)
                            {
                                ParamKeyValue paramItem = lianLingItemData.extraData.paramInfoList[j].kvList[m];
                                if (paramItem.subKey != 101 && paramItem.subKey != 102)
                                {
                                    int locePosId = 0;
                                    if (int.TryParse(paramItem.value, out locePosId))
                                    {
                                        lianLingItemData.nStar1 = lianLingItemData.nStar1 + 1;
                                    }
                                }

                            }
                        }
                    }

                }

                if (!lingFuItemDataDic.ContainsKey(mPos))
                {
                    lingFuItemDataDic.Add(mPos, lianLingItemData);
                }
                else
                {
                    lingFuItemDataDic[mPos] = lianLingItemData;
                }


            }

            // With two or more items, the wrappers are sorted by nCe descending and, on equal nCe,
            // by creatTime ascending, then added to a new dictionary in that order. For example,
            // nCe 500 at time 20, nCe 500 at time 10 and nCe 300 are added as time 10, time 20,
            // then the 300 one. With zero or one item, the unsorted dictionary is returned.
            if (equipLingFuItems.Count > 1)
            {
                List<LianLingItemData> values = new List<LianLingItemData>(lingFuItemDataDic.Values);
                values.Sort((data1, data2) =>
                {
                    if (data1.nCe != data2.nCe)
                    {
                        return -(data1.nCe.CompareTo(data2.nCe));
                    }
                    else
                    {
                        return data1.creatTime.CompareTo(data2.creatTime);
                    }
                });
                Dictionary<int, LianLingItemData> endLingFuItemDic = new Dictionary<int, LianLingItemData>();
                for (int i = 0; i < values.Count; i++)
                {
                    LianLingItemData itemData = values[i];
                    if (!endLingFuItemDic.ContainsKey(itemData.mPosition))
                    {
                        endLingFuItemDic.Add(itemData.mPosition, itemData);
                    }
                    else
                    {
                        endLingFuItemDic[itemData.mPosition] = itemData;
                    }
                }
                lingFuItemDataDic = endLingFuItemDic;
            }

            return lingFuItemDataDic;
        }

        /// <summary>
        /// Builds the same sorted dictionary as GetLianLingItemDataDic but keeps it in a local
        /// variable, so lingFuItemDataDic is left unchanged.
        /// </summary>
        public Dictionary<int, LianLingItemData> GetLianLingItemDataDic_JiShouHnag()
        {
            Dictionary<int, LianLingItemData> tempDic = new Dictionary<int, LianLingItemData>();
            List<InterItem> equipLingFuItems = new List<InterItem>(GetEquipLingFuItem().Values);
            for (int i = 0; i < equipLingFuItems.Count; i++)
            {
                LianLingItemData lianLingItemData = new LianLingItemData();
                InterItem itemData = equipLingFuItems[i];
                int mPos = itemData.mPosition;
                lianLingItemData.mPosition = mPos;
                lianLingItemData.dataItem = itemData;
                lianLingItemData.creatTime = itemData.mCreateTime;
                lianLingItemData.nStar2 = 0;
                if (GetLingFuItemAttrDic().ContainsKey(mPos))
                {
                    lianLingItemData.attrData = GetLingFuItemAttrDic()[mPos];
                }

                if (GetLingFuItemOtherData().ContainsKey(mPos))
                {
                    lianLingItemData.extraData = GetLingFuItemOtherData()[mPos];

                    for (int j = 0; j < lianLingItemData.extraData.paramInfoList.Count; j++)
                    {
                        if (lianLingItemData.extraData.paramInfoList[j].key == 13)
                        {
                            List<ParamKeyValue> sortList = lianLingItemData.extraData.paramInfoList[j].kvList;
                            for (int m = 0; m < sortList.Count; m++)
                            {
                                if (sortList[m].subKey == 1)
                                {
                                    int potentialValue = 0;
                                    if (!int.TryParse(sortList[m].value, out potentialValue))
                                    {
                                        break;
                                    }
                                    lianLingItemData.nCe = potentialValue;
                                    break;
                                }
                            }

                        }
                        else if (lianLingItemData.extraData.paramInfoList[j].key == 14)
                        {
                            for (int m = 0; m < lianLingItemData.extraData.paramInfoList[j].kvList.Count; m++)
                            {
                                ParamKeyValue paramItem = lianLingItemData.extraData.paramInfoList[j].kvList[m];
                                if (paramItem.subKey != 101 && paramItem.subKey != 102)
                                {
                                    int locePosId = 0;
                                    if (int.TryParse(paramItem.value, out locePosId))
                                    {
                                        lianLingItemData.nStar1 = lianLingItemData.nStar1 + 1;
                                    }
                                }

                            }
                        }
                    }

                }
                if (!tempDic.ContainsKey(mPos))
                {
                    tempDic.Add(mPos, lianLingItemData);
                }
                else
                {
                    tempDic[mPos] = lianLingItemData;
                }
            }

            if (equipLingFuItems.Count > 1)
            {
                List<LianLingItemData> values = new List<LianLingItemData>(tempDic.Values);
                values.Sort((data1, data2) =>
                {
                    if (data1.nCe != data2.nCe)
                    {
                        return -(data1.nCe.CompareTo(data2.nCe));
                    }
                    else
                    {
                        return data1.creatTime.CompareTo(data2.creatTime);
                    }
                });
                Dictionary<int, LianLingItemData> endLingFuItemDic = new Dictionary<int, LianLingItemData>();
                for (int i = 0; i < values.Count; i++)
                {
                    LianLingItemData itemData = values[i];
                    if (!endLingFuItemDic.ContainsKey(itemData.mPosition))
                    {
                        endLingFuItemDic.Add(itemData.mPosition, itemData);
                    }
                    else
                    {

                        endLingFuItemDic[itemData.mPosition] = itemData;
                    }
                }
                tempDic = endLingFuItemDic;
            }

            return tempDic;
        }

        /// <summary>
        /// Both lookups return the client's LingFu info stores, keyed by item position; the
        /// builders above join items to them by mPosition.
        /// </summary>
        public Dictionary<int, ExtraAttr> GetLingFuItemAttrDic()
        {
            return Global.mInterClient.LingFuItemAttrInfos;
        }

        public Dictionary<int, ExtraData> GetLingFuItemOtherData()
        {
            return Global.mInterClient.LingFuItemOtherInfos;
        }

        /// <summary>
        /// Divides by multile and formats the result: decimalPlaces 1 gives one decimal, 2 gives
        /// two, and any other value gives a whole number. For example 1234 with the defaults gives
        /// 12.34, shown as "12.3%"; with 2 it shows "12.34%", and with 0 it shows "12%". The format
        /// strings round the value.
        /// </summary>
        public string AttrValueGetPercent(int attrValue = 0, int decimalPlaces = 1, float multile = 100f)
        {
            string percent = "";
            switch (decimalPlaces)
            {
                case 1:
                    float pv = ((float)attrValue / multile);
                    percent = pv.ToString("0.0") + "%";
                    break;
                case 2:
                    float pv2 = ((float)attrValue / multile);
                    percent = pv2.ToString("0.00") + "%";
                    break;
                default:
                    float pv3 = ((float)attrValue / multile);
                    percent = pv3.ToString("0") + "%";
                    break;
            }
            return percent;
        }

        /// <summary>
        /// Rebuilds the lingfu dictionary and reports whether at least one lingfu item is present.
        /// </summary>
        public bool IsHaveLingFu()
        {
            return GetLianLingItemDataDic().Count > 0;
        }

        /// <summary>
        /// A level counts as open when the main character's level is at least db._open_level. db
        /// must not be null.
        /// </summary>
        public bool GuaItemIsOpen(GossipArrayDB db, int guaItemPosId = 0)
        {
            bool ret = Global.mInterClient.mMainCharacter.mLevel >= db._open_level;
            return ret;
        }

        /// <summary>
        /// dataItem.extraData must not be null. Only the first key-13 entry is read: its subKey 3
        /// value becomes the required symbol type. The method then reports whether any owned lingfu
        /// item has a SpiritSymbolDB row with that _type; with no subKey 3 the type stays 0.
        /// </summary>
        public bool GuaIsCanActive(LianLingItemData dataItem = null)
        {
            bool isOpen = false;
            if (dataItem != null)
            {
                int guaItemPos = 0;
                ExtraData data = dataItem.extraData;
                for (int i = 0; i < data.paramInfoList.Count; i++)
                {
                    if (data.paramInfoList[i].key == 13)
                    {
                        for (int j = 0; j < data.paramInfoList[i].kvList.Count; j++)
                        {
                            ParamKeyValue paramItem = data.paramInfoList[i].kvList[j];
                            if (paramItem.subKey == 2)
                            {
                                int guaId = 0;
                                if (int.TryParse(paramItem.value, out guaId))
                                {
                                    int pTime = guaId * 1000 + 1;
                                    var db = GetGossipArrayDB(pTime);
                                    if (db != null)
                                    {
                                        int openGuaItemPosId = db._posId;
                                    }
                                }

                            }
                            else if (paramItem.subKey == 3)
                            {
                                int guaItemTypeId = 0;
                                if (int.TryParse(paramItem.value, out guaItemTypeId))
                                {
                                    guaItemPos = guaItemTypeId;
                                }
                            }
                        }
                        break;
                    }

                }
                isOpen = GuaItemIsCanActive(guaItemPos);
            }

            return isOpen;
        }

        /// <summary>
        /// In the first key-13 entry, a subKey 2 value g gives the config key g*1000+1 (g = 4 gives
        /// 4001), whose _posId names the slot, and subKey 3 gives the required type.
        /// GuaItemIsGetToCondition then checks whether the item in that slot has that type.
        /// </summary>
        public bool GuaIsActive(LianLingItemData dataItem = null)
        {
            bool isOpen = false;
            if (dataItem != null)
            {
                int guaTypeId = 0;
                int guaItemPos = 0;
                ExtraData data = dataItem.extraData;
                for (int i = 0; i < data.paramInfoList.Count; i++)
                {
                    if (data.paramInfoList[i].key == 13)
                    {
                        for (int j = 0; j < data.paramInfoList[i].kvList.Count; j++)
                        {
                            ParamKeyValue paramItem = data.paramInfoList[i].kvList[j];
                            if (paramItem.subKey == 2)
                            {
                                int guaId = 0;
                                if (int.TryParse(paramItem.value, out guaId))
                                {
                                    int pTime = guaId * 1000 + 1;
                                    var db = GetGossipArrayDB(pTime);
                                    if (db != null)
                                    {
                                        guaTypeId = db._posId;
                                    }
                                }

                            }
                            else if (paramItem.subKey == 3)
                            {
                                int guaItemTypeId = 0;
                                if (int.TryParse(paramItem.value, out guaItemTypeId))
                                {
                                    guaItemPos = guaItemTypeId;
                                }
                            }
                        }
                        break;
                    }

                }
                isOpen = GuaItemIsGetToCondition(guaItemPos, guaTypeId);
            }

            return isOpen;
        }

        /// <summary>
        /// Maps posId to an equip slot and looks up the wrapper there. The result is true only when
        /// that item's SpiritSymbolDB _type equals wearFuTypeId; an empty slot or a missing config
        /// row gives false.
        /// </summary>
        public bool GuaItemIsGetToCondition(int wearFuTypeId = 0, int posId = 0)
        {
            bool isOpen = false;
            int pos = GetGuaItemPosition(posId);
            var dataItem = GetLianLingItemData(pos);
            if (dataItem != null)
            {
                SpiritSymbolDB symbolDB = GetSymbolDB(dataItem.dataItem.mTypeID);
                if (symbolDB != null)
                {
                    isOpen = wearFuTypeId == symbolDB._type;
                }
            }
            return isOpen;
        }

        /// <summary>
        /// Rebuilds the lingfu dictionary and stops at the first item whose symbol config _type
        /// matches; items without a config row are skipped.
        /// </summary>
        public bool GuaItemIsCanActive(int wearFuTypeId = 0)
        {
            bool ret = false;
            List<LianLingItemData> allItem = new List<LianLingItemData>(this.GetLianLingItemDataDic().Values);
            for (int i = 0; i < allItem.Count; i++)
            {
                LianLingItemData dataItem = allItem[i];
                if (dataItem != null)
                {
                    SpiritSymbolDB symbolDB = GetSymbolDB(dataItem.dataItem.mTypeID);
                    if (symbolDB != null)
                    {
                        if (wearFuTypeId == symbolDB._type)
                        {
                            ret = true;
                            break;
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns true only when the argument is null and at least one lingfu item is owned; any
        /// non-null argument gives false.
        /// </summary>
        public bool MainPanelMiddleItemRpState(LianLingItemData guaData = null)
        {
            bool ret = false;
            if (guaData == null)
            {
                if (GetLianLingItemDataDic().Count > 0)
                {
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// The icon shows a red point when the entry can either reach the next level or take more
        /// exp from owned items.
        /// </summary>
        public bool MainPanelMiddleGuaIconRpState(GwUpPanelItemData guaData = null)
        {
            return GuaItemIsCanUpLevel(guaData) || GuaItemIsCanUpExp(guaData);
        }

        /// <summary>
        /// Stops at the first gossip entry that can level up or take exp, and ids missing from
        /// allGuaItemData are skipped. The result is then forced to false unless at least one
        /// entry's level is open, so an empty guaZhengData gives false.
        /// </summary>
        public bool MainGoToGuaUpLvPanelBtnRpState()
        {
            bool ret = false;
            for (int i = 0; i < GetGuaZhengData.Count; i++)
            {

                GwUpPanelItemData itemData = GetGwUpPanelItemData(GetGuaZhengData[i].nId);
                if (itemData != null)
                {
                    ret = GuaItemIsCanUpLevel(itemData) || GuaItemIsCanUpExp(itemData);
                    if (ret)
                    {
                        break;
                    }
                }
            }
            if (!GuaIsHaveGetToActiveOpenCondition())
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// The config key for the current level is guaItemId*1000 + nLevel, so id 3 at level 5
        /// reads 3005. Each "itemId;needExp" segment of _level_exp, separated by '|', is compared
        /// with expList at the same index, and a missing index counts as 0 exp. For example
        /// "100;50|200;30" against exps [50, 20] fails at the second segment. Every segment must
        /// contain ';' because oneStr[1] is read without a check.
        /// </summary>
        public bool GuaItemIsCanUpLevel(GwUpPanelItemData guaData = null)
        {
            bool ret = false;
            if (guaData != null)
            {
                GossipArrayDB db = GetGossipArrayDB(guaData.guaItemId * 1000 + guaData.data.nLevel);
                if (db != null)
                {
                    if (GuaItemIsOpen(db))
                    {
                        bool isCanUpExp = true;
                        string[] expSp = db._level_exp.Split(new char[] { '|' });
                        for (int i = 0; i < expSp.Length; i++)
                        {
                            string[] oneStr = expSp[i].Split(new char[] { ';' });
                            int nItemId = 0;
                            int needExp = 0;
                            if (int.TryParse(oneStr[0], out nItemId) && int.TryParse(oneStr[1], out needExp))
                            {
                                int mExp = 0;
                                if (i < guaData.data.expList.Count)
                                {
                                    mExp = guaData.data.expList[i].nExp;
                                }
                                if (isCanUpExp && mExp < needExp)
                                {
                                    isCanUpExp = false;
                                    break;
                                }
                            }
                        }
                        // The next level's row (3006 in the example) must exist. The cost then
                        // comes from the current level's _level_cost "type;num", and the owned
                        // amount comes from CurrencyNumDic or, if the type is absent there, from
                        // counting items. For example "3;500" with 600 owned gives true; a cost
                        // string with fewer than two parts gives false.
                        if (isCanUpExp)
                        {
                            int currencyType = 0;
                            int currencyNum = 0;
                            refineSpirit_publicDB publicDB = GetRefineSpirit_PublicDB();
                            GossipArrayDB db2 = GetGossipArrayDB(guaData.guaItemId * 1000 + guaData.data.nLevel + 1);
                            if (db2 != null)
                            {
                                string[] sp = db._level_cost.Split(new char[] { ';' });
                                if (sp.Length >= 2)
                                {
                                    if (int.TryParse(sp[0], out currencyType) && int.TryParse(sp[1], out currencyNum))
                                    {
                                        int itemNum = 0;
                                        if (Global.mInterClient.CurrencyNumDic.TryGetValue(currencyType, out itemNum))
                                        {

                                        }
                                        else
                                        {
                                            itemNum = ItemUtil.CountItemNumber(currencyType);
                                        }
                                        ret = itemNum >= currencyNum;
                                    }
                                }
                            }

                        }

                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// ret starts as true, so a null argument only logs and returns true; a missing config row
        /// or an unopened level gives false. The remaining exp of each segment is added to
        /// needSunExp when its item id is 100 and to needShadeExp for any other id.
        /// </summary>
        public bool GuaItemIsCanUpExp(GwUpPanelItemData guaData = null)
        {
            bool ret = true;
            if (guaData != null)
            {
                GossipArrayDB db = GetGossipArrayDB(guaData.guaItemId * 1000 + guaData.data.nLevel);
                if (db != null)
                {
                    if (GuaItemIsOpen(db))
                    {
                        float needSunExp = 0;
                        float needShadeExp = 0;
                        float canUseSunExp = 0;
                        float canUseShadeExp = 0;
                        string[] sp = db._level_exp.Split(new char[] { '|' });
                        for (int i = 0; i < sp.Length; i++)
                        {
                            string[] oneStr = sp[i].Split(new char[] { ';' });
                            int nItemId = 0;
                            int exp = 0;
                            if (int.TryParse(oneStr[0], out nItemId) && int.TryParse(oneStr[1], out exp))
                            {
                                int curExp = 0;
                                if (i < guaData.data.expList.Count)
                                {
                                    curExp = guaData.data.expList[i].nExp;
                                }
                                if (nItemId == 100)
                                {
                                    if (curExp < exp)
                                    {
                                        needSunExp = needSunExp + exp - curExp;
                                    }
                                }
                                else
                                {
                                    if (curExp < exp)
                                    {
                                        needShadeExp = needShadeExp + exp - curExp;
                                    }
                                }

                            }
                        }

                        #region 计算当前拥有总阴阳经验
                        refineSpirit_publicDB publicDB = GetRefineSpirit_PublicDB();
                        //计算当前拥有阳经验
                        if (needSunExp > 0)
                        {
                            string[] sunExpStr = publicDB._sun_exp.Split(new char[] { '|' });
                            for (int i = 0; i < sunExpStr.Length; i++)
                            {
                                string[] sp1 = sunExpStr[i].Split(new char[] { ';' });
                                int sunItemId = 0;
                                int sunItemExp = 0;
                                if (int.TryParse(sp1[0], out sunItemId) && int.TryParse(sp1[1], out sunItemExp))
                                {
                                    int sunItemNum = InterItemDef.GetItemNum(sunItemId);
                                    if (sunItemNum > 0)
                                    {
                                        canUseSunExp = canUseSunExp + (sunItemNum * sunItemExp);
                                    }
                                }
                            }
                        }
                        //计算当前拥有阴经验
                        if (needShadeExp > 0)
                        {
                            string[] shadeExpStr = publicDB._shade_exp.Split(new char[] { '|' });
                            for (int i = 0; i < shadeExpStr.Length; i++)
                            {
                                string[] sp1 = shadeExpStr[i].Split(new char[] { ';' });
                                int shadeItemId = 0;
                                int shadeItemExp = 0;
                                if (int.TryParse(sp1[0], out shadeItemId) && int.TryParse(sp1[1], out shadeItemExp))
                                {
                                    int shadeItemNum = InterItemDef.GetItemNum(shadeItemId);
                                    if (shadeItemNum > 0)
                                    {
                                        canUseShadeExp = canUseShadeExp + (shadeItemNum * shadeItemExp);
                                    }
                                }

                            }
                        }
                        #endregion

                        #region 根据拥有的阴阳经验判定是否足够升级
                        // Every bucket that still needs exp must be covered: a need of 30 in
                        // needSunExp, none in needShadeExp and 45 available gives true. When
                        // neither bucket needs anything the result is false, so a level whose exp
                        // is already full leaves the red point to GuaItemIsCanUpLevel.
                        if (needSunExp > 0)
                        {
                            ret = ret && (canUseSunExp >= needSunExp && needSunExp > 0);
                        }
                        if (needShadeExp > 0)
                        {
                            ret = ret && (canUseShadeExp >= needShadeExp && needShadeExp > 0);
                        }
                        if(needSunExp<=0 && needShadeExp <= 0)
                        {
                            ret = false;
                        }
                        #endregion

                        #region 是否可以升级下一级
                        // At the top level, where no next-level row exists, the result is false
                        // whatever exp is owned.
                        GossipArrayDB db2 = GetGossipArrayDB(guaData.guaItemId * 1000 + guaData.data.nLevel + 1);
                        if (db2 == null)
                        {
                            ret = false;
                        }
                        #endregion


                    }
                    else
                    {
                        ret = false;
                    }
                }
                else
                {
                    ret = false;
                }
            }
            else
            {
                LoggerHelper.Debug("翅膀炼灵=222=卦位升级红点-->");
            }
            return ret;
        }

        /// <summary>
        /// Each id in guaZhengData must have a wrapper in allGuaItemData and a config row for its
        /// level, because neither lookup is checked for null; ReceivePanelInfo fills both together.
        /// An empty list gives true.
        /// </summary>
        public bool GuaIsAllGetToOpenCondition()
        {
            bool ret = true;
            List<gossipArrayData> gossipGzDataList = GetGuaZhengData;
            for (int i = 0; i < gossipGzDataList.Count; i++)
            {
                GwUpPanelItemData itemData = GetGwUpPanelItemData(gossipGzDataList[i].nId);
                GossipArrayDB db = GetGossipArrayDB(itemData.guaItemId * 1000 + itemData.data.nLevel);
                bool isOpen = GuaItemIsOpen(db);
                if (!isOpen)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Uses the same lookups and preconditions but returns true at the first open entry; an
        /// empty list gives false.
        /// </summary>
        public bool GuaIsHaveGetToActiveOpenCondition()
        {
            bool ret = false;
            List<gossipArrayData> gossipGzDataList = GetGuaZhengData;
            for (int i = 0; i < gossipGzDataList.Count; i++)
            {
                GwUpPanelItemData itemData = GetGwUpPanelItemData(gossipGzDataList[i].nId);
                GossipArrayDB db = GetGossipArrayDB(itemData.guaItemId * 1000 + itemData.data.nLevel);
                bool isOpen = GuaItemIsOpen(db);
                if (isOpen)
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns the lowest nLevel in guaZhengData, or 999 when the list is empty.
        /// </summary>
        public int GetGuaLevel()
        {
            int miniLevel = 999;
            for (int i = 0; i < GetGuaZhengData.Count; i++)
            {
                if (GetGuaZhengData[i].nLevel < miniLevel)
                {
                    miniLevel = GetGuaZhengData[i].nLevel;
                }
            }
            return miniLevel;
        }

        /// <summary>
        /// posId 1 to 8 maps to the EQUIP_BAOSHI1 to EQUIP_BAOSHI8 slot values; any other value
        /// gives 0.
        /// </summary>
        public int GetGuaItemPosition(int posId = 0)
        {
            int pos = 0;
            switch (posId)
            {
                case 1:
                    pos = (int)equip.EquipSlotType.EQUIP_BAOSHI1;
                    break;
                case 2:
                    pos = (int)equip.EquipSlotType.EQUIP_BAOSHI2;
                    break;
                case 3:
                    pos = (int)equip.EquipSlotType.EQUIP_BAOSHI3;
                    break;
                case 4:
                    pos = (int)equip.EquipSlotType.EQUIP_BAOSHI4;
                    break;
                case 5:
                    pos = (int)equip.EquipSlotType.EQUIP_BAOSHI5;
                    break;
                case 6:
                    pos = (int)equip.EquipSlotType.EQUIP_BAOSHI6;
                    break;
                case 7:
                    pos = (int)equip.EquipSlotType.EQUIP_BAOSHI7;
                    break;
                case 8:
                    pos = (int)equip.EquipSlotType.EQUIP_BAOSHI8;
                    break;
            }
            return pos;
        }

        /// <summary>
        /// Returns the first wrapper met while enumerating the rebuilt lingfu dictionary whose item
        /// has the given type id, or null.
        /// </summary>
        public LianLingItemData GetBagLingFuItemPosition(int typeId = 0)
        {
            LianLingItemData lingFuData = null;
            List<LianLingItemData> allData = new List<LianLingItemData>(GetLianLingItemDataDic().Values);
            for (int i = 0; i < allData.Count; i++)
            {
                LianLingItemData itemData = allData[i];
                if (itemData.dataItem.mTypeID == typeId)
                {
                    lingFuData = itemData;
                    break;
                }
            }
            return lingFuData;
        }

        /// <summary>
        /// _guaItemId lists positions separated by ';'. The first numeric position with no bagua
        /// item on it is returned. The result is 0 when every listed position is occupied or none
        /// parses, and showTips is passed on to ConfirmWearPosition.
        /// </summary>
        public int GetWearGuaItemPosition(bool showTips = false)
        {
            int guaItemPos = 0;
            string[] sp = GetRefineSpirit_PublicDB()._guaItemId.Split(new char[] { ';' });
            for (int i = 0; i < sp.Length; i++)
            {
                int pos = 0;
                if (int.TryParse(sp[i], out pos))
                {
                    if (!GetBaGuaItemDataDic().ContainsKey(pos))
                    {
                        if (ConfirmWearPosition(pos, showTips))
                        {
                            guaItemPos = pos;
                            break;
                        }
                    }
                }
            }
            return guaItemPos;
        }

        /// <summary>
        /// Returns true when no bagua item is at pos. Otherwise it returns false and, when showTips
        /// is set, shows tip WingLianLing_Tip_21 through Global.Alert.
        /// </summary>
        public bool ConfirmWearPosition(int pos = 0, bool showTips = false)
        {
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

        public void RefreshGwItemData(gossipArrayData data)
        {
            // An existing wrapper keeps its identity and only its data is replaced, so code
            // holding the wrapper sees the new values. A new id gets a wrapper whose guaItemId is
            // nId, the prefix of the config keys (guaItemId*1000 + level).
            if (allGuaItemData.ContainsKey(data.nId))
            {
                allGuaItemData[data.nId].data = data;
            }
            else
            {
                GwUpPanelItemData gwUpPanelItemData = new GwUpPanelItemData();
                gwUpPanelItemData.guaItemId = data.nId;
                gwUpPanelItemData.data = data;
                allGuaItemData.Add(data.nId, gwUpPanelItemData);
            }
        }

        /// <summary>
        /// Returns the cached wrapper for the gossip id, or null when RefreshGwItemData has not
        /// stored one.
        /// </summary>
        public GwUpPanelItemData GetGwUpPanelItemData(int typeId = 0)
        {
            GwUpPanelItemData itemData = null;
            if (allGuaItemData.ContainsKey(typeId))
            {
                itemData = allGuaItemData[typeId];
            }
            return itemData;
        }
        #endregion
        /// <summary>
        /// The body is empty, so every MyDebugLog call in this class does nothing; output only
        /// appears through MyDebugError.
        /// </summary>
        public void MyDebugLog(string content = "")
        {
        }

        /// <summary>
        /// Prefixes debugLogTitle to the text and writes it through LoggerHelper.Info.
        /// </summary>
        public void MyDebugError(string content = "")
        {
            LoggerHelper.Info(debugLogTitle + content, null, true);
        }


    }
}
