using System;
using System.Collections.Generic;
using AllaNor;
using UnityEngine;
using DataLibrary;
using guildpack;
using MessageLibrary;
using XLua;

/// <summary>
/// Invitation list panel; it reuses row objects across refreshes instead of destroying them.
/// </summary>
public class inviteJoinGuildPanelView : CustomBehavior
{
    public GameObject inviteItem_pref;
    private List<inviteItemView> itemList = new List<inviteItemView>();
    public UIScrollView item_sv;
    public Transform item_tf;
    public Transform bg_tf;

    private void SetBg()
    {
        PubBgPrefabParam bgParam = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("T_I_L_11056", Array.Empty<object>()), this.bg_tf, new Action(this.OnClickClose), PubBgPrefabType.BgType1, 782, 480);
        MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, bgParam, true);
    }

    /// <summary>
    /// Message 800 opens panel 1058 and then closes this panel.
    /// </summary>
    private void GuildStateChange(object param)
    {
        SystemOpenUtil.OpenPanel(1058, null, false, null, 0);
        this.OnClickClose();
    }

    private void OnClickClose()
    {
        UIManager.GetInstance().Close("invitejoinguildpanel");
    }

    public override void Init(object param)
    {
        // A null or empty invitation list closes the panel, so it never stays open with no rows.
        if (param == null)
        {
            this.OnClickClose();
            return;
        }
        // The as cast gives null for any other payload type, and the following Count access would
        // then throw.
        S_C_UpdateInviteJoinGuildData invideGulid = param as S_C_UpdateInviteJoinGuildData;
        if (invideGulid.list.Count == 0)
        {
            this.OnClickClose();
            return;
        }
        for (int index = 0; index < invideGulid.list.Count; ++index)
        {
            inviteItemView widget = null;
            // Existing rows are shown again and refilled; new ones are created only when the list
            // grows past the pool.
            if (index < this.itemList.Count)
            {
                widget = this.itemList[index];
                GameObjectExpand.AFShow(widget.gameObject);
            }
            else
            {
                widget = Global.AddWidget<inviteItemView>(this.item_tf, this.inviteItem_pref);
                this.itemList.Add(widget);
            }
            widget.Init(invideGulid.list[index]);
        }
        // Leftover pooled rows are hidden rather than destroyed, so a later, longer list can reuse
        // them.
        for (int index1 = invideGulid.list.Count; index1 < this.itemList.Count; ++index1)
            GameObjectExpand.AFHide(this.itemList[index1].gameObject);
        // The grid is repositioned after the show/hide changes so hidden rows leave no gaps.
        this.item_tf.GetComponent<UIGrid>().Reposition();
    }

    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener("JoinGuildBtnChange", new Action<object>(this.Init));
        MsgDispatch.AddListener(800, new Action<object>(this.GuildStateChange));
    }

    private void RemoveListeners()
    {
        // Removal passes new delegates over the same instance method; these compare equal to the
        // ones that were added.
        MsgDispatch.RemoveListener("JoinGuildBtnChange", new Action<object>(this.Init));
        MsgDispatch.RemoveListener(800, new Action<object>(this.GuildStateChange));
    }

    private void Awake()
    {
        this.AddUIListeners();
        this.AddListeners();
        this.SetBg();
    }

    private void OnDestroy()
    {
        this.RemoveListeners();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
