/*
 * Shows a guild's allocation panel. On start it asks the server for panel data, listens for
 * replies on the shared message dispatcher, and fills a grid with one row per guild member.
 * Replies with window id 61 are routed by talk id. Talk id 98 carries the full panel, which is
 * sorted and turned into rows. Talk id 100 carries the result of a gift handout, which updates the
 * remaining count and the per-member numbers. Rows are kept in a dictionary keyed by role id, so
 * later panel data reuses the rows built the first time.
 */
using System;
using System.IO;
using System.Collections.Generic;
using AllaNor;
using UnityEngine;

public class guildAllotPanelData : CustomBehavior
{
    public UILabel money_lbl;
    public UILabel giftNum_lbl;
    public UIButton oneKey_btn; 
    public UILabel desp_lbl;
    public UIScrollView item_sv;
    public UIGrid item_grid;
    public Transform bg_tf;

    /// <summary>
    /// Holds the last panel data received. CreatItem reads its remaining gift count, so RefreshInfo
    /// must set this before any rows are built or updated.
    /// </summary>
    GameActivity2.S_C_GetGuildRebateAllocationPanel panelInfo = null;
    /// <summary>
    /// Maps each role id to its row. It is filled once, on the first panel reply, and both refresh
    /// paths look rows up by sRoleId afterwards.
    /// </summary>
    Dictionary<string, guildAllotItemData> itemDic = new Dictionary<string, guildAllotItemData>();
    public GameObject item_go;

    #region Method

    public void OneKeyClick()
    {
        GameActivity2.C_S_GuildRebateAllocationGift info = new GameActivity2.C_S_GuildRebateAllocationGift();
        // Sends a role id of "0" rather than one member's id. The reply arrives as talk id 100 and
        // is handled in CommonLuaMsg.
        info.sRoleId = "0";
        Global.SendLuaMsg<GameActivity2.C_S_GuildRebateAllocationGift>("GameActivity", 990, info);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void OnClickCloseBtn()
    {
        UIManager.GetInstance().Close("guildallotpanel");
    }

    private void Awake()
    {
        // Registered in Awake so it is in place before Start sends the request whose reply it
        // handles. OnDestroy removes the same handler.
        MsgDispatch.AddListener(219, CommonLuaMsg);
        PubBgPrefabParam pubParam = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("ALLOT_TIP"), bg_tf, OnClickCloseBtn, PubBgPrefabType.BgType1,1058,666);
        pubParam.ShowBgShield = true;
        MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, pubParam, true);
    }

    private void Start()
    {
        // Requests the panel data; the reply comes back through CommonLuaMsg as talk id 98.
        Global.mInterClient.LuaMsg("GameActivity", 988, "");
    }

    private void OnDestroy()
    {
        MsgDispatch.RemoveListener(219, CommonLuaMsg);
    }

    private void CommonLuaMsg(object param)
    {
        Dictionary<object, object> ui_lua_msg = (Dictionary<object, object>)param;
        int ui_window_id = (int)ui_lua_msg["windowid"];
        int ui_talk_id = (int)ui_lua_msg["talkid"];

        // The dispatcher message is shared with other windows, so anything not for window 61 is
        // ignored. Talk ids other than 98 and 100 fall through the switch with no effect.
        if (ui_window_id == 61)
        {
            Stream ms = (Stream)ui_lua_msg["msg"];
            LoggerHelper.Debug(string.Concat("windowId---->", ui_window_id.ToString(), "talkid---->", ui_talk_id.ToString()), null, false);
            switch (ui_talk_id)
            {
                case 98:
                    GameActivity2.S_C_GetGuildRebateAllocationPanel info = Global.ProtoDeserialize<GameActivity2.S_C_GetGuildRebateAllocationPanel>(ms);
                    RefreshInfo(info);
                    break;
                case 100:
                    GameActivity2.S_C_GuildRebateAllocationGiftResult result = Global.ProtoDeserialize<GameActivity2.S_C_GuildRebateAllocationGiftResult>(ms);
                    giftNum_lbl.text = Global.GetTip("HAVE_GIFTBAG", result.nRemainGiftNum + "");
                    Global.Alert(Global.GetTip("REBATE_GET_TIP2"));
                    RefreshItem(result.list);
                    break;
            }
        }
    }

    void RefreshInfo(GameActivity2.S_C_GetGuildRebateAllocationPanel info)
    {
        panelInfo = info;
        money_lbl.text = panelInfo.nSingleGiftNum + "";
        giftNum_lbl.text = Global.GetTip("HAVE_GIFTBAG", panelInfo.nRemainGiftNum + "");
        // Sorts the received list in place before rows are created or updated, so grid order
        // follows the sort.
        info.list.Sort(ComparedItem);
        CreatItem(info.list);
    }

    int ComparedItem(GameActivity2.GuildRebateAllocationNode left, GameActivity2.GuildRebateAllocationNode right)
    {
        int result = 0;
        int lv = left.nContribution;
        int rv = right.nContribution;
        // The arguments are swapped so that higher contribution sorts first; for example,
        // contributions 50 and 80 are ordered 80 then 50.
        result = rv.CompareTo(lv);
        if (result == 0)
        {
            lv = left.nJoinGuildTime;
            // When contributions tie, join time sorts in ascending order, so the smaller
            // nJoinGuildTime comes first.
            result = lv.CompareTo(right.nJoinGuildTime);
        }
        return result;
    }

    void CreatItem(List<GameActivity2.GuildRebateAllocationNode> list)
    {
        // Once rows exist, each node updates the row already stored under its role id instead of
        // creating a new widget. The second SetData argument is true when no gifts remain, for
        // example when nRemainGiftNum is 0.
        if (itemDic.Count > 0)
        {
            for (int j = 0; j < list.Count; j++)
            {
                itemDic[list[j].sRoleId].SetData(list[j], panelInfo.nRemainGiftNum <= 0);
            }
        }
        else
        {
            for (int i = 0; i < list.Count; ++i)
            {
                    guildAllotItemData item = Global.AddWidget<guildAllotItemData>(item_grid.transform, item_go);
                    item.SetData(list[i], panelInfo.nRemainGiftNum <= 0);
                    itemDic.Add(list[i].sRoleId, item);       
            }
        }
        item_grid.Reposition();
    }

    void RefreshItem(List<GameActivity2.GuildRebateAllocationGiftResultStruce> list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            // Result entries whose role id has no row are skipped.
            if (itemDic.ContainsKey(list[i].sRoleId))
            {
                itemDic[list[i].sRoleId].SetNum(list[i].nGetAllocationNum);
            }
        }
    }
    #endregion
}
