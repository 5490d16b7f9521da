/*
 * Hosts the VIP window and switches it between four child tabs: level gifts, recharge, month card
 * and forever card. Awake builds the currency bar, subscribes to the dispatcher, requests VIP data
 * through SendMsg(100) and sets the three red dots. Init maps an opening id to a tab,
 * VipPanelState stores the server reply in curVipLv, curExp and viplvInfo_list, and both end in
 * RefreshChildPanel. That method hides the other child views and creates the chosen one on its
 * first use. Tab buttons change panelType and refresh, and OnDestroy removes the listeners that
 * Awake added.
 */
using System.Collections.Generic;
using DataLibrary;
using UnityEngine;
using Vipwindow;
using AllaNor;

public class VIPPanelBaseView : CustomBehavior
{
    public UISprite eff_spr;
    public UIGrid rightBtn_grid;
    public GameObject foreverKaBtn_go;
    public UISprite foreverKaSelect_spr;
    public UISprite foreverKaRp_spr;
    public Transform moneyInfo_tf;
    public GameObject guanBiBtn_go;
    public GameObject vipBtn_go;
    public UISprite vipBtnSpr_spr;
    public UISprite vipSelect_spr;
    public UISprite vippanelName_spr;
    public GameObject chongzhiBtn_go;
    public UISprite chongzhiBtnSpr_spr;
    public UISprite chongzhiSelect_spr;
    public GameObject yueKaBtn_go;
    public UISprite yueKaBtnSpr_spr;
    public UISprite foreverKaBtnSpr_spr;
    public UISprite yueKaSelect_spr;
    public UISprite progressBarsValue_spr;
    public UILabel chongZhiNum_lbl;
    public UILabel nextVipLv_lbl;
    public GameObject chongZhiBtn_go;
    public UILabel VIPLevel_lbl;
    public GameObject UpInfo_go;
    public UILabel progressTxt_lbl;
    public UILabel Chongzhi_lbl;
    public GameObject manji_obj;
    public UILabel manJiTxt_lbl;
    public GameObject vipLevelRed;
    public GameObject payPanelRed;
    public GameObject monthCardRed;

    public int panelId = 1;
    public int curVipLv = 0;
    public int curExp = 0;
    /// <summary>
    /// Replaced whole by VipPanelState; VipLvChangeInfo edits its entries in place, and the gift
    /// tab reads it to choose a level.
    /// </summary>
    public List<Vipwindow.LevelAwardState> viplvInfo_list = new List<Vipwindow.LevelAwardState>();
    /// <summary>
    /// The click handlers compare against this to skip reselecting the tab already open, and
    /// VipPanelState refreshes whichever tab it names.
    /// </summary>
    public int panelType = 0;
    public GameObject moneyInfo_pre;
    public GameObject TeQuanPanel_pre;
    public GameObject ChongZhiPanel_pre;
    public GameObject YueKaPanel_pre;
    public GameObject ForeverVipPanel_pre;
    public VipLevelPanelView TequanGiftPanel;
    public VipPayPanelView vipPayPanel;
    public YueKaPanelView monthanweekPanel;
    /// <summary>
    /// Unlike the other child views this one is private; InitForeverVipPanel fills it on first use.
    /// </summary>
    private ForeverVipPanelView ForeverVipPanel;

    /// <summary>
    /// Sprite names written to the four tab backgrounds; RefreshChildPanel sets all four to
    /// UnSelectSpr and then the chosen one to SelectSpr.
    /// </summary>
    public string SelectSpr = "";
    public string UnSelectSpr = "";
    public List<string> NumberSprNames = new List<string>();

//===============================================================================
//脚本说明：VIP界面入口
//===============================================================================


    #region Unity lifecycle, Awake, OnDestroy...

    private void Awake()
    {
        // AddListeners runs before the SendMsg(100) request, so VipPanelState is already
        // subscribed when the reply is dispatched.
        LoadMoneyInfoShow();
        Global.LoadEffect("vip_effect", eff_spr);
        AddListeners();
        AddUIListeners();
        SendMsg(100);
        // The same three red-dot checks run again in UpDateMonthRed on every FRESH_RED_POINT
        // message; the ids match those Init maps to tabs 2, 0 and 3.
        monthCardRed.SetActive(RedPointTipsData.HasRedPoint(1128));
        vipLevelRed.SetActive(RedPointTipsData.HasRedPoint(1108));
        foreverKaRp_spr.gameObject.SetActive(
            RedPointTipsData.HasRedPoint(1332));
    }

    private void OnDestroy()
    {
        // Removes the pair added in AddListeners; without this the dispatcher would keep calling
        // handlers on a destroyed view.
        RemoveListeners();
    }

    #endregion


    #region other functions
	    /// <summary>
	    /// The instance gets the prefab's name so it does not carry Unity's "(Clone)" suffix;
	    /// SetParent with false keeps its local layout under moneyInfo_tf.
	    /// </summary>
	    private void LoadMoneyInfoShow()
    {
        GameObject money = Instantiate(moneyInfo_pre);
        money.name = moneyInfo_pre.name;
        money.transform.SetParent(moneyInfo_tf,false);
    }

    /// <summary>
    /// A null param changes nothing and leaves the defaults. Otherwise the param must be a boxed
    /// int or the cast throws. Example: 1128 gives panelType 2, which opens the month-card tab. Ids
    /// not listed fall back to tab 0.
    /// </summary>
    public override void Init(object param)
    {
        if (param != null)
        {
            panelId = (int) param;
            switch (panelId)
            {
                case 1:
                case 1108:
                    //普通
                    panelType = 0;
                    break;
                case 2:
                case 122901:
                    //充值
                    panelType = 1;
                    break;
                case 3:
                case 1128:
                    //月卡
                    panelType = 2;
                    break;
                case 4:
                case 1332:
                    //永久卡
                    panelType = 3;
                    break;
                default:
                    //普通
                    panelType = 0;
                    break;
            }

            if (panelType == 1)
                //是充值
                ChongzhiBtnClick(null);

            RefreshChildPanel(panelType);
        }
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(guanBiBtn_go).onClick = GuanBiBtnClick;
        UIEventListener.Get(vipBtn_go).onClick = VipBtnClick;
        UIEventListener.Get(chongzhiBtn_go).onClick = ChongzhiBtnClick;
        UIEventListener.Get(yueKaBtn_go).onClick = YueKaBtnClick;
        UIEventListener.Get(chongZhiBtn_go).onClick = ChongZhiBtnClick;
        UIEventListener.Get(foreverKaBtn_go).onClick = ForeverCardBtnOnClick;
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener(DataLibrary.VIPPanelViewData.VIPPanelLogic_VipLv, VipPanelState);
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, UpDateMonthRed);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(DataLibrary.VIPPanelViewData.VIPPanelLogic_VipLv, VipPanelState);
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, UpDateMonthRed);
    }

    /// <summary>
    /// Payloads that are not s_c_vip_info_res are ignored. The progress bar is redrawn before the
    /// tab refresh, and the new level is then copied to the main character.
    /// </summary>
    public void VipPanelState(object param)
    {
        s_c_vip_info_res info = param as s_c_vip_info_res;
        if (info != null)
        {
            curVipLv = info.level;
            curExp = info.curExp;
            viplvInfo_list = info.stateList;
            ChangeVIPLvprogressBars();

            RefreshChildPanel(panelType);
            Global.mInterClient.mMainCharacter.mVipLevel = curVipLv;
        }
    }

    public void RefreshChildPanel(int _panelType)
    {
        vipBtnSpr_spr.spriteName = UnSelectSpr;
        chongzhiBtnSpr_spr.spriteName = UnSelectSpr;
        yueKaBtnSpr_spr.spriteName = UnSelectSpr;
        foreverKaBtnSpr_spr.spriteName = UnSelectSpr;
        // Only the label text depends on this check; UpInfo_go is decided by the next one.
        // Example: tab 2 shows it here and hides it just below.
        if (_panelType == 1)
        {
            Chongzhi_lbl.text = Global.GetTip("VIP_TeQuan");
            GameObjectExpand.AFHide(UpInfo_go);
        }
        else
        {
            Chongzhi_lbl.text = Global.GetTip("VIP_Chonzhi");
            GameObjectExpand.AFShow(UpInfo_go);
        }

        // The net effect is that UpInfo_go is visible only on the gift tab.
        if (_panelType != 0)
            GameObjectExpand.AFHide(UpInfo_go);
        else
            GameObjectExpand.AFShow(UpInfo_go);

        //gift:0,recharge:1,card:2,forevercard:3;
        switch (_panelType)
        {
            // The gift tab opens on the first level whose freeState is 1. If no level has
            // freeState 1, it opens on the current VIP level.
            case 0:
                if (vipPayPanel != null)
                    GameObjectExpand.AFHide(vipPayPanel.gameObject);
                if (monthanweekPanel != null)
                    GameObjectExpand.AFHide(monthanweekPanel.gameObject);
                if (ForeverVipPanel != null)
                    GameObjectExpand.AFHide(ForeverVipPanel.gameObject);

                bool isShow = false;
                foreach (var preview in viplvInfo_list)
                {
                    if (preview.freeState == 1)
                    {
                        ChangeVIPLevelPanel(preview.level);
                        isShow = true;
                        break;
                    }
                }

                if (!isShow)
                    ChangeVIPLevelPanel(curVipLv);

                vipBtnSpr_spr.spriteName = SelectSpr;
                break;
            case 1:
                if (TequanGiftPanel != null)
                    GameObjectExpand.AFHide(TequanGiftPanel.gameObject);
                if (monthanweekPanel != null)
                    GameObjectExpand.AFHide(monthanweekPanel.gameObject);
                if (ForeverVipPanel != null)
                    GameObjectExpand.AFHide(ForeverVipPanel.gameObject);
                InitPayPanel();
                chongzhiBtnSpr_spr.spriteName = SelectSpr;
                break;
            case 2:
                if (TequanGiftPanel != null)
                    GameObjectExpand.AFHide(TequanGiftPanel.gameObject);
                if (vipPayPanel != null)
                    GameObjectExpand.AFHide(vipPayPanel.gameObject);
                if (ForeverVipPanel != null)
                    GameObjectExpand.AFHide(ForeverVipPanel.gameObject);
                InitMonthAndWeek();
                yueKaBtnSpr_spr.spriteName = SelectSpr;
                break;
            case 3:
                if (TequanGiftPanel != null)
                    GameObjectExpand.AFHide(TequanGiftPanel.gameObject);
                if (vipPayPanel != null)
                    GameObjectExpand.AFHide(vipPayPanel.gameObject);
                if (monthanweekPanel != null)
                    GameObjectExpand.AFHide(monthanweekPanel.gameObject);
                InitForeverVipPanel();
                foreverKaBtnSpr_spr.spriteName = SelectSpr;
                break;
        }

        // The selection markers are set for all four tabs on every refresh, so exactly one shows
        // for panelType 0 to 3.
        vipSelect_spr.gameObject.SetActive(_panelType == 0);
        chongzhiSelect_spr.gameObject.SetActive(_panelType == 1);
        yueKaSelect_spr.gameObject.SetActive(_panelType == 2);
        foreverKaSelect_spr.gameObject.SetActive(_panelType == 3);
    }

    /// <summary>
    /// Creates the gift view on first use at this panel's depth plus 10 so that it draws above this
    /// panel. Level 0 shows the level 1 entry. If several entries share the level, the last one
    /// found makes the final Init call.
    /// </summary>
    public void ChangeVIPLevelPanel(int _lv)
    {
        if (TequanGiftPanel != null)
            GameObjectExpand.AFShow(TequanGiftPanel.gameObject);
        else
        {
            TequanGiftPanel =
                Global.AddWidget<VipLevelPanelView>(transform, TeQuanPanel_pre);
            // Reads the UIPanel depth of both objects, so the prefab and this object must each
            // carry a UIPanel.
            TequanGiftPanel.GetComponent<UIPanel>().depth = GetComponent<UIPanel>().depth + 10;
        }

        for (int i = 0; i < viplvInfo_list.Count; i++)
            if (_lv == 0)
            {
                if (viplvInfo_list[i].level == 1)
                    TequanGiftPanel.Init(viplvInfo_list[i].level, 2, viplvInfo_list[i].buyState,
                        viplvInfo_list[i].freeState, this);
            }
            else
            {
                if (viplvInfo_list[i].level == _lv)
                    TequanGiftPanel.Init(viplvInfo_list[i].level, 2, viplvInfo_list[i].buyState,
                        viplvInfo_list[i].freeState, this);
            }
    }

    /// <summary>
    /// Copies the new states onto the entry with the same level, then jumps to the first level
    /// still claimable. If no level is claimable, the gift view stays on its current level.
    /// </summary>
    public void VipLvChangeInfo(Vipwindow.LevelAwardState _info)
    {
        for (int i = 0; i < viplvInfo_list.Count; i++)
            if (_info.level == viplvInfo_list[i].level)
            {
                viplvInfo_list[i].freeState = _info.freeState;
                viplvInfo_list[i].buyState = _info.buyState;
                break;
            }

        foreach (var preview in viplvInfo_list)
            if (preview.freeState == 1)
            {
                ChangeVIPLevelPanel(preview.level);
                return;
            }
    }

    /// <summary>
    /// Init runs only when the view is reused; a newly added widget is not passed through Init
    /// here.
    /// </summary>
    public void InitPayPanel()
    {
        if (vipPayPanel != null)
        {
            GameObjectExpand.AFShow(vipPayPanel.gameObject);
            vipPayPanel.Init();
        }
        else
        {
            vipPayPanel =
                Global.AddWidget<VipPayPanelView>(transform, ChongZhiPanel_pre);
            vipPayPanel.GetComponent<UIPanel>().depth = GetComponent<UIPanel>().depth + 10;
        }
    }

    /// <summary>
    /// Raises the new view through UIManager's internal layer by 10 instead of setting a UIPanel
    /// depth directly.
    /// </summary>
    public void InitMonthAndWeek()
    {
        if (monthanweekPanel != null)
        {
            GameObjectExpand.AFShow(monthanweekPanel.gameObject);
            monthanweekPanel.Init();
        }
        else
        {
            monthanweekPanel =
                Global.AddWidget<YueKaPanelView>(transform, YueKaPanel_pre);
            UIManager.GetInstance().ChangeInternalLayer(monthanweekPanel.gameObject, 10);
        }
    }

    public void InitForeverVipPanel()
    {
        if (ForeverVipPanel != null)
        {
            GameObjectExpand.AFShow(ForeverVipPanel.gameObject);
            ForeverVipPanel.InitShowInfo();
        }
        else
        {
            ForeverVipPanel =
                Global.AddWidget<ForeverVipPanelView>(transform, ForeverVipPanel_pre);
            UIManager.GetInstance().ChangeInternalLayer(ForeverVipPanel.gameObject, 10);
        }
    }

    /// <summary>
    /// Looks up vipuiDB rows by level times 100; a missing row for the next level means the player
    /// is at the top level. Exp values are shown divided by 10 with integer division.
    /// </summary>
    public void ChangeVIPLvprogressBars()
    {
        VIPLevel_lbl.text = curVipLv.ToString();

        int needExp;

        // At the top level the bar shows the current row's need over itself and fills completely.
        // chongZhiNum_lbl and nextVipLv_lbl keep whatever they last showed.
        if (JsonDB.Get_vipuiDB((curVipLv + 1) * 100) == null)
        {
            progressTxt_lbl.text = (JsonDB.Get_vipuiDB(curVipLv * 100)._need_exp / 10).ToString() + "/" +
                                   (JsonDB.Get_vipuiDB(curVipLv * 100)._need_exp / 10).ToString();
            progressBarsValue_spr.fillAmount = 1;
            GameObjectExpand.AFHide(manji_obj);
            manJiTxt_lbl.text = Global.GetTip("VIP_ManJi");
            return;
        }

        GameObjectExpand.AFShow(manji_obj);
        manJiTxt_lbl.text = "";
        // Example: level 3 reads row 400; with _need_exp 5000 and curExp 2300 the text is
        // "230/500", the remaining amount is 270, and the fill is 0.46.
        needExp = (int) JsonDB.Get_vipuiDB((curVipLv + 1) * 100)._need_exp;
        chongZhiNum_lbl.text = Global.GetTip("VIP_13",(needExp - curExp) / 10);
        nextVipLv_lbl.text = Global.GetTip("VIP_12",(curVipLv + 1));
        progressTxt_lbl.text = curExp / 10 + "/" + needExp / 10;
        progressBarsValue_spr.fillAmount = curExp / (float) needExp;
    }

    /// <summary>
    /// Checks indices 0 through curVipLv, so _list needs at least curVipLv + 1 entries or the
    /// indexer throws. Any non-null entry with freeState 1 shows the dot.
    /// </summary>
    public void UpdateLevelRed(List<LevelAwardState> _list)
    {
        for (int i = 0; i < curVipLv + 1; i++)
            if (_list[i] != null && _list[i].freeState == 1)
            {
                GameObjectExpand.AFShow(vipLevelRed);
                return;
            }

        GameObjectExpand.AFHide(vipLevelRed);
    }

    public void UpDateMonthRed(object param)
    {
        monthCardRed.SetActive(RedPointTipsData.HasRedPoint(1128));
        vipLevelRed.SetActive(RedPointTipsData.HasRedPoint(1108));
        foreverKaRp_spr.gameObject.SetActive(
            RedPointTipsData.HasRedPoint(1332));
    }
    /// <summary>
    /// Sends every request to the Lua side under the "vip" channel with the given id and text.
    /// </summary>
    private void SendMsg(int id, string msg = "")
    {
        Global.mInterClient.LuaMsg("vip", id, msg);
    }

    #endregion

    public void ForeverKaBtnClick(GameObject go)
    {
    }


    /// <summary>
    /// Closes the window by the same id that Init maps to the gift tab.
    /// </summary>
    public void GuanBiBtnClick(GameObject go)
    {
        SystemOpenUtil.ClosePanel(1108);
    }

    /// <summary>
    /// Re-requests VIP data before switching, so VipPanelState refreshes the gift tab again once
    /// the reply arrives.
    /// </summary>
    public void VipBtnClick(GameObject go)
    {
        if (panelType == 0)
            return;

        SendMsg(100);
        panelType = 0;
        RefreshChildPanel(panelType);
    }

    public void ChongzhiBtnClick(GameObject go)
    {
        if (panelType == 1)
            return;

        panelType = 1;
        RefreshChildPanel(panelType);
    }

    public void YueKaBtnClick(GameObject go)
    {
        if (panelType == 2)
            return;

        panelType = 2;
        RefreshChildPanel(panelType);
    }

    /// <summary>
    /// This is a different button from chongzhiBtn_go. It toggles between recharge and the gift
    /// tab, and unlike VipBtnClick it sends no data request.
    /// </summary>
    public void ChongZhiBtnClick(GameObject go)
    {
        if (panelType == 1)
        {
            panelType = 0;
            RefreshChildPanel(panelType);
        }
        else
        {
            panelType = 1;
            RefreshChildPanel(panelType);
        }
    }

    /// <summary>
    /// Uses the same early return as the other tab buttons, so a repeated click does not rebuild
    /// the forever-card view.
    /// </summary>
    public void ForeverCardBtnOnClick(GameObject go)
    {
        if (panelType == 3)
            return;

        panelType = 3;
        RefreshChildPanel(panelType);
    }

    /// <summary>
    /// Delegates to the global open/close sound.
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
