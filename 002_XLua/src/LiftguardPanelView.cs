/*
 * A Unity panel that shows a pooled, sorted list of soldier entries passed in from outside. Awake
 * asks a shared background prefab to draw itself around the panel and wires the four button
 * clicks. Start then raises the scroll view above the panel. SetInfo can be called repeatedly and
 * reuses item views by index.
 */
using System;
using System.Collections.Generic;
using AllaNor;
using UnityEngine;

public class LiftguardPanelView : MonoBehaviour
{
    public GameObject liftguardItem_pref;
    private List<liftguardItemView> itemList = new List<liftguardItemView>();

    public UISprite nation_spr;
    public UILabel desp_lbl;
    public GameObject office_go;
    public UILabel office_lbl;
    public GameObject guild_go;
    public UILabel guild_lbl;
    public GameObject state_go;
    public UILabel state_lbl;
    public GameObject member_go;
    public UILabel member_lbl;
    public Transform select_tf;
    public UIScrollView item_sv;
    public Transform item_tf;
    public Transform bg_tf;
    public GameObject none_go;
    public UILabel none_lbl;

    private void SetUI()
    {
        SetBg();
    }

    /// <summary>
    /// Gives List.Sort ascending order by online value, breaking ties by ascending joinTime.
    /// </summary>
    private int CompareItem(Country.SodierInfo left, Country.SodierInfo right)
    {
        int result = 0;
        result = left.online.CompareTo(right.online);
        if(result == 0)
        {
            result = left.joinTime.CompareTo(right.joinTime);
        }
        return result;
    }

    private void SetBg()
    {
        // OnClickClose is handed over as the background's close callback, so closing it hides this
        // panel.
        PubBgPrefabParam param = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("P&N_P&7"),
           bg_tf, OnClickClose, PubBgPrefabType.BgType1, 756, 515
           );
        MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param, true);
    }

    private void OnClickClose()
    {
        // Scaling to zero hides the panel but keeps the object and its pooled item views for later
        // SetInfo calls.
        transform.AFSetScaleAll(0);
    }

    private void SetDepth()
    {
        // Two levels above the nearest UIPanel found from this object upward, so list items draw
        // over the panel.
        item_sv.GetComponent<UIPanel>().depth = GetComponentInParent<UIPanel>().depth + 2;
    }

    /// <summary>
    /// Sorts the caller's list in place. For example, with 5 pooled views and 3 entries, views 0–2
    /// are refilled and shown, and views 3–4 are hidden.
    /// </summary>
    public void SetInfo(List<Country.SodierInfo> list)
    {
        none_go.SetActive(list.Count == 0);
        list.Sort(CompareItem);
        for(int i = 0; i < list.Count; ++i)
        {
            liftguardItemView item;
            if(i < itemList.Count)
            {
                item = itemList[i];
                item.gameObject.AFShow();
            }
            else
            {
                item = Global.AddWidget<liftguardItemView>(item_tf, liftguardItem_pref);
                itemList.Add(item);
                // SetBg runs only when a view is created, so each slot keeps the background picked
                // for its index.
                item.SetBg(i);
            }
            item.SetInfo(list[i]);
        }
        for(int i = list.Count; i < itemList.Count; ++i)
        {
            itemList[i].gameObject.AFHide();
        }
    }

    private void Awake()
    {
        SetUI();
        AddUIListeners();
    }

    private void Start()
    {
        SetDepth();
    }

    #region Add/Remove Listeners
    private void AddUIListeners()
    {
        // Assigning onClick replaces any handler already set on that listener.
        UIEventListener.Get(office_go).onClick = OfficeClick;
        UIEventListener.Get(guild_go).onClick = GuildClick;
        UIEventListener.Get(state_go).onClick = StateClick;
        UIEventListener.Get(member_go).onClick = MemberClick;

    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    public void OfficeClick(GameObject go)
    {
    }

    public void GuildClick(GameObject go)
    {
    }

    public void StateClick(GameObject go)
    {
    }

    public void MemberClick(GameObject go)
    {
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
