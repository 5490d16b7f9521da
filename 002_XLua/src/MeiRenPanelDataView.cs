/*
 * Drives a panel that lists MeiRenData entries. A server payload arrives through MsgDispatch as
 * S_C_OpenBeautyPanel, and MeiRenPanelDataInit joins each entry with its BeautyDB row, sorts them
 * by t_state and then t_id, and CreateMieRenItem instantiates one MeiRenItemDataView per entry
 * under ItemGrid. Selecting an item with ClickMeiRenItem sets curSelectItemData, which nearly
 * every other method reads, so it must be set before they run. Most details come from linear scans
 * of JsonDB tables, and several config strings use an "id;value|id;value" layout that is split on
 * '|' and then ';'. The activation reply updates the selected entry in place, re-sorts both lists
 * and reselects it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BeautySystem;
using InterMsg;
using static GarteRel.StaticData;
using UnityEngine;
using XLua;
using AllaNor;


/// <summary>
/// The xLua Hotfix attribute marks this class so its methods can be replaced from Lua at runtime.
/// </summary>
[Hotfix]
public class MeiRenPanelDataView : CustomBehavior
{
    public UIGrid ItemGrid;
    public UITexture meirenTex;
    public UILabel label_intimacyLv;
    public UILabel label_intimacyLv1;
    public UILabel label_unlockTerm;
    public UISprite sprite_intimacyBar;
    public UISprite sprite_intimacyBar1;
    public UISprite sprite_yimanji;
    public UILabel label_ZhanLi;
    public UILabel label_skilllv;
    public UIScrollView meirenSv;
    public UIScrollBar scrollBar;

    public UISprite peiyangredPoint;
    public UISprite chenyuanredPoint;
    public UISprite JiHuoRedPoint;

    public UITexture jinengIcon_tex;
    public UILabel label_intimacyTxtpeiy;
    public UILabel label_intimacyTxtManJ;
    public UILabel label_Introduction;
    public GameObject MeiRenItem;
    public UIButton button_PeiYangBtn;
    public UIButton button_JiHuoBtn;
    public UIButton zonglanBtn;
    public GameObject peiyangBtn;
    public GameObject jihuoBtn;

    public GameObject weiyongyPanel;
    public UILabel btnTxt_lbl;
    public UISprite btnUpTxtBg_spr;
    public GameObject Go_BgEffect;
    public GameObject renwuEffect_tf;
    private GameObject JiHuoEffect_go;

    public GameObject PeiYangPanel;
    public GameObject YiManjiPanel;

    /// <summary>
    /// Label pools are filled by position. Entries beyond the parsed data are hidden, so each pool
    /// must hold at least as many labels as the longest config list it shows.
    /// </summary>
    public List<UILabel> list_meirenAttNames = new List<UILabel>();
    public List<UILabel> list_meirenAttValues = new List<UILabel>();
    public List<UILabel> list_CyAddAttValue = new List<UILabel>();
    public MeiRenItemDataView curSelectItemData;
    /// <summary>
    /// AllMeiRenObjList holds the data models and AllMeiRenItemLists holds the views built from
    /// them. Both are sorted by the same rule, and Receive_JiHuoMeiRen walks them with one shared
    /// index, so they must stay the same length.
    /// </summary>
    public List<MeiRenData> AllMeiRenObjList = new List<MeiRenData>();
    public List<MeiRenItemDataView> AllMeiRenItemLists = new List<MeiRenItemDataView>();
    public List<UILabel> list_CyItems = new List<UILabel>();
    /// <summary>
    /// Maps a _cy_belong id to a string of "name;id" pairs joined by '|'. LoadJsonData builds it
    /// and ShowJiangHuChenYuan parses it.
    /// </summary>
    public Dictionary<int, string> meirenItemJiangHus = new Dictionary<int, string>();

    public JiangHuCYView JHCYPanel;
    public MeiRenPeiYangView MeiRenPeiYangPanel;
    public ShuXingZongView ZongLangPanel;

    public Transform MeiRenSkill;
    public PubItemView SkillItem;

    public int MeiRenZhanLi = 0;

    /// <summary>
    /// These are static, so every instance shares them. ClickMeiRenItem sets them, and the static
    /// GetMeiRenSkillAtt methods read them, so a selection must happen before those lookups mean
    /// anything.
    /// </summary>
    public static int SkillId;
    public static int SkillLv;

    public Transform item_tf;
    /// <summary>
    /// Chooses what ClickJiHuoMeiRenItem does. SetItemState sets 0 or 1 for t_state -1 and 2 for
    /// t_state 1. For other states it keeps the previous value.
    /// </summary>
    private int buttonType;

    /// <summary>
    /// attName and attValue are parallel lists refilled by ShowMeiRenAttribute. Index i of each
    /// comes from the same "id;value" pair.
    /// </summary>
    public List<int> attName = new List<int>();

    public List<int> attValue = new List<int>();

    /// <summary>
    /// lv and skillID are cached by SetMeiRenSkill() and later passed to Global.OpenSkillTips in
    /// ClickSkill.
    /// </summary>
    private int lv = 0;

    private int skillID;

    private MeiRenItemDataView achieveItem;

    /// <summary>
    /// x and y hold the last mouse offset from screen center that ClickZongLanBtn computed.
    /// </summary>
    private float x;

    private float y;


    /// <summary>
    /// Sends the Lua message and then registers listeners. The listeners are removed only in
    /// OnDestroy, so they stay active while the object is merely disabled.
    /// </summary>
    private void Awake()
    {
        Global.mInterClient.LuaMsg("BeautySystem", 105, "");
        AddListeners();
    }

    /// <summary>
    /// Resets the scroll position and hides both sub-panels, so the main texture shows on first
    /// selection (ClickMeiRenItem skips the texture while either sub-panel is visible).
    /// </summary>
    private void Start()
    {
        this.scrollBar.value = 0;
        this.JHCYPanel.gameObject.AFHide();
        this.MeiRenPeiYangPanel.gameObject.AFHide();
        Global.LoadEffect("meiren_beijing_effect", this.Go_BgEffect.GetComponent<UISprite>(), null, true);
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener(DataLibrary.MeiRenViewData.ActivationMeiRenItem, Receive_JiHuoMeiRen);
        MsgDispatch.AddListener(DataLibrary.MeiRenViewData.MeiRenPanel_Data, MeiRenPanelDataInit);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(DataLibrary.MeiRenViewData.ActivationMeiRenItem, Receive_JiHuoMeiRen);
        MsgDispatch.RemoveListener(DataLibrary.MeiRenViewData.MeiRenPanel_Data, MeiRenPanelDataInit);
    }

    private void OnDisable()
    {
        JiHuoEffect_go.AFHide();
    }

    /// <summary>
    /// Rebuilds the model list from the server payload and then runs the fixed sequence: sort,
    /// total ZhanLi, build the fate map, and create the item views. A null param leaves everything
    /// unchanged. Entries whose nBeautyId has no BeautyDB row are skipped, so the list can be
    /// shorter than beautyList.
    /// </summary>
    public void MeiRenPanelDataInit(object param)
    {
        if (param == null)
        {
            return;
        }
        var beautyObjReq = param as S_C_OpenBeautyPanel;
        // Keeps the raw server list in DataLibrary, and Receive_JiHuoMeiRen later replaces entries
        // in it by nBeautyId.
        DataLibrary.MeiRenViewData.meiren_list = beautyObjReq.beautyList;
        AllMeiRenObjList.Clear();
        var obj = beautyObjReq.beautyList;
        for (var i = 0; i < obj.Count; i++)
        {
            if (GetBeautyDB(obj[i].nBeautyId) != null)
            {
                var mData = new MeiRenData(GetBeautyDB(obj[i].nBeautyId));
                mData.t_id = obj[i].nBeautyId;
                mData.t_lv = obj[i].level;
                // The stored state is not always the server's bActivation. GetNewState turns 1
                // into -1 when the _consume item is not affordable.
                mData.t_state = GetNewState(obj[i].bActivation, mData._beautyDb._consume);
                mData.t_exp = obj[i].exp;
                mData.t_zhanVlue = obj[i].nCe;
                mData.firendList = obj[i].friendId;
                AllMeiRenObjList.Add(mData);
            }
        }
        // Example: (state 2, id 5), (state 1, id 3), (state 2, id 1) sort to id 1, id 5, id 3.
        // Higher state comes first, and ties go in ascending id.
        AllMeiRenObjList.Sort(MCompared);
        GetZhanLi();
        LoadJsonData();
        CreateMieRenItem();
    }

    /// <summary>
    /// Groups every fate row by _cy_belong. Example: rows (belong 7, name A, id 11) and (belong 7,
    /// name B, id 12) give 7 -&gt; "A;11|B;12". The order follows the dictionary's enumeration.
    /// </summary>
    public void LoadJsonData()
    {
        meirenItemJiangHus.Clear();
        foreach (var db in JsonDB.Beauty_FateDBDict.Values)
        {
            if (db != null)
            {
                if (meirenItemJiangHus.ContainsKey(db._cy_belong))
                {
                    meirenItemJiangHus[db._cy_belong] = meirenItemJiangHus[db._cy_belong] + "|" + db._name + ";" +
                                                        db._id;
                }
                else
                {
                    meirenItemJiangHus.Add(db._cy_belong, db._name + ";" + db._id);
                }
            }
        }
    }

    /// <summary>
    /// Linear scan by _id that returns null when nothing matches. MeiRenPanelDataInit treats null
    /// as "skip this entry".
    /// </summary>
    public BeautyDB GetBeautyDB(int id)
    {
        foreach (var bf in JsonDB.BeautyDBDict.Values)
        {
            if (bf._id == id)
            {
                return bf;
            }
        }
        return null;
    }

    /// <summary>
    /// Refreshes red points for the selected item and for every other item in the list. The
    /// selected item's own marker is derived from the two panel red points computed first, so the
    /// order of these steps matters.
    /// </summary>
    public void InitMeiRenItem()
    {
        label_unlockTerm.text = curSelectItemData.mData._beautyDb._unlock;
        // Levels of 0 or below are shown as level 1.
        if (curSelectItemData.ItemLevel <= 0)
        {
            label_skilllv.text = Global.GetTip("JiShouHang_LevelTip", 1);
        }
        else
        {
            label_skilllv.text = Global.GetTip("JiShouHang_LevelTip", curSelectItemData.ItemLevel);
        }
        // The training red point needs at least one listed item in the bag and an upgrade row for
        // the next level. With no next-level row it stays off.
        peiyangredPoint.gameObject.SetActive(SplitLiwuStr(curSelectItemData.mData._beautyDb._expItemAddExp) &&
                                             GetMeiRenLvBuyBeautyUpDB(curSelectItemData.mData.t_id,
                                                 curSelectItemData.mData.t_lv + 1) != null);
        // Stops at the first fate row that is affordable, not yet in firendList, and on a state-2
        // entry. If no row belongs to this id, the red point keeps its previous state.
        foreach (var _chenyuanDB in JsonDB.Beauty_FateDBDict.Values)
        {
            if (_chenyuanDB != null && curSelectItemData.mData.t_id == _chenyuanDB._cy_belong)
            {
                if (SplitChenYuanStr(_chenyuanDB._cy_card, _chenyuanDB._id,curSelectItemData) &&
                    curSelectItemData.mData.t_state == 2)
                {
                    chenyuanredPoint.gameObject.SetActive(true);
                    break;
                }
                else
                {
                    chenyuanredPoint.gameObject.SetActive(false);
                }
            }
        }

        foreach (var _itemData in AllMeiRenItemLists)
        {
            if (_itemData.mData.t_state == 2)
            {
                if (_itemData.mData.t_id != curSelectItemData.mData.t_id)
                {
                    // For other state-2 items the marker is on when training is possible or when
                    // any of their fate rows is affordable.
                    _itemData.SetPointShow(
                        (SplitLiwuStr(_itemData.mData._beautyDb._expItemAddExp) &&
                         GetMeiRenLvBuyBeautyUpDB(_itemData.mData.t_id, _itemData.mData.t_lv + 1) != null) ||
                        (SplitChenYuanbyId(_itemData.mData.t_id, _itemData) && _itemData.mData.t_state == 2));
                }
                else
                {
                    _itemData.SetPointShow(chenyuanredPoint.gameObject.activeSelf ||
                                           (peiyangredPoint.gameObject.activeSelf &&
                                            GetMeiRenLvBuyBeautyUpDB(_itemData.mData.t_id, _itemData.mData.t_lv + 1) !=
                                            null));
                }
            }
            else
            {
                // Non-state-2 items go through ShowItemRedPoin, which only turns the marker on for
                // state 1 and never turns it off.
                ShowItemRedPoin(_itemData);
            }
        }
    }

    /// <summary>
    /// Same ordering as MCompared but on views. It is used to re-sort AllMeiRenItemLists after an
    /// activation so it matches AllMeiRenObjList.
    /// </summary>
    private int MComparedItem(MeiRenItemDataView left, MeiRenItemDataView right)
    {
        var a = left.mData.t_state;
        var b = right.mData.t_state;
        if (a > b)
        {
            return -1;
        }
        else if (a < b)
        {
            return 1;
        }
        else
        {
            if (left.mData.t_id > right.mData.t_id)
            {
                return 1;
            }
            else if (left.mData.t_id < right.mData.t_id)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }
    }

    private int MCompared(MeiRenData left, MeiRenData right)
    {
        if (left.t_state > right.t_state)
        {
            return -1;
        }
        else if (left.t_state < right.t_state)
        {
            return 1;
        }
        else
        {
            if (left.t_id > right.t_id)
            {
                return 1;
            }
            else if (left.t_id < right.t_id)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }
    }

    /// <summary>
    /// Collects the _cy_card cost strings and ids of every fate row owned by id. It returns true as
    /// soon as one row passes SplitChenYuanStr, and false when no row is owned.
    /// </summary>
    public bool SplitChenYuanbyId( int id,MeiRenItemDataView _ItemData)
    {
        List<string> strCySb = new List<string>();
        List<int> Cy_ids = new List<int>();
        foreach (var _db in JsonDB.Beauty_FateDBDict.Values)
        {
            if (_db._cy_belong == id)
            {
                strCySb.Add(_db._cy_card);
                Cy_ids.Add(_db._id);
            }
        }

        for (int i = 0; i < strCySb.Count; i++)
        {
            if (SplitChenYuanStr(strCySb[i], Cy_ids[i],_ItemData))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Returns false when _id is already in the item's firendList. Otherwise it checks each
    /// "itemId;count" pair against the bag. Example: "101;2|102;1" is true only with at least 2 of
    /// item 101 and at least 1 of 102. An empty pair list yields true.
    /// </summary>
    public bool SplitChenYuanStr(string str,int _id,MeiRenItemDataView _item)
    {
        if (_item.mData.firendList.Contains(_id))
        {
            return false;

        }
        List<int> itemIds = new List<int>();
        List<int> item_num = new List<int>();
        foreach (var one in str.Split('|'))
        {
            var dic = one.Split(';');
            for (var j = 0; j < dic.Length; j++)
            {
                if (j % 2 == 0)
                {
                    // Even positions in each pair are item ids and odd positions are required
                    // counts. The two lists are matched by index.
                    itemIds.Add(int.Parse(dic[j]));
                }
                else
                {
                    item_num.Add(int.Parse(dic[j]));
                }
            }
        }

        for (int i = 0; i < itemIds.Count; i++)
        {
            if (InterItemDef.GetItemNumInBag(itemIds[i]) < item_num[i])
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Reads only the item ids, at even positions, and returns true if the bag holds any of them.
    /// Counts at odd positions are ignored.
    /// </summary>
    public bool SplitLiwuStr(string str)
    {
        List<int> itemIds = new List<int>();
        itemIds.Clear();
        foreach (var one in str.Split('|'))
        {
            var dic = one.Split(';');
            for (var j = 0; j < dic.Length; j++)
            {
                if (j % 2 == 0)
                {
                    itemIds.Add(int.Parse(dic[j]));
                }
            }
        }

        for (int i = 0; i < itemIds.Count; i++)
        {
            if (InterItemDef.GetItemNumInBag(itemIds[i]) > 0)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Runs 0.2 s after the items are created. It selects and scrolls to the first state-1 item, or
    /// falls back to the first item. It does nothing when the list is empty.
    /// </summary>
    public void GameStartSeting()
    {
        if (AllMeiRenItemLists.Count != 0)
        {
            for (int i = 0; i < AllMeiRenItemLists.Count; i++)
            {
                if (AllMeiRenItemLists[i].mData.t_state == 1)
                {
                    ClickMeiRenItem(AllMeiRenItemLists[i]);
                    scrollBar.value = Global.GetScrollBarValue(ItemGrid, meirenSv, AllMeiRenItemLists[i].transform);
                    return;
                }
            }

            ClickMeiRenItem(AllMeiRenItemLists[0]);
        }
    }

    public void ShowMeiRenIntroduction(string _introduction)
    {
        label_Introduction.text = _introduction;
    }

    public void SetMeiRenSkill(int _id, int _lv)
    {
        foreach (var _db in JsonDB.Beauty_UpGradeDBDict.Values)
        {
            if (_id == _db._id && _lv == _db._level)
            {
                var skillId = _db._skill_id;
            }
        }
    }

    /// <summary>
    /// Sums t_zhanVlue over state-2 entries only. Example: states 2(300), 1(200) and 2(150) give
    /// 450.
    /// </summary>
    public void GetZhanLi()
    {
        MeiRenZhanLi = 0;
        for (int i = 0; i < AllMeiRenObjList.Count; i++)
        {
            if (AllMeiRenObjList[i].t_state == 2)
            {
                MeiRenZhanLi += AllMeiRenObjList[i].t_zhanVlue;
            }
        }
    }

    /// <summary>
    /// Parses "attrId;value|..." into attName and attValue, fills the label pool in order, and
    /// hides the rest. An empty or null string hides every label. The two branches differ only in
    /// the colon: state 2 uses the full-width "：".
    /// </summary>
    public void ShowMeiRenAttribute(string _attribute)
    {
        string[] items;
        attName.Clear();
        attValue.Clear();
        if (_attribute != "" && _attribute != null)
        {
            foreach (var one in _attribute.Split('|'))
            {
                items = one.Split(';');
                for (var j = 0; j < items.Length; j++)
                {
                    if (j % 2 == 0)
                    {
                        attName.Add(int.Parse(items[j]));
                    }
                    else
                    {
                        attValue.Add(int.Parse(items[j]));
                    }
                }
            }
        }

        if (curSelectItemData.mData.t_state == 2)
        {
            for (int i = 0; i < attName.Count; i++)
            {
                list_meirenAttNames[i].gameObject.AFShow();
                list_meirenAttValues[i].gameObject.AFShow();

                list_meirenAttNames[i].text = Global.GetDBAttriTypeName(attName[i], false) + "：";
                list_meirenAttValues[i].text = Global.GetAttributeNum(attName[i], attValue[i], false, 2);
            }
        }
        else
        {
            for (int i = 0; i < attName.Count; i++)
            {
                list_meirenAttNames[i].gameObject.AFShow();
                list_meirenAttValues[i].gameObject.AFShow();

                list_meirenAttNames[i].text = Global.GetDBAttriTypeName(attName[i], false) + ":";
                list_meirenAttValues[i].text = Global.GetAttributeNum(attName[i], attValue[i], false, 2);
            }
        }

        for (int i = attName.Count; i < list_meirenAttNames.Count; i++)
        {
            list_meirenAttNames[i].gameObject.AFHide();
            list_meirenAttValues[i].gameObject.AFHide();
        }

        // The fate bonus labels are refreshed every time the base attributes are shown.
        ShowChenYuanAttribute();
    }

    /// <summary>
    /// Sums fate bonus values per attribute id across every string in MeiRenJiHuoCyValue. Each sum
    /// is shown as a fraction of ten thousand times the level-1 attribute value. Example: sums 500
    /// + 1500 = 2000 for an attribute whose level-1 value is 400 give 2000 / 10000 * 400 = 80.
    /// </summary>
    public void ShowChenYuanAttribute()
    {
        Dictionary<int, int> str = new Dictionary<int, int>();
        str.Clear();
        for (int i = 0; i < curSelectItemData.MeiRenJiHuoCyValue.Count; i++)
        {
            foreach (var one in curSelectItemData.MeiRenJiHuoCyValue[i].Split('|'))
            {
                var dic = one.Split(';');
                if (!str.ContainsKey(int.Parse(dic[0])))
                {
                    str.Add(int.Parse(dic[0]), int.Parse(dic[1]));
                }
                else
                {
                    str[int.Parse(dic[0])] += int.Parse(dic[1]);
                }
            }
        }

        int k = 0;
        // Labels are assigned in dictionary enumeration order, one per distinct attribute id.
        foreach (var one in str)
        {
            list_CyAddAttValue[k].gameObject.AFShow();
            list_CyAddAttValue[k].text = ColorFormatHelper.GetAttrAddValueColorHex() +
                                         Global.GetTip("MeiRen_AddChenYuan",
                                             (one.Value / 10000.0f * GetAttIdLvValue(curSelectItemData.mData.t_id,
                                                 one.Key, 1)));
            k++;
        }

        for (int i = str.Count; i < list_CyAddAttValue.Count; i++)
        {
            list_CyAddAttValue[i].gameObject.AFHide();
        }
    }

    /// <summary>
    /// Takes the _attribute string of the last upgrade row matching id and lv, then returns the
    /// value paired with attid, or 0 when attid is absent.
    /// </summary>
    public int GetAttIdLvValue(int id, int attid, int lv)
    {
        string _att = null;
        foreach (var _db in JsonDB.Beauty_UpGradeDBDict.Values)
        {
            if (_db._belong == id && _db._level == lv)
            {
                _att = _db._attribute;
            }
        }

        foreach (var one in _att.Split('|'))
        {
            var dic = one.Split(';');
            if (attid == int.Parse(dic[0]))
            {
                return int.Parse(dic[1]);
            }
        }

        return 0;
    }

    /// <summary>
    /// Caches lv, treating 0 as 1, and skillID for ClickSkill, then loads the skill icon into
    /// jinengIcon_tex. If no row matches, skillID keeps the value from the previous selection.
    /// </summary>
    public void SetMeiRenSkill()
    {
        lv = curSelectItemData.mData.t_lv;
        if (lv == 0) lv = 1;
        foreach (var _db in JsonDB.Beauty_UpGradeDBDict.Values)
        {
            if (_db._belong == curSelectItemData.mData.t_id && _db._level == lv)
            {
                skillID = _db._skill_id;
            }
        }
        itemdefDB itemdefDb = JsonDB.Get_itemdefDB(skillID);
        UITextureParam param = new UITextureParam(meirenTex.gameObject);
        param.texturePath = AssetsManager.data_GoodIconPath + itemdefDb._icon_id;
        param.texture = jinengIcon_tex;
        param.isMakePixelPerfect = true;
        UITextureManager.Instance.LoadTexture(param, true);
    }

    /// <summary>
    /// Uses the static SkillId and SkillLv, so it reflects the most recent ClickMeiRenItem. It
    /// returns null when no row matches.
    /// </summary>
    public static string GetMeiRenSkillAtt()
    {
        foreach (var _db in JsonDB.Beauty_UpGradeDBDict.Values)
        {
            if (_db._skill_id == SkillId && _db._skill_level == SkillLv)
            {
                return _db._skill_att;
            }
        }

        return null;
    }

    public static string GetMeiRenSkillAtt2()
    {
        foreach (var _db in JsonDB.Beauty_UpGradeDBDict.Values)
        {
            if (_db._skill_id == SkillId && _db._skill_level == SkillLv)
            {
                return _db._skill_att_ratio;
            }
        }

        return null;
    }

    /// <summary>
    /// Builds one colored "name+value" string from _skill_att. When that entry's value is 0 or
    /// less, it reads the "attrId;value" pair from _skill_att_ratio instead. It returns "" when the
    /// selection has no matching skill row.
    /// </summary>
    public string GetSkillValue()
    {
        if (GetMeiRenSkillAtt() != null)
        {
            var str = GetMeiRenSkillAtt().Split(';');
            string value = null;
            if (int.Parse(str[1]) <= 0)
            {
                str = GetMeiRenSkillAtt2().Split(';');
                value = "[927A71]" + Global.GetAttributeName(int.Parse(str[0]), false, 0, false, false) + "+" +
                        Global.GetAttributeNum(int.Parse(str[0]), int.Parse(str[1]), false, 2);
            }
            else
            {
                value = "[927A71]" + Global.GetAttributeName(int.Parse(str[0]), false, 0, false, false) + "+" +
                        Global.GetAttributeNum(int.Parse(str[0]), int.Parse(str[1]), false, 2);
            }

            return value;
        }

        return "";
    }

    /// <summary>
    /// Expects the "name;id|name;id" string from meirenItemJiangHus. Each name gets one color when
    /// its id is in firendList and another otherwise, and the labels left over are hidden.
    /// </summary>
    public void ShowJiangHuChenYuan(string str)
    {
        var _db = str.Split('|');
        for (int i = 0; i < _db.Length; i++)
        {
            var _strSplit = _db[i].Split(';');
            list_CyItems[i].gameObject.AFShow();
            list_CyItems[i].text = _strSplit[0];
            if (curSelectItemData.mData.firendList.Contains(int.Parse(_strSplit[1])))
            {
                list_CyItems[i].color=AFUtil.BuildColor(7,135,7,255);
            }
            else
            {
                list_CyItems[i].color=AFUtil.BuildColor(132,103,93,255);
            }
        }

        for (int i = _db.Length; i < list_CyItems.Count; i++)
        {
            list_CyItems[i].gameObject.AFHide();
        }
    }

    public void ShowMeiRenTexture(string _name)
    {
        UITextureParam param = new UITextureParam(this.meirenTex.gameObject);
        param.texturePath = AssetsManager.data_CommonTexPath + _name;
        param.texture = meirenTex;
        param.isMakePixelPerfect = true;
        UITextureManager.Instance.LoadTexture(param, true);
    }

    /// <summary>
    /// Instantiates one view per model, in sorted order, spaced 160 units apart vertically, and
    /// marks state-1 items. Selection is deferred by Invoke, which calls GameStartSeting by name
    /// after 0.2 s once the grid has repositioned.
    /// </summary>
    public void CreateMieRenItem()
    {
        AllMeiRenItemLists.Clear();
        for (int i = 0; i < AllMeiRenObjList.Count; i++)
        {
            MeiRenItemDataView _ItemData = Instantiate(MeiRenItem).GetComponent<MeiRenItemDataView>();
            _ItemData.transform.parent = ItemGrid.transform;
            _ItemData.transform.localScale = Vector3.one;
            _ItemData.transform.localPosition = new Vector3(0, 0 - 160 * i, 0);
            _ItemData.InitData(this, AllMeiRenObjList[i], AllMeiRenObjList[i].t_lv, AllMeiRenObjList[i].t_state);
            AllMeiRenItemLists.Add(_ItemData);
            ShowItemRedPoin(_ItemData);
        }

        ItemGrid.Reposition();
        Invoke("GameStartSeting", 0.2f);
    }

    /// <summary>
    /// Moves the selection highlight, then refreshes every part of the detail area from
    /// curSelectItemData. InitMeiRenItem and SetItemState run first because later steps and the red
    /// points depend on the fields they set.
    /// </summary>
    public void ClickMeiRenItem(MeiRenItemDataView itemData)
    {
        if (curSelectItemData != null)
        {
            curSelectItemData.sprite_select.gameObject.AFHide();
        }

        curSelectItemData = itemData;
        curSelectItemData.sprite_select.gameObject.AFShow();

        InitMeiRenItem();
        SetItemState();
        CreateItem();
        SetIntimacyBarValue();
        // The large texture is left alone while either sub-panel is open.
        if (!JHCYPanel.gameObject.activeSelf && !MeiRenPeiYangPanel.gameObject.activeSelf)
        {
            ShowMeiRenTexture(curSelectItemData.mData._beautyDb._picture_id);
        }

        ShowMeiRenIntroduction(curSelectItemData.mData._beautyDb._desc);
        ShowMeiRenAttribute(GetMeiRenAttributeDb(curSelectItemData.mData._beautyDb._id, curSelectItemData.mData.t_lv));
        if (meirenItemJiangHus.ContainsKey(curSelectItemData.mData._beautyDb._id))
        {
            ShowJiangHuChenYuan(meirenItemJiangHus[curSelectItemData.mData._beautyDb._id]);
        }

        // The skill lookup treats level 0 as 1, matching GetMeiRenSkillDb and SetMeiRenSkill.
        SkillId = GetMeiRenSkillDb(curSelectItemData.mData.t_id, curSelectItemData.mData.t_lv);
        SkillLv = curSelectItemData.mData.t_lv;
        if (SkillLv <= 0) SkillLv = 1;
        SetMeiRenSkill();
        label_ZhanLi.text = curSelectItemData.mData.t_zhanVlue.ToString();
    }

    /// <summary>
    /// Returns the row for the exact level, treating 0 as 1. Failing that, it returns the first row
    /// owned by id at any level, and "" when there is none.
    /// </summary>
    public string GetMeiRenAttributeDb(int id, int lv)
    {
        //beauty_up_grade
        if (lv == 0) lv = 1;
        foreach (var _db in JsonDB.Beauty_UpGradeDBDict.Values)
        {
            if (_db._belong == id && _db._level == lv)
            {
                return _db._attribute;
            }
        }

        foreach (var _db in JsonDB.Beauty_UpGradeDBDict.Values)
        {
            if (_db._belong == id)
            {
                return _db._attribute;
            }
        }

        return "";
    }

    public int GetMeiRenSkillDb(int id, int lv)
    {
        if (lv <= 0) lv = 1;
        foreach (var _db in JsonDB.Beauty_UpGradeDBDict.Values)
        {
            if (_db._belong == id && _db._level == lv)
            {
                return _db._skill_id;
            }
        }

        return 0;
    }

    /// <summary>
    /// Only turns the marker on, for state 1. Other states leave it as it was.
    /// </summary>
    public void ShowItemRedPoin(MeiRenItemDataView _itemData)
    {
        if (_itemData.mData.t_state != 1)
        {
            return;
        }

        if (_itemData.mData.t_state == 1)
        {
            _itemData.SetPointShow(true);
        }
    }

    /// <summary>
    /// Chooses which sub-panel is visible from t_state and whether a next-level row exists. State 2
    /// with no next level shows YiManjiPanel with a full bar. States 1 and -1 show weiyongyPanel
    /// and set buttonType.
    /// </summary>
    public void SetItemState()
    {
        Beauty_UpGradeDB _uppdb = GetMeiRenLvBuyBeautyUpDB(curSelectItemData.mData.t_id,
            curSelectItemData.mData.t_lv + 1);
        if (curSelectItemData.mData.t_state == 2)
        {
            if (_uppdb == null)
            {
                weiyongyPanel.AFHide();
                PeiYangPanel.AFHide();
                YiManjiPanel.AFShow();
                sprite_intimacyBar1.fillAmount = 1;
                label_intimacyLv1.text = curSelectItemData.ItemLevel.ToString();
            }
            else
            {
                weiyongyPanel.AFHide();
                PeiYangPanel.AFShow();
                YiManjiPanel.AFHide();
                label_intimacyLv.text = curSelectItemData.ItemLevel.ToString();
                peiyangBtn.AFShow();
            }
        }
        else if (curSelectItemData.mData.t_state == 1)
        {
            weiyongyPanel.AFShow();
            btnTxt_lbl.text = Global.GetTip("MeiRen_KeJiHuo");
            PeiYangPanel.AFHide();
            YiManjiPanel.AFHide();
            label_intimacyLv.text = curSelectItemData.ItemLevel.ToString();
            label_unlockTerm.text = Global.GetTip("MeiRen_KeJiHuo");
            btnUpTxtBg_spr.gameObject.AFHide();
            label_unlockTerm.gameObject.AFHide();
            CheckCanActive(curSelectItemData.mData._beautyDb._consume);
            curSelectItemData.SetPointShow(true);
            JiHuoRedPoint.gameObject.SetActive(true);
            Global.SetGrey(button_JiHuoBtn.GetComponent<UISprite>(), false);
            buttonType = 2;
        }
        else if (curSelectItemData.mData.t_state == -1)
        {
            weiyongyPanel.AFShow();
            PeiYangPanel.AFHide();
            YiManjiPanel.AFHide();
            label_unlockTerm.gameObject.AFShow();
            btnUpTxtBg_spr.gameObject.AFShow();
            // A positive _uid means a linked panel can be opened, so buttonType 1 routes the
            // button to it. Otherwise buttonType 0 only shows an alert.
            if (curSelectItemData.mData._beautyDb._uid > 0)
            {
                JiHuoRedPoint.gameObject.SetActive(false);
                btnTxt_lbl.text = Global.GetTip("P&P_T_P&4");
                Global.SetGrey(button_JiHuoBtn.GetComponent<UISprite>(), true);
                buttonType = 1;
            }
            else
            {
                btnTxt_lbl.text = Global.GetTip("P_F_S_I_D_11782");
                JiHuoRedPoint.gameObject.SetActive(false);
                Global.SetGrey(button_JiHuoBtn.GetComponent<UISprite>(), true);
                buttonType = 0;
            }
        }
    }

    /// <summary>
    /// Only state 1 can change, and it becomes -1 when the _consume cost is not currently in the
    /// bag. Example: state 1 with "501;3" and 2 in the bag gives -1.
    /// </summary>
    private int GetNewState(int state, string str)
    {
        int newstate = state;
        if (!CheckCanActive(str) && state == 1)
        {
            newstate = -1;
        }

        return newstate;
    }

    /// <summary>
    /// Empty or null cost counts as affordable. Otherwise it reads "itemId;count" and compares it
    /// with the bag count.
    /// </summary>
    private bool CheckCanActive(string str = null)
    {
        if (string.IsNullOrEmpty(str))
        {
            return true;
        }

        var s = str.Split(';');
        if (InterItemDef.GetItemNumInBag(Convert.ToInt32(s[0])) >= Convert.ToInt32(s[1]))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Shows the _consume cost item under item_tf. It reuses the first existing child PubItemView
    /// when present instead of creating another one, and hides item_tf when there is no cost.
    /// </summary>
    private void CreateItem()
    {
        if (string.IsNullOrEmpty(curSelectItemData.mData._beautyDb._consume))
        {
            item_tf.gameObject.AFHide();
            return;
        }

        UtilItemParam param = new UtilItemParam();
        param.mParent = item_tf;
        var _str = curSelectItemData.mData._beautyDb._consume.Split(';');
        param.mTypeID = Convert.ToInt32(_str[0]);
        param.mZipNum = Convert.ToInt32(_str[1]);
        param.ShowNumInBag = true;
        param.freshNum = true;
        if (item_tf.childCount > 0)
        {
            PubItemView _temp = item_tf.GetChild(0).GetComponent<PubItemView>();
            _temp.Create(param);
            _temp.gameObject.AFShow();
        }
        else
        {
            Global.uiMsgReceive.CreatPubItem(param);
        }

        item_tf.gameObject.AFShow();
    }

    public Beauty_UpGradeDB GetMeiRenLvBuyBeautyUpDB(int id, int lv)
    {
        foreach (var _beautyDB in JsonDB.Beauty_UpGradeDBDict.Values)
        {
            if (id == _beautyDB._belong && lv == _beautyDB._level)
            {
                return _beautyDB;
            }
        }

        return null;
    }

    /// <summary>
    /// Fills the bar with t_exp divided by the _need_exp of the current level's row.
    /// GetMeiRenLevelExp returns 0 when no row matches.
    /// </summary>
    public void SetIntimacyBarValue()
    {
        int aa = curSelectItemData.mData.t_exp;
        int bb = GetMeiRenLevelExp(curSelectItemData.mData.t_id, curSelectItemData.mData.t_lv);

        this.sprite_intimacyBar.fillAmount = (float)aa / (float)bb;

        label_intimacyTxtpeiy.text = aa + "/" + bb;
        label_intimacyTxtManJ.text = 0 + "/" + 0;
    }

    /// <summary>
    /// Coroutine that animates the bar one step per frame, where the step is target / 15 with
    /// integer division and at least 1. Example: nowEx 20, target 100, max 200 gives step 6 and 14
    /// frames, with the last step clamped to 100. When nowEx is already at or above target, it
    /// jumps straight to the final values.
    /// </summary>
    public IEnumerator PlayExpChange(int nowEx, int target, int maxValue)
    {
        float add = (float)nowEx;
        float speed = target / 15;
        if (speed < 1)
        {
            speed = 1;
        }

        while (add < target)
        {
            add += speed;
            if (add > target)
            {
                add = (float)target;
            }

            sprite_intimacyBar.fillAmount = (float)add / maxValue;
            label_intimacyTxtpeiy.text = add + "/" + maxValue;
            label_intimacyTxtManJ.text = 0 + "/" + 0;
            yield return 1;
        }

        sprite_intimacyBar.fillAmount = add / maxValue;
        label_intimacyTxtpeiy.text = add + "/" + maxValue;
        label_intimacyTxtManJ.text = 0 + "/" + 0;
        curSelectItemData.ChangeExpValue = target;
    }

    public int GetMeiRenLevelExp(int _id, int _lv)
    {
        foreach (var _db in JsonDB.Beauty_UpGradeDBDict.Values)
        {
            if (_db._belong == _id && _db._level == _lv)
            {
                return _db._need_exp;
            }
        }

        return 0;
    }

    public void ClickHelpBtn()
    {
        Global.ShowHelp(232);
    }

    public void ClickCyBtn()
    {
        JHCYPanel.SetMeiRenItem(curSelectItemData);
        JHCYPanel.gameObject.AFShow();
    }

    /// <summary>
    /// Ignored while JHCYPanel or PeiYangPanel is active, or when bSuccess is false. The reply is
    /// applied to curSelectItemData, so it assumes the reply concerns the current selection.
    /// </summary>
    public void Receive_JiHuoMeiRen(object param)
    {
        S_C_reqBeautyMsg reqMsg = (S_C_reqBeautyMsg)param;

        if (JHCYPanel.gameObject.activeSelf || PeiYangPanel.gameObject.activeSelf)
        {
            return;
        }

        if (reqMsg.bSuccess != true)
        {
            return;
        }

        curSelectItemData.mData.t_state =
            GetNewState(reqMsg.beautyList.bActivation, curSelectItemData.mData._beautyDb._consume);
        curSelectItemData.mData.t_lv = reqMsg.beautyList.level;
        curSelectItemData.mData.t_exp = reqMsg.beautyList.exp;
        curSelectItemData.mData.t_zhanVlue = reqMsg.beautyList.nCe;
        curSelectItemData.mData.firendList = reqMsg.beautyList.friendId;
        curSelectItemData.Refresh();

        GetZhanLi();
        label_ZhanLi.text = curSelectItemData.mData.t_zhanVlue.ToString();
        // Both lists are indexed with the same i, relying on them having equal length.
        for (int i = 0; i < AllMeiRenItemLists.Count; i++)
        {
            if (AllMeiRenItemLists[i].mData.t_id == curSelectItemData.mData.t_id)
            {
                AllMeiRenItemLists[i].mData = curSelectItemData.mData;
            }

            if (AllMeiRenObjList[i].t_id == curSelectItemData.mData.t_id)
            {
                AllMeiRenObjList[i] = curSelectItemData.mData;
            }
        }

        for (int i = 0; i < DataLibrary.MeiRenViewData.meiren_list.Count; i++)
        {
            if (DataLibrary.MeiRenViewData.meiren_list[i].nBeautyId == reqMsg.beautyList.nBeautyId)
            {
                DataLibrary.MeiRenViewData.meiren_list[i] = reqMsg.beautyList;
            }
        }


        // Both lists are re-sorted with the same rule. Sibling indices are then reset so the
        // grid's child order follows the sorted view list before Reposition.
        AllMeiRenObjList.Sort(MCompared);
        AllMeiRenItemLists.Sort(MComparedItem);
        int j = 0;
        foreach (var one in AllMeiRenItemLists)
        {
            one.transform.SetSiblingIndex(j);
            j++;
        }

        ItemGrid.Reposition();
        curSelectItemData.SetPointShow(false);

        ClickMeiRenItem(curSelectItemData);
        scrollBar.value = Global.GetScrollBarValue(ItemGrid, meirenSv, curSelectItemData.transform);
        // The effect loads only once. Later activations replay the cached object, and the load
        // callback stores it and then plays it.
        if (JiHuoEffect_go != null)
        {
            JiHuoEffect_go.AFHideShow();
        }
        else
        {
            UIEffectParam param2 = new UIEffectParam();
            param2.effectName = "meiren_jihuo_effect";
            param2.parentTf = renwuEffect_tf.transform;
            param2.uiCenterSprite = renwuEffect_tf.GetComponent<UISprite>();
            param2.loadDoneAction = delegate(GameObject go) { JiHuoEffect_go = go; JiHuoEffect_go.AFHideShow(); };
            UIEffectManager.Instance.LoadUIEffect(param2, SourceLoderType.EFECT);
        }

        // Recomputes red points after ClickMeiRenItem, since the entry's state and level have
        // changed.
        InitMeiRenItem();
    }

    /// <summary>
    /// buttonType 0 shows an alert. buttonType 1 opens the panel linked by _uid, passing
    /// achievement section and id for _t_type 2; types outside 2 to 9 do nothing. Any other value
    /// sends the unlock request for the selected t_id.
    /// </summary>
    public void ClickJiHuoMeiRenItem()
    {
        if(this.buttonType == 0)
        {
            Global.Alert(Global.GetTip("MeiRen_NoJiHuo"));
            return;
        }
        else if(this.buttonType == 1)
        {
            switch(this.curSelectItemData.mData._beautyDb._t_type)
            {
                case 2:
                    Dictionary<string, int> dict = new Dictionary<string, int>();
                    achievementDB achieveDb = JsonDB.Get_achievementDB(curSelectItemData.mData._beautyDb._t_param);
                    if (achieveDb != null)
                    {
                        dict.Add("Section", achieveDb._t_page);
                        dict.Add("AchieveId", achieveDb._t_id);
                    }

                    SystemOpenUtil.OpenPanel(curSelectItemData.mData._beautyDb._uid, dict, false, null, 0);
                    break;
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                    SystemOpenUtil.OpenPanel(curSelectItemData.mData._beautyDb._uid, null, false, null, 0);
                    break;
            }
        }
        else
        {
            BeautySystem.C_S_UnLockBeauty obj = new BeautySystem.C_S_UnLockBeauty();
            obj.nBeautyId = curSelectItemData.mData.t_id;
            Global.SendLuaMsg<C_S_UnLockBeauty>("BeautySystem", 101, obj);
        }
    }

    public void ClickMeiRenPeiYang()
    {
        MeiRenPeiYangPanel.SetMeiRenItem(curSelectItemData);
        MeiRenPeiYangPanel.gameObject.AFShow();
    }

    public void ClickZongLanBtn()
    {
        // Converts the mouse position to an offset from the screen center in pixels and uses it
        // directly as the panel's local position.
        x = Input.mousePosition.x - Screen.width / 2f;
        y = Input.mousePosition.y - Screen.height / 2f;
        ZongLangPanel.transform.localPosition = new Vector3(x, y);
        ZongLangPanel.gameObject.AFShow();
        Global.SendLuaMsg<string>("BeautySystem", 104, "");
    }

    public void OpenPaiHang()
    {
        MsgDispatch.SendMsg("ClickTypeItem_click", 1080, false);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// GetSkillValue returns a single string here, so the ',' split usually produces one element.
    /// It relies on lv and skillID cached by SetMeiRenSkill().
    /// </summary>
    public void ClickSkill()
    {
        string[] temp;
        temp = GetSkillValue().Split(',');
        Global.OpenSkillTips(this.skillID, 0, 0, lv, temp);
    }

    public void CloseButton()
    {
        UIManager.GetInstance().Close("meirenpaneldata");
    }

    public void ClickPaiHang()
    {
        SystemOpenUtil.OpenPanel(1080, 106);
    }
}
