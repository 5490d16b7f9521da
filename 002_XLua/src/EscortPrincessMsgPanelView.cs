/*
 * Shows the escort-princess activity panel with two tabs: princess status and kill rankings. While
 * a tab is open, a coroutine hosted on Global.uiMsgReceive polls the server through LuaMsg.
 * Replies arrive as MsgDispatch events that fill the labels, the rank lists and the countdown.
 * Because the coroutines live on another object, the Coroutine fields are the only way to stop
 * them, so every start first stops and clears the old one. Start opens the status tab, which
 * begins the polling.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using EscortPrincess;
using AllaNor;
public class EscortPrincessMsgPanelView : MonoBehaviour
{
    public GameObject rTopClose_go;
    public GameObject goto_go;
    public UILabel myKillNum_lbl;
    public UILabel princessBlood_lbl;
    public UILabel activityTime_lbl;
    public UILabel princessPos_lbl;
    public GameObject princessMsg_go;
    public UILabel princessMsgBtn_lbl;
    public GameObject killRank_go;
    public UILabel killRankBtn_lbl;

    public UILabel rightCountry_lbl;
    public UILabel leftCountry_lbl;

    public GameObject close_go;

    public GameObject msgPanel_go;
    public UISprite rightCountry_spr;
    public UISprite leftCountry_spr;

    public GameObject help_go;
    public GameObject addBlood_go;
    public UILabel addBloodTimes_lbl;

    public GameObject rankPanel_go;
    public UIScrollView rightRank_sv;
    public UIGrid rightRank_grid;

    public UIScrollView leftRank_sv;
    public UIGrid leftRank_grid;

    public UIScrollView reward_sv;
    public UIGrid reward_grid;

    public GameObject EscortPrincessMsgRankItem_pref;
    /// <summary>
    /// Text colours for the selected and unselected tab labels; the tab background sprites swap
    /// between the two names below.
    /// </summary>
    public Color tagLblSelectColor,tagLblUnselectColor;
    private string tagSelectBgName = "btn_anniu_08",tagUnselectBgName = "btn_anniu_17";

    private Coroutine updateMsgCor;
    private Coroutine updateRankCor;
    private Coroutine updateTimeCor;

    /// <summary>
    /// Pooled rank rows for each side, kept across updates so rows are reused instead of destroyed.
    /// </summary>
    private List<EscortPrincessMsgRankItemView> rankLeftItemList = new List<EscortPrincessMsgRankItemView>();
    private List<EscortPrincessMsgRankItemView> rankRightItemList = new List<EscortPrincessMsgRankItemView>();

    /// <summary>
    /// Latest status packet, kept so AddBloodClick can read the remaining add-HP count; it stays
    /// null until the first update arrives.
    /// </summary>
    private S_C_PrincessDataPanel princessMsg;
    /// <summary>
    /// Set once so the reward grid is filled only on the first visit to the rank tab.
    /// </summary>
    private bool isLoadRankAward = false;

    void AddUIListeners()
	{
		UIEventListener.Get(princessMsg_go).onClick = PrincessMsgClick;
        UIEventListener.Get(killRank_go).onClick = KillRankClick;
        UIEventListener.Get(close_go).onClick = CloseClick;
        UIEventListener.Get(help_go).onClick = HelpClick;
        UIEventListener.Get(addBlood_go).onClick = AddBloodClick;
        UIEventListener.Get(goto_go).onClick = GotoClick;
        UIEventListener.Get(rTopClose_go).onClick = RTopCloseClick;
    }

    void AddListeners()
	{
        MsgDispatch.AddListener("EscortPrincess_UpdatePrincessMsg", UpdatePrincessMsg);
        MsgDispatch.AddListener("EscortPrincess_UpdateKillRankData", UpdateRankData);
        MsgDispatch.AddListener("EscortPrincess_ShowResult", ShowResult);
    }

    void RemoveListeners()
	{
        MsgDispatch.RemoveListener("EscortPrincess_UpdatePrincessMsg", UpdatePrincessMsg);
        MsgDispatch.RemoveListener("EscortPrincess_UpdateKillRankData", UpdateRankData);
        MsgDispatch.RemoveListener("EscortPrincess_ShowResult", ShowResult);
    }

	/// <summary>
	/// Listeners are registered in Awake and removed in OnDestroy, so events are handled for the
	/// object's whole lifetime, whichever tab is shown.
	/// </summary>
	void Awake()
	{
		AddUIListeners();
		AddListeners();
	}

	/// <summary>
	/// The coroutines run on Global.uiMsgReceive, so destroying this panel would not stop them;
	/// each live one is stopped here.
	/// </summary>
	void OnDestroy()
	{
		RemoveListeners();
		
		if (updateMsgCor != null)
		{
			Global.uiMsgReceive.StopCoroutine(updateMsgCor);
		}
		
		if (updateRankCor != null)
		{
			Global.uiMsgReceive.StopCoroutine(updateRankCor);
		}
		
		if (updateTimeCor != null)
		{
			Global.uiMsgReceive.StopCoroutine(updateTimeCor);
		}
	}
	// Use this forInitialization
	void Start () 
	{
        // Opens the status tab by default and starts its polling.
        PrincessMsgClick(null);
    }

    /// <summary>
    /// Ignores any payload that is not an S_C_PrincessDataPanel; otherwise it stores the packet and
    /// redraws the status tab.
    /// </summary>
    void UpdatePrincessMsg(object param)
    {
        S_C_PrincessDataPanel self = param as S_C_PrincessDataPanel;
        if(self == null)
        {
            return;
        }
        princessMsg = self;
        country_baseDB info1 = JsonDB.Get_country_baseDB(self.offensiveCountryId);
        country_baseDB info2 = JsonDB.Get_country_baseDB(self.defenderCountryId);
        leftCountry_lbl.text = info1._name;
        rightCountry_lbl.text = info2._name;
        leftCountry_spr.spriteName = Global.GetNationSprName((UtilCountryType)self.offensiveCountryId);
        rightCountry_spr.spriteName = Global.GetNationSprName((UtilCountryType)self.defenderCountryId);
        // The HP value is a percentage times 100: 4550 becomes 45.5 and is shown as "45.5", while
        // 5000 becomes 50 and is shown as "50" with no decimal.
        float princessBlood = self.princessRemainHpPer / 100f;
        princessBlood_lbl.text = Global.GetTip("P&E_P_M_P&7",princessBlood%1 > 0 ? princessBlood.ToString("f1"):((int)princessBlood).ToString());

        mapinfoDB mapInfo = JsonDB.Get_mapinfoDB(self.mapId);
        if(mapInfo != null)
        {
            // The country prefix stays empty when the map's country has no entry, so only the map
            // name is shown.
            string name = "";
            country_baseDB info = JsonDB.Get_country_baseDB(mapInfo._county);
            if(info != null)
            {
                name = info._name+"-";
            }
            princessPos_lbl.text = Global.GetTip("P&E_P_M_P&5",name,mapInfo._mapname);
        }

        // Only the attacking country's players see the add-HP button and their remaining uses.
        if(self.offensiveCountryId == Global.mInterClient.mMainCharacter.mNation){
            addBloodTimes_lbl.text = Global.GetTip("P&E_P_M_P&9",self.nRemainAddHpTimes);
            GameObjectExpand.AFShow(addBlood_go);
        }
        else{
            addBloodTimes_lbl.text = "";
            GameObjectExpand.AFHide(addBlood_go);
        }

        // The countdown starts only if none is running and the server value is positive; later
        // packets do not resync a countdown that is already running.
        if(updateTimeCor == null && self.countdown > 0)
        {
            updateTimeCor = Global.uiMsgReceive.StartCoroutine(CountTime(self.countdown));
        }
    }

    /// <summary>
    /// Redraws both rank lists, reusing pooled rows: with 5 pooled rows and 3 entries, rows 0 to 2
    /// are shown and filled, and rows 3 and 4 are hidden.
    /// </summary>
    void UpdateRankData(object param)
    {
        S_C_KillEnemyRank self = param as S_C_KillEnemyRank;
        country_baseDB info1 = JsonDB.Get_country_baseDB(self.offensiveInfo.nCountryId);
        country_baseDB info2 = JsonDB.Get_country_baseDB(self.defenderInfo.nCountryId);
        leftCountry_lbl.text = info1._name;
        rightCountry_lbl.text = info2._name;
        myKillNum_lbl.text = Global.GetTip("P&E_P_M_P&15",self.nMyKillNum);
        for (int i = 0; i < self.offensiveInfo.list.Count; i++)
        {
            // A row is highlighted only when this side is the player's nation and the row's rank
            // equals the player's own rank.
            bool isMine = self.offensiveInfo.nCountryId == Global.mInterClient.mMainCharacter.mNation &&
            self.nMyRank == self.offensiveInfo.list[i].nRank;
            if (i >= rankLeftItemList.Count)
            {
                EscortPrincessMsgRankItemView rankCtrl = Global.AddWidget<EscortPrincessMsgRankItemView>(leftRank_grid.transform, EscortPrincessMsgRankItem_pref);
                rankLeftItemList.Add(rankCtrl);
            }
            else
            {
                GameObjectExpand.AFShow(rankLeftItemList[i].gameObject);
            }
            leftRank_grid.Reposition();
            rankLeftItemList[i].InitData(self.offensiveInfo.list[i],isMine);
        }
        for(int i = self.offensiveInfo.list.Count;i < rankLeftItemList.Count;i ++)
        {
            GameObjectExpand.AFHide(rankLeftItemList[i].gameObject);
        }
        leftRank_grid.Reposition();

        for (int i = 0; i < self.defenderInfo.list.Count; i++)
        {
            bool isMine = self.defenderInfo.nCountryId == Global.mInterClient.mMainCharacter.mNation &&
            self.nMyRank == self.defenderInfo.list[i].nRank;
            if (i >= rankRightItemList.Count)
            {
                EscortPrincessMsgRankItemView rankCtrl = Global.AddWidget<EscortPrincessMsgRankItemView>(rightRank_grid.transform, EscortPrincessMsgRankItem_pref);
                rankRightItemList.Add(rankCtrl);
            }
            else
            {
                GameObjectExpand.AFShow(rankRightItemList[i].gameObject);
            }
            rightRank_grid.Reposition();
            rankRightItemList[i].InitData(self.defenderInfo.list[i],isMine);
        }
        for(int i = self.defenderInfo.list.Count;i < rankRightItemList.Count;i ++)
        {
            GameObjectExpand.AFHide(rankRightItemList[i].gameObject);
        }
        rightRank_grid.Reposition();
    }

    /// <summary>
    /// Adds one reward item per award of every rank entry, in ascending key order, so the rewards
    /// appear grouped by rank.
    /// </summary>
    void LoadRankAward()
	{
        List<int> itemIdList = JsonDB.EscortPrincessRankAwardsDBDict.Keys.ToList();
        itemIdList.Sort();
        for (int i = 0; i < itemIdList.Count; i++)
        {
            EscortPrincessRankAwardsDB info = JsonDB.Get_EscortPrincessRankAwardsDB(itemIdList[i]);
            for (int j = 0; j < info._awards.Length; j++)
            {
                UtilItemParam param = new UtilItemParam();
                param.mTypeID = info._awards[j]._value_x;
                param.mZipNum = info._awards[j]._value_y;
                param.mParent = reward_grid.transform;
                Global.uiMsgReceive.CreatPubItem(param);
                reward_grid.Reposition();
            }
        }
        reward_sv.ResetPosition();
    }

    /// <summary>
    /// The first yield waits one frame, then a status request with code 102 is sent after each
    /// WaitForSeconds_3 wait until the coroutine is stopped.
    /// </summary>
    IEnumerator UpdateMsg()
	{
        yield return 1;
        while(true)
        {
            Global.mInterClient.LuaMsg("EscortPrincess",102,"");
            yield return WaitForSecondsCache.WaitForSeconds_3;
        }
    }

    /// <summary>
    /// Same polling loop as UpdateMsg, but it sends code 103 for the rank data.
    /// </summary>
    IEnumerator UpdateRank()
	{
        yield return 1;
        while (true)
        {
            Global.mInterClient.LuaMsg("EscortPrincess",103,"");
            yield return WaitForSecondsCache.WaitForSeconds_3;
        }
    }

    /// <summary>
    /// Redraws the remaining time, then subtracts one after each WaitForSeconds_1 wait, starting
    /// from the server value it was given.
    /// </summary>
    IEnumerator CountTime(int time)
	{
        yield return 1;
        while(true)
        {
            activityTime_lbl.text = Global.GetTip("P&E_P_M_P&6",TimeFormatHelper.ConvertTime(time, true, false));
            yield return WaitForSecondsCache.WaitForSeconds_1;
            time--;
        }
    }

    /// <summary>
    /// When the result event arrives, the panel closes through the same path as the plain close
    /// button.
    /// </summary>
    void ShowResult(object param)
	{
        CloseClick(null);
    }

    /// <summary>
    /// Closes the panel like CloseClick, but also plays the open/close sound.
    /// </summary>
    public void RTopCloseClick( GameObject go )
	{
        UIManager.GetInstance().Close("escortprincessmsgpanel");
        PlaySound();
    }
    /// <summary>
    /// Sends code 104, then closes the panel.
    /// </summary>
    public void GotoClick(GameObject go)
    {
        Global.mInterClient.LuaMsg("EscortPrincess",104,"");
        CloseClick(null);
    }
    /// <summary>
    /// Swaps the tab visuals to the status tab, then restarts status polling after stopping rank
    /// polling; any countdown already running is left alone.
    /// </summary>
    public void PrincessMsgClick( GameObject go)
	{
        princessMsg_go.GetComponent<UISprite>().spriteName = tagSelectBgName;
        killRank_go.GetComponent<UISprite>().spriteName = tagUnselectBgName;
        princessMsgBtn_lbl.color = tagLblSelectColor;
        killRankBtn_lbl.color = tagLblUnselectColor;
        GameObjectExpand.AFShow(msgPanel_go);
        GameObjectExpand.AFHide(rankPanel_go);
        if(updateRankCor != null)
        {
            Global.uiMsgReceive.StopCoroutine(updateRankCor);
            updateRankCor = null;
        }
        if(updateMsgCor != null)
        {
            Global.uiMsgReceive.StopCoroutine(updateMsgCor);
            updateMsgCor = null;
        }
        updateMsgCor = Global.uiMsgReceive.StartCoroutine(UpdateMsg());
    }
    /// <summary>
    /// Switches to the rank tab. It stops status polling and the countdown and clears both fields,
    /// so returning to the status tab lets the next status packet start a fresh countdown.
    /// </summary>
    public void KillRankClick( GameObject go)
	{
        princessMsg_go.GetComponent<UISprite>().spriteName = tagUnselectBgName;
        killRank_go.GetComponent<UISprite>().spriteName = tagSelectBgName;
        princessMsgBtn_lbl.color = tagLblUnselectColor;
        killRankBtn_lbl.color = tagLblSelectColor;
        GameObjectExpand.AFHide(msgPanel_go);
		GameObjectExpand.AFShow(rankPanel_go);
        leftRank_sv.ResetPosition();
        rightRank_sv.ResetPosition();
        if(updateMsgCor != null)
        {
            Global.uiMsgReceive.StopCoroutine(updateMsgCor);
            updateMsgCor = null;
        }
        if(updateTimeCor != null)
        {
            Global.uiMsgReceive.StopCoroutine(updateTimeCor);
            updateTimeCor = null;
        }
        if(updateRankCor != null)
        {
            Global.uiMsgReceive.StopCoroutine(updateRankCor);
            updateRankCor = null;
        }
        updateRankCor = Global.uiMsgReceive.StartCoroutine(UpdateRank());

        if(!isLoadRankAward)
        {
            isLoadRankAward = true;
            LoadRankAward();
            
        }
    }
    public void CloseClick( GameObject go)
	{
        UIManager.GetInstance().Close("escortprincessmsgpanel");
    }
    public void HelpClick( GameObject go)
	{
        Global.ShowHelp(267);
    }
    /// <summary>
    /// Returns early with no status packet; shows a tip when no uses remain or the player's office
    /// lacks the add-HP permission; otherwise opens a confirm window whose confirm callback sends
    /// the request.
    /// </summary>
    public void AddBloodClick( GameObject go)
	{
        if (princessMsg == null)
            return;
        if (princessMsg.nRemainAddHpTimes <= 0)
        {
            Global.Alert(Global.GetTip("P&E_P_M_P&14"),false);
            return;
        }
        country_officeDB infoOffice = JsonDB.Get_country_officeDB(Global.mInterClient.mMainCharacter.officeId);
        if(infoOffice != null&&infoOffice._escortPrincessAddHp == 1)
        {
            EscortPrincessPublicDB infoPublic = JsonDB.Get_EscortPrincessPublicDB(1);
            // The configured HP gain is also a percentage times 100 and is formatted the same way
            // as the princess HP.
            float addHp = infoPublic._addPrincessHpPer / 100f;
            string itemNeed = "";
            // The cost string is split into "id;count" pairs on '|': "1001;2|1002;5" gives "2"
            // plus the first item's name, then "、", then "5" plus the second name. Pairs with
            // fewer than two fields or an unknown item id are skipped.
            string[] itemArr = infoPublic._addHpConsumeItem.Split('|');
            for (int i = 0; i < itemArr.Length; i++)
            {
                string[] itemInfoArr = itemArr[i].Split(';');
                if (itemInfoArr.Length >= 2)
                {
                    itemdefDB infoItem = JsonDB.Get_itemdefDB(StringExpand.AFToInt(itemInfoArr[0], 0));

                    if (infoItem != null)
                    {
                        if (!string.IsNullOrEmpty(itemNeed))
                        {
                            itemNeed += "、";
                        }
                        itemNeed += itemInfoArr[1] + infoItem._name;
                    }
                }
            }

            TipParam param = new TipParam();
            param.Title = Global.GetTip("P&E_P_M_P&18");
            param.Text = Global.GetTip("P&E_P_M_P&17",infoPublic._addHpConsumeCountryMoney,addHp%1 > 0 ? addHp.ToString("f1"):((int)addHp).ToString(),itemNeed,princessMsg.nRemainAddHpTimes,infoPublic._addPrincessHpTimes);
            param.RCallBack = ReqAddPrincessBlood;
            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param, false);
        }
        else
        {
            Global.Alert(Global.GetTip("P&E_P_M_P&16"),false);
        }
    }

    /// <summary>
    /// Confirm callback that sends code 105.
    /// </summary>
    private void ReqAddPrincessBlood()
    {
        Global.mInterClient.LuaMsg("EscortPrincess",105,"");
    }
	
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
