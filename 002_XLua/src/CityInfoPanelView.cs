/*
 * Shows the details of one guild domain city and the single action button for it, which can
 * teleport, find a path or declare war. Init takes the clicked cityItemView, reads its config row,
 * decides whether the city is the player's own or belongs to another nation, and asks the server
 * for the domain details. The reply comes back through the "Guild_DomainInfoDetails" message into
 * Result_DomainDetails, which stores Info and fills the labels and the capture log. Awake builds
 * the background, selects the city tab and registers listeners, and OnDestroy removes the message
 * listener again. Info is only set once the reply has arrived.
 */
using System.Collections.Generic;
using DataLibrary;
using UnityEngine;
using AllaNor;

public class CityInfoPanelView : CustomBehavior
{
    /// <summary>
    /// Set from the selected city item in Init; when true, the action button becomes a teleport
    /// confirmation.
    /// </summary>
    private bool isMy = false;
    /// <summary>
    /// True when the city's configured country differs from the player's nation; Init and
    /// DecareWarClick branch on it.
    /// </summary>
    private bool isOtherNation = false;

    public GameObject cityLogItem_pref;
    /// <summary>
    /// Pooled capture-log rows, grown on demand and reused by index across calls to ClickLogItem.
    /// </summary>
    private List<cityLogItemView> logList = new List<cityLogItemView>();
    
    private cityItemView selectItem;
    
    /// <summary>
    /// Server reply for the selected domain, assigned in Result_DomainDetails and read by SetShowUI
    /// and DecareWarClick.
    /// </summary>
    private GuildDomainWar.S_C_DomainInfo Info;
    private GuildDomainWarCfgDB DB;
    
    private GuildDomainDailyExpDB expDB;

    public Color selectLblCol;
    public Color unSelectLblCol;

    /// <summary>
    /// Tab background sprite names, assigned in Awake before OnClickInfoBtn first uses them.
    /// </summary>
    private string selectSprName;
    private string unSelectSprName;

    public Transform none_tf;
    public Transform bg_tf;

    /// <summary>
    /// 战争按钮
    /// </summary>
    public GameObject warInfo_go;
    public UILabel warInfo_lbl;
    /// <summary>
    /// 城市信息按钮
    /// </summary>
    public GameObject cityInfo_go;
    public UILabel cityInfo_lbl;
    
    /// <summary>
    /// 宣战按钮
    /// </summary>
    public GameObject decareWar_go;

    public UILabel declareWar_lbl;


    public GameObject city_go;
    public UISprite nation_spr;
    public UILabel cityName_lbl;
    public UILabel exp_lbl;
    public UILabel fund_lbl;
    public UILabel money_lbl;
    public UILabel dayNum_lbl;
    public UILabel guildName_lbl;
    public UILabel tip_lbl;


    public GameObject war_go;
    public UIScrollView item_sv;
    public Transform item_tf;

    private void SetBg()
    {
        var pubParam = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("CICTINFOTIP"), 
            bg_tf, OnClickClose, PubBgPrefabType.BgType1,756, 515);
        MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, pubParam, true);
    }

    void OnClickClose()
    {
        UIManager.GetInstance().Close("cityinfopanel");
    }
    

    public override void Init(object param)
    {
        if (param != null)
        {
            // The param must be a cityItemView, because its config row, ownership flag and id
            // drive every later step.
            selectItem = param as cityItemView;
            DB = selectItem.GetDB();
            isMy = selectItem.GetIsMyCity();
            isOtherNation = DB._country !=
                            Global.mInterClient.mMainCharacter.mNation;

            
            //是我的城市，所有显示传送
            if (isMy)
            {
                declareWar_lbl.text = Global.GetTip("Npc_M_teleporter");
            }
            //其他国家：显示宣战或者进攻
            else if(isOtherNation)
            {
                declareWar_lbl.text = Global.GetTip("P&U_I&46");
            }
            //同国家
            else
            {
                declareWar_lbl.text = Global.GetTip("P&D_P&14");
            }
            
            tip_lbl.gameObject.SetActive(DB._isKingCity == 1);
            
            // The daily exp row is looked up by the player's level; if no row matches, the row
            // keyed by the dictionary's count is used instead, e.g. 80 entries gives key 80.
            expDB = JsonDB.Get_GuildDomainDailyExpDB(
                Global.mInterClient.mMainCharacter.mLevel);

            if (expDB == null)
            {
                expDB =
                    JsonDB.Get_GuildDomainDailyExpDB(
                        JsonDB.GuildDomainDailyExpDBDict.Count);
            }
            
            // Only the request goes out here, and the panel is filled when the matching message
            // arrives.
            ModelManager.Instance.Get<BangPaiDuiZhanViewData>().Send_DomainInfoDetails(selectItem.GetId());
        }
    }

    private void SetShowUI()
    {
        nation_spr.spriteName = Global.GetNationSprName((UtilCountryType)DB._country);
        nation_spr.gameObject.AFShow();
        
        cityName_lbl.text = Global.GetTip("G_N_T",DB._name);
        if (string.IsNullOrEmpty(Info.sCaptureDomainGuildName))
        {
            guildName_lbl.text = Global.GetTip("N_G_H");
        }
        else
        {
            guildName_lbl.text = StringHelper.GetShortName(Info.sCaptureDomainGuildName);
        }
        dayNum_lbl.text = Info.nCaptureDays.ToString();
        
        // _dailyOutput must hold at least two ';'-separated fields, and only the second is shown,
        // so "a;500" shows 500.
        var outStr = DB._dailyOutput.Split(';');
        fund_lbl.text = Global.GetTip("G_P_T",DB._dailyGuildMoney);
        money_lbl.text = Global.GetTip("G_P_T",outStr[1]);
        exp_lbl.text = Global.GetTip("G_P_T",expDB._exp);
        
        ClickLogItem(Info.capRcd);
    }
    
    /// <summary>
    /// Fills the capture log from the reply, reusing existing rows and creating new ones from
    /// cityLogItem_pref only when the list is longer than the pool.
    /// </summary>
    private void ClickLogItem(List<GuildDomainWar.CaptureRecordNode> nodeList)
    {
        // On an empty list the empty-state tip is created under none_tf the first time and only
        // re-shown afterwards, and the grid is not repositioned.
        if (nodeList.Count <= 0) {
            
            if (none_tf.childCount <= 0) {
                
                UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("D_D_U_P_4"), none_tf, "");
            } else {
                none_tf.gameObject.AFShow();
            }

            return;
        }

        none_tf.gameObject.AFHide();
        for (int i = 0; i < nodeList.Count; i++) {
            
            cityLogItemView logItemView;

            if (i < logList.Count) {
                logItemView = logList[i];
            } else {
                logItemView = Global.AddWidget<cityLogItemView>(item_tf, cityLogItem_pref);
                
                logList.Add(logItemView);
            }

            logItemView.SetInfo(nodeList[i]);
        }
        // Repositions the grid after rows are added or refilled so they lay out in order.
        item_tf.GetComponent<UIGrid>().Reposition();
    }
    
    
    private void Result_DomainDetails(object param)
    {
        Info = param as GuildDomainWar.S_C_DomainInfo;
        SetShowUI();
    }
    
    void AddUIListeners()
    {
        UIEventListener.Get(warInfo_go).onClick = WarInfoClick;
        UIEventListener.Get(cityInfo_go).onClick = CityInfoClick;
        UIEventListener.Get(decareWar_go).onClick = DecareWarClick;
    }
    
    void AddListeners()
    {
        MsgDispatch.AddListener("Guild_DomainInfoDetails", Result_DomainDetails);
    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener("Guild_DomainInfoDetails", Result_DomainDetails);
    }
    
    void Awake ()
    {
        nation_spr.gameObject.AFHide();
        selectSprName = "img_bb_yqxz1";
        unSelectSprName = "img_bb_yqxz";
        
        // This call selects the city tab first; it returns early if city_go is already active, and
        // then the tab colours are left as in the prefab.
        OnClickInfoBtn();
        
        SetBg();
        
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    //战况按钮
    void OnClickWarBtn()
    {
        // Clicking the tab that is already shown does nothing.
        if (war_go.activeInHierarchy)
        {
            return;
        }
        
        war_go.AFShow();
        city_go.AFHide();

        warInfo_lbl.color = selectLblCol;
        warInfo_go.GetComponent<UISprite>().spriteName = selectSprName;
        
        cityInfo_lbl.color = unSelectLblCol;
        cityInfo_go.GetComponent<UISprite>().spriteName = unSelectSprName;
    }
    
    //城市信息按钮
    void OnClickInfoBtn()
    {
        if (city_go.activeInHierarchy)
        {
            return;
        }
        
        war_go.AFHide();
        city_go.AFShow();

        cityInfo_lbl.color = selectLblCol;
        cityInfo_go.GetComponent<UISprite>().spriteName = selectSprName;
        
        warInfo_lbl.color = unSelectLblCol;
        warInfo_go.GetComponent<UISprite>().spriteName = unSelectSprName;

        
    }
    
    public void WarInfoClick(GameObject go)
    {
        PlaySound();
        OnClickWarBtn();
    }
    
    public void CityInfoClick(GameObject go)
    {
        PlaySound();
        OnClickInfoBtn();
    }

    /// <summary>
    /// The branches run in order: a city of another nation, then the player's own city, then a
    /// same-nation city, where guild membership and rank are checked.
    /// </summary>
    public void DecareWarClick(GameObject go)
    {
        PlaySound();

        //其他国家：寻路
        if (isOtherNation)
        {
            // The domain id selects a monster row whose flag position is the pathing target, and
            // the panels close only when that row exists.
            var monster = JsonDB.Get_task_gcld_monDB(Info.sDomainId);
            if (monster != null)
            {
                DisplayMap.CrossAutoFindRoad(
                    Info.sDomainId.ToString(),
                    monster._flagPos.x, monster._flagPos.y,
                    "", 1, FindCountryType.TargetCountry,
                    false, false);
                
                UIManager.GetInstance().CloseAll();
            }
            
            return;
        }
        
        //是我的城市，所有显示传送
        if (isMy)
        {
            var param = new TipParam();
            param.Text = Global.GetTip("S_F_C_T", DB._name);
            param.TextPivot = UIWidget.Pivot.Center;
            param.RButtonFont = Global.GetTip("Npc_M_teleporter");
            param.MButtonFont = Global.GetTip("Sure_tip2");

            // The teleport request is sent and all panels close only when the confirmation's R
            // button is pressed.
            param.RCallBack += () =>
            {
                ModelManager.Instance.Get<BangPaiDuiZhanViewData>().Send_FlyDomain(selectItem.GetId());
                UIManager.GetInstance().CloseAll();
            };

            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param, false);
            return;
        }
        
        //是否有权限发起宣战
        if (GuildUtil.IsInGuild())
        {
            // Only a guild title equal to 213 may open the declare-war panel; any other title gets
            // the office alert.
            if (Global.mInterClient.mMainCharacter.mGuildTitle == 213)
            {
                UIManager.GetInstance().Open("declarewarpanel", selectItem);
                OnClickClose();
            }
            else
            {
                Global.Alert(Global.GetTip("OFFICE_E"));
            }
        }
        else
        {
            Global.Alert(Global.GetTip("NONE_GUILD"));
        }
    }
    
    public void PlaySound()
    {
        Global.OpenCloseSound ();
    }



}
