/*
 * Popup for diplomacy with one selected country, offering an ally or un-ally request and a
 * declaration of war. SetInfo must be called with a Country.CountryInfo before the buttons are
 * used, because it stores the target, the war type and whether the ally button means ally or
 * un-ally. Button clicks check permissions through NationSystemPanelViewData, then show a
 * confirmation whose callback sends the request. Server replies come back as messages that either
 * close the popup or lower the displayed count of declarations remaining.
 */
using DataLibrary;
using UnityEngine;
using AllaNor;

public class DiplomacyPupupView : MonoBehaviour {

    private Country.CountryInfo selectInfo;

    public UILabel treasury_lbl;
    public UILabel object_lbl;
    public UISprite state_spr;

    public GameObject ally_go;

    public UILabel ally_lbl;
    public UISprite ally_spr;
    public UILabel allyTip_lbl;

    public UILabel warNum_lbl;
    public UILabel price_lbl;
    public UILabel warTip_lbl;
    public UISprite war_spr;

    public GameObject war_go;
    public UILabel war_lbl;

    public Transform bg_tf;

	/// <summary>
	/// The ally mode is 1 to request an alliance and 2 to dissolve one; it is sent with the ally
	/// request.
	/// </summary>
	private int tp = 1;
	
	private string nationName = "";

    private WarType warType;
	
	public void SetInfo(object param, WarType war_type)
	{
	    warType = war_type;
	    
		selectInfo = param as Country.CountryInfo;

		treasury_lbl.text = Global.GetTip("TREASURY_N", NationSystemPanelViewData.mTreasury);

	    //获取国家BaseDB
        var baseDb = JsonDB.Get_country_baseDB(selectInfo.countryId);
		nationName = baseDb._name;
		
		// If the target's ally is already the player's nation, the button switches to un-ally
		// mode.
		if (selectInfo.allyCountryId == Global.mInterClient.mMainCharacter.mNation)
		{
			tp = 2;
			
			ally_lbl.text = Global.GetTip("BTN_TYPE_9");
		}
		else
		{
			tp = 1;
			
			ally_lbl.text = Global.GetTip("BTN_TYPE_16");
		}

		object_lbl.text = Global.GetTip("SELECTNATION", nationName);

	    // The state sprite is hidden when the state is 0.
	    state_spr.gameObject.SetActive(selectInfo.state != 0);
        state_spr.spriteName = Global.GetNationState(selectInfo.state);

		// The cost comes from misc config row 1.
		price_lbl.text = Global.GetTip("WARPRICE", JsonDB.Get_country_miscDB(1)._declareWar_cost);
		warNum_lbl.text = Global.GetTip("WARNUM", selectInfo.remainBeDeclareNum);
    }

    void SetBg()
    {
        var pubParam = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("DIPLOMACYTIP"), 
            bg_tf, OnClickClose, PubBgPrefabType.BgType1,756, 515);
        MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, pubParam, true);
    }
    
    /// <summary>
    /// Hides the popup by scaling it to zero instead of destroying it, so its listeners stay
    /// registered, and then requests fresh war info.
    /// </summary>
    void OnClickClose()
    {
        this.transform.AFSetScaleAll(0);
        
        ModelManager.Instance.Get<NationSystemPanelViewData>().Send_WarOpneInfo();
    }

    //点击“同盟”按钮
    void OnClickAlly()
    {
        // Without officeDB the player is always refused, and with it, permission depends on the
        // current mode: IsCanAlly for mode 1 and IsCanUnAlly for mode 2.
        if (NationSystemPanelViewData.officeDB != null)
        {
            if ((!ModelManager.Instance.Get<NationSystemPanelViewData>().IsCanAlly() && tp == 1) ||
                (!ModelManager.Instance.Get<NationSystemPanelViewData>().IsCanUnAlly() && tp == 2))
            {
                Global.Alert(Global.GetTip("OFFICE_E"));
                
                return;
            }
        }
        else
        {
            Global.Alert(Global.GetTip("OFFICE_E"));
            return;
        }
        
        var str = "";
        if (tp == 1)
        {
            str = Global.GetTip("ALLY_VERIFY", nationName);
        }
        else
        {
            str = Global.GetTip("UNALLY_VERIFY", nationName);
        }
        
        var param = new TipParam();
        param.Text = str;
        param.RCallBack += () =>
        {
            ModelManager.Instance.Get<NationSystemPanelViewData>().Send_ApplyAlly(selectInfo.countryId, tp);
        };

        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param, true);
    }

    //点击“开战”按钮
    void OnClickWar()
    {
        if (ModelManager.Instance.Get<NationSystemPanelViewData>().IsCanWar())
        {
            var param = new TipParam();
            param.Text = Global.GetTip("NATION_WAR_TIP", nationName);
            
            // The callback picks the model by warType, sending through the country model for
            // Country and the camp model for Camp; any other value sends nothing.
            param.RCallBack += () =>
            {
                //国家战
                if (warType == WarType.Country)
                {
                    ModelManager.Instance.Get<NationSystemPanelViewData>().Send_DeclareWar(selectInfo.countryId);    
                }
                //阵营战
                else if (warType == WarType.Camp)
                {
                    ModelManager.Instance.Get<CampSystemPanelViewData>().Send_DeclareWar(selectInfo.countryId);    
                }
                
            };
            
            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param, true);
        }
        else
        {
            Global.Alert(Global.GetTip("OFFICE_E"));
        }
    }

    //同盟的回调
    void Result_AllyInfo(object param)
    {
        var ally = param as Country.s_c_country_apply_ally;

        // Reply mode 1 shows the ally success tip, and any other value shows the un-ally tip; the
        // popup closes either way.
        if (ally.tp == 1)
        {
            Global.Alert(Global.GetTip("APPLY_SUCC1"));
        }
        else
        {
            Global.Alert(Global.GetTip("APPLY_SUCC2"));
        }

        OnClickClose();
    }

    //开战后回调
    void Result_WarInfo(object param)
    {
        var war = param as Country.s_c_country_declareWar;
        // Declaration replies for other countries are ignored; for the selected one the local
        // count is lowered and redrawn, so 3 becomes 2.
        if (war.targetCountryId == selectInfo.countryId)
        {
            warNum_lbl.text = Global.GetTip("WARNUM", --selectInfo.remainBeDeclareNum);
        }
    }

    void CampSystem_DeclareWar(object param)
    {
        var war = param as CampWar.S_C_CountryDeclareWar;
        // Camp war replies use the same filtering and decrement as Result_WarInfo.
        if (war.nTargetCountryId == selectInfo.countryId)
        {
            warNum_lbl.text = Global.GetTip("WARNUM", --selectInfo.remainBeDeclareNum);
        }
    }

    void Start()
    {
        SetBg();
    }

    /// <summary>
    /// Listeners are registered in Awake and removed in OnDestroy, so they live as long as the
    /// object and not only while it is visible.
    /// </summary>
    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    void AddUIListeners()
    {
        UIEventListener.Get(ally_go).onClick = AllyClick;
        UIEventListener.Get(war_go).onClick = WarClick;
    }

    void AddListeners()
    {
        MsgDispatch.AddListener("Nation_ApplyAlly", Result_AllyInfo);
        MsgDispatch.AddListener("Nation_DeclareWar", Result_WarInfo);
        MsgDispatch.AddListener("CampSystem_DeclareWar", CampSystem_DeclareWar);
    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener("Nation_ApplyAlly", Result_AllyInfo);
        MsgDispatch.RemoveListener("Nation_DeclareWar", Result_WarInfo);
        MsgDispatch.RemoveListener("CampSystem_DeclareWar", CampSystem_DeclareWar);
    }

    public void AllyClick(GameObject go)
    {
        PlaySound();
        OnClickAlly();
    }

    public void WarClick(GameObject go)
    {
        PlaySound();
        OnClickWar();
    }
    
    public void PlaySound()
    {
        Global.OpenCloseSound ();
    }
}
