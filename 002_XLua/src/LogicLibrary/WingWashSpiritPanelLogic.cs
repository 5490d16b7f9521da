/*
 * Client-side model for the wing wash-spirit feature. InitRandQualityData must run first: it
 * resets all state, builds per-id quality range tables from JsonDB.washSpiritDBDict, then requests
 * panel data. Four request methods send payloads under systemName with message ids 100 to 400. Two
 * receive methods upsert server entries into unlockWashSpiritData, re-sort it by nId and broadcast
 * an event through MsgDispatch. The query methods classify attribute values against the range
 * tables, and they parse the suit strings in washSpiritDB rows to count qualifying attributes and
 * build suit tooltip text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AllaNor;
using UnityEngine;
using WingWashSpirit;
using DG.Tweening;

namespace LogicLibrary
{
    /// <summary>
    /// Shared model that holds the range tables and the unlocked entries the panel reads. Its state
    /// is only valid after InitRandQualityData has run and at least one server reply has arrived.
    /// </summary>
    public class WingWashSpiritPanelLogic : ModelBase
    {
        /// <summary>
        /// Prefix added to every log line written by MyDebug.
        /// </summary>
        public const string WingWashSpiritPanelDebugTitle = "翅膀洗灵==";
        /// <summary>
        /// First argument to every Global.SendLuaMsg call in this class; it groups the four message
        /// ids below under one system.
        /// </summary>
        public const string systemName = "WingWashSpirit";

        /// <summary>
        /// Message ids: 100 asks for panel data, 200 unlocks, 300 washes and 400 locks an
        /// attribute.
        /// </summary>
        public const int msgId_1 = 100;
        public const int msgId_2 = 200;
        public const int msgId_3 = 300;
        public const int msgId_4 = 400;

        /// <summary>
        /// InitPanelShow is dispatched after a full panel reply, and UpdateLeftItemData after a
        /// single-entry reply.
        /// </summary>
        public const string InitPanelShow = "InitPanelShow";
        public const string UpdateLeftItemData = "UpdateLeftItemData";

        public const string ClickLeftItem = "ClickLeftItem";
        public const string WingWashSpiritPanel_UpdateCostItemShowR = "WingWashSpiritPanel_UpdateCostItemShowR";
        /// <summary>
        /// Prefix of the per-day PlayerPrefs key that InitRandQualityData reads to set
        /// callBugCountTip.
        /// </summary>
        public const string WingWashSpiritPanel_TiXing = "WingWashSpiritPanel_TiXing";


        public const int modelSystemID = 123403;

        /// <summary>
        /// Quality levels 1 to 5. They are the second-level keys of randQualityDataDic and the
        /// values GetRandQualityType returns.
        /// </summary>
        public const int attributeQuality_1 = 1;
        public const int attributeQuality_2 = 2;
        public const int attributeQuality_3 = 3;
        public const int attributeQuality_4 = 4;
        public const int attributeQuality_5 = 5;

        /// <summary>
        /// Maps config _id to quality level to attribute id to a "min-max" string. For example,
        /// blue segment "7;10;20" becomes randQualityDataDic[id][2][7] = "10-20".
        /// </summary>
        public Dictionary<int, Dictionary<int, Dictionary<int, string>>> randQualityDataDic = new Dictionary<int, Dictionary<int, Dictionary<int, string>>>();
        /// <summary>
        /// Server entries keyed by nId. A key being present is what GetIsUnlock and IsUnlock treat
        /// as unlocked. SortUnlockWashSpiritData replaces this instance after every update, so a
        /// reference to an older dictionary goes stale.
        /// </summary>
        public Dictionary<int, singWashleSpiritNode> unlockWashSpiritData = new Dictionary<int, singWashleSpiritNode>();
        /// <summary>
        /// Every config _id, in the enumeration order of JsonDB.washSpiritDBDict.Values.
        /// </summary>
        public List<int> allIdList = new List<int>();
        /// <summary>
        /// Holds 0 or 1. It is loaded from PlayerPrefs in InitRandQualityData and overwritten by
        /// GRequestWashSpiritConfirm.
        /// </summary>
        public int callBugCountTip = 1;

        public void MyDebug(string content = "")
        {
            // Joins the fixed title and the content into one debug log line.
            LoggerHelper.Debug(StringHelper.BuildString(WingWashSpiritPanelDebugTitle, content));
        }

        #region Net

        //请求界面数据
        public void RequestWashSpiritPanelData()
        {
            // The panel request carries no data, so an empty string is sent as the payload.
            Global.SendLuaMsg<string>(systemName, msgId_1, "");
            MyDebug("请求界面数据");
        }
        //请求解封
        public void RequestUnlockAttrPos(int id)
        {
            // Unlock request for one config id, sent under message id 200.
            var data = new C_S_UnlockAttrPos();
            data.nId = id;
            Global.SendLuaMsg<C_S_UnlockAttrPos>(systemName, msgId_2, data);
            MyDebug("请求解封");
        }
        //请求洗灵
        public void RequestWashSpirit(int id, int nUseItemId, int autoBuyIs = 0)
        {
            // Wash request under message id 300. autoBuyIs defaults to 0 and goes straight into
            // nAutoBuy.
            var data = new C_S_WashSpirit();
            data.nId = id;
            data.nUseItemId = nUseItemId;
            data.nAutoBuy = autoBuyIs;
            Global.SendLuaMsg<C_S_WashSpirit>(systemName, msgId_3, data);
            MyDebug("请求洗灵==autoBuyIs-->" + autoBuyIs);
        }
        //请求锁定 type位置属性 pos圆点，1开始
        public void RequestLockAttr(int id, int type, int pos)
        {
            // Lock request under message id 400. id, type and pos are copied unchanged into the
            // message.
            var data = new C_S_LockAttr();
            data.nId = id;
            data.nType = type;
            data.nPos = pos;
            Global.SendLuaMsg<C_S_LockAttr>(systemName, msgId_4, data);
            MyDebug("请求锁定");
        }
        //返回界面数据
        public void ReceiveWingWashSpiritPanel(Stream cmd)
        {
            // ProtoDeserialize may yield null. In that case the dictionary is left untouched, but
            // InitPanelShow is still dispatched with null, so listeners must handle a null
            // payload.
            var data = Global.ProtoDeserialize<S_C_WingWashSpiritPanel>(cmd);
            if (data != null)
            {
                for (int i = 0; i < data.list.Count; i++)
                {
                    // This is an upsert: entries the server omits from this list stay in the
                    // dictionary and are not removed.
                    if (unlockWashSpiritData.ContainsKey(data.list[i].nId))
                    {
                        unlockWashSpiritData[data.list[i].nId] = data.list[i];
                    }
                    else
                    {
                        unlockWashSpiritData.Add(data.list[i].nId, data.list[i]);
                    }
                }
                // Re-sorting after the merge keeps the dictionary in ascending nId order for
                // anyone enumerating it.
                SortUnlockWashSpiritData();
            }
            MyDebug("返回界面数据");
            // The whole deserialized message is dispatched, not the merged dictionary.
            MsgDispatch.SendMsg(InitPanelShow,data);
        }
        //返回单个数据
        public void UpdateWashSpiritData(Stream cmd)
        {
            var data = Global.ProtoDeserialize<S_C_WashSpirit>(cmd);

            // Upserts the single entry carried in newInfo, keyed by its own nId, so washing and
            // unlocking both refresh one entry in place.
            if (unlockWashSpiritData.ContainsKey(data.newInfo.nId))
            {
                unlockWashSpiritData[data.newInfo.nId] = data.newInfo;
            }
            else
            {
                unlockWashSpiritData.Add(data.newInfo.nId, data.newInfo);
            }
            SortUnlockWashSpiritData();
            MyDebug("返回单个数据");
            // Listeners receive the full S_C_WashSpirit message, which includes newInfo.
            MsgDispatch.SendMsg(UpdateLeftItemData, data);
        }

        #endregion


        public void InitRandQualityData()
        {
            DateTime time = DateTime.Now;
            // DayOfYear gives a key that changes daily. The same day number in a later year maps
            // to the same key again.
            int nowDay = time.DayOfYear;
            // For example, if the key "WingWashSpiritPanel_TiXing45" holds "0", the value is 0. A
            // missing key or any other stored value gives 1.
            callBugCountTip = PlayerPrefs.GetString(WingWashSpiritPanel_TiXing + nowDay, "1") == "0" ? 0 : 1;

            // Every table is rebuilt from scratch, so calling this again does not hit
            // duplicate-key exceptions from the Add calls below.
            unlockWashSpiritData = new Dictionary<int, singWashleSpiritNode>();
            //attr;attrMin;attrMax|attr;attrMin;attrMax
            randQualityDataDic = new Dictionary<int, Dictionary<int, Dictionary<int, string>>>();
            allIdList = new List<int>();
            // For each config row, one quality-to-range table is built from its five rand strings.
            foreach (var pra in JsonDB.washSpiritDBDict.Values)
            {
                allIdList.Add(pra._id);
                Dictionary<int, Dictionary<int, string>> spiriteData = new Dictionary<int, Dictionary<int, string>>();
                Dictionary<int, string> attributeQualityDic0 = new Dictionary<int, string>();
                // The format is "attr;min;max|attr;min;max". Empty segments, such as one after a
                // trailing '|', are skipped. Each kept segment needs three ';' fields, and a
                // repeated attr id within one string makes Dictionary.Add throw.
                string[] randStr1 = pra._rand_green.Split('|');
                for (int i = 0; i < randStr1.Length; i++)
                {
                    if (!string.IsNullOrEmpty(randStr1[i]))
                    {
                        string[] str2 = randStr1[i].Split(';');
                        int attrId = AFUtil.ParseInt(str2[0]);
                        int attrMin = AFUtil.ParseInt(str2[1]);
                        int attrMax = AFUtil.ParseInt(str2[2]);
                        // Stored as text, for example "5;100;300" becomes key 5 with "100-300".
                        // GetRandQualityType splits this back on '-', so min and max must be
                        // non-negative for the values to round-trip.
                        attributeQualityDic0.Add(attrId, attrMin + "-" + attrMax);
                    }
                }

                foreach (int atkey in attributeQualityDic0.Keys)
                {
                    MyDebug("随机绿品质数据==attrId-->" + atkey.ToString() + " " + attributeQualityDic0[atkey]);
                }
                // Green ranges are stored under quality 1. The same parse repeats below for blue
                // (2), purple (3), orange (4) and red (5).
                spiriteData.Add(attributeQuality_1, attributeQualityDic0);

                Dictionary<int, string> attributeQualityDic1 = new Dictionary<int, string>();
                string[] randStr2 = pra._rand_blue.Split('|');
                for (int i = 0; i < randStr2.Length; i++)
                {
                    if (!string.IsNullOrEmpty(randStr2[i]))
                    {
                        string[] str2 = randStr2[i].Split(';');
                        int attrId = AFUtil.ParseInt(str2[0]);
                        int attrMin = AFUtil.ParseInt(str2[1]);
                        int attrMax = AFUtil.ParseInt(str2[2]);
                        attributeQualityDic1.Add(attrId, attrMin + "-" + attrMax);
                    }
                }
                foreach (int atkey in attributeQualityDic1.Keys)
                {
                    MyDebug("随机蓝品质数据==attrId-->" + atkey.ToString() + " " + attributeQualityDic1[atkey]);
                }
                spiriteData.Add(attributeQuality_2, attributeQualityDic1);

                Dictionary<int, string> attributeQualityDic2 = new Dictionary<int, string>();
                string[] randStr3 = pra._rand_purple.Split('|');
                for (int i = 0; i < randStr3.Length; i++)
                {
                    if (!string.IsNullOrEmpty(randStr3[i]))
                    {
                        string[] str2 = randStr3[i].Split(';');
                        int attrId = AFUtil.ParseInt(str2[0]);
                        int attrMin = AFUtil.ParseInt(str2[1]);
                        int attrMax = AFUtil.ParseInt(str2[2]);
                        attributeQualityDic2.Add(attrId, attrMin + "-" + attrMax);
                    }
                }
                foreach (int atkey in attributeQualityDic2.Keys)
                {
                    MyDebug("随机紫品质数据==attrId-->" + atkey.ToString() + " " + attributeQualityDic2[atkey]);
                }
                spiriteData.Add(attributeQuality_3, attributeQualityDic2);

                Dictionary<int, string> attributeQualityDic3 = new Dictionary<int, string>();
                string[] randStr4 = pra._rand_orange.Split('|');
                for (int i = 0; i < randStr4.Length; i++)
                {
                    if (!string.IsNullOrEmpty(randStr4[i]))
                    {
                        string[] str2 = randStr4[i].Split(';');
                        int attrId = AFUtil.ParseInt(str2[0]);
                        int attrMin = AFUtil.ParseInt(str2[1]);
                        int attrMax = AFUtil.ParseInt(str2[2]);
                        attributeQualityDic3.Add(attrId, attrMin + "-" + attrMax);
                    }
                }

                foreach (int atkey in attributeQualityDic3.Keys)
                {
                    MyDebug("随机橙品质数据==attrId-->" + atkey.ToString() + " " + attributeQualityDic3[atkey]);
                }
                spiriteData.Add(attributeQuality_4, attributeQualityDic3);

                Dictionary<int, string> attributeQualityDic4 = new Dictionary<int, string>();
                string[] randStr5 = pra._rand_red.Split('|');
                for (int i = 0; i < randStr5.Length; i++)
                {
                    if (!string.IsNullOrEmpty(randStr5[i]))
                    {
                        string[] str2 = randStr5[i].Split(';');
                        int attrId = AFUtil.ParseInt(str2[0]);
                        int attrMin = AFUtil.ParseInt(str2[1]);
                        int attrMax = AFUtil.ParseInt(str2[2]);
                        attributeQualityDic4.Add(attrId, attrMin + "-" + attrMax);
                    }
                }
                foreach (int atkey in attributeQualityDic4.Keys)
                {
                    MyDebug("随机红品质数据==attrId-->" + atkey.ToString() + " " + attributeQualityDic4[atkey]);
                }
                spiriteData.Add(attributeQuality_5, attributeQualityDic4);
                // Keyed by config _id; a duplicate _id would throw here.
                randQualityDataDic.Add(pra._id, spiriteData);
            }
            // The request goes out only after the range tables exist, so quality lookups made
            // while handling the reply find their ranges.
            RequestWashSpiritPanelData();
        }

        public List<singWashleSpiritNode> SortUnlockWashSpiritData()
        {
            // Copies the values, sorts them by nId ascending, then rebuilds the dictionary by
            // inserting in that order. The returned list is the explicitly sorted sequence.
            List<singWashleSpiritNode> sortList = new List<singWashleSpiritNode>();
            foreach (var pra in unlockWashSpiritData.Values)
            {
                sortList.Add(pra);
            }
            sortList.Sort((singWashleSpiritNode a, singWashleSpiritNode b) => {
                return a.nId.CompareTo(b.nId);
            });

            // A new instance replaces the old one; its contents are the same entries, reinserted
            // in sorted order.
            unlockWashSpiritData = new Dictionary<int, singWashleSpiritNode>();
            for (int i = 0; i < sortList.Count; i++)
            {
                unlockWashSpiritData.Add(sortList[i].nId, sortList[i]);
            }
            return sortList;
        }

        public singWashleSpiritNode GetSingWashleSpiritNode(int id = 0)
        {
            // Returns null when the id has no server entry. The default id 0 is looked up like any
            // other key.
            singWashleSpiritNode data = null;
            if (unlockWashSpiritData.ContainsKey(id))
            {
                data = unlockWashSpiritData[id];
            }
            return data;
        }

        //判断属性是什么级别1绿2蓝3紫4橙5红
        public int GetRandQualityType(int id, int attrId, Int64 attrValue)
        {
            // Green (1) is returned when the id has no table, the attribute appears in no quality,
            // or the value lies outside every configured range.
            int qualityType = 1;
            if (randQualityDataDic.ContainsKey(id))
            {
                Dictionary<int, Dictionary<int, string>> spiriteData = randQualityDataDic[id];
                // Qualities are scanned in insertion order, 1 to 5, and the first range containing
                // the value wins, with both bounds inclusive. For example, with blue 10-20 and
                // purple 20-30, a value of 20 gives 2.
                foreach (int attrqual in spiriteData.Keys)
                {
                    Dictionary<int, string> attributeMinMaxDic = spiriteData[attrqual];
                    foreach (int atkey in attributeMinMaxDic.Keys)
                    {
                        if (atkey == attrId)
                        {
                            // Undoes the "min-max" text built in InitRandQualityData, so the value
                            // is compared against both ends of the range.
                            string[] attrMinMax = attributeMinMaxDic[atkey].Split('-');
                            if (attrValue >= AFUtil.ParseInt(attrMinMax[0])
                                && attrValue <= AFUtil.ParseInt(attrMinMax[1]))
                            {
                                return attrqual;
                            }
                        }
                    }
                }

            }
            return qualityType;
        }

        public string GetRandQualityTypeIconName(int id, int attrId, Int64 attrValue)
        {
            string iconName = "img_xyxl_jindutiaolv1";
            // Maps quality 1 to 5 onto sprite names for green, blue, purple, yellow and red. Any
            // other value keeps the green name.
            int qtype = GetRandQualityType(id, attrId, attrValue);
            if (qtype == 1)
            {
                iconName = "img_xyxl_jindutiaolv1";
            }
            else if (qtype == 2)
            {
                iconName = "img_xyxl_jindutiaolan1";
            }
            else if (qtype == 3)
            {
                iconName = "img_xyxl_jindutiaozi1";
            }
            else if (qtype == 4)
            {
                iconName = "img_xyxl_jindutiaohuang1";
            }
            else if (qtype == 5)
            {
                iconName = "img_xyxl_jindutiaohong1";
            }
            return iconName;
        }

        public int GetOpenLimit(int id)
        {
            // Falls back to 1 when there is no config row for the id.
            int limitNum = 1;
            washSpiritDB _waashspiritDB = GetWashSpiritDB(id);
            if (_waashspiritDB != null)
            {
                limitNum = _waashspiritDB._open_limit;
            }
            return limitNum;
        }

        public washSpiritDB GetWashSpiritDB(int id)
        {
            // Thin wrapper, so every config read in this class goes through one lookup.
            return JsonDB.Get_washSpiritDB(id);
        }

        public bool GetIsUnlock(int id)
        {
            // True once the server has sent an entry for the id. IsUnlock below gives the same
            // result.
            bool isLock = false;
            if (unlockWashSpiritData.ContainsKey(id))
            {
                isLock = true;
            }
            return isLock;
        }

        public string GetSuitAttribute(int id, int suitAttributeIndex)
        {
            // Builds tooltip text for one suit tier. It puts a progress header first, then lists
            // the tier's attributes, then adds any wing bonus, and finally wraps the text by
            // whether the tier is met. An empty string is returned when there is no config row.
            string tip = "";
            washSpiritDB _waashspiritDB = GetWashSpiritDB(id);
            if (_waashspiritDB != null)
            {
                // Tiers in _suit_attr are separated by '_', and each tier holds
                // "attr;value|attr;value". An out-of-range index leaves the tier empty, so no
                // attributes are appended.
                string[] suit_ArrStr = _waashspiritDB._suit_attr.Split('_');
                string keyVlueStr = "";
                if (suitAttributeIndex < suit_ArrStr.Length)
                {
                    keyVlueStr = suit_ArrStr[suitAttributeIndex];
                }

                // The tier string is "quality;count", for example "4;2" gives need = 2.
                // suitAttributeIndex must fall within the tiers of _attrActiveLimtNum, because an
                // empty string has no field [1] and indexing it throws.
                int need = AFUtil.ParseInt(GetSuitAttributeActiveLimitNum(id, suitAttributeIndex).Split(';')[1]);
                int curNum = GetCurSuitAttributeTypeActiveNum(id, suitAttributeIndex);
                // The count is capped so progress reads, for example, 2/2 rather than 3/2.
                if (curNum > need)
                {
                    curNum = need;
                }
                string qualityName = GetSuitAttributeColorName(id, suitAttributeIndex);
                string[] statrStr = new string[] { keyVlueStr };
                if (keyVlueStr.Contains("|"))
                {
                    statrStr = keyVlueStr.Split('|');
                }
                // The header receives need, the colour name, and the progress as current and
                // needed counts.
                tip = Global.GetTip("WingWashSpiritPanel_Tip_1", need, qualityName, curNum,need);
                for (int i = 0; i < statrStr.Length; i++)
                {
                    if (!string.IsNullOrEmpty(statrStr[i]))
                    {
                        string[] _statStr = statrStr[i].Split(';');
                        int _attrId = AFUtil.ParseInt(_statStr[0]);
                        int _attrValue = AFUtil.ParseInt(_statStr[1]);
                        string douhao = "";
                        // A comma separates each attribute from the next; the last entry gets
                        // none.
                        if (i != statrStr.Length - 1)
                        {
                            douhao = ",";
                        }
                        string _attrName = Global.GetAttributeNameWithSpace(_attrId);
                        string _attrValueStr = Global.GetAttributeNum(_attrId, _attrValue, false, 1);
                        tip = StringHelper.BuildString(tip, _attrName, "+", _attrValueStr, douhao);
                    }
                }

                // The tier's "quality;count" pair is compared with each "quality;count;value"
                // entry in _suit_add_wing; every matching entry appends a bonus.
                string[] suitArr = GetSuitAttributeColorType(id, suitAttributeIndex).Split(';');
                string[] addWingStr = _waashspiritDB._suit_add_wing.Split('|');
                for (int i = 0; i < addWingStr.Length; i++)
                {                        
                    if (!string.IsNullOrEmpty(addWingStr[i]))
                    {
                        string[] _addWingStr = addWingStr[i].Split(';');
                                                    
                        if (AFUtil.ParseInt(suitArr[0]) == AFUtil.ParseInt(_addWingStr[0]) 
                            && AFUtil.ParseInt(suitArr[1]) == AFUtil.ParseInt(_addWingStr[1]))
                        {
                            string _attrName = Global.GetTip("WingWashSpiritPanel_Tip_23");
                            // The value is stored in hundredths of a percent. 250 gives "2.5%",
                            // 1234 gives "12.34%" and 500 gives "5.0%", because "0.0#" keeps one
                            // or two decimals.
                            float _attrValuetemp = AFUtil.ParseInt(_addWingStr[2])/100f;
                            string _attrValueStr = _attrValuetemp.ToString("0.0#")+"%";
                            tip = StringHelper.BuildString(tip,",", _attrName, _attrValueStr);
                        }

                    }
                }

                // Because curNum was capped, this check holds only when curNum equals need. Tip_2
                // wraps a met tier and Tip_3 one that is not yet met.
                if (curNum >= need)
                {
                    tip = Global.GetTip("WingWashSpiritPanel_Tip_2", tip);
                }
                else
                {
                    tip = Global.GetTip("WingWashSpiritPanel_Tip_3",tip);
                }
            }
            return tip;
        }

        public string GetSuitAttributeActiveLimitNum(int id, int suitAttributeIndex)
        {
            // Returns the raw "quality;count" string for the tier, or "" when there is no config
            // row or the index is past the last tier.
            string str = "";
            washSpiritDB _waashspiritDB = GetWashSpiritDB(id);
            if (_waashspiritDB != null)
            {
                //套装属性;所需个数|套装属性;所需个数
                string[] keyVlueStr = _waashspiritDB._attrActiveLimtNum.Split('|');
                if (suitAttributeIndex < keyVlueStr.Length)
                {
                    str = keyVlueStr[suitAttributeIndex];
                }
            }
            return str;
        }

        public string GetSuitAttributeColorName(int id, int suitAttributeIndex)
        {
            // Tip_11 is both the default and the text for quality 3. A missing row, an
            // out-of-range tier or any quality other than 3, 4 or 5 yields it.
            string tip = Global.GetTip("WingWashSpiritPanel_Tip_11");
            washSpiritDB _waashspiritDB = GetWashSpiritDB(id);
            if (_waashspiritDB != null)
            {
                //套装属性;所需个数|套装属性;所需个数
                string[] suitArr = _waashspiritDB._attrActiveLimtNum.Split('|');
                if (suitAttributeIndex < suitArr.Length)
                {
                    int _type = AFUtil.ParseInt(suitArr[suitAttributeIndex].Split(';')[0]);
                    if (_type == 3)
                    {
                        tip = Global.GetTip("WingWashSpiritPanel_Tip_11");
                    }
                    else if (_type == 4)
                    {
                        tip = Global.GetTip("WingWashSpiritPanel_Tip_12");
                    }
                    else if (_type == 5)
                    {
                        tip = Global.GetTip("WingWashSpiritPanel_Tip_13");
                    }
                }
            }
            return tip;
        }
        //返回类型和数量
        public string GetSuitAttributeColorType(int id, int suitAttributeIndex)
        {
            // Returns the same raw tier string as GetSuitAttributeActiveLimitNum; GetSuitAttribute
            // splits it into quality and count.
            string str = "";
            washSpiritDB _waashspiritDB = GetWashSpiritDB(id);
            if (_waashspiritDB != null)
            {
                //套装属性;所需个数|套装属性;所需个数
                string[] suitArr = _waashspiritDB._attrActiveLimtNum.Split('|');
                if (suitAttributeIndex < suitArr.Length)
                {
                    str = suitArr[suitAttributeIndex];
                }
            }
            return str;
        }
        //某个属性激活数量
        public int GetCurSuitAttributeTypeActiveNum(int id, int suitAttributeIndex)
        {
            // Returns 0 when the id has no server entry. Otherwise each attribute is classified
            // with GetRandQualityType and counted per quality, and the entry's attributeList must
            // be non-null.
            int curNum = 0;
            if (unlockWashSpiritData.ContainsKey(id))
            {
                singWashleSpiritNode info = unlockWashSpiritData[id];
                Dictionary<int, int> dic = new Dictionary<int, int>();
                for (int i = 0; i < info.attributeList.Count; i++)
                {
                    int type = GetRandQualityType(id, info.attributeList[i].key, info.attributeList[i].value);
                    if (dic.ContainsKey(type))
                    {
                        dic[type] += 1;
                    }
                    else
                    {
                        dic.Add(type, 1);
                    }
                }
                // Tiers 0 and 1 count quality 3 and above, tier 2 counts 4 and above, and tier 3
                // counts only 5. Other indices give 0. For example, qualities [3,4,5,1] give 3 for
                // tiers 0 and 1, 2 for tier 2 and 1 for tier 3.
                if (suitAttributeIndex == 0 || suitAttributeIndex == 1)//(“3-1”/“4-1”/“5-1”/“3-3”/“4-2”/“5-3”)
                {
                    if (dic.ContainsKey(3))
                    {
                        curNum = dic[3];
                    }
                    if (dic.ContainsKey(4))
                    {
                        curNum += dic[4];
                    }
                    if (dic.ContainsKey(5))
                    {
                        curNum += dic[5];
                    }
                }
                else if (suitAttributeIndex == 2) //(“4-3”/“5-4”/“5-5”)
                {
                    if (dic.ContainsKey(4))
                    {
                        curNum = dic[4];
                    }
                    if (dic.ContainsKey(5))
                    {
                        curNum += dic[5];
                    }
                }
                else if (suitAttributeIndex == 3) //(“5-9”)
                {
                    if (dic.ContainsKey(5))
                    {
                        curNum = dic[5];
                    }
                }
                MyDebug("套装属性激活数量==suitAttributeIndex-->" + suitAttributeIndex + "  " + curNum);
            }
            return curNum;
        }

        public int GetAttributeUpValue(int id, int attrId)
        {
            // Reads "attr;min;max" segments from _attrMaxValue and returns the max field of the
            // last segment matching attrId. It returns 0 when there is no row or no match.
            int num = 0;
            washSpiritDB _waashspiritDB = GetWashSpiritDB(id);
            if (_waashspiritDB != null)
            {
                //属性id;展示最小区间值;展示最大区间值
                //格式:属性id;最小值;最大值（高级属性跳过不写）“|”分割格式:属性id;最小值;最大值（高级属性跳过不写）
                string[] randStr = _waashspiritDB._attrMaxValue.Split('|');
                for (int i = 0; i < randStr.Length; i++)
                {
                    if (!string.IsNullOrEmpty(randStr[i]))
                    {
                        string[] str = randStr[i].Split(';');
                        if (AFUtil.ParseInt(str[0]) == attrId)
                        {
                            num = AFUtil.ParseInt(str[2]);
                        }
                    }
                }
            }
            return num;
        }

        public int GetAttributeDownValue(int id, int attrId)
        {
            // Same scan as GetAttributeUpValue but returns the min field, so the two together give
            // the displayed range.
            int num = 0;
            washSpiritDB _waashspiritDB = GetWashSpiritDB(id);
            if (_waashspiritDB != null)
            {
                //属性id;展示最小区间值;展示最大区间值
                //格式:属性id;最小值;最大值（高级属性跳过不写）“|”分割格式:属性id;最小值;最大值（高级属性跳过不写）
                string[] randStr = _waashspiritDB._attrMaxValue.Split('|');
                for (int i = 0; i < randStr.Length; i++)
                {
                    if (!string.IsNullOrEmpty(randStr[i]))
                    {
                        string[] str = randStr[i].Split(';');
                        if (AFUtil.ParseInt(str[0]) == attrId)
                        {
                            num = AFUtil.ParseInt(str[1]);
                        }
                    }
                }
            }
            return num;
        }

        public bool IsUnlock(int id)
        {
            // Same presence check as GetIsUnlock.
            bool isLock = false;
            if (unlockWashSpiritData.ContainsKey(id))
            {
                isLock = true;
            }
            return isLock;
        }

        //属性是否有品质存在锁定
        public bool AttributeQualityIsLock(singWashleSpiritNode data, int attributeQuality = 0)
        {
            // Returns true when at least one attribute whose bLock is false falls in the given
            // quality. A quality of 0 always gives false. data and its attributeList must be
            // non-null, and the scan stops at the first match.
            bool isLock = false;
            for (int i = 0; i < data.attributeList.Count; i++)
            {
                if (!data.attributeList[i].bLock)
                {
                    if (attributeQuality != 0 && attributeQuality == GetRandQualityType(data.nId, data.attributeList[i].key, data.attributeList[i].value))
                    {
                        isLock = true;
                        break;
                    }
                }
            }
            return isLock;
        }
        //获取已锁定属性数量
        public int GetLockAttributeNum(int id)
        {
            // Counts attributes with bLock set. It returns 0 for an id with no entry or a null
            // attributeList.
            int num = 0;
            if (unlockWashSpiritData.ContainsKey(id))
            {
                if (unlockWashSpiritData[id].attributeList != null)
                {
                    for (int i = 0; i < unlockWashSpiritData[id].attributeList.Count; i++)
                    {
                        if (unlockWashSpiritData[id].attributeList[i].bLock)
                        {
                            num += 1;
                        }
                    }
                }
            }
            return num;
        }

        public void GRequestWashSpiritConfirm(bool param)
        {
            // true stores 0 and false stores 1. Only the field changes here; the per-day
            // PlayerPrefs entry is read in InitRandQualityData and not written by this method.
            callBugCountTip = param ? 0 : 1;
        }
    }
}
