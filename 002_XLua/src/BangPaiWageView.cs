/*
 * Shows the guild wage panel. On wake it builds the shared background frame, hooks the help and
 * claim buttons, subscribes to two guild messages and sends a guild request through the Lua
 * message client. A "Guild_WagePanel" message replaces the stored panel data and redraws every
 * label. A "Guild_GetWage" message only copies the new bonus into the stored data before
 * redrawing. OnDestroy drops the subscriptions.
 */
using System;
using DataLibrary;
using UnityEngine;
using AllaNor;
using guildpack;

public class BangPaiWageView : MonoBehaviour
{
    public Transform bg_tf;
    public UILabel canGetWage_lbl;
    public UILabel bangPaiAllWage_lbl;
    public UILabel weekRank_lbl;
    public UILabel weekcontribute_lbl;
    public UILabel contributeRank_lbl;
    public UILabel oldContribute_lbl;
    public GameObject helpBtn_go;
    public GameObject getWage_go;
    public UISprite getWage_spr;
    private S_C_GuildBonusPanel panelData;

    private void AddUIListeners()
    {
        UIEventListener.Get(this.helpBtn_go).onClick = new UIEventListener.VoidDelegate(this.HelpBtnClick);
        UIEventListener.Get(this.getWage_go).onClick = new UIEventListener.VoidDelegate(this.GetWageClick);
        // Close is the callback passed here, so the frame's close control shuts this panel through
        // the UI manager. The frame is 633 by 377.
        PubBgPrefabParam param = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("B_P_G_Z", new object[0]), this.bg_tf, new Action(this.Close), PubBgPrefabType.BgType1, 633, 377);
        param.ShowBgShield = true;
        MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param, true);
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener("Guild_WagePanel", new Action<object>(this.UpdataPanel));
        MsgDispatch.AddListener("Guild_GetWage", new Action<object>(this.UpdataWage));
    }

    private void Awake()
    {
        this.AddUIListeners();
        this.AddListeners();
        // This request is sent after both listener setups, so the panel-data handler is already
        // registered when it goes out.
        Global.mInterClient.LuaMsg("guild", 0x8b, string.Empty);
    }

    private void OnDestroy()
    {
        this.RemoveListeners();
    }

    public void Close()
    {
        UIManager.GetInstance().Close(DuiJiuDangGeViewData.BangPaiWage);
    }

    public void GetWageClick(GameObject go)
    {
        Global.mInterClient.LuaMsg("guild", 140, string.Empty);
    }

    public void HelpBtnClick(GameObject go)
    {
        Global.ShowHelp(0xcf);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// Removes the listeners added in AddListeners.
    /// </summary>
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("Guild_WagePanel", new Action<object>(this.UpdataPanel));
        MsgDispatch.RemoveListener("Guild_GetWage", new Action<object>(this.UpdataWage));
    }

    private void SetData()
    {
        // A bonus of zero or less shows "0" and greys the claim sprite. A positive bonus leaves
        // the sprite's grey state as it was.
        if (this.panelData.nBonus > 0)
        {
            this.canGetWage_lbl.text = this.panelData.nBonus.ToString();
        }
        else
        {
            this.canGetWage_lbl.text = "0";
            Global.SetGrey(this.getWage_spr, true);
        }
        this.bangPaiAllWage_lbl.text = this.panelData.nLastWeekTotalBonus.ToString();
        this.weekcontribute_lbl.text = this.panelData.nLastWeekDonation.ToString();
        this.oldContribute_lbl.text = this.panelData.nHistoryDonation.ToString();
    }

    private void UpdataPanel(object param)
    {
        if (param != null)
        {
            // A payload of another type becomes null through the as cast.
            this.panelData = param as S_C_GuildBonusPanel;
        }
        this.SetData();
    }

    private void UpdataWage(object param)
    {
        if (param != null)
        {
            S_C_GetBonusSucc succ = param as S_C_GetBonusSucc;
            // Only the bonus changes here. The weekly total and the donation figures keep the
            // values from the last full panel message.
            this.panelData.nBonus = succ.nBonus;
            this.SetData();
        }
    }
}
