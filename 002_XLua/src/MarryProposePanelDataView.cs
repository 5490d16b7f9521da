/*
 * Lets the player propose to another player. Init stores the target role ID and requests that
 * player's info; the InfoPlayerRes reply fills name, level, country, head icon and intimacy and
 * keeps the player's InterGhost. Start places one MarryProposeItemDataView under ring_tf in its
 * empty state, and the MarrySystemLogic_CLICK_RING_ITEM message later puts the chosen ring on it.
 * ProposeClick sends a C_S_SendPropose with the message text, ring ID and target. The panel closes
 * only when MarrySystemLogic_SET_PROPOSE_STATUS reports success. Each method defers to its static
 * XLua hook when one is set.
 */
using UnityEngine;
using AllaNor;
using CommonSpace;
using MarrySystem;
using InterMsg;
using XLua;

public class MarryProposePanelDataView : CustomBehavior
{
    public UIButton mask_btn;
    public UIButton close_btn;
    public UIButton icon_btn;
    public UISprite Country_spr;
    public UISprite icon_spr;
    public UILabel level_lbl;
    public UILabel name_lbl;
    public UILabel intimacy_lbl;
    public Transform ring_tf;
    public GameObject marryProposeItem_pref;
    public UIButton propose_btn;
    public UIInput editorInput;

    /// <summary>
    /// Role ID passed to Init; player-info replies for any other role are dropped.
    /// </summary>
    long reqRoleID;
    /// <summary>
    /// Null until a matching info reply arrives, and until then IconClick and ProposeClick do
    /// nothing.
    /// </summary>
    InterGhost interGhost;
    /// <summary>
    /// Ring chosen through the select panel. It stays 0 until a ring message arrives, and
    /// ProposeClick sends it as it is.
    /// </summary>
    int ringItemID = 0;
    /// <summary>
    /// Created in Start and updated by OnRingItemSelect.
    /// </summary>
    MarryProposeItemDataView marryProposeItem;
    /// <summary>
    /// Intimacy read from the friend list, or 0 for a non-friend.
    /// </summary>
    int intimacy;

    void Awake()
    {
        if(null != __Hotfix0_Awake)
        {
            __Hotfix0_Awake(this);
            return;
        }
        AddUIListeners();
        AddListeners();
        Reset();
    }

    void OnDestroy()
    {
        if(null != __Hotfix0_OnDestroy)
        {
            __Hotfix0_OnDestroy(this);
            return;
        }
        RemoveListeners();
    }

    void Start()
    {
        if(null != __Hotfix0_Start)
        {
            __Hotfix0_Start(this);
            return;
        }
        // SetData(0) shows the slot's marker instead of an icon until a ring is picked.
        marryProposeItem = Global.AddWidget<MarryProposeItemDataView>(ring_tf, marryProposeItem_pref);
        marryProposeItem.SetData(0);
    }

    void Reset()
    {
        if(null != __Hotfix0_Reset)
        {
            __Hotfix0_Reset(this);
            return;
        }
        level_lbl.text = "";
        name_lbl.text = "";
        intimacy_lbl.text = "";
        icon_spr.spriteName = "null";
    }

    void AddUIListeners()
    {
        if(null != __Hotfix0_AddUIListeners)
        {
            __Hotfix0_AddUIListeners(this);
            return;
        }
    }

    void AddListeners()
    {
        if(null != __Hotfix0_AddListeners)
        {
            __Hotfix0_AddListeners(this);
            return;
        }
        // RemoveListeners, called from OnDestroy, removes all three subscriptions with the same
        // handlers.
        MsgDispatch.AddListener("MarrySystemLogic_CLICK_RING_ITEM", OnRingItemSelect);
        MsgDispatch.AddListener((int)ULuaMsgId.InfoPlayerRes, cResInfoPlayer);
        MsgDispatch.AddListener("MarrySystemLogic_SET_PROPOSE_STATUS", UpdateProposeStatus);
    }

    void RemoveListeners()
    {
        if(null != __Hotfix0_RemoveListeners)
        {
            __Hotfix0_RemoveListeners(this);
            return;
        }
        MsgDispatch.RemoveListener("MarrySystemLogic_CLICK_RING_ITEM", OnRingItemSelect);
        MsgDispatch.RemoveListener((int)ULuaMsgId.InfoPlayerRes, cResInfoPlayer);
        MsgDispatch.RemoveListener("MarrySystemLogic_SET_PROPOSE_STATUS", UpdateProposeStatus);
    }

    public override void Init(object param)
    {
        if(null != __Hotfix0_Init)
        {
            __Hotfix0_Init(this, param);
            return;
        }
        var customParam = param as LogicLibrary.MarryProposeParam;
        if (customParam == null)
        {
            LoggerHelper.Debug("MarryProposePanelData.SetData，param为空");
            return;
        }
        // The default text is both the input's placeholder and the message sent when the input is
        // left empty.
        editorInput.defaultText = Global.GetTip("TIP_MARRY_PROPOSE_DEFAULT_INFO");
        reqRoleID = customParam.rollID;
        // cResInfoPlayer accepts an InfoPlayerRes only when its role_id equals the reqRoleID
        // stored here.
        Global.mInterClient.InfoPlayer(customParam.rollID,customParam.name);
    }

    void cResInfoPlayer(object param)
    {
        if(null != __Hotfix0_cResInfoPlayer)
        {
            __Hotfix0_cResInfoPlayer(this, param);
            return;
        }
        var msgData = param as System.Collections.Generic.Dictionary<object, object>;
        if (msgData == null)
            return;
        // player_id is unboxed as uint and role_id as long, so a payload holding other types
        // throws.
        InterGhost ghost = Global.GetMiniPlayer((uint)msgData["player_id"]);
        //只取到角色快照，没有取到角色本身
        if (reqRoleID != (long)msgData["role_id"] || ghost == null)
        {
            return;
        }
        interGhost = ghost;
        //取亲密度
        intimacy = 0;
        object outObj;
        if (Global.mInterClient.mMainCharacter.mFriends.TryGetValue((long)msgData["role_id"], out outObj))
        {
            var data = outObj as System.Collections.Generic.Dictionary<object, object>;
            intimacy = (int)data["intimacy"];
        }
        intimacy_lbl.text = intimacy.ToString();

        name_lbl.text = StringHelper.GetShortName(ghost.mName);
        level_lbl.text = ghost.mLevel.ToString();
        Country_spr.spriteName = Global.GetCountryIconName(ghost.mNation);
        // The head icon uses the HAIR appearance ID together with gender and job.
        icon_spr.spriteName = Global.GetPlayerHeadIconName(ghost.GetAppearanceID(AppearanceType.HAIR), ghost.mGhostGender, ghost.mGhostJob);
    }

    void UpdateProposeStatus(object cmd)
    {
        if(null != __Hotfix0_UpdateProposeStatus)
        {
            __Hotfix0_UpdateProposeStatus(this, cmd);
            return;
        }
        var data = cmd as S_C_SendPropose;
        // Only a successful result closes the panel. A failed result or a payload of another type
        // leaves it open.
        if (data != null && data.bResult == true)
        {
            Close();
        }
    }

    void OnRingItemSelect(object param)
    {
        if(null != __Hotfix0_OnRingItemSelect)
        {
            __Hotfix0_OnRingItemSelect(this, param);
            return;
        }
        // param must be a boxed int. The ID is kept for ProposeClick and shown on the ring slot.
        ringItemID = (int)param;
        marryProposeItem.SetData(ringItemID);
    }

    void Close()
    {
        if(null != __Hotfix0_Close)
        {
            __Hotfix0_Close(this);
            return;
        }
        UIManager.GetInstance().Close("marryproposepanel");
    }

    public void MaskClick()
    {
        if(null != __Hotfix0_MaskClick)
        {
            __Hotfix0_MaskClick(this);
            return;
        }
        Close();
    }

    public void CloseClick()
    {
        if(null != __Hotfix0_CloseClick)
        {
            __Hotfix0_CloseClick(this);
            return;
        }
        Close();
    }

    public void IconClick()
    {
        if(null != __Hotfix0_IconClick)
        {
            __Hotfix0_IconClick(this);
            return;
        }
        if (interGhost != null)
        {
            //如果查看玩家的话，创建字典，添加信息
            System.Collections.Generic.Dictionary<object, object> dict = new System.Collections.Generic.Dictionary<object, object>();
            int title = 0;
            object outObj;
            // title comes from the friend entry when the target is a friend, and is 0 otherwise.
            if (Global.mInterClient.mMainCharacter.mFriends.TryGetValue(interGhost.roleID, out outObj))
            {
                title = (int)(outObj as System.Collections.Generic.Dictionary<object, object>)["title"];
            }
            dict.Add("title", title);
            dict.Add("job", interGhost.mGhostJob);
            dict.Add("level", interGhost.mLevel);
            dict.Add("name", interGhost.mName);
            dict.Add("ullRoleID", interGhost.roleID);
            // headIconID uses the HAIR appearance and head_bg_id the HEAD appearance; the keys
            // match the dictionary the notify panel builds from ProposeInfo.
            dict.Add("headIconID", interGhost.GetAppearanceID(AppearanceType.HAIR));
            dict.Add("gender", interGhost.mGhostGender);
            dict.Add("head_bg_id", interGhost.GetAppearanceID(AppearanceType.HEAD));
            UIMsgReceive.instance.ShowPlayerAttribute(dict);
        }
    }

    public void ProposeClick()
    {
        if(null != __Hotfix0_ProposeClick)
        {
            __Hotfix0_ProposeClick(this);
            return;
        }
        if (interGhost != null)
        {
            ProposeInfo Info = new ProposeInfo();
            string infoStr;
            // A null or empty input falls back to the defaultText set in Init.
            if (string.IsNullOrEmpty(editorInput.value))
            {
                infoStr = editorInput.defaultText;
            }
            else
            {
                infoStr = editorInput.value;
            }
            Info.strLable = infoStr;
            Info.nRingID = ringItemID;
            // Only the target's role ID, as text, and name are filled in PlayerFacadeInfo.
            CommonSpace.PlayerFacadeInfo info = new CommonSpace.PlayerFacadeInfo();
            info.strRoleID = interGhost.roleID.ToString();
            info.strRoleName = interGhost.mName;
            Info.PlayerInfo = info;

            C_S_SendPropose proposeParam = new C_S_SendPropose();
            proposeParam.SendInfo = Info;
            // The panel stays open after sending; UpdateProposeStatus closes it on a successful
            // result.
            Global.SendLuaMsg<C_S_SendPropose>("marrySystem", (int)MarryTalkID.TALKID_C_S_SEND_PROPOSE, proposeParam);
        }
    }

    public void PlaySound()
    {
        if(null != __Hotfix0_PlaySound)
        {
            __Hotfix0_PlaySound(this);
            return;
        }
        Global.OpenCloseSound();
    }

    public MarryProposePanelDataView()
    {
        if (null != _c__Hotfix0_ctor)
        {
            _c__Hotfix0_ctor(this);
        }
    }

    /// <summary>
    /// Static hook slots, one per method. When a slot is set, that method runs the hook and returns
    /// without its own body.
    /// </summary>
    static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_Awake;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnDestroy;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_Start;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_Reset;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_AddUIListeners;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_AddListeners;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_RemoveListeners;

    static XLua.__XLua_Gen_Delegate5 __Hotfix0_Init;

    static XLua.__XLua_Gen_Delegate5 __Hotfix0_cResInfoPlayer;

    static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateProposeStatus;

    static XLua.__XLua_Gen_Delegate5 __Hotfix0_OnRingItemSelect;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_Close;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_MaskClick;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_CloseClick;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_IconClick;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_ProposeClick;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_PlaySound;
}
