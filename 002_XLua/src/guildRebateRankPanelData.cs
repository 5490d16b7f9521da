/*
 * Shows the rebate ranking panel in one of two modes, chosen by the Type value passed to Init:
 * type 0 for one day's ranking and type 1 for the guild ranking. Setting Type fills the column
 * headers, builds the title and background, and for type 1 sends request 987. Data arrives later
 * through "GuildRetbateRank_Change", which is registered in Awake and removed in OnDestroy.
 * Messages for the other mode are ignored, and the rest fill the grid and the player's own
 * summary.
 */
using System;
using System.Collections.Generic;
using AllaNor;
using UnityEngine;

public class guildRebateRankPanelData: CustomBehavior
{
    public GameObject guildRank_go;
    public UILabel guildRank_lbl;
    public UILabel tip1_lbl;
    public UILabel tip2_lbl;
    public UILabel tip3_lbl;
    public UILabel myTitle_lbl;
    public GameObject dayRank_go;
    public UILabel myNum_lbl;
    public Transform bg_tf;
    public UIScrollView rank_sv;
    public UIGrid rank_grid;
    public Transform NoneRank_tf;

    int type = 0;    
    public GameObject item_go;
    int day;
    #region

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public override void Init(object param)
    {
        Dictionary<string, object> rankParam = param as Dictionary<string, object>;
        // Day is read before Type because the Type setter uses day for the type 0 title. Reversing
        // these lines would build that title with day 0.
        if (rankParam.ContainsKey("Day")) day = Convert.ToInt32(rankParam["Day"]);
        if (rankParam.ContainsKey("Type"))
        {                    
            // Assigns through the property rather than the field so that the setter's UI work
            // runs.
            Type = Convert.ToInt32(rankParam["Type"]);            
        }       
    }

    int Type
    {
        get { return type; }
        set
        {
            type = value;
            string title = "";
            // Any type other than 0 or 1 leaves the title empty and sends no request.
            if (type == 0)
            {
                title = Global.GetTip("H_B_L_10688", Global.NumberToCharacter[day]);
            }
            else if (type == 1)
            {
                // Only the guild ranking requests its data here. The day-list row sends its own
                // request when it opens this panel.
                SenMsg(987);
                title = Global.GetTip("GUILD_RANKTIP");
            }
            SetUI(Type);
            PubBgPrefabParam mParam = PubBgPrefabView.BuildPubBgPrefabParam(title, bg_tf, OnClickCloseBtn, PubBgPrefabType.BgType1,668,610);
            mParam.ShowBgShield = true;
            MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, mParam, true);
        }
    }

    void OnClickCloseBtn()
    {
        UIManager.GetInstance().Close("guildrebaterankpanel");
    }

    private void Awake()
    {
        MsgDispatch.AddListener("GuildRetbateRank_Change",ChangInfo);
    }

    private void OnDestroy()
    {
        MsgDispatch.RemoveListener("GuildRetbateRank_Change", ChangInfo);
    }
    void ChangInfo(object param)
    {
        Dictionary<string, object> info = param as Dictionary<string, object>;
        // A message with no Type key, or with a Type that does not match this panel's, is dropped.
        if (info.ContainsKey("Type") && Type == Convert.ToInt32(info["Type"]))
        {
            if (info.ContainsKey("Info"))
            {
                // Type 0 expects an S_C_GetDailyRebate in "Info", and type 1 expects an
                // S_C_GetGuildRebateGuildRank. Each mode shows its own summary object and hides
                // the other one.
                if (Type == 0)
                {
					object objValue = info ["Info"];
                    GameActivity2.S_C_GetDailyRebate data = objValue as GameActivity2.S_C_GetDailyRebate;
                    myNum_lbl.text = data.nTotalRebate + "";
                    dayRank_go.AFShow();
                    myTitle_lbl.text = Global.GetTip("P&G_R_R_P&2");
                    CreatItem(data.list);                   
                    guildRank_go.AFHide();
                }
                else
                {
					object objValue = info ["Info"];
                    GameActivity2.S_C_GetGuildRebateGuildRank data = objValue as GameActivity2.S_C_GetGuildRebateGuildRank;
                    SetMy1(data.nMyRank);
                    myTitle_lbl.text = Global.GetTip("P&G_R_R_P&1");
                    CreatItem(data.list);
                }
            }
        }
    }

    void SetMy1(int value)
    {
        guildRank_go.AFShow();
        guildRank_lbl.text = Global.GetTip("A_P_L_10563",value);
        dayRank_go.AFHide();
    }

    void CreatItem(List<GameActivity2.GuildRebateStringStruct> list)
    {
        // An empty list shows a no-data tip under NoneRank_tf and leaves the grid unchanged.
        if (list.Count <= 0)
        {
            UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("S_P_I_DD_11699"), NoneRank_tf, "");
            return;
        }
            
        for (int i = 0; i < list.Count; ++i)
        {
            guildRebateRankItemData item = Global.AddWidget<guildRebateRankItemData>(rank_grid.transform, item_go);          
            // The row index becomes the displayed rank, so list order decides ranking and index 0
            // is first place.
            item.SetData(Type, i, list[i]);          
        }
        rank_grid.Reposition();
    }

    void SetUI(int type)
    {
        if (type == 0)
        {
            // Type 0 moves the first header to x -110, the same x the day rows give their names;
            // the guild layout uses -160.
            tip1_lbl.transform.AFSetX(-110f);
            tip1_lbl.text = Global.GetTip("P&G_R_R_P&4");
            tip2_lbl.text = "";
            tip3_lbl.text = Global.GetTip("P&G_R_R_P&3");
        }
        else
        {
            tip1_lbl.transform.AFSetX(-160f);
            tip1_lbl.text = Global.GetTip("Ranking");
            tip2_lbl.text = Global.GetTip("u_29");
            tip3_lbl.text = Global.GetTip("GUILD_TIP1");
        }
    }

    void SenMsg(int id)
    {
        Global.mInterClient.LuaMsg("GameActivity", id, "");
    }
    #endregion
}
