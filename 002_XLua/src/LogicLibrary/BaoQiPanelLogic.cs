/*
 * Keeps the client-side state and rules of the treasure panel. It builds one BqItemData per row of
 * the fusion config table, lays the server's records over them, sorts them, and answers UI
 * questions about synthesis, levelling, stars and bead inlay from config tables and bag counts.
 * ReceivePanelData and RequestBack update the shared allBqItemData and then raise an event through
 * AllaNor.MsgDispatch, while RetTreasureWareInfo only forwards its message. Requests leave through
 * SendMsg. The bead position and bead attribute caches are filled only by InitReadExcelData, so
 * lookups that read them return empty results until it has run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TreasureWare;
using InterMsg;
namespace LogicLibrary
{
    public class BaoQiPanelLogic: ModelBase
    {
        /// <summary>
        /// Passed as the system name to every Global.SendLuaMsg call in SendMsg.
        /// </summary>
        public const string systemName = "TreasureWare";

        /// <summary>
        /// The three msgId values select the request branch in SendMsg. msgId_1 also serves as the
        /// multiplier 100 that packs a treasure id with a level or star count into a config key,
        /// and a bead id with a treasure id in InitReadExcelData.
        /// </summary>
        public const int msgId_1 = 100;
        public const int msgId_2 = 200;
        public const int msgId_3 = 300;

        /// <summary>
        /// Only msgId2_Type6 is used in this class: RequestBack compares a reply's nType with it
        /// and, on a match, clears the worn flag of every other treasure.
        /// </summary>
        public const int msgId2_Type1 = 1;
        public const int msgId2_Type2 = 2;
        public const int msgId2_Type3 = 3;
        public const int msgId2_Type4 = 4;
        public const int msgId2_Type5 = 5;
        public const int msgId2_Type6 = 6;
        public const int msgId2_Type7 = 7;

        /// <summary>
        /// Starting values given to placeholder records for treasures the server snapshot does not
        /// contain.
        /// </summary>
        public const int defaultLv = 1;
        public const int defaultSkillLv = 1;
        public const int defaultStar = 0;

        /// <summary>
        /// Raised with a null payload once allBqItemData has been rebuilt and sorted by
        /// ReceivePanelData or InitPanelData.
        /// </summary>
        public const string bqInitPanelShow = "BqInitPanelShow";
        //合成等操作协议返回
        public const string bqRefreshRequestShow = "BqRefreshRequestShow";
        public const string bqRefreshItemInfoShow = "BqRefreshItemInfoShow";
        /// <summary>
        /// Raised by RetTreasureWareInfo with the whole deserialized S_C_TreasureWareAllInfo as
        /// payload.
        /// </summary>
        public const string bqOpenAllAttrPanel = "BqOpenAllAttrPanel";
        /// <summary>
        /// Prefix added to each message MyDebugError writes.
        /// </summary>
        public const string debugLogTitle = "宝器系统==";

        /// <summary>
        /// The -999 values act as "not set" markers. RequestBack puts nCritId and nCritNum back to
        /// -999 before parsing, so they keep that value whenever a reply fails to deserialize.
        /// </summary>
        private int curSelectItemId = -999;
        private int curShowModeId = -999;
        private int nCritId = -999;
        private int nCritNum = -999;
        private int curSelectBtnId;
        private BqPanelType curShowPanel;

        /// <summary>
        /// Maps a treasure id to its record, one entry per fusion config row. ItemDataSort replaces
        /// the dictionary with a new instance filled in ascending sortIndex order, so any reference
        /// taken earlier still points at the old instance.
        /// </summary>
        public Dictionary<int, BqItemData> allBqItemData = new Dictionary<int, BqItemData>();
        /// <summary>
        /// Keyed by inlay position id, each list holds the bead item ids parsed from the config for
        /// that position; the dictionary has no entries until InitReadExcelData runs.
        /// </summary>
        Dictionary<int, List<int>> allSpillBeadPos = new Dictionary<int, List<int>>();//镶嵌格对应能镶嵌的珠子
        /// <summary>
        /// Maps a treasure id, then a bead id, to that bead's attribute data, filled by
        /// InitReadExcelData from the fusion and spirit tables.
        /// </summary>
        Dictionary<int, Dictionary<int, BqBeadData>> allBqBeadDatas = new Dictionary<int, Dictionary<int, BqBeadData>>();
        /// <summary>
        /// Maps a treasure id to the count taken from dataItem.nNum; only ReceivePanelData and
        /// InitPanelData write it, so RequestBack replies leave it unchanged.
        /// </summary>
        private Dictionary<int, int> haveBqItemNum = new Dictionary<int, int>();
        /// <summary>
        /// Holds the inlay positions of the list attached to the latest SendMsg call; each SendMsg
        /// call and InitSaveData replace it with an empty list first.
        /// </summary>
        public  List<int> spilitBeadPosIndexs = new List<int>();
        /// <summary>
        /// Maps a position to the bead id of the last one-click inlay, as recorded through
        /// UpdatePosSpilitBeadData and checked by SpilitBeadIsSame.
        /// </summary>
        public Dictionary<int, int> saveLastSpilitData = new Dictionary<int, int>();
        /// <summary>
        /// Sprite names indexed by GetStarIconLevelName: index 0 for no stars, then one index per
        /// band of nine stars.
        /// </summary>
        private readonly string[] starLevelSprNames = new string[4] {"img_xingyinying", "img_xingzise","img_xingchengse", "img_xinghongse" };

        #region 属性

        /// <summary>
        /// These properties only read and write their backing fields, with no range check and no
        /// event on set.
        /// </summary>
        public int GetCurSelectItemId
        {
            get
            {
                return curSelectItemId;
            }
            set
            {
                curSelectItemId = value;
            }
        }

        public int GetCurShowModeId
        {
            get
            {
                return curShowModeId;
            }
            set
            {
                curShowModeId = value;
            }
        }

        public int GetnCritId
        {
            get
            {
                return nCritId;
            }
            set
            {
                nCritId = value;
            }
        }

        public int GetnCritNum
        {
            get
            {
                return nCritNum;
            }
            set
            {
                nCritNum = value;
            }
        }

        public int GetCurSelectBtnId
        {
            get
            {
                return curSelectBtnId;
            }
            set
            {
                curSelectBtnId = value;
            }
        }

        public BqPanelType GetCurShowPanel
        {
            get
            {
                return curShowPanel;
            }
            set
            {
                curShowPanel = value;
            }
        }

        #endregion

        /// <summary>
        /// Rebuilds the whole treasure list from a full panel snapshot: every config row first gets
        /// a placeholder, then the server entries replace their rows.
        /// </summary>
        public void ReceivePanelData(Stream cmd)
        {
            S_C_housePet_base_data recvCmd = Global.ProtoDeserialize<S_C_housePet_base_data>(cmd);
            // A failed deserialize returns before any state is touched, so the previous list stays
            // in place.
            if (recvCmd == null)
            {
                return;
            }

            if (recvCmd.list.Count > 0)
            {
                MyDebugLog("属性=="+ recvCmd.list[0].attributeList.Count);
            }
            // Both dictionaries are replaced, not cleared, so a treasure missing from the snapshot
            // falls back to the placeholder built below.
            haveBqItemNum = new Dictionary<int, int>();
            allBqItemData = new Dictionary<int, BqItemData>();
            List<TreasureWareFusionDB> allInfos = new List<TreasureWareFusionDB>(JsonDB.TreasureWareFusionDBDict.Values);
            for (int i = 0; i < allInfos.Count; i++)
            {
                // Placeholder for a treasure the server did not send: activeIs is not set here,
                // and sortIndex is nId+1000000, or plain nId when IsCanSynthetic finds the
                // materials in the bag.
                BqItemData itemData = new BqItemData();
                itemData.dataItem = new TreasureWareInfo();
                itemData.dataItem.nLevel = defaultLv;
                itemData.dataItem.nSkillLv = defaultSkillLv;
                itemData.dataItem.nStar = defaultStar;
                itemData.nId = allInfos[i]._id;
                itemData.sortIndex = itemData.nId+1000000;
                if (IsCanSynthetic(itemData)) {
                    itemData.sortIndex = itemData.nId;
                }
                allBqItemData.Add(itemData.nId, itemData);
                if (!haveBqItemNum.ContainsKey(itemData.nId))
                {
                    haveBqItemNum.Add(itemData.nId, itemData.dataItem.nNum);
                }
                else {
                    haveBqItemNum[itemData.nId] = itemData.dataItem.nNum;
                }
            }

            // Only ids above zero that also exist in the config are taken, and any other server
            // entry is dropped. The server entry itself becomes dataItem, and its nCe is kept as
            // defaultNce.
            for (int i = 0; i < recvCmd.list.Count; i++)
            {
                int id = recvCmd.list[i].nId;
                if (id > 0 && allBqItemData.ContainsKey(id))
                {
                    MyDebugLog("激活宝器ID=="+id+"=="+ recvCmd.list[i].tSpiritList.Count+"=="+ recvCmd.list[i].nWear);
                    BqItemData itemData = new BqItemData();
                    itemData.nId = id;
                    itemData.dataItem = recvCmd.list[i];
                    itemData.sortIndex = itemData.nId+10000;
                    itemData.activeIs = 1;
                    itemData.defaultNce = recvCmd.list[i].nCe;
                    allBqItemData[id] = itemData;
                    if (!haveBqItemNum.ContainsKey(itemData.nId))
                    {
                        haveBqItemNum.Add(itemData.nId, itemData.dataItem.nNum);
                    }
                    else {
                        haveBqItemNum[itemData.nId] = itemData.dataItem.nNum;
                    }
                }
            }
            // ItemDataSort overrides every sortIndex set above and re-inserts the records in order
            // before the panel event fires.
            ItemDataSort();
            AllaNor.MsgDispatch.SendMsg(bqInitPanelShow, null);
        }

        /// <summary>
        /// Handles the reply to a C_S_Fusion request: it replaces the one record named by newInfo
        /// and stores the crit fields for the view.
        /// </summary>
        public void RequestBack(Stream cmd)
        {
            // These are reset before parsing so that a reply which fails to deserialize leaves no
            // crit values from an earlier reply.
            GetnCritId = -999;
            GetnCritNum = -999;
            S_C_RetTreasureWareInfo recvCmd = Global.ProtoDeserialize<S_C_RetTreasureWareInfo>(cmd);
            if (recvCmd == null)
            {
                return;
            }
            // For type 6, every other record has nWear cleared, so the returned treasure is the
            // only one that can still carry a nonzero nWear.
            if (recvCmd.nType == msgId2_Type6) {
                List<BqItemData> datas = new List<BqItemData>(allBqItemData.Values);
                for (int i=0;i< datas.Count;i++)
                {
                    if (datas[i].nId != recvCmd.newInfo.nId)
                    {
                        datas[i].dataItem.nWear = 0;
                    }
                }
            }
            int nId = recvCmd.newInfo.nId;
            // An id unknown to the config is ignored, and a known one gets a new record marked
            // active, as in the snapshot path. ItemDataSort is not called here, so allBqItemData
            // is not rebuilt.
            if (allBqItemData.ContainsKey(nId))
            {
                BqItemData itemData = new BqItemData();
                itemData.nId = nId;
                itemData.dataItem = recvCmd.newInfo;
                itemData.sortIndex = itemData.nId+10000;
                itemData.activeIs = 1;
                itemData.defaultNce = recvCmd.newInfo.nCe;
                allBqItemData[nId] = itemData;
            }
            GetnCritId = recvCmd.nCritId;
            GetnCritNum = recvCmd.nCritNum;
            MyDebugLog("请求返回==Type==" + recvCmd.nType + "==Result==" + recvCmd.bResult+"==镶嵌数量=="+ recvCmd.newInfo.tSpiritList.Count);
            // The whole reply, including nType, bResult and the crit fields, goes out as the event
            // payload.
            AllaNor.MsgDispatch.SendMsg(bqRefreshRequestShow, recvCmd);
        }

        /// <summary>
        /// Forwards the total-attribute reply unchanged; none of this class's state changes.
        /// </summary>
        public void RetTreasureWareInfo(Stream cmd)
        {
            S_C_TreasureWareAllInfo recvCmd = Global.ProtoDeserialize<S_C_TreasureWareAllInfo>(cmd);
            if (recvCmd == null)
            {
                return;
            }
            AllaNor.MsgDispatch.SendMsg(bqOpenAllAttrPanel, recvCmd);
        }

        /// <summary>
        /// Builds and sends a request chosen by param[0]: 100 asks for panel data, 200 sends a
        /// C_S_Fusion, and 300 asks for total attributes. Any other id, or a non-numeric param[0],
        /// sends nothing.
        /// </summary>
        public void SendMsg(params object[] param)
        {
            int msgId = 0;
            // The list is reset on every call, so after a request without an inlay list it is
            // empty.
            spilitBeadPosIndexs = new List<int>();
            // Any exception, such as too few entries in param or a null element, ends the call
            // silently with nothing sent.
            try
            {
                if (int.TryParse((param[0].ToString()), out msgId))
                {
                    switch (msgId)
                    {
                        case msgId_1:
                            {
                                MyDebugLog("请求界面数据");
                                Global.SendLuaMsg(systemName, msgId,"");
                                break;
                            }
                        case msgId_2:
                            {
                                int type;
                                int nid;
                                // For 200, param[1] is the operation type and param[2] the
                                // treasure id, both parsed from their ToString text; if either
                                // fails to parse, nothing is sent. Example: SendMsg(200, 6, 12)
                                // sends a type-6 request for treasure 12 with bAutoBuy false.
                                if (int.TryParse((param[1].ToString()), out type) && int.TryParse((param[2].ToString()), out nid))
                                {
                                    C_S_Fusion info = new C_S_Fusion();
                                    info.nType = type; info.nId = nid; info.bAutoBuy = false;
                                    bool isAutoBuy;
                                    // param[3] turns auto-buy on only when its text parses as a
                                    // bool, such as "True"; any other text keeps false.
                                    if (param.Length > 3 && bool.TryParse(param[3].ToString(), out isAutoBuy))
                                    {
                                        info.bAutoBuy = isAutoBuy;
                                    }
                                    // If param[4] is not a List<tspiritMosaic>, the as-cast gives
                                    // null and the Count access throws into the catch, so no
                                    // request goes out. Otherwise each entry is added to
                                    // tSelectList and its position to spilitBeadPosIndexs.
                                    if (param.Length > 4)
                                    {
                                        //参数4是镶嵌列表。
                                        List<tspiritMosaic> list = param[4] as List<tspiritMosaic>;
                                        for (int i = 0; i < list.Count; i++) {
                                            info.tSelectList.Add(list[i]);
                                            spilitBeadPosIndexs.Add(list[i].nPos);
                                        }
                                    }
                                    for (int i = 0; i < info.tSelectList.Count; i++)
                                    {
                                        MyDebugLog("镶嵌数量=="+( i+1) + "==Id==" + info.tSelectList[i].nItemId + "==Pos==" + info.tSelectList[i].nPos);
                                    }
                                    MyDebugLog("操作请求==Type==" + info.nType + "==Id==" + info.nId + "==AutoBuy==" + info.bAutoBuy + "==镶嵌数量==" + info.tSelectList.Count);
                                    Global.SendLuaMsg(systemName, msgId, info);
                                }
                                break;
                            }
                        case msgId_3:
                            {
                                MyDebugLog("请求总属性");
                                Global.SendLuaMsg(systemName, msgId, "");
                                break;
                            }
                    }
                }
            }
            catch {

            }

        }

        /// <summary>
        /// Clears both inlay memories, so SpilitBeadIsSame returns false for every position
        /// afterwards.
        /// </summary>
        public void InitSaveData() {
            spilitBeadPosIndexs = new List<int>();
            saveLastSpilitData = new Dictionary<int, int>();
        }

        /// <summary>
        /// Builds the list from the config alone, with every treasure as a placeholder, and raises
        /// the same event as ReceivePanelData. Unlike ReceivePanelData, it updates haveBqItemNum in
        /// place instead of replacing it.
        /// </summary>
        public void InitPanelData()
        {
            allBqItemData = new Dictionary<int, BqItemData>();
            List<TreasureWareFusionDB> allInfos = new List<TreasureWareFusionDB>(JsonDB.TreasureWareFusionDBDict.Values);
            for (int i = 0; i < allInfos.Count; i++)
            {
                BqItemData itemData = new BqItemData();
                itemData.dataItem = new TreasureWareInfo();
                itemData.dataItem.nLevel = defaultLv;
                itemData.dataItem.nSkillLv = defaultSkillLv;
                itemData.dataItem.nStar = defaultStar;
                itemData.nId = allInfos[i]._id;
                itemData.sortIndex = itemData.nId + 100000;
                if (IsCanSynthetic(itemData))
                {
                    itemData.sortIndex = itemData.nId;
                }
                itemData.sortIndex = itemData.nId;
                allBqItemData.Add(itemData.nId, itemData);
                if (!haveBqItemNum.ContainsKey(itemData.nId))
                {
                    haveBqItemNum.Add(itemData.nId, itemData.dataItem.nNum);
                }
                else
                {
                    haveBqItemNum[itemData.nId] = itemData.dataItem.nNum;
                }
            }
            // The sortIndex values assigned in the loop are replaced by ItemDataSort.
            ItemDataSort();
            AllaNor.MsgDispatch.SendMsg(bqInitPanelShow, null);
        }

        /// <summary>
        /// Returns null for an unknown id rather than throwing.
        /// </summary>
        public BqItemData GetBqItemData(int nId = 0)
        {
            BqItemData bqItem = null;
            if (allBqItemData.ContainsKey(nId)) {
                bqItem = allBqItemData[nId];
            }
            return bqItem;
        }

        /// <summary>
        /// Sets the sort key of each record: an active worn treasure gets -999, other active ones
        /// nId+10000, inactive ones that can be synthesized plain nId, and the rest nId+100000.
        /// Example: worn 5, active 7, synthesizable 3 and inactive 9 give -999, 10007, 3 and
        /// 100009, so the order is 5, 3, 7, 9. The bands stay apart as long as every id lies
        /// between 0 and 9999.
        /// </summary>
        public void ItemDataSort() {
            List<BqItemData> allInfo = new List<BqItemData>(allBqItemData.Values);
            for (int i = 0; i < allInfo.Count; i++)
            {
                if (allInfo[i].activeIs > 0)
                {
                    allInfo[i].sortIndex = allInfo[i].nId+10000;
                    
                    if (allInfo[i].dataItem.nWear > 0)
                    {
                        allInfo[i].sortIndex = -999;
                    }
                }
                else {
                    allInfo[i].sortIndex = allInfo[i].nId+100000;
                    if (IsCanSynthetic(allInfo[i]))
                    {
                        allInfo[i].sortIndex = allInfo[i].nId;
                    }
                }
            }
            List<BqItemData> tempAllInfo = BqItemDataSort(allInfo);
            allBqItemData = new Dictionary<int, BqItemData>();
            for (int i=0;i< tempAllInfo.Count;i++) {
                allBqItemData.Add(tempAllInfo[i].nId, tempAllInfo[i]);
            }
        }

        /// <summary>
        /// Sorts the given list in place by ascending sortIndex and returns that same list.
        /// List.Sort is not stable, so records with equal keys, such as two worn treasures at -999,
        /// may come out in either order.
        /// </summary>
        public List<BqItemData> BqItemDataSort(List<BqItemData> bqDatas)
        {
            bqDatas.Sort(delegate (BqItemData data1, BqItemData data2) {
                return data1.sortIndex.CompareTo(data2.sortIndex);
            });
            return bqDatas;
        }

        /// <summary>
        /// 根据星星个数获取对应的文件名字
        /// </summary>
        /// <param name="starNum">星星个数</param>
        public string GetStarIconLevelName(int starNum,bool bqItemIs = false)
        {
            string starIconName = starLevelSprNames[0];
            // When bqItemIs is true, starNum is ignored and one fixed sprite name is returned.
            if (bqItemIs)
            {
                return "img_xing1";
            }
            // Counts of zero or less use the unlit sprite at index 0. Counts of 1 to 9, 10 to 18,
            // and 19 and above use indices 1, 2 and 3, so 12 stars give index 2 and 40 stars still
            // give index 3.
            if (starNum <= 0)
            {
                starIconName = starLevelSprNames[0];//未点亮的星
            }
            else if (starNum >= 1 && starNum <= 9)
            {
                starIconName = starLevelSprNames[1];//紫色星
            }
            else if (starNum >= 10 && starNum <= 18)
            {
                starIconName = starLevelSprNames[2];//橙色星
            }
            else if (starNum >= 19 && starNum <= 27)
            {
                starIconName = starLevelSprNames[3];//红色星
            }
            else {
                starIconName = starLevelSprNames[3];//红色星
            }
                return starIconName;
        }

        /// <summary>
        /// 根据星星个数获取最后展示的个数
        /// </summary>
        /// <param name="starNum">星星个数</param>
        public int GetStarShowNum(int starNum)
        {
            // Maps a total star count to its count within its band of nine, matching the bands of
            // GetStarIconLevelName. For example, 12 gives 3, 18 gives 9 and 27 gives 9; anything
            // above 27 is clamped to 9, and zero or less gives 0.
            int showStarNum = 0;
            if (starNum <= 0)
            {
                showStarNum = 0;
            }
            else if (starNum >= 1 && starNum <= 9)
            {
                showStarNum = starNum;
            }
            else if (starNum >= 10 && starNum <= 18)
            {
                showStarNum = starNum - 9;
            }
            else if (starNum >= 19 && starNum <= 27)
            {
                showStarNum = starNum - 18;
            }
            else {
                showStarNum = 9;
            }
            return showStarNum;
        }

        /// <summary>
        /// 判断当前宝器是否可以升级
        /// </summary>
        /// <param name="bqItem">宝器数据</param>
        public bool IsCanUpLv(BqItemData bqItem) {
            // Only active treasures pass. The level is compared with the fusion row's _max_level,
            // then the level row keyed nId*100+nLevel supplies the cost in _consume1 as
            // "itemId;count". Example: treasure 12 at level 3 reads row 1203. A missing fusion or
            // level row makes this throw rather than return false.
            bool upLvIs = false;
            if (bqItem.activeIs > 0) {
                TreasureWareFusionDB bqItemFusionDB = GetTreasureWareFusionDB(bqItem.nId);
                if (bqItem.dataItem.nLevel < bqItemFusionDB._max_level)
                {
                    string[] levelConsume = GetTreasureWareLevelDB(bqItem.nId * msgId_1 + bqItem.dataItem.nLevel)._consume1.Split(';');
                    int costItemId; int costItemNum;
                    if (int.TryParse(levelConsume[0], out costItemId) && int.TryParse(levelConsume[1], out costItemNum))
                    {
                        // The held count comes from InterItemDef.GetItemNum, whereas
                        // IsCanSynthetic counts with GetItemNumInBag.
                        upLvIs = InterItemDef.GetItemNum(costItemId) >= costItemNum;
                    }
                }
            }
            return upLvIs;
        }

        /// <summary>
        /// 判断当前宝器是否可以升星
        /// </summary>
        public bool IsCanUpStar(BqItemData bqItem)
        {
            // Reads the star row keyed nId*100+nStar; treasure 12 at 4 stars reads 1204. A
            // _next_id of zero or less keeps the answer false. Both costs must parse: the count
            // from _consume1 is checked with GetItemNum, while the count from _consume2 is checked
            // against the record's own dataItem.nNum.
            bool upStarIs = false;
            if (bqItem.activeIs > 0)
            {
                TreasureWareFusionDB bqItemFusionDB = GetTreasureWareFusionDB(bqItem.nId);
                if (bqItem.dataItem.nStar < bqItemFusionDB._max_star)
                {
                    TreasureWareStarDB bqItemStarDB = GetTreasureWareStarDB(bqItem.nId * msgId_1 + bqItem.dataItem.nStar);
                    if (bqItemStarDB._next_id > 0)
                    {
                        string[] levelConsume = bqItemStarDB._consume1.Split(';');
                        int costItemId;int costItemNum;

                        string[] starConsume = bqItemStarDB._consume2.Split(';');
                        int costBqItemId;int costBqItemNum;
                        if (int.TryParse(levelConsume[0], out costItemId) && int.TryParse(levelConsume[1], out costItemNum)
                            && int.TryParse(starConsume[0], out costBqItemId) && int.TryParse(starConsume[1], out costBqItemNum) )
                        {
                            upStarIs = InterItemDef.GetItemNum(costItemId) >= costItemNum && bqItem.dataItem.nNum >= costBqItemNum;
                        }
                    }
                }
            }
            return upStarIs;
        }

        /// <summary>
        /// 是否可以合成
        /// </summary>
        public bool IsCanSynthetic(BqItemData bqItem)
        {
            // Starts from true and turns false at the first '|' group "itemId;count" whose bag
            // count from GetItemNumInBag is below the count. Groups whose id fails to parse are
            // skipped, so a config with no parsable group yields true. activeIs is not checked.
            // Example: "101;2|102;1" with three of 101 and none of 102 yields false.
            bool syntheticIs = true;
            TreasureWareFusionDB bqItemFusionDB = GetTreasureWareFusionDB(bqItem.nId);
            string[] syntheticConsume = bqItemFusionDB._consumeId.Split('|');
            for (int i = 0; i < syntheticConsume.Length; i++)
            {
                string[] itemConsumeArry = syntheticConsume[i].Split(';');
                int costBqItemId; int costBqItemNum;
                if (int.TryParse(itemConsumeArry[0], out costBqItemId) && int.TryParse(itemConsumeArry[1], out costBqItemNum))
                {
                    if (InterItemDef.GetItemNumInBag(costBqItemId) < costBqItemNum)
                    {
                        syntheticIs = false;
                        break;
                    }
                }
            }

            return syntheticIs;
        }
        /// <summary>
        /// 点击合成按钮
        /// </summary>
        public bool ClickSyntheticBtnTip(BqItemData bqItem)
        {
            // Runs the same material check as IsCanSynthetic, but counts with GetItemNum, and
            // shows the first short item's tip through Global.ShowItemTips before returning false.
            // Only when every material suffices is the handling fee "moneyId;amount" checked: the
            // balance comes from CurrencyNumDic if the id is a key there, else from
            // ItemUtil.CountItemNumber, and a shortfall shows that currency's tip.
            bool syntheticIs = true;
            TreasureWareFusionDB bqItemFusionDB = GetTreasureWareFusionDB(bqItem.nId);
            string[] syntheticConsume = bqItemFusionDB._consumeId.Split('|');
            for (int i = 0; i < syntheticConsume.Length; i++)
            {
                string[] itemConsumeArry = syntheticConsume[i].Split(';');
                int costBqItemId; int costBqItemNum;
                if (int.TryParse(itemConsumeArry[0], out costBqItemId) && int.TryParse(itemConsumeArry[1], out costBqItemNum))
                {
                    if (InterItemDef.GetItemNum(costBqItemId) < costBqItemNum)
                    {
                        syntheticIs = false;
                        Global.ShowItemTips(costBqItemId);
                        break;
                    }
                }
            }
            if (syntheticIs) {
                string[] handleConsume = bqItemFusionDB._handing_fee.Split(';');
                int curMoneyId; int curConsume;
                if (int.TryParse(handleConsume[0], out curMoneyId) && int.TryParse(handleConsume[1], out curConsume)) {
                    int moneyNum = 0;
                    int nMoney;
                    if (Global.mInterClient.CurrencyNumDic.TryGetValue(curMoneyId, out nMoney))
                    {
                        moneyNum = nMoney;
                    }
                    else {
                        moneyNum = ItemUtil.CountItemNumber(curMoneyId);
                    }
                    if (moneyNum < curConsume)
                    {
                        syntheticIs = false;
                        Global.ShowItemTips(curMoneyId);
                    }
                }
            }
            return syntheticIs;
        }

        /// <summary>
        /// 判断是否可以一键镶嵌或者提升品质
        /// </summary>
        public bool IsCanSpilitOrBestQuality(BqItemData bqItem)
        {
            // Returns true as soon as any configured position reports 1 or 2 from
            // GetPosSpilitBeadResult; inactive treasures always give false. Position ids come from
            // the text before '_' in each '|' group of _spilitBead_pos, but the candidate beads
            // come from the allSpillBeadPos cache, so every position reports 0 until
            // InitReadExcelData has run.
            bool pikcIs = false;
            if (bqItem.activeIs > 0)
            {
                TreasureWareCfgDB bqItemCfgDB = GetTreasureWareCfgDB();
                string[] allSpillPoses = bqItemCfgDB._spilitBead_pos.Split('|');//1_200022；200032，200052；200062；200072
                for (int i = 0; i < allSpillPoses.Length; i++)
                {
                    int spillPos;
                    if (int.TryParse(allSpillPoses[i].Split('_')[0], out spillPos))
                    {
                        int resultInt = GetPosSpilitBeadResult(bqItem, spillPos);
                        if (resultInt > 0)
                        {
                            pikcIs = true;
                            break;
                        }
                    }
                }
            }
            return pikcIs;
        }

        /// <summary>
        /// 获取当前宝器是否显示红点
        /// </summary>
        public bool GetBqItemRpShowState(BqItemData bqItem)
        {
            // IsCanSynthetic alone can light the dot, for active treasures too. Otherwise only
            // active treasures go on to the level, star and inlay checks, which run in that order
            // and stop at the first true.
            bool rpShowIs = false;
            rpShowIs = IsCanSynthetic(bqItem);
            if (bqItem.activeIs > 0 && !rpShowIs)
            {
                if (IsCanUpLv(bqItem) || IsCanUpStar(bqItem) || IsCanSpilitOrBestQuality(bqItem))
                {
                    rpShowIs = true;
                }
            }
            return rpShowIs;
        }

        /// <summary>
        /// 判断指定位置的指定珠子是否显示红点（背包中有且比当前镶嵌的品质更高，或当前位置未镶嵌）
        /// </summary>
        public bool GetSelectBeadItemRpShowState(BqItemData bqItem,int posId=1,int beadId=0)
        {
            // Finds the bead now at posId and compares beadId against it; a null bqItem is treated
            // like an empty slot. Example: the slot holds a quality-3 bead and the bag holds one
            // quality-4 beadId, giving true; if beadId has quality 3, the result is false.
            bool rpShowIs = false;
            int curItemId = 0;
            if (bqItem != null)
            {
                for (int i = 0; i < bqItem.dataItem.tSpiritList.Count; i++)
                {
                    tspiritMosaic beadData = bqItem.dataItem.tSpiritList[i];
                    if (beadData.nPos == posId)
                    {
                        curItemId = beadData.nItemId;
                        break;
                    }
                }
            }

            if (curItemId > 0)
            {
                itemdefDB itemDef = JsonDB.Get_itemdefDB(curItemId);
                if (itemDef != null)
                {
                    int quality = itemDef._quality;
                    if (InterItemDef.GetItemNumInBag(beadId) > 0 && JsonDB.Get_itemdefDB(beadId)._quality > quality)
                    {
                        rpShowIs = true;
                    }
                }
            }
            else
            {
                if (InterItemDef.GetItemNumInBag(beadId) > 0)
                {
                    rpShowIs = true;
                }
            }
            return rpShowIs;
        }

        /// <summary>
        /// 查找对应位置能镶嵌的所有珠子
        /// </summary>
        public List<int> GetPosSpilitBead(int posId) {
            // Returns the cached list itself, not a copy, so changes a caller makes to it alter
            // the cache. An unknown position gives a new empty list.
            List<int> allBeads = new List<int>();
            if (allSpillBeadPos.ContainsKey(posId)) {
                allBeads = allSpillBeadPos[posId];
            }
            return allBeads;
        }

        /// <summary>
        /// 判断当前宝器是否有镶嵌珠子
        /// </summary>
        public bool IsHaveBeadSpilit(BqItemData bqItem)
        {
            // Returns true if any inlay entry has an item id above zero; entries with id 0 count
            // as empty.
            bool haveIs = false;
            for (int i = 0; i < bqItem.dataItem.tSpiritList.Count; i++)
            {
                if (bqItem.dataItem.tSpiritList[i].nItemId > 0)
                {
                    haveIs = true; break;
                }
            }
            return haveIs;
        }

        /// <summary>
        /// 指定位置是否有镶嵌珠子(为0表示没镶嵌  >0  表示镶嵌了珠子)
        /// </summary>
        public int PosIsHaveSpilitBead(BqItemData bqItem = null,int posId = 1)
        {
            // Returns the bead id of the first entry at posId, or 0 when the position has no entry
            // or an empty one. bqItem must not be null, because the loop dereferences it.
            int result = 0;
            for (int i = 0; i < bqItem.dataItem.tSpiritList.Count; i++)
            {
                tspiritMosaic beadData = bqItem.dataItem.tSpiritList[i];
                if (beadData.nPos == posId)
                {
                    result = beadData.nItemId;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 获取指定位置镶嵌情况(0 不能嵌  1 镶嵌  2 更换)
        /// </summary>
        public int GetPosSpilitBeadResult(BqItemData bqItem = null, int posId = 1)
        {
            // Returns 1 when the slot is empty and any candidate bead for posId is in the bag, and
            // 2 when the slot is filled and some candidate of strictly higher quality is in the
            // bag. A filled slot whose bead has no itemdef row stays 0. Candidates come from
            // GetPosSpilitBead, so all results are 0 before InitReadExcelData.
            int result = 0;
            //获取指定位置镶嵌情况(  0 不能嵌  1 镶嵌  2 更换 )
            int beadId = 0;
            if (bqItem != null)
            {
                for (int i = 0; i < bqItem.dataItem.tSpiritList.Count; i++)
                {
                    tspiritMosaic beadData = bqItem.dataItem.tSpiritList[i];
                    if (beadData.nPos == posId)
                    {
                        beadId = beadData.nItemId;
                        break;
                    }
                }
            }
            if (beadId > 0)
            {
                itemdefDB itemDef = JsonDB.Get_itemdefDB(beadId);
                if (itemDef != null)
                {
                    int quality = itemDef._quality;
                    List<int> curAllbeads = GetPosSpilitBead(posId);
                    for (int i = 0; i < curAllbeads.Count; i++)
                    {
                        if (InterItemDef.GetItemNumInBag(curAllbeads[i]) > 0 && JsonDB.Get_itemdefDB(curAllbeads[i])._quality > quality)
                        {
                            result = 2;
                            break;
                        }
                    }
                }
            }
            else
            {
                List<int> curAllbeads = GetPosSpilitBead(posId);
                for (int i = 0; i < curAllbeads.Count; i++)
                {
                    if (InterItemDef.GetItemNumInBag(curAllbeads[i]) > 0)
                    {
                        result = 1;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 获取对应珠子数据
        /// </summary>
        public BqBeadData GetBqItemBeadData(int bqItemId = 0, int bqItemBeadId = 0)
        {
            // Returns the cached entry when both ids are known; otherwise it returns a new empty
            // BqBeadData, never null.
            BqBeadData beadData = new BqBeadData();
            if (allBqBeadDatas.ContainsKey(bqItemId))
            {
                Dictionary<int, BqBeadData> allBead = allBqBeadDatas[bqItemId];
                if (allBead.ContainsKey(bqItemBeadId))
                {
                    return allBead[bqItemBeadId];
                }
            }
            return beadData;
        }

        /// <summary>
        /// 获取当前镶嵌的品质
        /// </summary>
        public int GetCurSpilitQuality(BqItemData bqItem = null)
        {
            // Returns -1 when nothing is inlaid and 0 when the list is shorter than the fusion
            // row's _beadSpiritCount; otherwise it returns the lowest quality among the inlaid
            // beads. Example: with a count of 3 and beads of quality 4, 2 and 5, the result is 2.
            int curQuality = -1;
            if (bqItem.dataItem.tSpiritList.Count > 0)
            {
                int spiritNum = GetTreasureWareFusionDB(bqItem.nId)._beadSpiritCount;
                if (bqItem.dataItem.tSpiritList.Count < spiritNum)
                {
                    curQuality = 0;
                }
                else
                {
                    for (int i = 0; i < bqItem.dataItem.tSpiritList.Count; i++)
                    {
                        itemdefDB spItemDef = JsonDB.Get_itemdefDB(bqItem.dataItem.tSpiritList[i].nItemId);
                        if (curQuality < 0)
                        {
                            curQuality = spItemDef._quality;
                        }
                        else if (curQuality > spItemDef._quality)
                        {
                            curQuality = spItemDef._quality;
                        }
                    }
                }
            }
            MyDebugLog("当前镶嵌的实际品质等级=="+curQuality);
            return curQuality;
        }

        /// <summary>
        /// 获取当前大于等于指定品质的数量
        /// </summary>
        public int GetCurSpilitBeadNum(BqItemData bqItem = null, int quality = 0)
        {
            // Counts the inlay entries whose bead quality is at least the given value; qualities
            // 2, 4 and 5 with quality 4 give 2.
            int curNum = 0;
            for (int i = 0; i < bqItem.dataItem.tSpiritList.Count; i++)
            {
                itemdefDB spItemDef = JsonDB.Get_itemdefDB(bqItem.dataItem.tSpiritList[i].nItemId);
                if (spItemDef._quality >= quality)
                {
                    curNum += 1;
                }
            }
            return curNum;
        }

        /// <summary>
        /// 获取可以镶嵌的珠子列表（镶嵌位置，镶嵌珠子id）
        /// </summary>
        public List<tspiritMosaic> GetTspiritMosaics(BqItemData bqItem = null)
        {
            // For each position in _spilitBead_pos, picks the highest-quality candidate held in
            // the bag, keeping the earlier one on a tie because the test is strictly greater. The
            // pair is returned only when the slot is empty, absent from tSpiritList, or holds a
            // lower-quality bead. Because it reads the config directly rather than
            // allSpillBeadPos, it works before InitReadExcelData. Example: candidates of quality 3
            // and 5 in the bag against a slot of quality 4 emit the quality-5 bead.
            List<tspiritMosaic> cacheTSpirittMosaics = new List<tspiritMosaic>();
            TreasureWareCfgDB bqItemCfgDB = GetTreasureWareCfgDB();
            string[] allSpillPoses = bqItemCfgDB._spilitBead_pos.Split('|');//1_200022；200032，200052；200062；200072
            for (int i = 0; i < allSpillPoses.Length; i++)
            {
                string[] posInfo = allSpillPoses[i].Split('_');
                int spillPos;
                if (int.TryParse(posInfo[0], out spillPos))
                {
                    int curMosaicItem = 0;

                    // Every group whose position parses must contain a '_' followed by the bead
                    // list, since posInfo[1] is read without a length check.
                    string[] spiltBeadInfo = posInfo[1].Split(';');
                    for (int beadPos = 0; beadPos < spiltBeadInfo.Length; beadPos++)
                    {
                        int spiltBeadItemId;
                        if (int.TryParse(spiltBeadInfo[beadPos], out spiltBeadItemId))
                        {
                            if (InterItemDef.GetItemNumInBag(spiltBeadItemId) > 0)
                            {
                                if (curMosaicItem > 0)
                                {
                                    itemdefDB minDefDB = JsonDB.Get_itemdefDB(curMosaicItem);
                                    if (JsonDB.Get_itemdefDB(spiltBeadItemId)._quality > minDefDB._quality)
                                    {
                                        curMosaicItem = spiltBeadItemId;
                                    }
                                }
                                else
                                {
                                    curMosaicItem = spiltBeadItemId;
                                }
                            }
                        }
                    }
                    if (curMosaicItem > 0)
                    {
                        // pikcIs becomes true when the current bead is at least as good as the
                        // pick, which suppresses the entry.
                        bool pikcIs = false;
                        for (int beadPos = 0; beadPos < bqItem.dataItem.tSpiritList.Count; beadPos++)
                        {
                            tspiritMosaic spValue = bqItem.dataItem.tSpiritList[beadPos];
                            if (spValue.nPos == spillPos)
                            {
                                if (spValue.nItemId > 0)
                                {
                                    itemdefDB minDefDB = JsonDB.Get_itemdefDB(curMosaicItem);
                                    if (JsonDB.Get_itemdefDB(spValue.nItemId)._quality >= minDefDB._quality)
                                    {
                                        pikcIs = true;
                                    }
                                }
                                break;
                            }
                        }
                        if (!pikcIs)
                        {
                            tspiritMosaic info = new tspiritMosaic();
                            info.nPos = spillPos;
                            info.nItemId = curMosaicItem;
                            cacheTSpirittMosaics.Add(info);
                        }

                    }
                }

            }
            return cacheTSpirittMosaics;
        }

        /// <summary>
        /// 获取可以取下的珠子列表（镶嵌位置，镶嵌珠子id）
        /// </summary>
        public List<tspiritMosaic> GetIsCanDeleteMosaics(BqItemData bqItem = null)
        {
            // Collects every inlay entry with an item id above zero, in tSpiritList order.
            List<tspiritMosaic> cacheTSpirittMosaics = new List<tspiritMosaic>();
            for (int i = 0; i < bqItem.dataItem.tSpiritList.Count; i++)
            {
                if (bqItem.dataItem.tSpiritList[i].nItemId > 0) {
                    cacheTSpirittMosaics.Add(bqItem.dataItem.tSpiritList[i]);
                }
            }
            return cacheTSpirittMosaics;
        }

        /// <summary>
        /// 数值转换为百分比的显示
        /// </summary>
        public string AttrValueGetPercent(int attrValue = 0,int decimalPlaces = 2) {
            // Treats attrValue as hundredths of a percent: 1234 gives "12.34%" with 2 places and
            // "12.3%" with 1, and any other place count uses whole numbers, giving "12%". The
            // decimal separator follows the current culture.
            string value = "";
            switch (decimalPlaces)
            {
                case 1:
                    value = (attrValue / 100.0f).ToString("0.0")+"%";
                    break;
                case 2:
                    value = (attrValue / 100.0f).ToString("0.00")+"%";
                    break;
                default:
                    value = (attrValue / 100.0f).ToString("0")+"%";
                    break;
            }
            return value;
        }

        /// <summary>
        /// 判断当前指定位置和指定珠子是否和上一次一键镶嵌的相同
        /// </summary>
        public bool SpilitBeadIsSame(int posId, int beadId) {
            // Returns true only when posId was recorded and its stored bead equals beadId.
            bool sameIs = false;
            if (saveLastSpilitData.ContainsKey(posId) && saveLastSpilitData[posId] == beadId) {
                sameIs = true;
            }
            return sameIs;
        }

        /// <summary>
        /// 更新当前指定位置和指定珠子是否和上一次一键镶嵌的相同
        /// </summary>
        public void UpdatePosSpilitBeadData(int posId, int beadId)
        {
            // Overwrites any earlier bead for the position, so only the latest one is kept.
            if (saveLastSpilitData.ContainsKey(posId))
            {
                saveLastSpilitData[posId] = beadId;
            }
            else {
                saveLastSpilitData.Add(posId,beadId);
            }
        }

        /// <summary>
        /// 替换buffer描述
        /// </summary>
        public string GetBuffDescAddAttrValue(int buffTypeID, string desc, string curDesc="",  string nextDesc="",bool deleteIs = true)
        {
            // Fills the numbered placeholders of desc from two comma-separated value lists: for
            // index i it looks for "[i+1]" first and, only if that is absent, "[i+1%]". Only
            // indexes present in both curDesc and nextDesc are handled, and '%' signs are stripped
            // before parsing. With deleteIs true, the default, each handled placeholder is simply
            // removed; otherwise it becomes the BaoQiPanel_Tip_30 tip filled with next minus
            // current.
            string showDesc = desc;
            string[] nextValues = StringHelper.SplitString(nextDesc, ',');
            string[] curValues = StringHelper.SplitString(curDesc, ',');
            for (int i = 0; i < curValues.Length; i++)
            {
                string normalReplaceString = "[" + (i + 1) + "]";
                string percentReplaceString = "[" + (i + 1) + "%]";
                bool isPercentStr = false;
                int percentSpValue = 0;
                string curValueStr = curValues[i];
                bool percentBaiIs = false;
                if (curValueStr.Contains("%")) {
                    curValueStr = curValueStr.Replace("%","");//当前数值
                }
                string nextValueStr = "";
                if (i < nextValues.Length) { 
                    nextValueStr =  nextValues[i] ;
                if (nextValueStr.Contains("%"))
                    {
                        nextValueStr = nextValueStr.Replace("%", "");//下一级数值
                    } 
                    if (showDesc.Contains(normalReplaceString))
                    {
                        // A plain placeholder gets the raw difference: current "10" and next "15"
                        // give 5. If either value fails to parse, the difference stays 0, and no
                        // scaling happens on this branch.
                        if (int.TryParse(((object)curValueStr).ToString(), out int curNum) && 
                            int.TryParse(((object)nextValueStr).ToString(), out int nextNum))
                        {
                            percentSpValue = nextNum - curNum;
                            if (percentBaiIs || isPercentStr)
                            {
                                percentSpValue *= 100;
                            }
                        }
                        if (deleteIs == false)
                        {
                            // Replace affects every occurrence of the placeholder in the text, not
                            // just the first.
                            showDesc = showDesc.Replace(normalReplaceString, Global.GetTip("BaoQiPanel_Tip_30", percentSpValue));
                        }
                        else
                        {
                            showDesc = showDesc.Replace(normalReplaceString, "");
                        }
                    }
                    else if (showDesc.Contains(percentReplaceString))
                    {
                        // A percent placeholder multiplies the difference by 100 and passes it to
                        // AttrValueGetPercent with 0 places, which divides by 100 again, so
                        // current "5%" and next "8%" show as "3%".
                        isPercentStr = true;
                        if (int.TryParse(((object)curValueStr).ToString(), out int curNum) &&
                            int.TryParse(((object)nextValueStr).ToString(), out int nextNum))
                        {
                            percentSpValue = nextNum - curNum;
                            if (percentBaiIs || isPercentStr)
                            {
                                percentSpValue *= 100;
                            }
                        }

                        if (deleteIs == false)
                        {
                            showDesc = showDesc.Replace(percentReplaceString, Global.GetTip("BaoQiPanel_Tip_30", AttrValueGetPercent(percentSpValue,0)));
                        }
                        else {
                            showDesc = showDesc.Replace(percentReplaceString, "");
                        }
                    }
                }
            }
            return showDesc;
        }

        /// <summary>
        /// 获取属性显示内容
        /// </summary>
        public AttrSortShow GetAttrSortShow(int attrId,float attrValue = 0)
        {
            // Only a known attribute id fills the result; for an unknown one, the new AttrSortShow
            // keeps its default fields and is still returned.
            AttrSortShow attrShow = new AttrSortShow();
            character_attributeDB attrDB = GetCharacter_AttributeDB(attrId);
            if (attrDB != null)
            {
                attrShow.attrId = attrId;
                attrShow.attrValue = attrValue;
                attrShow.attrSort = attrDB._sort;
            }
            return attrShow;
        }

        /// <summary>
        /// 宝器是否处于最大星的状态
        /// </summary>
        public bool IsMaxStar(BqItemData bqItem = null)
        {
            // Returns true once the stored star count reaches or passes the fusion row's
            // _max_star; it needs a non-null bqItem and an existing fusion row.
            TreasureWareFusionDB bqItemFusionDB = GetTreasureWareFusionDB(bqItem.nId);
            if (bqItem.dataItem.nStar >= bqItemFusionDB._max_star)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 宝器是否处于最大等级的状态
        /// </summary>
        public bool IsMaxLevel(BqItemData bqItem = null)
        {
            // Applies the same test to the level against _max_level.
            TreasureWareFusionDB bqItemFusionDB = GetTreasureWareFusionDB(bqItem.nId);
            if (bqItem.dataItem.nLevel >= bqItemFusionDB._max_level)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取已激活的宝器数量
        /// </summary>
        public int GetActiveBqItemNum()
        {
            // Counts records with activeIs above zero across the whole list.
            int showNum = 0;
            List<BqItemData> datas = new List<BqItemData>(allBqItemData.Values);
            for (int i = 0; i < datas.Count; i++)
            {
                if (datas[i].activeIs >0)
                {
                    showNum += 1;
                }
            }
            return showNum;
        }

        /// <summary>
        /// 获取指定宝器拥有的数量
        /// </summary>
        public int GetBqItemNum(int typeId = 0)
        {
            // Unknown ids give 0; the value is whatever nNum held at the last ReceivePanelData or
            // InitPanelData.
            int haveNum = 0;
            if (haveBqItemNum.ContainsKey(typeId))
            {
                haveNum = haveBqItemNum[typeId];
            }
            return haveNum;
        }

        /// <summary>
        /// 货币是否足够
        /// </summary>
        public bool MoneyIsEnough(int moneyId = 0, int curCostMoneyNum = 0)
        {
            // A currency found in CurrencyNumDic is judged only by that balance; other ids fall
            // back to ItemUtil.CountItemNumber. Example: 50 held against a cost of 60 gives false.
            bool enoughIs = false;
            int num = 0;
            if (Global.mInterClient.CurrencyNumDic.TryGetValue(moneyId, out num))
            {
                enoughIs = num >= curCostMoneyNum;
            }
            else {
                enoughIs = ItemUtil.CountItemNumber(moneyId) >= curCostMoneyNum;
            }
            return enoughIs;
        }

        /// <summary>
        /// 初始化读取配置表信息（以便于优化代码运行逻辑）
        /// </summary>
        public void InitReadExcelData()
        {
            //镶嵌的位置信息
            allSpillBeadPos = new Dictionary<int, List<int>>();
            // Each '|' group holds a position id, then '_', then bead ids separated by ';'. Bead
            // ids that fail to parse are skipped, a group whose position fails to parse is
            // ignored, and a repeated position id makes Add throw.
            string[] allSpillPoses = GetTreasureWareCfgDB()._spilitBead_pos.Split('|');//1_200022；200032，200052；200062；200072
            for (int i = 0; i < allSpillPoses.Length; i++)
            {
                string[] posInfo = allSpillPoses[i].Split('_');
                int posId;
                if (int.TryParse(posInfo[0], out posId))
                {
                    List<int> cachePosSpillItemIds = new List<int>();
                    string[] posSpillItemIdList = posInfo[1].Split(';');
                    for (int itemIndex = 0; itemIndex < posSpillItemIdList.Length; itemIndex++)
                    {
                        int itemId;
                        if (int.TryParse(posSpillItemIdList[itemIndex], out itemId))
                        {
                            cachePosSpillItemIds.Add(itemId);
                        }
                    }
                    allSpillBeadPos.Add(posId, cachePosSpillItemIds);
                }

            }

            // Per treasure, each ';' entry of _gem becomes a BqBeadData. A missing spirit row
            // leaves that bead with no attributes, and a bead id repeated within one _gem makes
            // Add throw.
            allBqBeadDatas = new Dictionary<int, Dictionary<int, BqBeadData>>();
            //珠子信息
            List<TreasureWareFusionDB> bqItemDBs = new List<TreasureWareFusionDB>(JsonDB.TreasureWareFusionDBDict.Values);
            for (int i = 0; i < bqItemDBs.Count; i++)
            {
                TreasureWareFusionDB bqItemDB = bqItemDBs[i];
                int bqItemId = bqItemDB._id;
                Dictionary<int, BqBeadData> cacheBqBeadData = new Dictionary<int, BqBeadData>();
                string[] allBeads = bqItemDB._gem.Split(';');
                for (int j = 0; j < allBeads.Length; j++)
                {
                    int beadId;
                    if (int.TryParse(allBeads[j], out beadId))
                    {
                        BqBeadData beadData = new BqBeadData();
                        beadData.bqItemId = bqItemId;
                        beadData.beadId = beadId;
                        beadData.sortIndex = 0;
                        // Example: bead 2001 on treasure 12 reads spirit row 200112. The pairing
                        // is unambiguous only while treasure ids stay below 100.
                        int beadCfgId = (beadId * msgId_1 + bqItemId);
                        TreasureWareSpiritDB beadDB = GetTreasureWareSpiritDB(beadCfgId);
                        if (beadDB != null)
                        {
                            string[] beadAttrs = beadDB._attributes.Split('|');
                            for (int beadIndex = 0; beadIndex < beadAttrs.Length; beadIndex++)
                            {
                                string[] beadAttr = beadAttrs[beadIndex].Split(';');

                                // Each '|' group "attrId;value" adds one attribute; baseValue
                                // starts equal to attrValue, and sortIndex comes from the
                                // attribute table when it has the id.
                                if (int.TryParse(beadAttr[0], out int beadAttrId) && int.TryParse(beadAttr[1], out int beadAttrValue))
                                {
                                    BqBeadAttrData attrData = new BqBeadAttrData();
                                    character_attributeDB attrDb = GetCharacter_AttributeDB(beadAttrId);
                                    if (attrDb != null)
                                    {
                                        attrData.sortIndex = attrDb._sort;
                                    }
                                    attrData.attrId = beadAttrId;
                                    attrData.attrValue = beadAttrValue;
                                    attrData.baseValue = beadAttrValue;
                                    beadData.attrDataList.Add(attrData);
                                }
                            }
                        }
                        cacheBqBeadData.Add(beadId, beadData);
                    }
                }
                allBqBeadDatas.Add(bqItemId, cacheBqBeadData);
            }
        }

        /// <summary>
        /// 获取【宝器配置文件DB】
        /// </summary>
        public TreasureWareCfgDB GetTreasureWareCfgDB(int key = 1)
        {
            // Key 1 is the default, and the position lists in this class all read row 1.
            return JsonDB.Get_TreasureWareCfgDB(key);
        }

        /// <summary>
        /// 获取【宝器升级配置文件DB】
        /// </summary>
        public TreasureWareLevelDB GetTreasureWareLevelDB(int key)
        {
            return JsonDB.Get_TreasureWareLevelDB(key);
        }

        /// <summary>
        /// 获取【宝器升星配置文件DB】
        /// </summary>
        public TreasureWareStarDB GetTreasureWareStarDB(int key)
        {
            return JsonDB.Get_TreasureWareStarDB(key);
        }

        /// <summary>
        /// 获取【宝器珠子配置文件DB】
        /// </summary>
        public TreasureWareSpiritDB GetTreasureWareSpiritDB(int key)
        {
            return JsonDB.Get_TreasureWareSpiritDB(key);
        }

        /// <summary>
        /// 获取【宝器合成配置文件DB】
        /// </summary>
        public TreasureWareFusionDB GetTreasureWareFusionDB(int key)
        {
            return JsonDB.Get_TreasureWareFusionDB(key);
        }

        /// <summary>
        /// 获取【宝器套装配置文件DB】
        /// </summary>
        public TreasureWareSuitDB GetTreasureWareSuitDB(int key)
        {
            return JsonDB.Get_TreasureWareSuitDB(key);
        }

        /// <summary>
        /// 获取【触发信息DB】
        /// </summary>
        /// <param name="buffTypeId"></param>
        /// <param name="buffLv"></param>
        public bufftriggerDB GetBufftriggerDB(int buffTypeId, int buffLv = 0)
        {
            // Delegates to DisplayGround, with the buff level defaulting to 0.
            return DisplayGround.GetBufftriggerDB(buffTypeId, buffLv);
        }

        /// <summary>
        /// 获取属性类型配置表
        /// </summary>
        /// <param name="key">类型ID</param>
        /// <returns></returns>
        public character_attributeDB GetCharacter_AttributeDB(int key)
        {
            return JsonDB.Get_character_attributeDB(key);
        }

        /// <summary>
        /// The body is empty, so no MyDebugLog call in this class writes anything, though each
        /// argument string is still built.
        /// </summary>
        public void MyDebugLog(string content = "") {
        }

        public void MyDebugError(string content = "")
        {
            // Errors go to LoggerHelper.Error with debugLogTitle in front.
            LoggerHelper.Error(debugLogTitle + content);
        }

        /// <summary>
        /// Message ids for SendMsg: the spirit inlay request is msgId_2, the request that carries a
        /// type, a treasure id, auto-buy and the inlay list.
        /// </summary>
        public enum EnumSendMsg
        {
            /// <summary>
            /// Holds the same value, 200, as msgId_2, so casting it to int picks the C_S_Fusion
            /// branch of SendMsg.
            /// </summary>
            聖靈鑲嵌請求 = msgId_2
        }
    }
}
