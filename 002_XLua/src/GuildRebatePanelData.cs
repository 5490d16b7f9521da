/*
 * Drives the guild consumption rebate panel. Awake shows the allot button only to the guild
 * chairman, subscribes to the shared Lua message channel and asks the server for panel data;
 * OnDestroy removes that subscription. CommonLuaMsg handles replies for the activity window by
 * sub-message id. A remaining-time push replaces the panel data, which redraws the whole panel,
 * and starts the countdown. Rank replies are passed on to the rank panel, and claim replies update
 * the claim button. The button handlers check the guild title and nIsOpen before they open the
 * allot panel or send a claim request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using GameActivity2;
using AllaNor;

public class GuildRebatePanelData : MonoBehaviour
{
    public UILabel GetBtnName;
    public GameObject allotBtnRedPoint_go;
    public GameObject getBtnRedPoint_go;
    public Transform Panel_tf;
    public UILabel topTip_lbl;
    public UILabel addNum_lbl;                   // 军团数值
    public UISprite moneyType_spr;               //货币类型精灵
    public UIButton rank_btn;                    //排行榜
    public UIButton allotBtn_btn;                //仙石分配按钮
    public UITexture top_tex;
    public Transform item_tf;                   //item容器
    public UISprite myType_spr;                 //货币类型
    public UILabel myAddNum_lbl;                //我的返利数量
    public UIButton get_btn;                    //领取按钮
    public UIButton help_btn;                   //帮助按钮
    public UILabel time_lbl;                    //倒计时
    public GameObject item_go;
    /// <summary>
    /// Holds the countdown coroutine; while it is non-null, later pushes do not restart the
    /// countdown or reset time.
    /// </summary>
    private Coroutine co;
    /// <summary>
    /// Seconds left on the countdown, set from the first push and decremented once per second by
    /// RefreshTime.
    /// </summary>
    private int time;
    private List<guildRebateItemData> itemList = new List<guildRebateItemData>();
    S_C_GetGuildConsumeRebatePanel info;
    int isActivity = -1;
    /// <summary>
    /// Assigning through this property, rather than the info field, is what triggers RefreshInfo;
    /// writing the field directly leaves the panel stale.
    /// </summary>
    S_C_GetGuildConsumeRebatePanel Info
    {
        get
        {
            return info;
        }
        set
        {
            info = value;
            RefreshInfo();
        }
    }
    #region 按钮事件
    public void RankClick()
    {
        Dictionary<string, object> data = new Dictionary<string, object>();
        // Type 1 is the same value that guild-rank replies carry when forwarded in CommonLuaMsg.
        data.Add("Type", 1);
        UIManager.GetInstance().Open("guildrebaterankpanel", data, 0, Panel_tf);
    }
    public void AllotBtnClick()
    {
        // Allotting needs the chairman title and nIsOpen == 0; any other nIsOpen value shows the
        // "no activity" tip.
        if (Global.mInterClient.mMainCharacter.mGuildTitle == (int)PlayerGuildPosition.Chairman)
        {
            if (Info.nIsOpen == 0)
            {
                UIManager.GetInstance().Open("guildallotpanel", null, 0, Panel_tf);
            }
            else
            {
                Global.Alert(Global.GetTip("GUILD_ALLOT_NOACTIVITY"));
            }
        }
        else
        {
            Global.Alert(Global.GetTip("mT_L_11047"));
        }
    }
    public void GetClick()
    {
        // The claim request goes out only when nIsOpen is 0, the personal total is positive and
        // the state is 1; each failing check shows its own tip.
        if (Info.nIsOpen == 0)
        {
            if (Info.nPersonTotalRebate <= 0)
            {
                Global.Alert(Global.GetTip("REBATE_GET_TIP"));
            }
            else if (info.nPersonRebateState == 1)
            {
                SenMsg((int)CommonActivityMsgID.MSG_FIND_GUILDREBATE_GETPERSONAWARDS);
            }
            else
            {
                Global.Alert(Global.GetTip("REBATE_GET_TIP1"));
            }
        }
        else
        {
            Global.Alert(Global.GetTip("GUILD_ALLOT_NOACTIVITY"));
        }
    }
    /// <summary>
    /// Sends an empty payload with the given id on the "GameActivity" channel; the replies come
    /// back through CommonLuaMsg.
    /// </summary>
    void SenMsg(int id)
    {
        Global.mInterClient.LuaMsg("GameActivity", id, "");
    }
    public void HelpClick()
    {
        Global.ShowHelp(203);
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
    void Awake()
    {
        // Visibility is fixed here, so a change of guild title while the panel is open is not
        // reflected.
        allotBtn_btn.gameObject.SetActive(Global.mInterClient.mMainCharacter.mGuildTitle == (int)PlayerGuildPosition.Chairman);
        // The handler is registered before the panel request is sent so the reply has a listener.
        MsgDispatch.AddListener((int)AnotherLuaSystem.PassingOfParameter, CommonLuaMsg);
        SenMsg((int)CommonActivityMsgID.MSG_FIND_GUILDREBATE_GETPANEL);
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener((int)AnotherLuaSystem.PassingOfParameter, CommonLuaMsg);
    }

    private void CommonLuaMsg(object param)
    {
        // The payload must be a dictionary with "windowid", "talkid" and "msg" entries; the casts
        // throw otherwise.
        var param_dict = (Dictionary<object, object>)param;
        int nPageID = (int)param_dict["windowid"];
        int windowid_mapping = (int)param_dict["talkid"];
        // The channel is shared, so messages for other windows are ignored here.
        if (nPageID == (int)WindowID.WindowID_Activity)
        {
            Stream stream = (Stream)param_dict["msg"];
            switch (windowid_mapping)
            {
                case (int)CommonActivityMsgID.MSG_FIND_PUSH_GUILDREBATE_REMAINTIME:
                    {
                        Info = Global.ProtoDeserialize<S_C_GetGuildConsumeRebatePanel>(stream);
                        // Only the first push starts the countdown; later pushes refresh Info but
                        // leave the running countdown alone.
                        if (co == null)
                        {
                            time = info.nRemainTime;
                            co = StartCoroutine(RefreshTime());
                        }
                    }
                    break;
                case (int)CommonActivityMsgID.MSG_FIND_GUILDREBATE_PERSONREBATERANK:
                    {
                        var data = Global.ProtoDeserialize<S_C_GetDailyRebate>(stream);
                        Dictionary<string, object> re_param = new Dictionary<string, object>();
                        // Type 0 marks personal ranking data and Type 1 guild ranking data for the
                        // listener on "GuildRetbateRank_Change".
                        re_param.Add("Type", 0);
                        re_param.Add("Info", data);
                        MsgDispatch.SendMsg("GuildRetbateRank_Change", re_param);
                    }
                    break;
                case (int)CommonActivityMsgID.MSG_FIND_GUILDREBATE_GUILDREBATERANK:
                    {
                        var data = Global.ProtoDeserialize <S_C_GetGuildRebateGuildRank > (stream);
                        Dictionary<string, object> re_param = new Dictionary<string, object>();
                        re_param.Add("Type", 1);
                        re_param.Add("Info", data);
                        MsgDispatch.SendMsg("GuildRetbateRank_Change", re_param);
                    }
                    break;
                case (int)CommonActivityMsgID.MSG_FIND_GUILDREBATE_GETPERSONAWARDS:
                    {

                        var data = Global.ProtoDeserialize<S_C_GuildRebateGetPersonAwards>(stream);
                        // Info is not updated here, so the greying from RefreshInfo stays as it
                        // was until the next push.
                        if (data.nState == 2) {
                            GetBtnName.text = Global.GetTip("BTN_TYPE_2");
                        }
                        getBtnRedPoint_go.SetActive(Info.nIsOpen == 0 && data.nState == 1);
                    }
                    break;
                default:
                    break;
            }
        }
    }
    IEnumerator RefreshTime()
    {
        // Shows each value from time down to 1, one per second. For example, time 3 shows 3, 2 and
        // 1; the loop then ends and the label keeps showing 1.
        for (; time > 0; time--)
        {
            // NGUI colour tags: the tip text takes the first colour, and "[-]" ends it before the
            // value gets its own colour.
            time_lbl.text = StringHelper.BuildString("[FEF4E0FF]",Global.GetTip("EXPER_TIME", StringHelper.BuildString("[-][2ECD2EFF]",TimeFormatHelper.TimeToString(time))));
            yield return WaitForSecondsCache.WaitForSeconds_1;
        }
    }

    private void RefreshInfo()
    {
        allotBtnRedPoint_go.SetActive(Info.nRemainGiftNum > 0);
        getBtnRedPoint_go.SetActive(Info.nIsOpen == 0 && info.nPersonRebateState == 1);
        // States 0 and 1 use the BTN_TYPE_1 label, and any state above 1 uses BTN_TYPE_2.
        if (Info.nPersonRebateState > 1) {
            GetBtnName.text = Global.GetTip("BTN_TYPE_2");
        } else {
            GetBtnName.text = Global.GetTip("BTN_TYPE_1");
        }
        // The button is greyed when the activity is closed or the state is 0 or 2. For example,
        // nIsOpen 0 with state 1 leaves it active, and nIsOpen 0 with state 2 greys it.
        Global.SetGrey(get_btn.GetComponent<UISprite>(), get_btn.transform.GetChild(0).GetComponent<UILabel>(), Info.nIsOpen != 0 || info.nPersonRebateState == 0  || info.nPersonRebateState == 2, false);
        SetGuildNum(Info.nGuildTotalRebate);
        SetMyAddNum(Info.nPersonTotalRebate);
        CreatItem();
    }

    private void CreatItem()
    {
        // On the first fill seven rows are built with days 1 to 7; on later fills rows are reused
        // with the same days 1 to 7. nPersonDayTotalRebate must hold at least seven entries.
        if (itemList.Count > 0)
        {
            for (int i = 0; i < itemList.Count; i++)
            {
                // Each row gets its day number (i + 1), the current nDays and that day's rebate.
                itemList[i].SetData(i + 1, Info.nDays, Info.nPersonDayTotalRebate[i]);
            }
        }
        else
        {
            for (int i = 0; i < 7; i++)
            {
                var item = Global.AddWidget<guildRebateItemData>(item_tf, item_go);
                item.SetData(i + 1, Info.nDays, Info.nPersonDayTotalRebate[i]);
                itemList.Add(item);
            }
            // Grid layout runs only after the rows are first built; reused rows keep their
            // positions.
            item_tf.GetComponent<UIGrid>().Reposition();
        }
    }

    void SetGuildNum(long num)
    {
        // Shown as the shortened money string; the same formatting is used for the personal total
        // below.
        addNum_lbl.text = StringHelper.GetMoneyShortNum((long)num);
    }
    void SetMyAddNum(long num)
    {
        myAddNum_lbl.text = StringHelper.GetMoneyShortNum((long)num);
    }
}
