/*
 * Builds the harden-suit panel: on wake it groups suit table rows by type, harden level and piece
 * count. Init then counts, for the local character or for another player passed in, how many
 * eligible equipped items reach each suit's harden level, and picks the best suit reached. From
 * that suit and every other reached suit of the same type, it merges bonuses per attribute and
 * writes the name, progress and bonus text to the labels. When a following suit exists it also
 * fills a preview of it, and a coroutine keeps a scroll-hint arrow in step with the scroll view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using InterMsg;
using System.Linq;

public class HardenSuitPanelView : CustomBehavior
{
    public GameObject close_go;
    public GameObject arrow_go;
    public UIScrollView panel_sv;
    public UILabel suitName_lbl;
    public UILabel attrDesp_lbl;

    public GameObject nextSuit_go;
    public UILabel nextSuitName_lbl;
    public UILabel nextAttrDesp_lbl;

    /// <summary>
    /// Type 1 suit rows, keyed by harden level and then by piece count _num. Filled once in Awake
    /// and only read afterwards; rows (level 5, num 2) and (level 5, num 4) land under
    /// suitDBDic[5][2] and suitDBDic[5][4].
    /// </summary>
    private Dictionary<int, Dictionary<int, EquipHardenSuitDB>> suitDBDic = new Dictionary<int, Dictionary<int, EquipHardenSuitDB>>();
    /// <summary>
    /// Same layout as suitDBDic but for type 2 rows; Init picks one of the two maps by its type
    /// argument.
    /// </summary>
    private Dictionary<int, Dictionary<int, EquipHardenSuitDB>> horseSuitDBDic = new Dictionary<int, Dictionary<int, EquipHardenSuitDB>>();

    private void AddUIListeners() //添加UI事件
    {
        // Only the close button is wired here; it closes the panel through CloseClick.
        UIEventListener.Get(close_go).onClick = CloseClick;
    }

    private void AddListeners() //添加监听事件
    {

    }

    private void RemoveListeners() //移除监听事件
    {

    }

    private void Awake()
    {
        AddUIListeners();
        AddListeners();
        // Must run before Init, which reads both suit maps built here.
        InitSuitDBData();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    private void InitSuitDBData()
    {
        //把表格数据组装好
        var itr = JsonDB.EquipHardenSuitDBDict.Values.GetEnumerator();
        // Each row goes into one map by _type, and rows of any other type are ignored.
        // Dictionary.Add throws if two rows of the same type and harden level share a _num.
        while (itr.MoveNext())
        {
            var suitDB = itr.Current;
            var tmpKey = StringHelper.BuildString(suitDB._hardenLevel, "_", suitDB._num);
            //主角套装数据
            if (suitDB._type == 1)
            {
                if (!suitDBDic.ContainsKey(suitDB._hardenLevel))
                {
                    suitDBDic.Add(suitDB._hardenLevel, new Dictionary<int, EquipHardenSuitDB>());
                }
                suitDBDic[suitDB._hardenLevel].Add(suitDB._num, suitDB); //key是套装件数
            }
            //坐骑套装数据
            else if (suitDB._type == 2)
            {
                if (!horseSuitDBDic.ContainsKey(suitDB._hardenLevel))
                {
                    horseSuitDBDic.Add(suitDB._hardenLevel, new Dictionary<int, EquipHardenSuitDB>());
                }
                horseSuitDBDic[suitDB._hardenLevel].Add(suitDB._num, suitDB);
            }
        }
    }

    //1主角2坐骑
    public override void Init(object param)
    {
        //主角服务器数据
        int param_int = 1;
        // Stays null for the local character. When set it holds another player's data, and the
        // item, harden-level and base-level lookups below switch to it.
        var local_client = (InterMsg.InterGhost)null;
        // param may be an int type (1 character, 2 mount) or a Dictionary with "type" and
        // "InterGhost" entries. Null or any other value keeps type 1 for the local character, and
        // the GetType checks are exact, so derived types also fall back to that.
        if (param != null)
        {
            if (param.GetType() == typeof(int))
            {
                param_int = (int)param;
            }
            else if (param.GetType() == typeof(Dictionary<string, object>))
            {
                var tmp = (param as Dictionary<string, object>);
                //主角为1; 坐骑为2
                param_int = int.Parse(tmp["type"].ToString());
                local_client = (InterMsg.InterGhost)tmp["InterGhost"];
            }
        }
        // Row 1 of the public equipment table supplies the semicolon-separated equip positions
        // that can be hardened. If the row is missing, only the scroll reset and arrow polling at
        // the end run.
        var equipPublicDB = JsonDB.Get_EquipPublicDB(1);
        if (equipPublicDB != null)
        {
            //取出角色身上穿戴的装备，获取每件装备的强化值
            //收集角色身上穿着装备的强化等级信息，主要是数量
            Dictionary<int, Dictionary<int, EquipHardenSuitDB>> tmpSuitDBDic = null;
            // Counts are cumulative: an item at harden level 12 counts toward every suit level up
            // to 12, e.g. toward keys 5 and 10 alike. A level no item reaches gets no key at all.
            Dictionary<int, int> tmpHardenLevelDic = new Dictionary<int, int>(); //key:不同强化等级；value：有多少件装备到了该等级
            string[] canHardenPos = equipPublicDB._canHardenPos.Split(';');
            // Any type other than 2 uses the character suit map.
            if (param_int == 2)
            {
                tmpSuitDBDic = horseSuitDBDic;
            }
            else
            {
                tmpSuitDBDic = suitDBDic;
            }
            // For every suit level, each hardenable position is checked once, so one position adds
            // at most one to that level's count.
            var itr = tmpSuitDBDic.Keys.GetEnumerator();
            while (itr.MoveNext())
            {
                int key = itr.Current;
                for (int i = 0; i < canHardenPos.Length; i++)
                {
                    //取出炼金位置
                    int value = StringExpand.AFToInt(canHardenPos[i], 0);
                    var mainCharacterData = Global.mInterClient.mMainCharacter;
                    // The two branches differ only in where items come from: mItems with
                    // GetEquipHardenLvAndProgress for the local character, mInfoItems with
                    // GetOtherPlayerEquipHardenLvAndProgress for the other player.
                    if (local_client == null)
                    {//玩家自己的套装属性显示
                        if (mainCharacterData.mItems.ContainsKey(value))
                        {
                            var item = mainCharacterData.mItems[value] as InterItem;
                            // Mount panels count only mount equipment and character panels skip
                            // it. continue moves on to the next position for the same suit level.
                            if (param_int == 2)
                            {//坐骑
                                if (!InterMsg.InterItemDef.IsHorseEquip(item._DB._item_id))
                                {//非坐骑装备文件,继续换回强化
                                    continue;
                                }
                            }
                            else
                            {//额外的坐骑装备文件,继续换回强化
                                if (InterMsg.InterItemDef.IsHorseEquip(item._DB._item_id))
                                {
                                    continue;
                                }
                            }
                            // Element 0 of the returned array is used as the item's harden level.
                            int[] equiphardenVal = EquipUtil.GetEquipHardenLvAndProgress(value);
                            if (equiphardenVal[0] >= key)
                            {
                                if (tmpHardenLevelDic.ContainsKey(key))
                                {
                                    tmpHardenLevelDic[key] = tmpHardenLevelDic[key] + 1;
                                }
                                else
                                {
                                    tmpHardenLevelDic.Add(key, 1);
                                }
                            }
                        }
                    }
                    else
                    {// 对方玩家  玩家自己的套装属性显示
                        if (local_client.mInfoItems.ContainsKey(value))
                        {
                            var item = local_client.mInfoItems[value] as InterItem;
                            if (param_int == 2)
                            {//坐骑
                                if (!InterMsg.InterItemDef.IsHorseEquip(item._DB._item_id))
                                {//非坐骑装备文件,继续换回强化
                                    continue;
                                }
                            }
                            else
                            {//额外的坐骑装备文件,继续换回强化
                                if (InterMsg.InterItemDef.IsHorseEquip(item._DB._item_id))
                                {
                                    continue;
                                }
                            }
                            int[] equiphardenVal = EquipUtil.GetOtherPlayerEquipHardenLvAndProgress(value);
                            if (equiphardenVal[0] >= key)
                            {
                                if (tmpHardenLevelDic.ContainsKey(key))
                                {
                                    tmpHardenLevelDic[key] = tmpHardenLevelDic[key] + 1;
                                }
                                else
                                {
                                    tmpHardenLevelDic.Add(key, 1);
                                }
                            }
                        }
                    }
                }
            }
            // Base value for the attrType-derived bonuses comes from the row for the shown
            // player's level. Failing that it takes the nearest lower level that has a row, and
            // failing that it stays at 20.
            int default_attr = 20;  //默认基础候选值
            var baseAttrDB = JsonDB.Get_EquipHardenSuitBaseAttrDB(Global.mInterClient.mMainCharacter.mLevel); //默认取主角等级
            if (local_client != null)
            {//对方玩家  取基础属性分配的等级
                baseAttrDB = JsonDB.Get_EquipHardenSuitBaseAttrDB(local_client.mLevel);
            }
            if (baseAttrDB != null)
            {
                default_attr = baseAttrDB._value;
            }
            else
            {
                //通过减少主角等级（对方玩家等级），依次找外配表，取到结果则使用
                int level = Global.mInterClient.mMainCharacter.mLevel; //默认取主角等级
                if (local_client != null)
                {//对方玩家  取基础属性分配的等级
                    level = local_client.mLevel;
                }
                // Searches downward from level - 1 to 1. For example, level 37 with rows only at
                // 30 and 20 uses the 30 row.
                for (int i = level - 1; i > 0; i--)
                {
                    var tmp_db = JsonDB.Get_EquipHardenSuitBaseAttrDB(i);
                    if (tmp_db != null)
                    {
                        default_attr = tmp_db._value;
                        break;
                    }
                }
            }

            // 根据加成属性计算候选属性
            List<int> sortedHardenLevel = new List<int>(tmpHardenLevelDic.Keys); //排序最大值
            // Ascending order lets higher harden levels overwrite earlier picks. maxSuitDB
            // therefore ends as the best suit at the highest level that has a qualifying suit.
            sortedHardenLevel.Sort();
            EquipHardenSuitDB maxSuitDB = null; //最终展示数据
            EquipHardenSuitDB effectSuitDB = null; //追加属性

            int levelCount = 0; //炼金等级的总个数
            for (int i = 0; i < sortedHardenLevel.Count; i++)
            {
                int hardenLevel = sortedHardenLevel[i];
                //多个强化等级套装存在，既要看哪个套装ID能激活，也要看取第几个
                if (tmpSuitDBDic.ContainsKey(hardenLevel))
                {
                    // maxIndex restarts at each level, so a suit at a higher level replaces an
                    // earlier pick even with fewer pieces. Example: counts {5:4, 10:2} with suits
                    // (5,2), (5,4), (10,2) pick (5,2), then (5,4), then (10,2), leaving levelCount
                    // 2.
                    int maxIndex = 0;
                    var itr3 = tmpSuitDBDic[hardenLevel].Values.GetEnumerator();  //遍历该等级的所有套装
                    while (itr3.MoveNext())
                    {
                        var suitDB = itr3.Current;

                        if (tmpHardenLevelDic[hardenLevel] >= suitDB._num && suitDB._num > maxIndex)
                        {
                            maxSuitDB = suitDB;
                            maxIndex = suitDB._num;
                            levelCount = tmpHardenLevelDic[hardenLevel]; //id的值代表个数的总值

                            //追加属性
                            for (int j = 0; j < suitDB._attr.Length; j++)
                            {
                                //有效属性
                                if(suitDB._attr[j]._key > 0)
                                {
                                    // Keeps the last qualifying suit that has any positive _attr
                                    // key. It can come from a lower level than maxSuitDB when
                                    // later picks have none, and it stays null whenever no suit
                                    // qualifies.
                                    effectSuitDB = suitDB;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // False means no suit qualifies; the panel then previews the smallest suit at the
            // lowest level instead.
            bool hasActive = true; //是否已经激活
            var realAttr = new Dictionary<int, long>();
            //还未激活
            if (maxSuitDB == null)
            {
                hasActive = false;
                var key = tmpSuitDBDic.Keys.ToList();
                key.Sort();

                // The lowest harden level and its smallest piece count give the first suit to aim
                // for.
                var hardenLevel = key[0];
                var sortedKeys = tmpSuitDBDic[hardenLevel].Keys.ToList();
                sortedKeys.Sort();
                if (tmpHardenLevelDic.ContainsKey(hardenLevel))
                {
                    // If no item reaches that level, levelCount keeps 0 from its initial value.
                    levelCount = tmpHardenLevelDic[hardenLevel]; 
                }
                int id = sortedKeys[0];

                maxSuitDB = tmpSuitDBDic[hardenLevel][id];
            }
            if (maxSuitDB != null)
            {
                //加成的候选属性
                if (!hasActive)
                {
                    // Before activation only this suit's own values are shown: its
                    // attrType-derived bonuses plus its direct _attr entries, with each attribute
                    // keeping the larger value.
                    if (!String.IsNullOrEmpty(maxSuitDB._attrType) && !maxSuitDB._attrType.Equals("0")) //使用的候选属性
                    {
                        string[] keys = maxSuitDB._attrType.Split(';');
                        for (int i = 0; i < keys.Length; i++)
                        {
                            //key：不同属性类型
                            var attrType = StringExpand.AFToInt(keys[i], 0);
                            //方式1：万分比方式  基础属性*系数
                            var value = GetAttrValue(attrType, default_attr, maxSuitDB);
                            //直接使用数字
                            if (!realAttr.ContainsKey(attrType) || realAttr[attrType] < value) //方式1：又增加了一个判断
                            {
                                realAttr[attrType] = value;
                            }
                        }
                    }
                    for (int i = 0; i < maxSuitDB._attr.Length; i++)
                    {
                        var attr_key = maxSuitDB._attr[i]._key;
                        var attr_value = maxSuitDB._attr[i]._value;
                        if (attr_key > 0)
                        {
                            if (!realAttr.ContainsKey(attr_key) || realAttr[attr_key] < attr_value)
                            {
                                realAttr[attr_key] = attr_value;
                            }
                        }
                    }
                }
                //已经有激活的属性
                else
                {
                    //计算所有的激活属性
                    var suit_itr = JsonDB.EquipHardenSuitDBDict.Values.GetEnumerator();
                    // Once active, every reached suit of the panel's type adds its attrType
                    // bonuses, and each attribute keeps its largest value, so overlapping suits
                    // are not summed. Direct _attr values appear separately through effectSuitDB.
                    while (suit_itr.MoveNext())
                    {
                        var suitDB = suit_itr.Current;
                        int hardenLevel = suitDB._hardenLevel;

                        if (suitDB._type == (param_int == 2 ? 2 : 1) && tmpHardenLevelDic.ContainsKey(hardenLevel) && tmpHardenLevelDic[hardenLevel] >= suitDB._num) //达到要求的
                        {
                            if (!String.IsNullOrEmpty(suitDB._attrType) && !suitDB._attrType.Equals("0"))
                            {
                                string[] keys = suitDB._attrType.Split(';');
                                for (int i = 0; i < keys.Length; i++)
                                {
                                    var attrType = StringExpand.AFToInt(keys[i], 0);
                                    var value = GetAttrValue(attrType, default_attr, suitDB);
                                    if (!realAttr.ContainsKey(attrType) || realAttr[attrType] < value) //方式1：又增加了一个判断
                                    {
                                        realAttr[attrType] = value;
                                    }
                                }
                            }
                        }

                    }
                }
                
                // Progress is capped at the suit's piece count: 6 qualifying items for a 4-piece
                // suit show (4/4). Bracketed hex tags set the label colour and [-] ends one.
                suitName_lbl.text = StringHelper.BuildString(hasActive ? "[E8C23E]" : "[87898F]", maxSuitDB._suitName, " (", levelCount > maxSuitDB._num ? maxSuitDB._num : levelCount, "/", maxSuitDB._num, ")", hasActive ? "" : "[-]");
                string attrColor = hasActive ? "[64AFF1]" : "";

                string valueColor = hasActive ? "[64F193]" : "";
                // Inactive text starts grey with the suit's activation hint; active text gets
                // separate colours for names and values instead.
                string actDesp_lbl = hasActive ? "" : StringHelper.BuildString("[87898F]", Global.GetTip("P&H_S_P&2", maxSuitDB._activeDesp), "\n");

                // For an active mount suit the merged attrType list is left out, and only the
                // extra attributes and buff are shown.
                if (param_int == 1 || hasActive == false)
                {
                    var itr_v = new List<int>(realAttr.Keys); //加成也要根据序列大小
                    // Orders attributes by _sort from the character attribute table.
                    itr_v.Sort(delegate (int left, int right)
                    {
                        var Client_Def_Left = JsonDB.Get_character_attributeDB(left);
                        var Client_Def_Right = JsonDB.Get_character_attributeDB(right);
                        return Client_Def_Left._sort.CompareTo(Client_Def_Right._sort);
                    });
                    for (int i = 0; i < itr_v.Count; i++)
                    {
                        actDesp_lbl = StringHelper.BuildString(actDesp_lbl, attrColor, Global.GetAttributeName(itr_v[i], false, 0, false), hasActive ? "[-] " : " ", valueColor, "+", realAttr[itr_v[i]], hasActive ? "[-]" : "", "\n");
                    }
                }
                // Lists the direct extra attributes, formatted through GetAttributeNum; this can
                // only happen when a suit is active.
                if (effectSuitDB != null)
                {
                    //追加属性
                    for (int i = 0; i < effectSuitDB._attr.Length; i++)
                    {
                        //有效属性
                        if (effectSuitDB._attr[i]._key > 0)
                        {

                            actDesp_lbl = StringHelper.BuildString(actDesp_lbl, attrColor, Global.GetAttributeName(effectSuitDB._attr[i]._key), hasActive ? "[-] " : " ", valueColor, "+", Global.GetAttributeNum(effectSuitDB._attr[i]._key,
                                                  effectSuitDB._attr[i]._value,false,2), hasActive ? "[-]" : "", "\n");
                        }
                    }
                }

                {
                    // _buff holds two semicolon-separated numbers used as keys into the buff
                    // trigger table. With fewer than two parts, or no matching row, no buff line
                    // is added.
                    var tmpBuff = maxSuitDB._buff.Split(';');
                    if (tmpBuff.Length > 1)
                    {
                        int key = StringExpand.AFToInt(tmpBuff[0], 0);
                        int buffKey = StringExpand.AFToInt(tmpBuff[1], 0);
                        var buffDB = DisplayGround.GetBufftriggerDB(key, buffKey);
                        if (buffDB != null)
                        {
                            actDesp_lbl = StringHelper.BuildString(actDesp_lbl, attrColor, buffDB._name, "：", Global.GetBuffDesc(key, buffDB._desc), hasActive ? "[-]" : "");
                        }
                    }
                }

                attrDesp_lbl.text = actDesp_lbl;

                // The next-suit block appears only for an active suit whose _nextId names a
                // following row.
                if (maxSuitDB._nextId == 0 || hasActive == false) //已经是最大级 || 还未激活
                {
                    GameObjectExpand.AFHide(nextSuit_go);
                }
                else
                {
                    GameObjectExpand.AFShow(nextSuit_go);
                    var nextSuitDB = JsonDB.Get_EquipHardenSuitDB(maxSuitDB._nextId);
                    // The next suit's progress uses the same cumulative counts; a level no item
                    // reached shows 0.
                    int nextCount = 0;
                    if (tmpHardenLevelDic.ContainsKey(nextSuitDB._hardenLevel))
                    {
                        nextCount = tmpHardenLevelDic[nextSuitDB._hardenLevel];
                    }
                    nextSuitName_lbl.text = StringHelper.BuildString(nextSuitDB._suitName, " (", nextCount, "/", nextSuitDB._num, ")");

                    string actDesp_lbl_next = StringHelper.BuildString(Global.GetTip("P&H_S_P&2", nextSuitDB._activeDesp), "\n");
                    // realAttr still holds the current suit's values here, so each attribute in
                    // the preview shows the larger of its current and next value.
                    if (!String.IsNullOrEmpty(nextSuitDB._attrType) && !nextSuitDB._attrType.Equals("0"))
                    {
                        string[] keys = nextSuitDB._attrType.Split(';');
                        for (int i = 0; i < keys.Length; i++)
                        {
                            var attrType = StringExpand.AFToInt(keys[i], 0);
                            var value = GetAttrValue(attrType, default_attr, nextSuitDB);
                            if (!realAttr.ContainsKey(attrType) || realAttr[attrType] < value) //方式1：又增加了一个判断
                            {
                                realAttr[attrType] = value;
                            }
                        }
                    }

                    {
                        var itr_v = new List<int>(realAttr.Keys); //加成也要根据序列大小
                        itr_v.Sort(delegate (int left, int right)
                        {
                            var Client_Def_Left = JsonDB.Get_character_attributeDB(left);
                            var Client_Def_Right = JsonDB.Get_character_attributeDB(right);
                            return Client_Def_Left._sort.CompareTo(Client_Def_Right._sort);
                        });
                        for (int i = 0; i < itr_v.Count; i++)
                        {
                            actDesp_lbl_next = StringHelper.BuildString(actDesp_lbl_next, Global.GetAttributeName(itr_v[i], false, 0, false), " ", "+", realAttr[itr_v[i]], "", "\n");
                        }
                    }

                    // Lists the next suit's own extra attributes when its first _attr key is
                    // positive; otherwise the current effectSuitDB extras are repeated.
                    if (nextSuitDB._attr.Length > 0 && nextSuitDB._attr[0]._key > 0)
                    {
                        //追加属性
                        for (int i = 0; i < nextSuitDB._attr.Length; i++)
                        {
                            //有效属性
                            if (nextSuitDB._attr[i]._key > 0)
                            {
                                actDesp_lbl_next = StringHelper.BuildString(actDesp_lbl_next,  Global.GetAttributeName(nextSuitDB._attr[i]._key), " ", "+", Global.GetAttributeNum(nextSuitDB._attr[i]._key,
                                                      nextSuitDB._attr[i]._value,false,2), "", "\n");
                            }
                        }
                    }
                    else if(effectSuitDB != null)
                    {
                        //追加属性
                        for (int i = 0; i < effectSuitDB._attr.Length; i++)
                        {
                            //有效属性
                            if (effectSuitDB._attr[i]._key > 0)
                            {
                                actDesp_lbl_next = StringHelper.BuildString(actDesp_lbl_next, Global.GetAttributeName(effectSuitDB._attr[i]._key), " ", "+", Global.GetAttributeNum(effectSuitDB._attr[i]._key,
                                                      effectSuitDB._attr[i]._value,false,2), "", "\n");
                            }
                        }
                    }
                    {
                        var tmpBuff = nextSuitDB._buff.Split(';'); //buff_key, buff_value
                        if (tmpBuff.Length > 1)
                        {
                            int key = StringExpand.AFToInt(tmpBuff[0], 0);
                            int buffKey = StringExpand.AFToInt(tmpBuff[1], 0);
                            var buffDB = DisplayGround.GetBufftriggerDB(key, buffKey);
                            if (buffDB != null)
                            {
                                actDesp_lbl_next = StringHelper.BuildString(actDesp_lbl_next, buffDB._name, "：", Global.GetBuffDesc(key,  buffDB._desc));
                            }
                        }
                    }

                    nextAttrDesp_lbl.text = actDesp_lbl_next;
                }
                
            }
        }

        // Runs whether or not the equipment table row exists. Each Init call starts another
        // CheckArrow loop.
        panel_sv.ResetPosition();
        StartCoroutine(CheckArrow());
    }

    /// <summary>
    /// 获取加成属性值
    /// </summary>
    private int GetAttrValue(int type, int base_attr, EquipHardenSuitDB suit_db)
    {
        //算法：基础属性*系数，血量（1）取全值，物攻（32）取1/20，魔防（4）/物防（5）取1/40
        int value = 0;
        // Any type other than 1, 32, 4 or 5 yields 0. Example: _coef 3 and base 20 give 60, so
        // type 32 yields 3 and type 4 yields 1 after integer division.
        int tmp = suit_db._coef * base_attr;
        if (type == 1) //血量系数
        {
            value = tmp;
        }
        else if (type == 32)
        {
            value = tmp / 20;
        }
        else if (type == 4 || type == 5)
        {
            value = tmp / 40;
        }
        return value;
    }

    //检查位置
    IEnumerator CheckArrow()
    {
        // Polls on a cached wait rather than every frame and never exits, so it runs until Unity
        // stops coroutines on this behaviour, for example when it is destroyed.
        while (true)
        {
            yield return WaitForSecondsCache.WaitForSeconds_03;
            //1.判断是否能滑动
            if (panel_sv.shouldMoveVertically == true)
            {
                //x.判断是不是滑到最下面了
                if (panel_sv.verticalScrollBar.value < 0.99f)
                {
                    // A scrollbar value under 0.99 means the list is not at its bottom, so the
                    // arrow hints that there is more to scroll.
                    GameObjectExpand.AFShow(arrow_go);
                }
                else
                {
                    GameObjectExpand.AFHide(arrow_go);
                }
            }
            else
            {
                GameObjectExpand.AFHide(arrow_go);
            }
        }
    }


    public void CloseClick(GameObject go)
    {
        // Closes by panel name through UIManager, not by destroying this object directly.
        UIManager.GetInstance().Close("hardensuitpanel");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
