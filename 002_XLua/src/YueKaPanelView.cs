/*
 * Shows the month and week card panel. On Awake it registers for the
 * VIPPanelLogic_MonthAndWeekCard reply and sends request 100 to the "MonthCard" Lua side. When the
 * reply arrives, it stores both card_info values and hands each one, with a reference to this
 * panel, to its item view. The listener is removed in OnDestroy.
 */
using MonthCard;
using UnityEngine;

public class YueKaPanelView : MonoBehaviour
{
    public GameObject effect_go;
    public card_info weekCard;
    public card_info monthCard;

    public ZhouKaItemView weekPanel;
    public YueKaItemView monthPanel;

    private void Awake()
    {
        AddUIListeners();
        // The listener is added before the request goes out, so a reply dispatched at any later
        // point reaches YueKaInfo.
        AddListeners();
        SendMsg(100);
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    private void Start()
    {
    }

    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {
        //回包
        AllaNor.MsgDispatch.AddListener(DataLibrary.VIPPanelViewData.VIPPanelLogic_MonthAndWeekCard, YueKaInfo);
    }

    private void RemoveListeners()
    {
        AllaNor.MsgDispatch.RemoveListener(DataLibrary.VIPPanelViewData.VIPPanelLogic_MonthAndWeekCard, YueKaInfo);
    }

    /// <summary>
    /// Sends the same request as Awake. The week card view calls this after claiming, so the reply
    /// redraws both cards.
    /// </summary>
    public void Init()
    {
        SendMsg(100);
    }

    public void YueKaInfo(object param)
    {
        // Replies of any other type, and null, are ignored and leave the stored cards unchanged.
        if (param is S_C_OpenPanel)
        {
            S_C_OpenPanel cline = param as S_C_OpenPanel;
            if (cline != null)
            {
                monthCard = cline.monthCard;
                weekCard = cline.weekCard;
                InitMonthCard(monthCard);
                InitWeekCard(weekCard);
            }
        }
    }

    public void InitMonthCard(card_info info)
    {
        monthPanel.Init(info, this);
    }

    public void InitWeekCard(card_info info)
    {
        weekPanel.Init(info, this);
    }

    /*****************功能方法**********************/

    private void SendMsg(int id, string msg = "")
    {
        Global.mInterClient.LuaMsg("MonthCard", id, msg);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
