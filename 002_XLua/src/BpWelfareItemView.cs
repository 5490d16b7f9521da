/*
 * Drives one row of the guild welfare panel: it shows a GuildWelfareDB row's title, description,
 * icon, red point and button label. Both the label and the click behaviour depend on
 * BtnConditions, which checks level entries in _otherLevel against the logic's levelData, the
 * player's level and, for one panel id, city occupation. When the conditions hold, a click opens
 * _panelId. Otherwise it shows a tip built from _tipInfo and may open the panel given in
 * _panelId2. The red point is refreshed again whenever the GetWelfareInfo_Result message arrives.
 */
using UnityEngine;
using LogicLibrary;
using AllaNor;

public class BpWelfareItemView : MonoBehaviour {

    public UILabel button_lbl;
    public UISprite redPoint_spr;
    public UILabel title_lbl;
    public UISprite icon_spr;
    public UITexture icon_tex;
    public UILabel desc_lbl;
    public GameObject button_go;

    /// <summary>
    /// These three are copied from the row in SettingDataInfo. panelId is what a click opens, and
    /// redPointUIID is passed to GetRedPointState.
    /// </summary>
    public string nameStr = "";
    public int panelId = 0;
    public int redPointUIID = 0;

    public UIDragScrollView dragSv;

    /// <summary>
    /// The first field of _tipInfo is appended to this prefix. For example, "5;10;20" gives the key
    /// "WelfareMain_Tip_5" with the arguments "10" and "20".
    /// </summary>
    string tipInfoKey = "WelfareMain_Tip_";

    GuildWelfareDB selfDb;
    BangPaiWelfarePanelLogic panelLogic;
    void AddUIListeners()
    {
        UIEventListener.Get(button_go).onClick = ButtonClick;
    }

    void AddListeners()
    {
        // Registered in Start and removed in OnDestroy. The handler takes an object parameter so
        // it fits the dispatcher and can also be called directly.
        MsgDispatch.AddListener((int)EGuildOpt.GetWelfareInfo_Result, SettingRedPointState);
    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener((int)EGuildOpt.GetWelfareInfo_Result,SettingRedPointState);
    }
	// Use this for initialization
	void Start () 
    {
        AddUIListeners();
        AddListeners();
	}

	void OnDestroy()
    {
        RemoveListeners();
    }



    /// <summary>
    /// 数据初始化编辑区域
    /// </summary>
    public void InitInfoShow(UIScrollView uIScrollView, GuildWelfareDB dataDb = null)
    {
        dragSv.scrollView = uIScrollView;
        selfDb = dataDb;
        SettingDataInfo();
    }

    void SettingDataInfo()
    {
        // A null row changes nothing, so a reused row keeps its previous texts.
        if (selfDb != null)
        {

            title_lbl.text = selfDb._name;

            desc_lbl.text = selfDb._desc;

            nameStr = selfDb._name;

            panelId = selfDb._panelId;

            redPointUIID = selfDb._redPointId;

            ShowIcon();
            SettingRedPointState();
            SettingButtonLab();
        }
    }

    void ShowIcon()
    {
        string icon = selfDb._icon;

        // This is the same sprite-or-texture fallback as the skill row, but textures here come
        // from data_CommonTexPath.
        if (icon_spr.atlas != null && icon_spr.atlas.GetSprite(icon) != null)
        {
            icon_spr.spriteName = icon;

            icon_spr.gameObject.AFShow();
            icon_tex.gameObject.AFHide();
        }
        else
        {

            UITextureParam param = new UITextureParam(icon_tex.gameObject);
            param.texturePath = AssetsManager.data_CommonTexPath + icon;
            param.texture = icon_tex;
            UITextureManager.Instance.LoadTexture(param, true);


            icon_tex.gameObject.AFShow();

            icon_spr.spriteName = "";
            icon_spr.gameObject.AFHide();
        }
    }

    void SettingButtonLab()
    {
        // _btnLab holds two labels separated by '|'. The first is shown when the conditions hold
        // and the second otherwise, so "Go|Locked" shows "Go" or "Locked".
        string[] labs = selfDb._btnLab.Split('|');

        if (BtnConditions())
        {
            button_lbl.text = labs[0];
        }
        else
        {
            button_lbl.text = labs[1];
        }
    }

    /// <summary>
    /// The parameter is ignored, so the message and direct calls behave the same.
    /// </summary>
    void SettingRedPointState(object param = null)
    {
        bool state = GetPanelLogic().GetRedPointState(redPointUIID);

        redPoint_spr.gameObject.SetActive(state);
    }

   
    void ButtonEvent()
    {
        if (BtnConditions())
        {
            SystemOpenUtil.OpenPanel(panelId,null);
        }
        else
        {
            if(!string.IsNullOrEmpty(selfDb._tipInfo))
            {
                // Fields are the key suffix followed by one or two arguments. A single field
                // produces no alert.
                string[] _tip = selfDb._tipInfo.Split(';');

                if(_tip.Length >= 3)
                {
                    Global.Alert(Global.GetTip( tipInfoKey + _tip[0],_tip[1],_tip[2]));
                }
                else if(_tip.Length >= 2)
                {
                    Global.Alert(Global.GetTip( tipInfoKey + _tip[0],_tip[1]));
                }
            }

            if (!string.IsNullOrEmpty(selfDb._panelId2))
            {
                // _panelId2 has the form "id;param". "2001;3" opens 2001 with 3, while "2001;0"
                // opens 2001 with null.
                string[] _panelInfo = selfDb._panelId2.Split(';');

                int _id = 0;
                int _param = 0;

                // If either part fails to parse, no panel is opened.
                if( int.TryParse(_panelInfo[0],out _id) && int.TryParse(_panelInfo[1],out _param) )
                {
                    if(_param > 0)
                    {
                        SystemOpenUtil.OpenPanel(_id,_param);
                    }
                    else
                    {
                        SystemOpenUtil.OpenPanel(_id,null);
                    }
                }
            }
        }
    }

    bool BtnConditions()
    {
        bool result = true;

        // _otherLevel holds '|'-separated "id;level" entries, and the check fails at the first id
        // whose levelData value is below the required level. Ids missing from levelData and
        // unparsable entries are ignored. For example, "1;5|2;3" with levelData {1:6, 2:2} fails
        // on entry 2.
        if (!string.IsNullOrEmpty(selfDb._otherLevel))
        {
            string[] _levelInfo = selfDb._otherLevel.Split('|');

            for (int i = 0; i < _levelInfo.Length; i++)
            {
                string[] _split = _levelInfo[i].Split(';');

                int id = 0;
                int levelInfo = 0;

                if(int.TryParse(_split[0],out id) && int.TryParse(_split[1],out levelInfo) )
                {
                    if( GetPanelLogic().levelData.ContainsKey(id) )
                    {
                        if(GetPanelLogic().levelData[id] < levelInfo)
                        {
                            result = false;
                            break;
                        }
                    }
                }
            }
        }


        // The player level is checked only when every level entry has passed.
        if(result)
        {
            if( Global.mInterClient.mMainCharacter.mLevel < selfDb._playerLevel  )
            {
                result = false;
            }
        }

        // For this panel id, IsOccupationCity replaces the result and overrides both earlier
        // checks.
        if (selfDb._panelId == 107802)
        {
            result = GetPanelLogic().IsOccupationCity();
        }


       
      
        return result;
    }

    
    BangPaiWelfarePanelLogic GetPanelLogic()
    {
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<BangPaiWelfarePanelLogic>();
        }

        return panelLogic;
    }


    public void ButtonClick(GameObject go)
    {
        PlaySound();
        ButtonEvent();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

}
