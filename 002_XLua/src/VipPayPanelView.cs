/*
 * Fills the recharge item list. On wake it subscribes to two dispatcher messages and then asks for
 * data. When both the recharge box system check and the UID check pass, it first requests week and
 * month card info from the MonthCard module; otherwise it sends vip message 200 straight away. The
 * card reply fills slots 0 and 1 and then also sends 200. The pay-money reply sorts the money
 * entries and fills the slots after the cards. Listeners are removed in OnDestroy.
 */
using System;
using System.Collections.Generic;
using DataLibrary;
using MonthCard;
using RechargePanelNamespace;
using UnityEngine;
using AllaNor;

public class VipPayPanelView : MonoBehaviour
{
    public UIScrollView payItemSV_sv;
    public UIGrid items_grid;

    /// <summary>
    /// The first payItem_list slot used for money entries. It is 0 until a card reply arrives and 2
    /// after one.
    /// </summary>
    private int showIndex = 0;
    public List<MoneyInfo> moneyInfos_list = new List<MoneyInfo>();
    public List<PayItemView> payItem_list = new List<PayItemView>();
    public GameObject PayItem_pre;

    private void Awake()
    {
        // Listeners are added before Init sends any request, so a reply is not missed.
        AddListeners();
        AddUIListeners();
        Init();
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
        MsgDispatch.AddListener(VIPPanelViewData.VIPPanelLogic_MonthAndWeekCard, YueKaInfo);
        MsgDispatch.AddListener(VIPPanelViewData.VIPPanelLogic_PayMoney, ChongZhiItems);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(VIPPanelViewData.VIPPanelLogic_MonthAndWeekCard, YueKaInfo);
        MsgDispatch.RemoveListener(VIPPanelViewData.VIPPanelLogic_PayMoney, ChongZhiItems);
    }

    public void Init()
    {
        if (SystemOpenUtil.CheckSystemOpen((int)OpenModuleId.RECHARGE_BOX) && SystemOpenUtil.CheckUIDOpen("" + (int)UIDEnum.RECHARGE_BOX))
        {
            Global.mInterClient.LuaMsg("MonthCard", (int)MonthCardProto.s_c_openpanel);
        }
        else
        {
            SendMsg(200);
        }
    }
    public void YueKaInfo(object param)
    {
        // A param of any other type skips the card slots but still sends 200, so the money entries
        // are still requested.
        S_C_OpenPanel lua_msg = param as S_C_OpenPanel;
        if (lua_msg != null)
        {
            showIndex = 2;
            // A repeated card reply reuses slots 0 and 1 instead of adding new widgets.
            if (payItem_list.Count > 0)
            {
                payItem_list[0].InitWeekCard(lua_msg.weekCard);
            }
            else
            {
                PayItemView item = Global.AddWidget<PayItemView>(items_grid.transform, PayItem_pre);
                items_grid.Reposition();
                item.InitWeekCard(lua_msg.weekCard);
                payItem_list.Add(item);
            }
            if(payItem_list.Count > 1)
            {
                payItem_list[1].InitMonthCard(lua_msg.monthCard);
            }
            else
            {
                PayItemView item = Global.AddWidget<PayItemView>(items_grid.transform, PayItem_pre);
                items_grid.Reposition();
                item.InitMonthCard(lua_msg.monthCard);
                payItem_list.Add(item);
            }
        }
        // The money request goes out after showIndex is already 2, so money entries are placed
        // after the two card slots.
        SendMsg(200);
    }

    public void ChongZhiItems(object param)
    {
        RechargePanel lua_msg = param as RechargePanel;
        if(lua_msg != null)
        {
            // The message's own list is kept and sorted in place.
            moneyInfos_list = lua_msg.listDisplayInfo;
            moneyInfos_list.Sort(Compared);
            CreatPayItem();
        }
    }

    /// <summary>
    /// Sorts by ascending nMoney. List.Sort is unstable, so entries with equal amounts may swap
    /// order.
    /// </summary>
    public int Compared(MoneyInfo left, MoneyInfo right)
    {
        if(left.nMoney < right.nMoney)
        {
            return -1;
        }
        else if(left.nMoney > right.nMoney)
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Entry i goes into slot showIndex + i, reusing a slot if it exists and creating one
    /// otherwise. For example, with showIndex 2, two existing slots and three entries, slots 2, 3
    /// and 4 are all created. Existing slots beyond the entry count are left untouched.
    /// </summary>
    public void CreatPayItem()
    {
        int payItemsCount = payItem_list.Count;
        for (int i = 0; i < moneyInfos_list.Count; i++)
        {
            int index = showIndex + i;
            if (index < payItemsCount)
            {
                payItem_list[index].Init(moneyInfos_list[i]);
            }
            else
            {
                PayItemView item = Global.AddWidget<PayItemView>(items_grid.transform, PayItem_pre);
                item.Init(moneyInfos_list[i]);
                items_grid.Reposition();
                payItem_list.Add(item);
            }
        }
    }

    private void SendMsg(int id, string msg = "")
    {
        Global.mInterClient.LuaMsg("vip", id, msg);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// The left button scrolls in the Down direction and the right button in the Up direction.
    /// </summary>
    public void LeftSelClick(GameObject go)
    {
        Global.SetScroll(payItemSV_sv, UtilScrollDic.Down);
    }

    public void RightSelClick(GameObject go)
    {
        Global.SetScroll(payItemSV_sv, UtilScrollDic.Up);
    }
}
