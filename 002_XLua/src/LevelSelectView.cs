/*
 * Builds a dropdown list of activity types, lets the player pick one and broadcasts the choice.
 * Awake wires the header click to LevelSelectClick, which toggles the dropdown, and calls
 * CheckJson. When panelType is 2, CheckJson fills jsonDates with a fixed "全部活动" entry followed by
 * the configured group types. CreatHuoDongItem then creates one HuoDongItemView per entry under
 * the grid and selects the first one. ClickHuoDongItem tracks the chosen item in curSelectData,
 * updates the header label, sends "TiaoJianChangeMemberList" and closes the dropdown, while
 * ClickLevelChange sends "LevelSortMemberList" for the same selection.
 */
using UnityEngine;
using InterMsg;
using AllaNor;
using System.Collections.Generic;
using System;
using Object = UnityEngine.Object;

public class LevelSelectView : MonoBehaviour
{
    public UISprite jianTuo2_spr;
    public GameObject levelSelect_go;
    public UILabel selectLevel_lbl;
    public UIScrollView dengJiSelect_sv;
    public UIGrid levelGrid_grid;
    public UISprite svBg_spr;
    public UISprite ZheZhao;
    public UISprite jianTuo2_spr_Level;
    /// <summary>
    /// Entries in display order; each CheckJson call clears and rebuilds it, and CreatHuoDongItem
    /// reads it by index.
    /// </summary>
    public List<TeamFunType> jsonDates = new List<TeamFunType>();
    public List<HuoDongItemView> itemlist_list = new List<HuoDongItemView>();
    /// <summary>
    /// Only the value 2 makes CheckJson add entries; any other value leaves jsonDates empty, so no
    /// items are created and nothing is selected.
    /// </summary>
    public int panelType;
    public GameObject huodongItem_pre;
    /// <summary>
    /// The highlighted item, which is null until the first ClickHuoDongItem call; CreatHuoDongItem
    /// makes that call for the first entry whenever at least one item exists.
    /// </summary>
    public HuoDongItemView curSelectData;
    int clickNum = 0;

    void Awake()
    {
        AddUIListeners();
        CheckJson();
    }

    void OnDestroy()
    { }

    void OnEnable()
    {
        // Each enable starts with all three dropdown objects hidden, so the toggles in
        // LevelSelectClick begin from the closed state.
        GameObjectExpand.AFHide(svBg_spr.gameObject);
        GameObjectExpand.AFHide(dengJiSelect_sv.gameObject);
        GameObjectExpand.AFHide(ZheZhao.gameObject);
    }

    void AddUIListeners()
    {
        UIEventListener.Get(levelSelect_go).onClick = LevelSelectClick;
    }

    void AddListeners()
    { }

    void RemoveListeners()
    { }

    /// <summary>
    /// 刷新类型排列
    /// </summary>
    public void CheckJson()
    {
        // The try covers only list building: an exception is logged, entries added before it are
        // kept, and CreatHuoDongItem still runs after the catch.
        try
        {
            jsonDates.Clear();
            if (panelType == 2)
            {
                // Synthetic first entry with every type field at 0, level 1 and a member range of
                // 1 to 8; because it comes first, it becomes the default selection.
                TeamFunType t1 = new TeamFunType();
                t1.small_type = 0;
                t1.big_type = 0;
                t1.small_type_index = 0;
                t1.big_type_name = "全部活动";
                t1.name = "全部活动";
                t1.min_level = 1;
                t1.min_compat = 0;
                t1.min_member = 1;
                t1.max_member = 8;
                t1.fb_index = 0;
                t1.isShowSub = false;
                jsonDates.Add(t1);
                // The remaining entries follow the enumeration order of Group_configDBDict.
                foreach (Group_configDB data in JsonDB.Group_configDBDict.Values)
                {
                    // Records whose big type is 5 are left out of the list.
                    if (data._big_type == 5)
                        continue;
                    TeamFunType t = new TeamFunType();
                    t.small_type = data._small_type;
                    t.big_type = data._big_type;
                    t.small_type_index = data._small_type_index;
                    t.big_type_name = data._big_type_name;
                    t.name = data._name;
                    t.min_level = data._min_level;
                    t.min_compat = data._min_compat;
                    t.min_member = data._min_member;
                    t.max_member = data._max_member;
                    t.fb_index = data._fb_index;
                    t.isShowSub = false;
                    jsonDates.Add(t);
                }
            }
        }
        catch (Exception e)
        {
            LoggerHelper.Debug("Group_config.json Error" + e.Message);
        }
        CreatHuoDongItem();
    }

    /// <summary>
    /// 刷新类型列表项
    /// </summary>
    public void CreatHuoDongItem()
    {
        itemlist_list.Clear();
        for (int i = 0; i < jsonDates.Count; i++)
        {
            // Each item is instantiated from huodongItem_pre under the grid's transform and
            // receives this view in Init1.
            HuoDongItemView item1 = Global.AddWidget<HuoDongItemView>(levelGrid_grid.transform, huodongItem_pre);
            item1.Init1(jsonDates[i], jsonDates[i].name, this, false);
            itemlist_list.Add(item1);
        }
        // Reposition lays out the new children at once, and repositionNow also requests a layout
        // pass on the grid's next update.
        levelGrid_grid.repositionNow = true;
        levelGrid_grid.Reposition();
        if (itemlist_list.Count > 0)
            ClickHuoDongItem(itemlist_list[0]);
    }

    /// <summary>
    /// 点击左侧类型
    /// </summary>
    /// <param name="_item"></param>
    public void ClickHuoDongItem(HuoDongItemView _item)
    {
        // The previous item gets ShuXing(false) before the new one gets ShuXing(true); the first
        // call has no previous item to clear.
        if (curSelectData == null)
        {
            curSelectData = _item;
        }
        else
        {
            curSelectData.ShuXing(false);
            curSelectData = _item;
        }
        curSelectData.ShuXing(true);

        // The font size depends on name length: the four-character "全部活动" gets 22, and a
        // five-character name gets 18.
        if (curSelectData.teamFunType.name.Length <= 4)
        {
            selectLevel_lbl.fontSize = 22;
        }
        else
        {
            selectLevel_lbl.fontSize = 18;
        }
        selectLevel_lbl.text = curSelectData.teamFunType.name;
        MsgDispatch.SendMsg("TiaoJianChangeMemberList", curSelectData.teamFunType, true);
        // Closes the dropdown after every selection, including the automatic one that
        // CreatHuoDongItem makes.
        GuanBi();
    }
    /// <summary>
    /// 点击等级下拉菜单
    /// </summary>
    public void ClickLevelChange()
    {
        if (curSelectData == null)
        {
            // When nothing is selected, a type is built from the Group_configDB record returned
            // for 1, copying the same fields that CheckJson copies.
            Group_configDB config = JsonDB.Get_Group_configDB(1);
            TeamFunType t = new TeamFunType();
            t.small_type = config._small_type;
            t.big_type = config._big_type;
            t.small_type_index = config._small_type_index;
            t.big_type_name = config._big_type_name;
            t.name = config._name;
            t.min_level = config._min_level;
            t.min_compat = config._min_compat;
            t.min_member = config._min_member;
            t.max_member = config._max_member;
            t.fb_index = config._fb_index;
            t.isShowSub = false;
            MsgDispatch.SendMsg("LevelSortMemberList", t, true);
        }
        else 
            MsgDispatch.SendMsg("LevelSortMemberList", curSelectData.teamFunType, true);
        TransformExpand.AFSetEulerAnglesX(jianTuo2_spr_Level.transform, 180);
    }

    public void LevelSelectClick(GameObject go)
    {
        // Each object flips its own active state, so the three stay in step only because OnEnable
        // and GuanBi set them all to hidden.
        svBg_spr.gameObject.SetActive(!svBg_spr.gameObject.activeSelf);
        dengJiSelect_sv.gameObject.SetActive(!dengJiSelect_sv.gameObject.activeSelf);
        ZheZhao.gameObject.SetActive(!ZheZhao.gameObject.activeSelf);
        TransformExpand.AFSetEulerAnglesX(jianTuo2_spr.transform, 180);
    }

    public void GuanBi()
    {
        // Forces the dropdown closed instead of toggling it, and applies the same arrow rotation
        // call as LevelSelectClick.
        svBg_spr.gameObject.SetActive(false);
        dengJiSelect_sv.gameObject.SetActive(false);
        ZheZhao.gameObject.SetActive(false);
        TransformExpand.AFSetEulerAnglesX(jianTuo2_spr.transform, 180);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
