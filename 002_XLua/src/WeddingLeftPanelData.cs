/*
 * Drives the left panel of a wedding event. SetStatusData takes a server rank message, fills the
 * rank rows and parameter labels, restarts a per-second countdown and rebroadcasts the message.
 * The button handlers open other panels, toggle barrage display through BarrageLogic, or build a
 * goto link toward a collect target chosen by the stored message's wedding type. A second
 * coroutine drains the cooldown sprite and sets isDrinking and curCD, which DrinkClick reads.
 * DrinkClick and TimeCountdown both read the stored message, so SetStatusData must run first.
 */
using LogicLibrary;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using WeddingParty;
using AllaNor;

public class WeddingLeftPanelData : MonoBehaviour
{
    public UISprite cDtime_spr;
    public UIButton rewards_btn;
    public UILabel param1_lbl;
    public UILabel param2_lbl;
    public UILabel param3_lbl;
    public UIButton sendBarrage_btn;
    public UISprite switchBarrage_btn;
    public UIButton drink_btn;
    public UIButton redPacket_btn;
    public UIButton flower_btn;
    public List<UILabel> nameLabelList = new List<UILabel>();
    public List<UILabel> scoreLabelList = new List<UILabel>();
    public List<UILabel> RankLabelList = new List<UILabel>();
    private bool openBarrageStatus = true;
    private int drinkTotalCD;
    private bool isDrinking;
    private float curCD;
    private List<string> rankNameList;
    private List<int> rankAwardList;
    private S_C_LeftRankPanel S_C_LeftRankPanel;
    private Coroutine countTimeCoroutine;
    private Coroutine countTimeCoroutine2;

    /// <summary>
    /// The setter changes the toggle sprite before it stores the flag, so the button picture
    /// follows every change made through this property.
    /// </summary>
    private bool OpenBarrageStatus
    {
        get
        {
            return this.openBarrageStatus;
        }
        set
        {
            if (value)
            {
                this.switchBarrage_btn.spriteName = "img_wqgdmu";
            }
            else
            {
                this.switchBarrage_btn.spriteName = "img_wqkdmu";
            }
            this.openBarrageStatus = value;
        }
    }

    public void RewardsClick()
    {
        // The two lists are built on the first click only and then reused. Their order follows the
        // enumeration order of the dictionary's values.
        if (this.rankNameList == null || this.rankAwardList == null)
        {
            this.rankNameList = new List<string>();
            this.rankAwardList = new List<int>();
            List<mood_rank_awardDB> list = new List<mood_rank_awardDB>(JsonDB.mood_rank_awardDBDict.Values);
            for (int i = 0; i < list.Count; i++)
            {
                mood_rank_awardDB jsonData = list[i];
                string item = "";
                // Every entry except the last shows one rank or a range, and the last shows its
                // minimum rank plus a suffix tip. For example, entries (1,1), (2,5) and (6,10)
                // give "1", the range tip with 2 and 5, and "6" followed by the suffix text.
                if (i < (list.Count - 1))
                {
                    if (jsonData._min_rank == jsonData._max_rank)
                    {
                        item = jsonData._min_rank.ToString();
                    }
                    else
                    {
                        item = Global.GetTip("F_C_D_11381", jsonData._min_rank, jsonData._max_rank);
                    }
                }
                else
                {
                    item = StringHelper.BuildString(new object[] { jsonData._min_rank, Global.GetTip("W_L_P_D_11794", new object[0]) });
                }
                this.rankNameList.Add(item);
                this.rankAwardList.Add(jsonData._client_award_item);
            }
        }
        Dictionary<string, object> parm = new Dictionary<string, object>();
        parm.Add("rankNameList", this.rankNameList);
        parm.Add("rankAwardList", this.rankAwardList);
        UIManager.GetInstance().Open("rankawardpanelnew", parm, 0, null, null, false, UIManager.UILayerType.Default);
    }

    public void SendBarrageClick()
    {
        UIManager.GetInstance().Open("barrageeditpanel", BarrageType.Wedding, 0, null, null, false, UIManager.UILayerType.Default);
    }

    public void SwitchBarrageClick()
    {
        // The toggle goes through the property so the sprite updates, and then the new state is
        // pushed to BarrageLogic.
        this.OpenBarrageStatus = !this.OpenBarrageStatus;
        ModelManager.Instance.Get<BarrageLogic>().SetBarrageStatus(this.OpenBarrageStatus);
    }

    public void DrinkClick()
    {
        // Only TimeCountdown2 sets isDrinking, and only while it is running.
        if (!this.isDrinking)
        {
            wedding_partyDB jsonData = JsonDB.Get_wedding_partyDB(1);
            if (jsonData != null)
            {
                // nWeddingType is a 1-based index into _collect_item_id, so type 1 reads element
                // 0. This line dereferences the stored message, so SetStatusData must already have
                // run.
                mondefDB monDic = JsonDB.Get_mondefDB(StringExpand.AFToInt(jsonData._collect_item_id[this.S_C_LeftRankPanel.nWeddingType - 1], 0));
                if (monDic != null)
                {
                    // Positions are separated by '|' and each one holds three ';'-separated
                    // values. The integer Random.Range excludes its upper bound, so any entry can
                    // be picked. For example, picking "3;10.5;20" builds
                    // event:local_goto_3_10.5_20_ followed by the monster id and _100.
                    string[] strArray = jsonData._collect_item_pos.Split(new char[] { '|' });
                    int index = UnityEngine.Random.Range(0, strArray.Length);
                    string[] strArray2 = strArray[index].Split(new char[] { ';' });
                    string str = StringHelper.BuildString(new object[] { "event:local_goto_", StringExpand.AFToInt(strArray2[0], 0), "_", StringExpand.AFToFloat(strArray2[1], 0f), "_", StringExpand.AFToFloat(strArray2[2], 0f), "_", monDic._id, "_100" });
                    XmlDataParse.mInstance.ParseLinkText(str, "", false, 0, false);
                }
            }
        }
        else
        {
            // The remaining cooldown is shown with one decimal place, for example 2.4.
            Global.Alert(Global.GetTip("TIP_WEDDING_DRINK_TIME", this.curCD.ToString("f1")), false, new object[0]);
        }
    }

    public void RedPacketClick()
    {
        player_red_packetDB jsonData = JsonDB.Get_player_red_packetDB(0xbd6);
        Dictionary<string, object> parm = new Dictionary<string, object>();
        parm.Add("MianJin", 0);
        parm.Add("Data", jsonData);
        UIManager.GetInstance().Open("sendredpacketpanel", parm, 0x3e8, null, null, false, UIManager.UILayerType.Default);
    }

    public void FlowerClick()
    {
        SystemOpenUtil.OpenPanel(0x4b4, null, false, null, 0);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    private void Awake()
    {
        // Calling Reset here blanks the labels and turns barrage on before any server data
        // arrives.
        this.Reset();
    }

    private void OnDestroy()
    {
    }

    private void Reset()
    {
        this.switchBarrage_btn.spriteName = "img_wqgdmu";
        this.param1_lbl.text = "";
        this.param2_lbl.text = "";
        this.param3_lbl.text = "";
        this.cDtime_spr.fillAmount = 0f;
        // Rank labels are not cleared here, because SetStatusData rewrites them every time it
        // runs.
        for (int i = 0; i < this.nameLabelList.Count; i++)
        {
            this.nameLabelList[i].text = "";
        }
        for (int j = 0; j < this.scoreLabelList.Count; j++)
        {
            this.scoreLabelList[j].text = "";
        }
        // The barrage state is forced to on, which matches the field's initial value of true.
        ModelManager.Instance.Get<BarrageLogic>().SetBarrageStatus(true);
    }

    public void SetStatusData(S_C_LeftRankPanel S_C_LeftRankPanel)
    {
        this.S_C_LeftRankPanel = S_C_LeftRankPanel;
        int rankIndex = 0;
        // The loop is bounded by nameLabelList, and RankLabelList and scoreLabelList use the same
        // index, so both need at least as many entries. With 5 rows and 3 ranks, rows 4 and 5 get
        // the placeholder tip and a blank score.
        for (int i = 0; i < this.nameLabelList.Count; i++)
        {
            UILabel rankLabel = this.RankLabelList[i];
            int rank = i + 1;
            rankLabel.text = rank.ToString();
            if (i < S_C_LeftRankPanel.listRank.Count)
            {
                // rankIndex always equals i inside this branch, so row i shows listRank[i].
                this.nameLabelList[i].text = StringHelper.GetShortName(S_C_LeftRankPanel.listRank[rankIndex].strName);
                this.scoreLabelList[i].text = StringHelper.GetShortNum(S_C_LeftRankPanel.listRank[rankIndex].nScore);
                rankIndex++;
            }
            else
            {
                this.nameLabelList[i].text = Global.GetTip("W_L_P_D_11795", new object[0]);
                this.scoreLabelList[i].text = "";
            }
        }
        // When a parameter is not specified, its label keeps its previous text.
        if (S_C_LeftRankPanel.strParam_1Specified)
        {
            this.param1_lbl.text = S_C_LeftRankPanel.strParam_1;
        }
        if (S_C_LeftRankPanel.strParam_2Specified)
        {
            this.param2_lbl.text = S_C_LeftRankPanel.strParam_2;
        }
        if (S_C_LeftRankPanel.strParam_3Specified)
        {
            // The running countdown is stopped before a new one starts, so only one coroutine
            // writes param3_lbl. Unity can start coroutines only on an active object, so when the
            // object is inactive no countdown starts.
            if (this.countTimeCoroutine != null)
            {
                if (base.gameObject.activeInHierarchy)
                {
                    base.StopCoroutine(this.countTimeCoroutine);
                }
                this.countTimeCoroutine = null;
            }
            if (base.gameObject.activeInHierarchy)
            {
                this.countTimeCoroutine = base.StartCoroutine(this.TimeCountdown(StringExpand.AFToInt(S_C_LeftRankPanel.strParam_3, 0)));
            }
        }
        // The message is rebroadcast after the labels are updated, so listeners see the same data
        // the panel shows.
        MsgDispatch.SendMsg("S_C_LeftRankPanelRefresh", S_C_LeftRankPanel, true);
    }

    private IEnumerator TimeCountdown(int time)
    {
        // If time is zero or less, the loop is skipped and the monster count shows at once. Each
        // step waits one real-time second, unaffected by timeScale. With time=3 the label shows 3,
        // 2, 1 and then the count.
        while (time > 0)
        {
            this.param3_lbl.text = Global.GetTip("TIP_WEDDING_MONSTER_TIME", TimeFormatHelper.Second2Display(time, true, true, true));
            yield return new WaitForSecondsRealtime(1f);
            time--;
        }
        // The count text is red when no monsters remain and green otherwise. Both read the message
        // stored when the countdown ended.
        if (this.S_C_LeftRankPanel.nRemainMonNum == 0)
        {
            string color = ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.red_light_4, true);
            this.param3_lbl.text = Global.GetTip("W_L_P_D_11796", color, this.S_C_LeftRankPanel.nRemainMonNum, this.S_C_LeftRankPanel.nTotalMonNum);
        }
        else
        {
            string color = ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.green_lihgt_6, true);
            this.param3_lbl.text = Global.GetTip("W_L_P_D_11796", color, this.S_C_LeftRankPanel.nRemainMonNum, this.S_C_LeftRankPanel.nTotalMonNum);
        }
        yield break;
    }

    /// <summary>
    /// The fill is remain divided by drinkTotalCD, and remain drops by Time.deltaTime on each step.
    /// With drinkTotalCD 10 and time 10, the fill starts at 1.0 and shrinks toward 0.
    /// </summary>
    private IEnumerator TimeCountdown2(int time)
    {
        this.isDrinking = true;
        float remain = time;
        while (remain > 0f)
        {
            this.cDtime_spr.fillAmount = remain / this.drinkTotalCD;
            this.curCD = remain;
            yield return new WaitForSecondsRealtime(Time.deltaTime);
            remain -= Time.deltaTime;
        }
        // Clearing the fill, the flag and curCD after the loop lets DrinkClick proceed on the next
        // click.
        this.cDtime_spr.fillAmount = 0f;
        this.isDrinking = false;
        this.curCD = 0f;
    }
}
