/*
 * Turns fashion-system server replies into local events and config-derived tables, builds the
 * reusable item and attribute rows of the fashion panels, and sorts owned and unowned outfits for
 * display. Each reply handler deserializes a protobuf message from the stream and rebroadcasts it
 * through MsgDispatch under one of the string keys declared here, so views subscribe to those keys
 * rather than to the network. The only reply that changes state here is the star list, which lands
 * in fashionInfoStarsTable; InitFashionInfoStars must seed that table first, because the refresh
 * only overwrites keys that already exist. Requests go out on the "fashion" Lua channel with
 * sub-ids 100 to 108.
 */
using ProtoBuf;
using System.Collections.Generic;
using System;
using UnityEngine;
using AllaNor;
using fashion;

namespace LogicLibrary
{
    public class FashionSystemPanelLogic : ModelBase
    {

        /// <summary>
        /// Per-item working record used only inside FashionSortShow: it copies id, state and star
        /// from a FashionData, keeps the input position in defaultSort as the final tie-breaker,
        /// and holds 0/1 flags for "can activate" and "can raise a star".
        /// </summary>
        public class FashionDataClass
        {
            public int fashionId;
            public int nState;
            public int nSort;
            public int nStar;
            public int defaultSort = 0;
            public int activeIs = 0;
            public int upStarIs = 0;

            public FashionData data;
        }
        
        /// <summary>
        /// The base initialization runs first, then the id lists are rebuilt from the loaded JSON
        /// tables.
        /// </summary>
        public override void Init()
        {
            base.Init();
            InitFashionId();
        }

        /// <summary>
        /// ClearFashionId runs first so that calling Init again does not append every config id a
        /// second time; the surface list then holds every fashionpartDB id and the suit list every
        /// fashionsuitDB id, in dictionary enumeration order.
        /// </summary>
        private void InitFashionId()
        {
            ClearFashionId();
            foreach(fashionpartDB part in JsonDB.fashionpartDBDict.Values)
            {
                fashionSurfaceList.Add(part._id);
            }
            foreach (fashionsuitDB suit in JsonDB.fashionsuitDBDict.Values)
            {
                fashionSuitList.Add(suit._id);
            }
        }

        /// <summary>
        /// Clears the three id lists after base disposal; Init refills the part and suit lists from
        /// config.
        /// </summary>
        public override void Dipsose()
        {
            base.Dipsose();
            ClearFashionId();
        }

        /// <summary>
        /// Empties all three id lists; InitFashionId fills only the part and suit lists from
        /// config.
        /// </summary>
        private void ClearFashionId()
        {
            fashionIllusionList.Clear();
            fashionSurfaceList.Clear();
            fashionSuitList.Clear();
        }


        /// <summary>
        /// Each list holds config ids as they come from JsonDB.
        /// </summary>
        public List<int> fashionIllusionList = new List<int>();
        public List<int> fashionSurfaceList = new List<int>();
        public List<int> fashionSuitList = new List<int>();


        /// <summary>
        /// key = fashion表的物质材料id；
        /// value = 当前星级；
        /// 时装列表信息时得到
        /// </summary>
        public Dictionary<int, int> fashionInfoStarsTable = new Dictionary<int, int>();

        /// <summary>
        /// 聊天气泡提示
        /// </summary>
        public const string ChatBgTip = "INFO_FASHION_CHATBG_SHOW";

        /// <summary>
        /// 套装提示
        /// </summary>
        public const string SuitTip = "TIP_FASHION_SUIT_TIP";

        /// <summary>
        /// Event keys for MsgDispatch; each Res/Update handler below sends its deserialized message
        /// under the key with the matching name, and the item-click keys are shared with the views.
        /// </summary>
        public const string FashionLeftItemData_ItemClick = "FashionLeftItemData_ItemClick";
        public const string FashionLeftSuitItemData_ItemClick = "FashionLeftSuitItemData_ItemClick";
        public const string FashionRightItemData_ItemClick = "FashionRightItemData_ItemClick";
        public const string FashionSystemPanel_ResPartInfo = "FashionSystemPanel_ResPartInfo";
        public const string FashionSystemPanel_ResSuitInfo = "FashionSystemPanel_ResSuitInfo";
        public const string FashionSystemPanel_ResRedPointInfo = "FashionSystemPanel_ResRedPointInfo";
        public const string FashionSystemPanel_UpdateFashionInfo = "FashionSystemPanel_UpdateFashionInfo";
        public const string FashionSystemPanel_UpdateSuitActAttrNum = "FashionSystemPanel_UpdateSuitActAttrNum";
        public const string FashionSystemPanel_UpdateHaloState = "FashionSystemPanel_UpdateHaloState";
        public const string FashionSystemPanel_ResFashionActAllAttr = "FashionSystemPanel_ResFashionActAllAttr";
        public const string FashionSystemPanel_GetAllSuitActNumberData = "FashionSystemPanel_GetAllSuitActNumberData";

        /// <summary>
        /// Each handler from here to ResGetAllSuitActNumberData follows one pattern: deserialize
        /// the typed server message from the stream, then broadcast it unchanged. Nothing is
        /// cached, so a listener that subscribes after the send does not receive it.
        /// </summary>
        public void ResPartInfo(System.IO.Stream stream)
        {
            S_C_ResHuanHuaZhuangBanInfo data = Global.ProtoDeserialize<S_C_ResHuanHuaZhuangBanInfo>(stream);

            MsgDispatch.SendMsg(FashionSystemPanel_ResPartInfo, data); 
        }


        public void ResSuitInfo(System.IO.Stream stream)
        {
            S_C_ResSuitInfo data = Global.ProtoDeserialize<S_C_ResSuitInfo>(stream);
            MsgDispatch.SendMsg(FashionSystemPanel_ResSuitInfo, data);
        }

        public void ResRedPointInfo(System.IO.Stream stream) {
            S_C_ResRedPointInfo data = Global.ProtoDeserialize<S_C_ResRedPointInfo>(stream);
            MsgDispatch.SendMsg(FashionSystemPanel_ResRedPointInfo, data);
        }

        public void UpdateFashionInfo(System.IO.Stream stream) {
            S_C_UpdateFashionInfo data = Global.ProtoDeserialize<S_C_UpdateFashionInfo>(stream);
            MsgDispatch.SendMsg(FashionSystemPanel_UpdateFashionInfo, data);
        }

        public void UpdateSuitActAttrNum(System.IO.Stream stream) {
            S_C_UpdateSuitActAttrNum data = Global.ProtoDeserialize<S_C_UpdateSuitActAttrNum>(stream);
            MsgDispatch.SendMsg(FashionSystemPanel_UpdateSuitActAttrNum, data);
        }

        public void UpdateHaloState(System.IO.Stream stream) {
            S_C_UpdateHaloState data = Global.ProtoDeserialize<S_C_UpdateHaloState>(stream);
            MsgDispatch.SendMsg(FashionSystemPanel_UpdateHaloState, data);
        }

        public void ResFashionActAllAttr(System.IO.Stream stream) {
            S_C_ResFashionActAllAttr data = Global.ProtoDeserialize<S_C_ResFashionActAllAttr>(stream);
            MsgDispatch.SendMsg(FashionSystemPanel_ResFashionActAllAttr, data);
        }
        public void ResGetAllSuitActNumberData(System.IO.Stream stream) {
            S_C_GetAllSuitActNumberData data = Global.ProtoDeserialize<S_C_GetAllSuitActNumberData>(stream);
            MsgDispatch.SendMsg(FashionSystemPanel_GetAllSuitActNumberData, data);
        }


        /// <summary>
        /// Overwrites star values only for keys that InitFashionInfoStars already put in the table;
        /// keys that are not already present are ignored. A null stream returns without changes.
        /// For each fashion in the list, both its activation material key and the star-up consume
        /// key of its star-0 attribute config (id * 1000, e.g. 4012 -&gt; 4012000) receive the
        /// reported star.
        /// </summary>
        public void RefreshFashionInfoStars(System.IO.Stream stream)
        {
            if (stream == null) return;

            S_C_FashionInfo data = Global.ProtoDeserialize<S_C_FashionInfo>(stream);

            fashionsystemDB s_db = null;
            fashionsystem_attri_csv_jsonDB a_db = null;

            if (data != null)
            {
                for (int i = 0; i < data.FashionList.Count; i++)
                {
                    s_db = JsonDB.Get_fashionsystemDB(data.FashionList[i].nFashionID);

                    // ContainsKey guards the write, so the key set never grows here and ambiguous
                    // keys removed during init stay absent.
                    if (s_db != null && fashionInfoStarsTable.ContainsKey(s_db._material_id._key))
                    {
                        fashionInfoStarsTable[s_db._material_id._key] = data.FashionList[i].nStar;
                    }

                    // The star-0 config row is looked up because its consume key is the one
                    // InitFashionInfoStars registered for this outfit.
                    a_db = JsonDB.Get_fashionsystem_attri_csv_jsonDB(data.FashionList[i].nFashionID * 1000);

                    if (a_db != null && fashionInfoStarsTable.ContainsKey(a_db._add_star_consume._key))
                    {
                        fashionInfoStarsTable[a_db._add_star_consume._key] = data.FashionList[i].nStar;
                    }

                }
            }
        }

        /// <summary>
        /// The order matters: the table is reset and re-seeded from config, then filled from the
        /// reply, so stars from an earlier reply do not survive a new full list.
        /// </summary>
        public void ResFashionInfoStars(System.IO.Stream stream)
        {
            InitFashionInfoStars();
            RefreshFashionInfoStars(stream);
        }

        /// <summary>
        /// Rebuilds the key set of fashionInfoStarsTable from config, with -1 as "no star received
        /// yet". Every outfit registers its material key and the consume key of its star-0
        /// attribute row, and any key that is claimed by more than one outfit is removed at the
        /// end. Example: outfit A has material 10 and consume 20, outfit B has material 10 and
        /// consume 30. A adds 10 and 20. B finds 10 already present and marks it for removal, and
        /// B's 30 is never added. The result is {20: -1}.
        /// </summary>
        public void InitFashionInfoStars()
        {
            List<int> needDelIdList = new List<int>();
            fashionInfoStarsTable.Clear();

            fashionsystemDB s_db = null;
            fashionsystem_attri_csv_jsonDB a_db = null;
            int mId = 0;

            foreach (KeyValuePair<int, fashionsystemDB> item in JsonDB.fashionsystemDBDict)
            {
                mId = item.Key;

                s_db = item.Value;

                // A key present at this point was claimed earlier in this loop by another outfit;
                // it is removed below, and this outfit's consume key is not added.
                if (fashionInfoStarsTable.ContainsKey(s_db._material_id._key))
                {
                    needDelIdList.Add(s_db._material_id._key);
                }
                else
                {
                    // The material key is written before the consume key is checked, so an outfit
                    // whose material and consume key are the same item (e.g. both 10) finds its
                    // own entry and is not marked for removal.
                    fashionInfoStarsTable[s_db._material_id._key] = -1;

                    // Same star-0 config id convention as RefreshFashionInfoStars; outfits without
                    // such a row register only their material key.
                    a_db = JsonDB.Get_fashionsystem_attri_csv_jsonDB(mId * 1000);

                    if (a_db != null)
                    {
                        if (!fashionInfoStarsTable.ContainsKey(a_db._add_star_consume._key))
                        {
                            fashionInfoStarsTable[a_db._add_star_consume._key] = -1;
                        }
                        else if (s_db._material_id._key != a_db._add_star_consume._key)
                        {
                            needDelIdList.Add(a_db._add_star_consume._key);
                        }
                    }
                }
            }


            // Removal waits until after the loop so that a later outfit can still detect a
            // conflict with a key that an earlier one registered. The ContainsKey check copes with
            // a key that was marked more than once.
            for (int i = 0; i < needDelIdList.Count; i++)
            {
                if (fashionInfoStarsTable.ContainsKey(needDelIdList[i]))
                {
                    fashionInfoStarsTable.Remove(needDelIdList[i]);
                }
            }
        }

        //检查左侧是否开放
        public bool CheckLeftIsOpen(int id, fashionpartDB db)
        {
            // The result depends only on the main character's level reaching the part's configured
            // open level; an equal level counts as open.
            if (Global.mInterClient.mMainCharacter.mLevel >= db._openLevel)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fills a UIGrid with one FashionSuitItemView per id, reusing existing children by index
        /// and instantiating rightItemPref only for extra rows; children beyond the list are hidden
        /// rather than destroyed, so a later call with more ids can reuse them. dic is cleared and
        /// refilled with id -&gt; view, and a repeated id keeps only its last view.
        /// </summary>
        public void InitRightItem(List<int> itemIdList, int typeId, UIGrid itemGrid, GameObject rightItemPref, Dictionary<int, FashionSuitItemView> dic, FashionSuitTypeItemView view)
        {
            dic.Clear();
            int num = itemGrid.transform.childCount;
            for (int i = 0; i < itemIdList.Count; i++)
            {
                FashionSuitItemView rightItem = null;
                // num is captured before any widget is added, so only the children that existed at
                // the start are reused.
                if (i < num)
                {
                    rightItem = itemGrid.transform.GetChild(i).GetComponent<FashionSuitItemView>();
                    ((Component)rightItem).gameObject.AFShow();
                }
                else
                {
                    rightItem = Global.AddWidget<FashionSuitItemView>(itemGrid.transform, rightItemPref);
                }

                // When the suit view carries a light weapon (lightWeaponID > 0), ids below 1000
                // are drawn from that weapon's data instead of their own config; all other ids use
                // Init, with mode 0 for typeId below 100 and 1 otherwise.
                if (view.lightWeaponID > 0 && itemIdList[i] < 1000)
                    rightItem.InitLightWeapon(view.lightWeaponID, view.lightWeaponModel, view.needItemType, view.needNum, view.lwIconName, view.weaponName);
                else
                    rightItem.Init(itemIdList[i], (typeId < 100) ? 0 : 1);

                dic[itemIdList[i]] = rightItem;
            }
            // childCount is read again here, so it counts the widgets just added; the loop starts
            // at the id count and hides only the leftover rows.
            for (int i = itemIdList.Count; i < itemGrid.transform.childCount; i++)
            {
                itemGrid.transform.GetChild(i).gameObject.AFHide();
            }
            // Asks the NGUI grid to lay its children out again, since rows were shown, hidden or
            // added.
            itemGrid.repositionNow = true;
        }


        /// <summary>
        /// Shows the attributes of the config row at typeId * 1000 + starLvl (e.g. 4012 and star 3
        /// give 4012003), one reused or created row per attribute column. Each row also gets the
        /// gain to the next star: the difference between the next row's value and this one when
        /// both rows have the same attribute key at the same index, otherwise 0. When the current
        /// row is missing, the grid is left exactly as it was.
        /// </summary>
        public void InitRightAttrItem(int typeId, int starLvl, UIGrid attrGrid, GameObject rightAttrItemPref, int state)
        {
            fashionsystem_attri_csv_jsonDB db = JsonDB.Get_fashionsystem_attri_csv_jsonDB(FashionGetAttrConfigId(typeId,starLvl));

            if (db != null)
            {
                fashionsystem_attri_csv_jsonDB nextDB = JsonDB.Get_fashionsystem_attri_csv_jsonDB(db._next_id);

                int num = attrGrid.transform.childCount;
                FashionAttrItemData attrItem = null;
                long nextValue;

                for (int j = 0; j < db._attributecolumn.Length; j++)
                {
                    if (j < num)
                    {
                        attrItem = attrGrid.transform.GetChild(j).GetComponent<FashionAttrItemData>();
                        ((Component)attrItem).gameObject.AFShow();
                    }
                    else
                    {
                        attrItem = Global.AddWidget<FashionAttrItemData>(attrGrid.transform, rightAttrItemPref);
                    }
                    nextValue = 0;
                    // A null nextDB (no next star configured) keeps nextValue at 0, so the row
                    // shows no increase.
                    if (nextDB != null && nextDB._attributecolumn[j]._key == db._attributecolumn[j]._key)
                    {
                        nextValue = nextDB._attributecolumn[j]._value - db._attributecolumn[j]._value;
                    }

                    attrItem.Init(db._attributecolumn[j]._key, db._attributecolumn[j]._value, db._next_id, nextValue, state);
                    // The GameObject name is set to a sort key derived from the attribute id; a
                    // grid that orders children by name then places attributes by that key instead
                    // of by column order.
                    attrItem.name = Global.GetAttrSortName(db._attributecolumn[j]._key);
                    
                }
                // Surplus rows left over from a config with more attributes are hidden and kept
                // for reuse.
                for (int str = db._attributecolumn.Length; str < attrGrid.transform.childCount; str++)
                {
                    attrGrid.transform.GetChild(str).gameObject.AFHide();
                }

                attrGrid.repositionNow = true;
            }
        }

        /// <summary>
        /// Shows the required material as a single pub item under parent: if the parent already has
        /// a child, its PubItemView is re-created with the new parameters, otherwise a new one is
        /// created there. Only child 0 is reused, so repeated calls keep one item per parent.
        /// </summary>
        public void InitPubItem(int typeId, int needNum, Transform parent)
        {
            UtilItemParam param = new UtilItemParam();
            param.mTypeID = typeId;
            param.mZipNum = needNum;
            param.freshNum = true;
            param.ShowNumInBag = true;
            param.mParent = parent;
            if (parent.childCount > 0)
            {
                parent.GetChild(0).GetComponent<PubItemView>().Create(param);
            }
            else
            {
                Global.uiMsgReceive.CreatPubItem(param);
            }
        }

        /// <summary>
        /// Attribute config ids pack the fashion id and star as typeId * 1000 + starLvl, e.g.
        /// (5012, 12) -&gt; 5012012; a star of 1000 or more would run into the next fashion id's
        /// range.
        /// </summary>
        public int FashionGetAttrConfigId(int typeId, int starLvl)
        {
            return typeId * 1000 + starLvl;
        }
        /// <summary>
        /// Returns true only when the current star's config row exists, has a next star (_next_id
        /// &gt; 0), and the bag or currency holds enough of its star-up cost; a missing row or the
        /// top star both return false.
        /// </summary>
        public bool CheckUpGradeMaterialEnough(int typeId, int starLvl)
        {
            int configId = FashionGetAttrConfigId(typeId, starLvl);

            LoggerHelper.Debug("时装系统==升星==ID==" + configId);
            fashionsystem_attri_csv_jsonDB db = JsonDB.Get_fashionsystem_attri_csv_jsonDB(configId);

            if (db != null)
            {

                LoggerHelper.Debug("时装系统==升星==" + db._next_id);
                if (db._next_id > 0)
                {
                    return CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(db._add_star_consume._key, db._add_star_consume._value, false);
                }
            }

            return false;
        }

        #region ReqInfo
        //请求面板界面的数据
        public void ReqInterfaceInfo(int modelId, int typeId)
        {
            C_S_ReqInterfaceInfo req = new C_S_ReqInterfaceInfo();
            req.nType = modelId;
            req.nParam1 = typeId;
            Global.SendLuaMsg<C_S_ReqInterfaceInfo>("fashion", 100, req);
        }

        /// <summary>
        /// Only the module type is sent; the answer is broadcast by ResRedPointInfo.
        /// </summary>
        public void ReqInterfaceRedPointInfo(int modelId)
        {
            C_S_ReqInterfaceRedPointInfo req = new C_S_ReqInterfaceRedPointInfo();
            req.nType = modelId;
            Global.SendLuaMsg<C_S_ReqInterfaceRedPointInfo>("fashion", 101, req);
        }

        public void ReqDressFashion(int id)
        {
            C_S_ReqDressFashion req = new C_S_ReqDressFashion();
            req.nFashionID = id;
            Global.SendLuaMsg<C_S_ReqDressFashion>("fashion", 102, req);
        }
        public void ReqDressSuit(int typeId)
        {
            C_S_ReqDressSuit req = new C_S_ReqDressSuit();
            req.nSuitID = typeId;
            Global.SendLuaMsg<C_S_ReqDressSuit>("fashion", 103, req);
        }
        public void ReqDressHalo(int typeId)
        {
            C_S_ReqDressHalo req = new C_S_ReqDressHalo();
            req.nSuitID = typeId;
            Global.SendLuaMsg<C_S_ReqDressHalo>("fashion", 104, req);
        }


        /// <summary>
        /// Unlike the other requests, this sends sub-id 105 straight through the client with an
        /// empty string body and no protobuf message.
        /// </summary>
        public void ReqAllAttr()
        {
            Global.mInterClient.LuaMsg("fashion",105, "");
        }

        /// <summary>
        /// typeId is sent as the fashion id whose star is to be raised; material checks are done
        /// locally by CheckUpGradeMaterialEnough, not here.
        /// </summary>
        public void ReqUpStar(int typeId)
        {
            C_S_ReqUpStar req = new C_S_ReqUpStar();
            req.nFashionID = typeId;
            Global.SendLuaMsg<C_S_ReqUpStar>("fashion", 106, req);
        }

        /// <summary>
        /// count is sent as the activation number for the suit id in typeId.
        /// </summary>
        public void ReqActSuitAttr(int typeId, int count)
        {
            C_S_ReqActSuitAttr req = new C_S_ReqActSuitAttr();
            req.nSuitID = typeId;
            req.nActNum = count;
            Global.SendLuaMsg<C_S_ReqActSuitAttr>("fashion", 107, req);
        }

        /// <summary>
        /// Sub-id 108 is sent with a null message; only the sub-id identifies the request.
        /// </summary>
        public void ReqGetAllSuitActNumberData()
        {
            Global.SendLuaMsg<C_S_ReqActSuitAttr>("fashion", 108, null);
        }

        #endregion


        /// <summary>
        /// Category codes, compared against GetItemType(id) = id / 1000, so weapon items fall in
        /// 1000-1999, head frame backgrounds in 20000-20999, chat bubbles in 21000-21999, and so
        /// on.
        /// </summary>
        public const int fashionWeaponIndex = 1;
        public const int fashionClothIndex = 2;
        public const int fashionWingIndex = 3;
        public const int fashionMountIndex = 4;
        public const int fashionFaZhenIndex = 5;
        public const int fashionTraceIndex = 7;
        public const int headIconBgIndex = 20;
        public const int chatBubbleIndex = 21;

        public const int fashionType_1 = 1;

        /// <summary>
        /// One sprite per tier of five stars, from lowest tier to highest; GetStarIconLevelName
        /// picks one of them.
        /// </summary>
        private readonly string[] starLevelSprNames = {"img_xing1","img_xingzise", "img_xingchengse", "img_xinghongse" };

        /// <summary>
        /// Picks the tier sprite for a star count: 1-5 gives index 0, 6-10 index 1, 11-15 index 2,
        /// and 16 or more index 3; zero or a negative count falls back to index 0. Example: 13
        /// stars -&gt; index 2.
        /// </summary>
        public string GetStarIconLevelName(int starNum)
        {
            string iconName = starLevelSprNames[0];
            if (starNum >= 1 && starNum <= 5)
            {
                iconName = starLevelSprNames[0];
            }
            else if (starNum >= 6 && starNum <= 10)
            {
                iconName = starLevelSprNames[1];
            }
            else if (starNum >= 11 && starNum <= 15)
            {
                iconName = starLevelSprNames[2];
            }
            else if (starNum >= 16 && starNum <= 20)
            {
                iconName = starLevelSprNames[3];
            }
            else if (starNum > 20)
            {
                iconName = starLevelSprNames[3];
            }

            return iconName;
        }

        /// <summary>
        /// Gives the number of stars to light inside the current tier of five: 1-5 map to
        /// themselves, and higher counts subtract the tier base, e.g. 13 -&gt; 3 and 20 -&gt; 5.
        /// Counts above 20 subtract 20 and are capped at 5 (27 -&gt; 5). Zero or a negative count
        /// gives 0.
        /// </summary>
        public int GetStarShowNum (int starNum)
        {
            int num = 0;

            if (starNum >= 1 && starNum <= 5)
            {
                num = starNum;
            }
            else
            if (starNum >= 6 && starNum <= 10)
            {
                num = starNum - 5;
            }
            else if (starNum >= 11 && starNum <= 15)
            {
                num = starNum - 10;
            }
            else if (starNum >= 16 && starNum <= 20)
            {
                num = starNum - 15;
            }
            else if (starNum > 20)
            {
                num = starNum - 20;
            }

            if (num >= 5)
                num = 5;

            return num;
        }

        /// <summary>
        ///Sort:从高到低（星级以配置为依据）：
        ///1）已激活且找到的（按星级）——》
        ///2）未激活且材料足够（可激活）的——》
        ///3）已激活可提升且材料足够的（按星级）——》
        ///4）已激活可提升且材料不足的（按星级）——》
        ///5）已激活不可提升（已20级）的（按星级）——》
        ///6）未激活且材料不足的
        /// </summary>
        /// <returns></returns>
        public List<FashionData> FashionSortShow(List<FashionData> fashionData, int Id)
        {
            // data starts as the caller's list but is only read; the result is always a new list.
            List<FashionData> data = fashionData;

            // When the part config for Id exists, its '|'-separated _param lists which fashion ids
            // to show and in what order. Each listed id keeps the first entry with that nID,
            // tokens that do not parse as integers are skipped, and entries not listed are
            // dropped. Example: _param "7|3" with data ids [3, 5, 7] gives [7, 3].
            fashionpartDB tad = JsonDB.Get_fashionpartDB(Id);
            if(tad != null)
            {
                string[] fList = tad._param.Split('|');
                List<FashionData> findList = new List<FashionData>();
                for(int i = 0; i < fList.Length; i++)
                {
                    for(int j = 0; j < data.Count; j++)
                    {
                        FashionData fe = data[j];
                        if(fashionData != null && int.TryParse(fList[i], out int fId))
                        {
                            if(fe.nID == fId)
                            {
                                findList.Add(fe);
                                break;
                            }
                        }
                    }
                }
                data = findList;
            }       
            List<FashionDataClass> fDataClassList = new List<FashionDataClass>();

            int activeIs,upStarIs;
            for (int i = 0; i < data.Count; i++)
            {
                FashionDataClass fDataClass = new FashionDataClass();
                fDataClass.fashionId = data[i].nID;
                fDataClass.nState = data[i].nState;
                fDataClass.nStar = data[i].nStar;
                fDataClass.data = data[i];
                // The position after filtering, so config order settles ties in the sort below.
                fDataClass.defaultSort = i;

                activeIs = 0; upStarIs = 0;

                fashionsystemDB sDB = JsonDB.Get_fashionsystemDB(fDataClass.fashionId);

                // Activation is checked only for unowned entries (nState <= 0) whose fashion type
                // is not 1, against the activation material count.
                if (fDataClass.nState <= 0 && sDB._fashionType != 1)
                {
                    activeIs = CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(sDB._material_id._key, sDB._material_id._value, false)  ? 1 : 0;
                }


                fashionsystem_attri_csv_jsonDB db = JsonDB.Get_fashionsystem_attri_csv_jsonDB(FashionGetAttrConfigId(fDataClass.fashionId, fDataClass.nStar));

                // A star-up is possible only if the current star's row has a next star, the
                // fashion has no time limit (_time <= 0), its type is not 1, and the star-up cost
                // is in the bag.
                if (db != null && db._next_id > 0 && sDB._time <= 0 && sDB._fashionType != 1)
                {
                    upStarIs = CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(db._add_star_consume._key, db._add_star_consume._value, false) ? 1 : 0;
                }

                fDataClass.activeIs = activeIs;
                fDataClass.upStarIs = upStarIs;

                // Sort keys, ordered from highest to lowest in the sort below: 6 for state 2, 5
                // for unowned but activatable, 4 for owned and star-up affordable, 3 for other
                // owned entries, 1 for unowned and not activatable.
                if (fDataClass.nState <= 0)
                {
                    if (fDataClass.activeIs > 0)
                    {
                        fDataClass.nSort = 5;
                    }
                    else
                    {
                        fDataClass.nSort = 1;
                    }
                }

                else if (fDataClass.nState == 2)
                {
                    fDataClass.nSort = 6;
                }
                else if (fDataClass.upStarIs > 0)
                {
                    fDataClass.nSort = 4;
                }
                else
                {
                    fDataClass.nSort = 3;
                }

                fDataClassList.Add(fDataClass);
            }

            // Orders by nSort from high to low. Only entries that both have key 3 are ordered by
            // star from high to low before position, and every other tie falls back to
            // defaultSort. Example: [3 star 7, 4, 3 star 12, 1] becomes [4, 3 star 12, 3 star 7,
            // 1]. List.Sort is not stable, so the defaultSort tie-break is what keeps equal
            // entries in config order.
            fDataClassList.Sort(delegate (FashionDataClass data1, FashionDataClass data2) {
                
                if (data1.nSort == 3 && data1.nSort == data2.nSort)
                {
                    if (data1.nStar != data2.nStar)
                        return -data1.nStar.CompareTo(data2.nStar);
                    else
                        return data1.defaultSort.CompareTo(data2.defaultSort);
                }
                else
                {
                    if (data1.nSort != data2.nSort)
                        return -data1.nSort.CompareTo(data2.nSort);
                    else
                        return data1.defaultSort.CompareTo(data2.defaultSort);
                }
            });

            // The sorted wrapper records are unwrapped back to the original FashionData objects.
            List<FashionData> dataList = new List<FashionData>();

            for (int i = 0; i < fDataClassList.Count; i++)
            {
                dataList.Add(fDataClassList[i].data);
            }

            data = dataList;

            return data;
        }

        /// <summary>
        /// Maps a category code to a panel type: 1 for mount, FaZhen and trace, 2 for weapon,
        /// cloth, wing, head frame background and chat bubble, and 0 for any other code.
        /// </summary>
        public int GetPartPanelType(int typeId)
        {
            int panelType = 0;
            switch (typeId)
            {
                case fashionMountIndex:
                case fashionFaZhenIndex:
                case fashionTraceIndex:
                    panelType = 1;
                    break;
                case fashionWeaponIndex:
                case fashionClothIndex:
                case fashionWingIndex:
                case headIconBgIndex:
                case chatBubbleIndex:
                    panelType = 2;
                    break;
                default:
                    panelType = 0;
                    break;
            }
            return panelType;
        }
        /// <summary>
        /// 1：幻装
        /// 2：时装
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int GetSuitShowType(int id)
        {
            // The category comes from the id's thousands (id / 1000). Mount maps to 1, weapon,
            // cloth, wing, FaZhen and trace map to 2, and head frame background, chat bubble and
            // unknown categories fall through to 0. FaZhen and trace are grouped differently here
            // than in GetPartPanelType.
            int type = GetItemType(id);
            switch (type)
            {
                case fashionMountIndex:
                    return 1;
                case fashionWeaponIndex:
                case fashionClothIndex:
                case fashionWingIndex:
                case fashionFaZhenIndex:
                case fashionTraceIndex:
                    return 2;
                case headIconBgIndex:
                case chatBubbleIndex:
                    break;
                default:
                    break;
            }
            return 0;
        }

        /// <summary>
        /// 根据itemId获得套装类型名
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string GetSuitShowTypeName(int id)
        {
            // A part config with this exact id supplies its own name first; only ids without one
            // fall back to the localized name of the id's category, and an unknown category gives
            // an empty string.
            fashionpartDB db = JsonDB.Get_fashionpartDB(id);
            if (db != null)
            {
                return db._name;
            }
            int type = GetItemType(id);
            switch (type)
            {
                case headIconBgIndex:
                    return Global.GetTip("F_S_P_L_11373");  //"头像框套装";
                case chatBubbleIndex:
                    return Global.GetTip("F_S_P_L_11374");  //"聊天气泡套装"
                case fashionMountIndex:
                    return Global.GetTip("S_O_U_11154");  //"坐骑套装";
                case fashionFaZhenIndex:
                    return Global.GetTip("S_O_U_11156");  //"法阵套装";
                case fashionTraceIndex:
                    return Global.GetTip("F_S_P_L_11375");  //"足迹套装";
                case fashionWeaponIndex:
                    return Global.GetTip("G_10445"); //"武器套装";
                case fashionClothIndex:
                    return Global.GetTip("G_10447"); //"服装套装";
                case fashionWingIndex:
                    return Global.GetTip("D_C_L_10724"); //"翅膀套装";
                default:
                    return "";
            }
        }

        /// <summary>
        /// 获得schema表id的第一位
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int GetItemType(int id)
        {
            // Integer division drops the last three digits, e.g. 4012 -> 4 and 21003 -> 21; ids
            // below 1000 give 0, which matches no category constant.
            return id / 1000;
        }
        /// <summary>
        /// 根据右侧点击部位切换面板1：幻化 2：时装
        /// </summary>
        /// <param name="id"></param>
        public void OpenPartPanel(int id)
        {
            // Opens a panel chosen by category with the full id passed through. Mount, FaZhen and
            // trace open 103502, wing 103503, chat bubble 103504, head frame background 103505,
            // and weapon, cloth and any unknown category keep the default 103501.
            int type = GetItemType(id);
            int panel = 103501;
            switch (type)
            {
                case fashionMountIndex:
                    panel = 103502;
                    break;
                case fashionFaZhenIndex:
                    panel = 103502;
                    break;
                case fashionTraceIndex:
                    panel = 103502;
                    break;
                case fashionWeaponIndex:
                    panel = 103501;
                    break;
                case fashionClothIndex:
                    break;
                case fashionWingIndex:
                    panel = 103503;
                    break;
                case headIconBgIndex:
                    panel = 103505;
                    break;
                case chatBubbleIndex:
                    panel = 103504;
                    break;
                default:
                    break;
            }
            SystemOpenUtil.OpenPanel(panel, id);
        }
        /// <summary>
        /// 设置UIScrollView相应的上下滚动
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="dic"></param>
        /// <param name="delta"></param>
        public void SetScroll(UIScrollView sv, UtilScrollDic dic = UtilScrollDic.Up, float delta = 200)
        {
            // Does nothing for a null view or the None direction; otherwise the enum's integer
            // value multiplied by delta is passed to Scroll, so the enum value sets the sign and
            // size of the move.
            if (sv != null && dic != UtilScrollDic.None)
            {
                sv.Scroll((int)dic * delta);
            }
        }
        /// <summary>
        /// 获取部位上传数据前两位是type 后面是id
        /// </summary>
        /// <param name="typeId"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public int GetPartOpenParam(int itemType, int id = 0)
        {
            // Packs the category above the id as itemType * 100000 + id, e.g. (4, 4012) -> 404012.
            // The category can be read back with / 100000 only while id stays below 100000, and id
            // defaults to 0 for a category-only value.
            return itemType * 100000 + id;
        }
    }
}
