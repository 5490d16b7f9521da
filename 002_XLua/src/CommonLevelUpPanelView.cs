/*
 * A level-up popup that shows the current and next level and lists the attributes that change
 * between them. Init reads everything from one dictionary: the two level values, plus two
 * attribute dictionaries keyed by attribute id. For each attribute found in both, it adds one row
 * to the grid from a prefab. The close button is wired once in Awake and closes the panel by its
 * registered key.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
public class CommonLevelUpPanelView : CustomBehavior
{
    public UIGrid attrItem_grid;
    public UILabel rightLevel_lbl;
    public UILabel leftLevel_lbl;

    public GameObject close_go;

    public GameObject CommonLevelUpAttrItem_pref;

    void AddUIListeners()
    {
        UIEventListener.Get(close_go).onClick = CloseClick;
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
    }

    public override void Init(object param)
    {
        // The parameter must be a Dictionary<string, object>, or this cast throws; a missing level
        // key leaves that level at 0.
        Dictionary<string, object> dataDic = (Dictionary<string, object>)param;
        int curLevel = 0;
        int nextLevel = 0;
        if (dataDic.ContainsKey("curLevel")) curLevel = (int)dataDic["curLevel"];
        if (dataDic.ContainsKey("nextLevel")) nextLevel = (int)dataDic["nextLevel"];
        leftLevel_lbl.text = StringHelper.BuildString("Lv", curLevel);
        rightLevel_lbl.text = StringHelper.BuildString("Lv", nextLevel);

        // Rows are built only when both dictionaries are supplied, and an attribute missing from
        // nextDic is skipped. For example, attrDic {1:10, 2:5} with nextDic {1:12} yields a single
        // row for attribute 1, going from 10 to 12.
        if (dataDic.ContainsKey("attrDic") && dataDic.ContainsKey("nextDic"))
        {
            Dictionary<int, long> attrDic = (Dictionary<int, long>)dataDic["attrDic"];
            Dictionary<int, long> nextAttrDic = (Dictionary<int, long>)dataDic["nextDic"];

            foreach (var item in attrDic)
            {
                if (nextAttrDic.ContainsKey(item.Key))
                {
                    CommonLevelUpAttrItemView view = Global.AddWidget<CommonLevelUpAttrItemView>(attrItem_grid.transform, CommonLevelUpAttrItem_pref);
                    view.InitData(item.Key, item.Value, nextAttrDic[item.Key]);
                    // Repositioning after each added row keeps the grid's layout in step with its
                    // children.
                    attrItem_grid.Reposition();
                }
            }
        }
    }

    public void CloseClick(GameObject go)
    {
        UIManager.GetInstance().Close("commonleveluppanel");
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
