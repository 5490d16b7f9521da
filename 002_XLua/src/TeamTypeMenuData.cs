/*
 * Team-type picker: CheckJson turns Group_config rows into TeamFunType entries, CreatHuoDongItem
 * spawns one XuanzItemsView per entry under the grid and preselects the one matching selectId, and
 * ClickXuanItem1 keeps a single highlighted item, shows its name, folds the dropdown and reports
 * the chosen small_type by message. Main and sub clicks, Awake and OnDestroy are only forwarded as
 * "TeamTypeMenu_" messages.
 */
using System.Collections.Generic;
using UnityEngine;

public class TeamTypeMenuData : MonoBehaviour 
{
    public UILabel ItemType;
    public UIGrid itemGrid;
    public GameObject HuoDongType;
    public UISprite jiantou;
    public List<InterMsg.TeamFunType> jsonDates = new List<InterMsg.TeamFunType>();
    public List<XuanzItemsView> huoDongItems_list = new List<XuanzItemsView>();
    private bool LoadDown;//json转化为List
    public XuanzItemsView curSelectData;
    public GameObject XuanzItem;//Item预设
    public GameObject LevelButton;
    public int selectId;
    public int panelType;
    private void Awake()
    {
        HotInterface.InitObject("LogicLibrary.TeamTypeMenuLogic");
        MsgDispatch.SendMsg("TeamTypeMenu_Awake", this); // 异步发送消息
    }

    private void OnDestroy()
    {
        MsgDispatch.SendMsg("TeamTypeMenu_OnDestroy"); // 异步发送消息
    }

    public void Main_Click(GameObject sender)
    {
        MsgDispatch.SendMsg("TeamTypeMenu_Main_Click",sender);
    }

    public void Sub_Click(GameObject sender)
    {
        MsgDispatch.SendMsg("TeamTypeMenu_Sub_Click", sender);
    }


    public void ClickXuanItem1(XuanzItemsView _item)//原始方法
    {
        // With no current selection the item is simply stored; otherwise the old one is
        // unhighlighted first, so at most one item is highlighted. Clicking the current item again
        // unhighlights and then rehighlights it, so it stays selected.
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
        ItemType.text = curSelectData.teamFunType.name;
        GuanBHuoDongSelect();
        MsgDispatch.SendMsg("TeamTypeMenu_SelectType", curSelectData.teamFunType.small_type);
    }

    public void GuanBHuoDongSelect()
    {
        if (HuoDongType.activeSelf)
        {
            HuoDongType.SetActive(false);
            jiantou.transform.AFSetEulerAnglesX(180);
        }
    }
    private void CheckJson()
    {
        try
        {
            jsonDates.Clear();
            // Only panelType 2 loads rows; for any other value the list stays empty and no items
            // are created.
            if (panelType == 2)
            {
                foreach (Group_configDB item in JsonDB.Group_configDBDict.Values)
                {
                    InterMsg.TeamFunType teamFunType = new InterMsg.TeamFunType();
                    teamFunType.small_type = item._small_type;
                    teamFunType.big_type = item._big_type;
                    teamFunType.small_type_index = item._small_type_index;
                    teamFunType.big_type_name = item._big_type_name;
                    teamFunType.name = item._name;
                    teamFunType.min_level = item._min_level;
                    teamFunType.min_compat = item._min_compat;
                    teamFunType.min_member = item._min_member;
                    teamFunType.max_member = item._max_member;
                    teamFunType.fb_index = item._fb_index;
                    teamFunType.isShowSub = false;
                    jsonDates.Add(teamFunType);
                }
            }

            LoadDown = true;
        }
        catch (System.Exception ex)
        {
            LoggerHelper.Debug("Group_config.json Error" + ex.Message);
        }
        CreatHuoDongItem();
    }
    public void CreatHuoDongItem()
    {
        huoDongItems_list.Clear();
        for (int i = 0; i < jsonDates.Count; i++)
        {
            XuanzItemsView itemBagData = Global.AddWidget<XuanzItemsView>(itemGrid.transform, XuanzItem);
            itemBagData.Init(jsonDates[i],jsonDates[i].name, this);
            huoDongItems_list.Add(itemBagData);
        }
        // Reposition runs after all widgets are added, so the grid lays out the full set.
        itemGrid.repositionNow = true;
        itemGrid.Reposition();
        for (int i = 0; i < huoDongItems_list.Count; i++)
        {
            // Picks the first item whose small_type equals selectId: with small_types 1, 3, 3 and
            // selectId 3, the second item is selected and the loop stops; with no match, nothing
            // is highlighted.
            if (huoDongItems_list[i].teamFunType.small_type == selectId)
            {
                ClickXuanItem1(huoDongItems_list[i]);
                break;
            }
        }
    }
    public void ClickLevelSelect()
    {
        LevelButton.SetActive(!LevelButton.activeSelf);
    }
}
