/*
 * Displays a god weapon's strengthen level, its current and next-level attributes, upgrade
 * materials, success rate, and refine (wash) attribute values with a combined fight power. Awake
 * wires the buttons, collects the attribute label rows and creates the wash subpanel, registering
 * two callbacks on it. SetViewPanel drives each refresh: when lockState is set it reads the
 * weapon's max level from config and, on a weapon change or reset, re-shows the wash panel and
 * rebuilds the strengthen view. FightDic is shared state: the attribute pass fills it with base
 * plus strengthen values, and UpRefineFight adds refine values to it only while computing fight
 * power.
 */
using System.Collections.Generic;
using UnityEngine;
using DataLibrary;
using GodWeapon;
using System;

public class ShenBingLevelPanelView : MonoBehaviour
{

    public int mItemID = 0;
    
    private int level = 0;
    /// <summary>
    /// Default block size for strengthen row ids; SetViewPanel overwrites it with the weapon's
    /// _qh_max, and both SetIntensifySX and UpItem use it to compute row ids.
    /// </summary>
    private int MaxLevel = 100;

    public List<Transform> intensifysxList = new List<Transform>();     // 强化属性item
    public List<Transform> washList = new List<Transform>();            // 洗练属性item

    private ShenBingWashPanelView ShenBingWashPanel;

    /// <summary>
    /// Stays null until the first SetFullActive call, so that call always applies the toggles;
    /// later calls with an unchanged value return early.
    /// </summary>
    private bool? oldFullBool = null;

    private ShenBingPanelViewDataLogic viewDataLogic;

    public Action<Dictionary<int, string>> UpRefineNameAction;

    /// <summary>
    /// Maps attribute id to summed base plus strengthen value, without the hostAttrAdd scaling.
    /// </summary>
    private Dictionary<int, long> FightDic = new Dictionary<int, long>();

    //================================UI数据=================================//

    public Transform selectItem_tf;                 // 神兵选择item
    public GameObject back_go;                      // 主面板
    public GameObject intensifyBtn_go;              // 强化按钮
    public Transform level_rf;                      // 强化等级栏目
    public UILabel battleNum_lbl;                   // 战斗力
    public GameObject wash_go;
    public GameObject intensifysx_go;
    public GameObject fullLevel_go;
    public GameObject qianghua_go;
    public GameObject item1_go;
    public GameObject item0_go;
    public GameObject autoBtn_go;
    public GameObject auto_go;
    public UILabel successRate_lbl;                 // 成功率标签
    public GameObject xlBtn_go;                     // 洗炼按钮
    public GameObject power_go;
    public GameObject ShenBingWashPanel_pref;       // 洗炼预设
    public UISprite redPoint_spr;

    private GodWeapon.GodWeaponInfo selfDataInfo;
    public GodWeaponInfo GetSelfDataInfo
    {
        get { return selfDataInfo; }
        set { selfDataInfo = value; }
    }

    void UILabelText(UILabel uILabel, string str)
    {
        uILabel.text = str;
    }

    void SetActive(GameObject go, bool isBool)
    {
        if (isBool)
        {
            go.AFShow();
        }
        else
        {
            go.AFHide();
        }
    }

    void AddUIListeners()
    {
        UIEventListener.Get(autoBtn_go).onClick = autoBtnClick;
        UIEventListener.Get(intensifyBtn_go).onClick = SelBtnClick;
        UIEventListener.Get(xlBtn_go).onClick = RefineBtnClick;
    }

    void AddListeners()
    {

    }

    void RemoveListeners()
    {

    }

    void Awake()
    {
        AddUIListeners();

        AddGameObjectList();
        
    }

    public void SetViewPanel(GodWeaponInfo weaponInfo, bool isResetBool)
    {
        GetSelfDataInfo = weaponInfo;
        if (weaponInfo.lockState)
        {
            MaxLevel = JsonDB.Get_godWeapon_baseDB(weaponInfo.id)._qh_max;

            // The last argument is true only for a reset of the same weapon: with mItemID 3, id 3
            // and reset set it is true, so the material list and auto state are not redrawn; with
            // id 5 it is false.
            if (isResetBool || mItemID != weaponInfo.id)
            {
                ShenBingWashPanel.ShowPanel(weaponInfo, isResetBool);
                SetIntensifySX(weaponInfo.id, weaponInfo.strengthenLv, isResetBool ? mItemID == weaponInfo.id : false);
            }

            // mItemID and level are stored after SetIntensifySX, so the comparison above still
            // sees the previously shown weapon.
            mItemID = weaponInfo.id;

            level = weaponInfo.strengthenLv;
        }
        // When lockState is false, only back_go is hidden; mItemID and level keep their earlier
        // values.
        SetActive(back_go, weaponInfo.lockState);
    }

    /// <summary>
    /// 初始化列表
    /// </summary>
    private void AddGameObjectList()
    {
        viewDataLogic = ModelManager.Instance.Get<ShenBingPanelViewDataLogic>();
        // Children are appended in hierarchy order, so a list index equals the child's sibling
        // position.
        void Addlist(Transform trans, List<Transform> transLists)
        {
            for (int i = 0; i < trans.childCount; i++)
            {
                transLists.Add(trans.GetChild(i));
            }
        }

        Addlist(intensifysx_go.transform, intensifysxList);
        Addlist(wash_go.transform, washList);

        // The wash panel is created once here; SetViewPanel calls it, so Awake must run first.
        ShenBingWashPanel = Global.AddWidget<ShenBingWashPanelView>(this.transform, ShenBingWashPanel_pref);
        ShenBingWashPanel.SetNameAction(UpRefineName);
        ShenBingWashPanel.SetFightAction(UpRefineFight);
    }

    /// <summary>
    /// 刷新洗练属性名称
    /// </summary>
    private void UpRefineName(Dictionary<int, string> pairs)
    {
        // Each key is used directly as a washList index and must lie within the list's range.
        foreach (var item in pairs)
        {
            LoggerHelper.Debug("神兵炼灵加成=="+ item.Key + "==value=="+ item.Value);
            UILabelText(washList[item.Key].GetComponent<UILabel>(), item.Value);
        }
    }

    /// <summary>
    /// 刷新洗练属性/战斗力
    /// </summary>
    private void UpRefineFight(Dictionary<int, long> fight, List<int> index)
    {
        // Position i chooses the washList row, while index[i] is the attribute id looked up in
        // fight.
        for (int i = 0; i < index.Count; i++)
        {
            var dic = new Dictionary<int, long>();
            if (fight.ContainsKey(index[i]))
            {
                if (FightDic.ContainsKey(index[i]))
                {
                    FightDic[index[i]] += fight[index[i]];
                }
                else
                {
                    FightDic[index[i]] = fight[index[i]];
                }
                dic[index[i]] = fight[index[i]];
                LoggerHelper.Debug("神兵炼灵加成==333==" + fight[index[i]] + "==" + GetSelfDataInfo.hostAttrAdd/10000f * fight[index[i]]);
                // Shown value is v plus v times hostAttrAdd/10000: with hostAttrAdd 500 and v 200
                // it is 200 + 0.05 × 200 = 210.
                UILabelText(washList[i].GetChild(0).GetComponent<UILabel>(), Global.GetAttributeNum(index[i], fight[index[i]] + (GetSelfDataInfo.hostAttrAdd / 10000f) * fight[index[i]]));
            }
            else
            {
                UILabelText(washList[i].GetChild(0).GetComponent<UILabel>(), "0");
            }
        }
        var dictionary = new Dictionary<int, long>();
        
        foreach (var item in FightDic.Keys)
        {
            // The bonus is truncated per attribute before summing: 333 with hostAttrAdd 500 adds
            // (long)16.65 = 16.
            dictionary.Add(item, FightDic[item] + (long)(GetSelfDataInfo.hostAttrAdd / 10000f * FightDic[item]));
        }

        UILabelText(battleNum_lbl, Global.ComputeFightByAttri(dictionary).ToString());
        // Subtracting the refine values puts FightDic back to base plus strengthen values for the
        // next call.
        foreach (var item in fight)
        {
            FightDic[item.Key] -= item.Value;
        }
    }


    /// <summary>
    /// 读取神兵当前强化等级数据
    /// </summary>
    private void SetIntensifySX(int id, int level, bool isLevelBool)
    {
        // Strengthen rows are keyed per weapon in blocks of MaxLevel: id 3, level 5 with MaxLevel
        // 100 gives row 205. MaxLevel must already hold this weapon's _qh_max, which SetViewPanel
        // sets before this call.
        int ID = (id - 1) * MaxLevel + level;
        // The row holds the current level's strengthen attributes as '|'-separated "id;value"
        // entries.
        godWeapon_strengthenDB god = JsonDB.Get_godWeapon_strengthenDB(ID);
        string[] qhstr = god._attr.Split('|');
        string[] jcstr = ShowAttributeData(god, qhstr, id);

        // FightDic has just been cleared and refilled by ShowAttributeData, so any fight total
        // built from it matches the current level.
        ShenBingWashPanel.GetRefineFight();

        // A _next_lv of 0 marks the max level; otherwise row ID + 1 supplies the next level's
        // values and success rate.
        if (god._next_lv != 0)      // 判断下一级是否是Max等级
        {
            if (!isLevelBool)
            {
                ShowJsonDataPanel(god._cost_item.Split('|'));
                SetAutoState(id);
            }
            god = JsonDB.Get_godWeapon_strengthenDB(ID + 1);
            qhstr = god._attr.Split('|');
            SetAttributeView(intensifysxList, jcstr, qhstr, "new",null);
            // With _prob 7500 the label reads "75 %"; any fraction left after dividing by 100 is
            // dropped by the int cast.
            UILabelText(successRate_lbl, StringHelper.BuildString(((int)(god._prob / 100)).ToString(), " %"));
        }
        // The current row is fetched again because god now holds the next level's row; at max
        // level the full-level panel is shown.
        SetFullActive(JsonDB.Get_godWeapon_strengthenDB(ID)._next_lv != 0);
    }

    /// <summary>
    /// 展示属性数据
    /// </summary>
    private string[] ShowAttributeData(godWeapon_strengthenDB god, string[] qhstr, int id)
    {
        // Cleared first so attributes from a previously shown weapon or level are not carried
        // over.
        FightDic.Clear();
        string[] jcstr = JsonDB.Get_godWeapon_baseDB(id)._attr.Split('|');
        UILabelText(level_rf.GetChild(0).GetComponent<UILabel>(), god._strengthen_level.ToString());
        UILabelText(level_rf.GetChild(1).GetComponent<UILabel>(), god._next_lv.ToString());
        // The second attribute row is shown only when the strengthen string has exactly two
        // entries.
        SetActive(intensifysxList[1].gameObject, qhstr.Length == 2);
        SetAttributeView(intensifysxList, jcstr, qhstr, "old", FightDic);
        return jcstr;
    }

    /// <summary>
    /// 获取升级所需道具
    /// </summary>
    private void ShowJsonDataPanel(string[] str)
    {
        bool isBool = true;
        for (int i = 0; i < str.Length; i++)
        {
            // Cost entries are "itemId;count"; an unparsable part becomes 0.
            int ItemID = AFUtil.ParseInt(isItemData(str[i], 0,';'),0); ;                                //道具DB表Id
            int count = AFUtil.ParseInt(isItemData(str[i], 1, ';'), 0);                                 //洗练所需数量
            if (InterMsg.InterItemDef.GetItemNumInBag(ItemID) < count)
            {
                isBool = false;
            }
            // The enough-check uses the bag count from InterItemDef, while the displayed owned
            // count comes from ItemUtil.
            SetItem(i, ItemID, GetItemNum(ItemID.ToString()), count);
        }
        // The red point shows only when every cost item is covered; an empty cost list also shows
        // it.
        redPoint_spr.gameObject.SetActive(isBool);
    }

    /// <summary>
    /// 获取道具数量
    /// </summary>
    /// <param name="strDBItem"></param>
    /// <returns></returns>
    private int GetItemNum(string strDBItem)
    {
        return ItemUtil.CountItemNumber(int.Parse(strDBItem.Split(';')[0]));
    }




    /// <summary>
    /// 设置属性面板
    /// </summary>
    private void SetAttributeView(List<Transform> list, string[] jcstr, string[] qhstr, string str, Dictionary<int, long> dic)
    {
        // Rows stop at whichever runs out first, the label list or the base attributes; strengthen
        // entries pair by position, so base "1;100" with strengthen "1;20" gives 120.
        for (int i = 0; i < list.Count; i++)
        {
            if (jcstr.Length == i)
            {
                break;
            }
            int id = AFUtil.ParseInt(isItemData(jcstr[i], 0, ';'), 0);      //属性ID
            int num = AFUtil.ParseInt(isItemData(jcstr[i], 1, ';'), 0);     //属性数量
            // Attribute ids 2 and 3 take their names from the character attribute table, all
            // others from Global.GetAttributeName.
            UILabelText(list[i].GetComponent<UILabel>(), StringHelper.BuildString(id == 2 || id == 3 ? JsonDB.Get_character_attributeDB(id)._name : Global.GetAttributeName(id), "："));
            if (i < qhstr.Length)
            {
                // Only the value part of the strengthen entry is read; its id is ignored, and
                // int.Parse throws on a malformed value instead of falling back to 0.
                num += int.Parse(isItemData(qhstr[i], 1, ';'));
                LoggerHelper.Debug("神兵炼灵加成==222==" + num + "==" + GetSelfDataInfo.hostAttrAdd /10000f *num);
            }
            else
            {
                LoggerHelper.Debug("神兵炼灵加成==333==" + num + "==" + GetSelfDataInfo.hostAttrAdd /10000f *num);
            }
            UILabelText(Global.GetComponentInChild<UILabel>(list[i], str), Global.GetAttributeNum(id, num + (GetSelfDataInfo.hostAttrAdd / 10000f) *num));
            if (dic != null)
            {
                // dic gets the unscaled value; the hostAttrAdd scaling is applied later when fight
                // power is computed.
                dic[id] = dic.ContainsKey(id) ? dic[id] + num : num;
            }
        }
    }

    /// <summary>
    /// Throws IndexOutOfRangeException when the string has fewer than m + 1 parts.
    /// </summary>
    private string isItemData(string strDB, int m,char sqlit)
    {
        return strDB.Split(sqlit)[m];
    }


    // ================设置需要提升等级的物品相关 ================//
    /// <summary>
    /// 设置提升等级需要的物品
    /// </summary>
    /// <param name="i"></param>
    /// <param name="id"> 道具ID </param>
    /// <param name="num"> 道具拥有量 </param>
    /// <param name="needNum"> 道具洗练需要的数量 </param>
    private void SetItem(int i, int id, int num, int needNum)
    {
        // Index 0 uses item0_go and any other index uses item1_go, so only two material slots
        // exist.
        GameObject go = i == 0 ? item0_go : item1_go;
        // An existing PubItemView child is refreshed with its own param; without a child, a new
        // param is filled and a build message creates the item.
        UtilItemParam param = go.transform.childCount > 0 ? go.transform.GetChild(0).GetComponent<PubItemView>().itemParam : new UtilItemParam();
        var value = go.transform.childCount > 0;

        param.mTypeID = id;
        param.mZipNum = needNum;
        param.mComparNum = num;
        param.ShowComparNum = true;
        param.IconName = id.ToString();
        // The icon turns grey when none is owned, and the quality background appears only when a
        // nonzero amount is needed.
        param.IsSetGrey = param.mComparNum == 0;
        param.ShowQualityBg = param.mZipNum != 0;
        if (value)
        {
            go.transform.GetChild(0).GetComponent<PubItemView>().Create(param);   // 刷新道具
        }
        else
        {
            param.ShowItemName = true;
            param.mParent = go.transform;
            param.mLocalScale = Vector3.one;
            param.mLocalPos = Vector3.zero;
            param.mAlwaysShowNum = true;
            AllaNor.MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param);          // 创建道具
        }
    }

    /// <summary>
    /// Recomputes the row from the mItemID and level that SetViewPanel stored, and refreshes only
    /// the material slots and red point.
    /// </summary>
    public void UpItem()
    {
        if (!back_go.activeInHierarchy) return;  // 当洗练面板打开后神兵列表中切换神兵时，问题：所关联UIList的脚本在洗练面板关闭后无法刷新到visibleShow道
        godWeapon_strengthenDB god = JsonDB.Get_godWeapon_strengthenDB((mItemID - 1) * MaxLevel + level);
        ShowJsonDataPanel(god._cost_item.Split('|'));
    }

    /// <summary>
    /// 显示满级面板
    /// </summary>
    /// <param name="isBool"></param>
    private void SetFullActive(bool isBool)
    {
        if (oldFullBool.HasValue && oldFullBool.Value == isBool)
        {
            return;
        }
        // The level bar and every attribute row toggle their "jiantou" and "new" children, which
        // hold the next-level display.
        panel(level_rf, isBool);
        for (int i = 0; i < intensifysxList.Count; i++)
        {
            panel(intensifysxList[i], isBool);
        }
        SetActive(qianghua_go, isBool);
        SetActive(fullLevel_go, !isBool);
        oldFullBool = isBool;
    }

    void panel(Transform trans, bool isBool)
    {
        SetActive(Global.GetComponentInChild<Transform>(trans, "jiantou").gameObject, isBool);
        SetActive(Global.GetComponentInChild<Transform>(trans, "new").gameObject, isBool);
    }

    /// <summary>
    /// 自动购买
    /// </summary>
    private void autoBtnClick(GameObject go)
    {
        // The auto-buy entry is updated through the data logic, then auto_go mirrors the state
        // read back for this weapon.
        viewDataLogic.SetBuyAutoDic(mItemID, false);
        SetActive(auto_go, viewDataLogic.GetBuyAutoDic(mItemID,false));
    }

    /// <summary>
    /// 炼制按钮
    /// </summary>
    /// <param name="go"></param>
    private void RefineBtnClick(GameObject go)
    {
        ShenBingWashPanel.Open();
    }

    /// <summary>
    /// 强化按钮
    /// </summary>
    private void SelBtnClick(GameObject go)
    {
        // Only sends the strengthen request; the view changes when SetViewPanel is called again.
        viewDataLogic.SendLevelMsg(mItemID);
    }

    /// <summary>
    /// 设置自动购买的状态
    /// </summary>
    /// <param name="ItemID"></param>
    private void SetAutoState(int ItemID)
    {
        SetActive(auto_go, viewDataLogic.GetBuyAutoDic(ItemID, false));
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

}
