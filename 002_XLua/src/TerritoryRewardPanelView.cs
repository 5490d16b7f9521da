/*
 * Shows the territory reward panel. Awake builds the background frame, hooks the guild and
 * personal claim buttons, subscribes to two messages and asks the duel view data for the reward
 * data. "Guild_DomainAwardsPanel" stores the panel data, looks up the domain config and the title
 * row, parses the title bonus table from the config and redraws everything.
 * "Guild_GetDomainAwards" only switches one of the two claim areas. Multipliers and bonuses arrive
 * as parts of 10000, so 8000 means 0.8.
 */
using GuildDomainWar;
using System;
using System.Collections.Generic;
using DataLibrary;
using UnityEngine;
using AllaNor;

public class TerritoryRewardPanelView : MonoBehaviour
{
    public GameObject redpoint_go;
    public UISprite redPoint_spr;
    public Transform bg_tf;
    public GameObject yilingqu_go;
    public UILabel todayGet_lbl;
    public UILabel todayExp_lbl;
    public UILabel yesterdayDesNum_lbl;
    public UILabel desNum_lbl;
    public UILabel desNumNoReward_lbl;
    public UILabel zhiWeiJiaCheng_lbl;
    public UILabel bangPaiZhiWei_lbl;
    public UILabel occupyTodayNum_lbl;
    public UILabel occupyNum_lbl;
    public UILabel lingDiName_lbl;
    public UnityEngine.GameObject yilingqu_2_go;
    public UILabel guildMoney_lbl;
    public UnityEngine.GameObject guildMoneyTips;
    public UnityEngine.GameObject GetGuildMoney_go;
    public UnityEngine.GameObject GetPersonAward_go;
    public UnityEngine.GameObject PersonTips_go;
    public UnityEngine.GameObject GetPersonAwardBtn_go;
    public UnityEngine.GameObject GetGuildAwardBtn_go;
    public UISprite countryIcon_spr;
    private S_C_DomainAwardsPanel panelData;
    private GuildDomainWarCfgDB dB;
    private GuildTitleDB GuildTitleDB;
    /// <summary>
    /// Maps a title id to its bonus in parts of 10000. StringSplit fills it from the domain config,
    /// and a later entry with the same key replaces the earlier value.
    /// </summary>
    private Dictionary<int, int> ZiweiJiaCheng_dic = new Dictionary<int, int>();

    private void AddUIListeners()
    {
        UIEventListener.Get(this.GetPersonAwardBtn_go).onClick = new UIEventListener.VoidDelegate(this.ClickGetPersonAward);
        UIEventListener.Get(this.GetGuildAwardBtn_go).onClick = new UIEventListener.VoidDelegate(this.ClickGetGuildAward);
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener("Guild_DomainAwardsPanel", new Action<object>(this.UpdatePanelData));
        MsgDispatch.AddListener("Guild_GetDomainAwards", new Action<object>(this.ChangePanelData));
    }

    private void Awake()
    {
        // OnClickClose is the frame's close callback, and it closes "territoryrewardpanel". The
        // frame is 723 by 449.
        PubBgPrefabParam param = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("DomainAward_Title", new object[0]), this.bg_tf, new Action(this.OnClickClose), PubBgPrefabType.BgType1, 723, 449);
        MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param, true);
        this.AddUIListeners();
        this.AddListeners();
        // The listeners are added before this request, so the reply handlers are already
        // registered.
        ModelManager.Instance.Get<BangPaiDuiZhanViewData>().Send_DomainReward();
    }

    private void OnDestroy()
    {
        this.RemoveListeners();
    }

    public void ClickGetGuildAward(GameObject go)
    {
        // Argument 1 targets the guild claim and 2 the personal claim. In the reply,
        // ChangePanelData treats nType 1 as the guild area.
        ModelManager.Instance.Get<BangPaiDuiZhanViewData>().Send_GetPersonAndGuildAward(1);
    }

    public void ClickGetPersonAward(GameObject go)
    {
        ModelManager.Instance.Get<BangPaiDuiZhanViewData>().Send_GetPersonAndGuildAward(2);
    }

    public void OnClickClose()
    {
        UIManager.GetInstance().Close("territoryrewardpanel");
    }

    public void GuildMoneyState(int _state)
    {
        // If the current title row does not have _getGuildDomainWarAward equal to 1, the state is
        // forced to 0. For that title the claim button never shows, and only the tips appear.
        if (this.GuildTitleDB._getGuildDomainWarAward != 1)
        {
            _state = 0;
        }
        // State 0 shows the tips, 1 shows the claim button and 2 shows the claimed marker. Any
        // other value leaves all three objects as they were.
        switch (_state)
        {
            case 0:
                GameObjectExpand.AFHide(this.yilingqu_go);
                GameObjectExpand.AFShow(this.guildMoneyTips);
                GameObjectExpand.AFHide(this.GetGuildMoney_go);
                break;

            case 1:
                GameObjectExpand.AFHide(this.yilingqu_go);
                GameObjectExpand.AFHide(this.guildMoneyTips);
                GameObjectExpand.AFShow(this.GetGuildMoney_go);
                break;

            case 2:
                GameObjectExpand.AFHide(this.guildMoneyTips);
                GameObjectExpand.AFShow(this.yilingqu_go);
                GameObjectExpand.AFHide(this.GetGuildMoney_go);
                break;
        }
    }

    public void PersonAwardButtonState(int _state)
    {
        // Uses the same three states as GuildMoneyState for the personal area, without the title
        // check.
        switch (_state)
        {
            case 0:
                GameObjectExpand.AFHide(this.yilingqu_2_go);
                GameObjectExpand.AFHide(this.GetPersonAward_go);
                GameObjectExpand.AFShow(this.PersonTips_go);
                break;

            case 1:
                GameObjectExpand.AFHide(this.yilingqu_2_go);
                GameObjectExpand.AFShow(this.GetPersonAward_go);
                GameObjectExpand.AFHide(this.PersonTips_go);
                break;

            case 2:
                GameObjectExpand.AFShow(this.yilingqu_2_go);
                GameObjectExpand.AFHide(this.GetPersonAward_go);
                GameObjectExpand.AFHide(this.PersonTips_go);
                break;
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("Guild_DomainAwardsPanel", new Action<object>(this.UpdatePanelData));
        MsgDispatch.RemoveListener("Guild_GetDomainAwards", new Action<object>(this.ChangePanelData));
    }

    private void SetData()
    {
        // Relies on UpdatePanelData having set panelData, dB and GuildTitleDB first.
        this.countryIcon_spr.spriteName = Global.GetNationSprName((UtilCountryType)Global.mInterClient.mMainCharacter.mNation);
        this.lingDiName_lbl.text = this.dB._name;
        this.occupyTodayNum_lbl.text = this.panelData.nCaptureDays.ToString();
        this.desNum_lbl.text = this.panelData.nYesterdayCapTimes.ToString();
        this.bangPaiZhiWei_lbl.text = Global.GetTip("DomainAward_1", new object[] { this.GuildTitleDB._name });
        // A bonus of 1500 becomes 1500 / 10000 * 100 = 15 for the tip. A title missing from the
        // table shows 0.
        if (this.ZiweiJiaCheng_dic.ContainsKey(this.panelData.nDaily5Title))
        {
            object[] args = new object[] { this.ZiweiJiaCheng_dic[this.panelData.nDaily5Title] / 10000.0f * 100f };
            this.zhiWeiJiaCheng_lbl.text = Global.GetTip("DomainAward_2", args);
        }
        else
        {
            object[] objArray2 = new object[] { 0 };
            this.zhiWeiJiaCheng_lbl.text = Global.GetTip("DomainAward_2", objArray2);
        }
        // Shows the withheld share: a multiplier of 8000 gives (1 - 0.8) * 100 = 20.
        object[] objArray3 = new object[] { ((1f - (((float)this.panelData.nGuildMoneyAddMult) / 10000f)) * 100f) };
        this.desNumNoReward_lbl.text = Global.GetTip("DomainAward_3", objArray3);
        // Scales the configured daily guild money: 5000 with a multiplier of 8000 gives 4000.
        object[] objArray4 = new object[] { this.dB._dailyGuildMoney * (((float)this.panelData.nGuildMoneyAddMult) / 10000f) };
        this.guildMoney_lbl.text = Global.GetTip("DomainAward_4", objArray4);
        // Only the second ';' part of the daily output is used as the base amount, so "a;1000"
        // gives 1000. With fewer than two parts, the today output and exp labels keep their
        // previous text.
        string[] strArray = this.dB._dailyOutput.Split(new char[] { ';' });
        int num = 0;
        if (strArray.Length >= 2)
        {
            num = int.Parse(strArray[1]);
            if (this.ZiweiJiaCheng_dic.ContainsKey(this.panelData.nDaily5Title))
            {
                // Output is scaled by both the money multiplier and the title bonus, for example
                // 1000 * 0.8 * 1.15 = 920.
                object[] objArray5 = new object[] { (num * (((float)this.panelData.nGuildMoneyAddMult) / 10000f)) * (1f + (((float)this.ZiweiJiaCheng_dic[this.panelData.nDaily5Title]) / 10000f)) };
                this.todayGet_lbl.text = Global.GetTip("DomainAward_5", objArray5);
                // Levels at or beyond the table size use the last row: with 100 rows, level 120
                // reads row 99. Lower levels read the row at the character's level.
                if (Global.mInterClient.mMainCharacter.mLevel >= JsonDB.GuildDomainDailyExpDBDict.Count)
                {
                    object[] objArray6 = new object[] { (JsonDB.Get_GuildDomainDailyExpDB(JsonDB.GuildDomainDailyExpDBDict.Count - 1)._exp * (((float)this.panelData.nGuildMoneyAddMult) / 10000f)) * (1f + (((float)this.ZiweiJiaCheng_dic[this.panelData.nDaily5Title]) / 10000f)) };
                    this.todayExp_lbl.text = Global.GetTip("DomainAward_6", objArray6);
                }
                else
                {
                    object[] objArray7 = new object[] { (JsonDB.Get_GuildDomainDailyExpDB(Global.mInterClient.mMainCharacter.mLevel)._exp * (((float)this.panelData.nGuildMoneyAddMult) / 10000f)) * (1f + (((float)this.ZiweiJiaCheng_dic[this.panelData.nDaily5Title]) / 10000f)) };
                    this.todayExp_lbl.text = Global.GetTip("DomainAward_6", objArray7);
                }
            }
            else
            {
                // Without a title bonus only the money multiplier applies: 1000 with 8000 gives
                // 800.
                object[] objArray8 = new object[] { num * (((float)this.panelData.nGuildMoneyAddMult) / 10000f) };
                this.todayGet_lbl.text = Global.GetTip("DomainAward_5", objArray8);
                if (Global.mInterClient.mMainCharacter.mLevel >= JsonDB.GuildDomainDailyExpDBDict.Count)
                {
                    object[] objArray9 = new object[] { JsonDB.Get_GuildDomainDailyExpDB(JsonDB.GuildDomainDailyExpDBDict.Count - 1)._exp * (((float)this.panelData.nGuildMoneyAddMult) / 10000f) };
                    this.todayExp_lbl.text = Global.GetTip("DomainAward_6", objArray9);
                }
                else
                {
                    object[] objArray10 = new object[] { JsonDB.Get_GuildDomainDailyExpDB(Global.mInterClient.mMainCharacter.mLevel)._exp * (((float)this.panelData.nGuildMoneyAddMult) / 10000f) };
                    this.todayExp_lbl.text = Global.GetTip("DomainAward_6", objArray10);
                }
            }
        }
        // The claim areas are switched after all labels are written.
        this.PersonAwardButtonState(this.panelData.nPersonState);
        this.GuildMoneyState(this.panelData.nGuildMoneyState);
    }

    private void StringSplit(string _str)
    {
        // Parses "title;bonus" pairs separated by '|', so "1;1500|2;1000" maps 1 to 1500 and 2 to
        // 1000. Pieces without exactly two parts are skipped, and a repeated title keeps the last
        // value.
        foreach (string str in _str.Split(new char[] { '|' }))
        {
            string[] strArray = str.Split(new char[] { ';' });
            if (strArray.Length == 2)
            {
                if (this.ZiweiJiaCheng_dic.ContainsKey(int.Parse(strArray[0])))
                {
                    this.ZiweiJiaCheng_dic[int.Parse(strArray[0])] = int.Parse(strArray[1]);
                }
                else
                {
                    this.ZiweiJiaCheng_dic.Add(int.Parse(strArray[0]), int.Parse(strArray[1]));
                }
            }
        }
    }

    private void UpdatePanelData(object param)
    {
        if (param != null)
        {
            this.panelData = param as S_C_DomainAwardsPanel;
            this.dB = JsonDB.Get_GuildDomainWarCfgDB(this.panelData.sDomainId);
            // The title row uses nDaily5Title, the same key as the bonus table, so the shown title
            // name and bonus refer to one title.
            this.GuildTitleDB = JsonDB.Get_GuildTitleDB(this.panelData.nDaily5Title);
            this.StringSplit(this.dB._domainAwardsTitleAdd);
            this.SetData();
        }
    }

    private void ChangePanelData(object param)
    {
        if (param != null)
        {
            S_C_GetDomainAwardsSucc succ = param as S_C_GetDomainAwardsSucc;
            // Any type other than 1 is treated as the personal claim.
            if (succ.nType == 1)
            {
                this.GuildMoneyState(succ.nState);
            }
            else
            {
                this.PersonAwardButtonState(succ.nState);
            }
        }
    }
}
