/*
 * Builds the panel of six wine slots. Awake first parses the item ids from the first meditation
 * config entry, then creates or reuses six BonfireItemView slots in the grid. Slot i gets the
 * 1-based index i+1 and the i-th id of the sorted list. OnEnable registers the panel as
 * BonfireAndDuiJiuLogic.panelOne, and ShowSelect keeps at most one slot highlighted.
 */
using LogicLibrary;
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

public class BonfireOnePanelView : MonoBehaviour
{
    public UIGrid itemgrid_grid;

    //六种酒组件
    public List<BonfireItemView> itemViews_list = new List<BonfireItemView>();

    public GameObject LiquorItem_pre;

    public BonfireItemView curSelectItem;

    //物品id集合
    public List<int> itemId_list = new List<int>();

    void Awake()
    {
        AddUIListeners();
        AddListeners();
        // Has to run before CreatWupJiu, which reads itemId_list at positions 0 to 5 and so needs
        // at least six ids.
        CutString();

        //生成酒对象
        CreatWupJiu();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    void OnEnable()
    {
        BonfireAndDuiJiuLogic.panelOne = this;
    }

    void AddUIListeners()
    {
      
    }

    void AddListeners()
    {
        
    }

    void RemoveListeners()
    {

    }

    public void CreatWupJiu()
    {
        // Slots already in the list are set up again rather than created anew; only the missing
        // ones are made from LiquorItem_pre.
        int preCount = itemViews_list.Count;

        for (int i = 0; i < 6; i++)
        {
            if (i < preCount)
            {
                itemViews_list[i].Init(i + 1, itemId_list[i], this);
                itemViews_list[i].ShowSelect(false);
            }
            else
            {

                BonfireItemView wupObj = Global.AddWidget<BonfireItemView>(itemgrid_grid.transform, LiquorItem_pre);
                wupObj.Init(i + 1, itemId_list[i], this);
                wupObj.ShowSelect(false);
                itemViews_list.Add(wupObj);
            }
        }

        itemgrid_grid.repositionNow = true;
        itemgrid_grid.Reposition();
    }

    public void ShowSelect(BonfireItemView _item)
    {
        if (curSelectItem==null)
        {
            curSelectItem = _item;
        }
        else
        {
            curSelectItem.ShowSelect(false);
            curSelectItem = _item;
        }

        curSelectItem.ShowSelect(true);
    }

    public void CutString()
    {
        // Entries are split on '|' and their fields on ';'. An entry with three or more fields
        // adds its first field as an id once, and the list is then sorted in ascending order, so
        // "7;1;2|3;1;2|7;4;5" gives [3, 7].
        string[] str = JsonDB.Get_MeditationPublicCfgDB(1)._baseExp.Split('|');
        foreach (var item in str)
        {
            string[] str2 = item.Split(';');
            if (str2.Length >=3)
            {
                if (!itemId_list.Contains(int.Parse(str2[0])))
                {
                    itemId_list.Add(int.Parse(str2[0]));
                }
            }
        }
        itemId_list.Sort();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void GuanBi()
    {
        UIManager.GetInstance().Close("bonfireonepanel");
    }
}
