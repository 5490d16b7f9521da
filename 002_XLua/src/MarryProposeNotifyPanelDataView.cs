/*
 * Shows a marriage proposal and sends the answer: the name, level, intimacy, country and head icon
 * of the player in ProposeInfo, plus the ring. Init reads IsMain and Info from a string-keyed
 * dictionary. IsMain chooses whether the cancel or the refuse button is visible and which
 * countdown tip is used. Info fills the labels and starts a countdown that answers automatically
 * on expiry, either by leaving the scene or by refusing. Agreeing or refusing sends a
 * C_S_ProposeResult on the marrySystem channel and dispatches CloseWaitingPanel, and a disagree
 * message arriving through CommonLuaMsg also closes the panel. Each method defers to its static
 * XLua hook when one is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using AllaNor;
using LogicLibrary;
using MarrySystem;
using CommonSpace;
using XLua;

public class MarryProposeNotifyPanelDataView : CustomBehavior
{
    public GameObject cancel_go;
    public GameObject refuse_go;
    public UILabel downTip_lbl;
    public UISprite Country_spr;
    public UISprite icon_spr;
    public UILabel level_lbl;
    public UILabel name_lbl;
    public UILabel intimacy_lbl;
    public UILabel notice_lbl;
    public Transform ring_tf;
    /// <summary>
    /// Set by Init from the Info entry. While it is null, Start and IconClick do nothing and the
    /// answer buttons only close the panel.
    /// </summary>
    MarrySystem.ProposeInfo ProposeInfo;
    /// <summary>
    /// True for the side that sees the cancel button; on countdown expiry this decides between
    /// leaving the scene and refusing.
    /// </summary>
    bool isMain;
    /// <summary>
    /// Tip key for the countdown text; SetShowBtn switches it between the main key and the default
    /// key.
    /// </summary>
    string countDownStr = "REFUSE_COUNTDOWN";

    void CommonLuaMsg(object param)
    {
        if(null != __Hotfix0_CommonLuaMsg)
        {
            __Hotfix0_CommonLuaMsg(this, param);
            return;
        }
        // The payload must be a dictionary holding int windowid and talkid entries and a msg
        // stream; the casts throw on any other shape. Only a disagree talk on window 102 closes
        // the panel, and every other common Lua message is ignored.
        Dictionary<object ,object> msgData = (Dictionary<object ,object>)param;
        int winId = (int)msgData["windowid"];
        int tlkId = (int)msgData["talkid"];
        System.IO.Stream buffer = (System.IO.Stream)msgData["msg"];
        if (winId == 102 && tlkId == (int)MarryTalkID.TALKID_S_C_DISAGREE_MARRY)
        {
            Close();
        }
    }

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
        // The ring item is built from nRingID only if Init has supplied ProposeInfo by the time
        // Start runs.
        if (ProposeInfo != null)
        {
            UtilItemParam itemParam = new UtilItemParam();
            itemParam.mParent = ring_tf;
            itemParam.mTypeID = ProposeInfo.nRingID;
            UIMsgReceive.instance.CreatPubItem(itemParam);
        }
    }

    void Reset()
    {
        if(null != __Hotfix0_Reset)
        {
            __Hotfix0_Reset(this);
            return;
        }
        // These blanks and the "null" sprite name stay visible when Init receives no Info.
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
        // Stays subscribed for the panel's lifetime so the disagree notice can close it. OnDestroy
        // removes the same handler.
        MsgDispatch.AddListener((int)ULuaMsgId.CommonLuaMsg, CommonLuaMsg);
    }

    void RemoveListeners()
    {
        if(null != __Hotfix0_RemoveListeners)
        {
            __Hotfix0_RemoveListeners(this);
            return;
        }
        MsgDispatch.RemoveListener((int)ULuaMsgId.CommonLuaMsg, CommonLuaMsg);
    }

    public override void Init(object param)
    {
        if(null != __Hotfix0_Init)
        {
            __Hotfix0_Init(this, param);
            return;
        }
        var customParam = param as Dictionary<string,object>;
        if (customParam == null)
        {
            LoggerHelper.Debug("MarryProposeNotifyPanelData.SetData，param为空");
            return;
        }
        // IsMain is read before Info so that SetShowBtn has already chosen countDownStr.
        // StartCoroutine runs the coroutine's first step immediately, and that step writes the
        // tip.
        if (customParam.ContainsKey("IsMain"))
        {
            isMain = Convert.ToBoolean(customParam["IsMain"]);
            SetShowBtn(isMain);
        }
        if (customParam.ContainsKey("Info"))
        {
            ProposeInfo = customParam["Info"] as ProposeInfo;
            StartCoroutine(RefuseCountDown());
        }
        // Without Info nothing further is filled and the Reset placeholders remain.
        if (ProposeInfo == null)
        {
            return;
        }

        notice_lbl.text = ProposeInfo.strLable;
        // The name is shortened by StringHelper.GetShortName. The country and head icon sprite
        // names come from Global lookups using the player's country, head ID, gender and job.
        name_lbl.text = StringHelper.GetShortName(ProposeInfo.PlayerInfo.strRoleName);
        level_lbl.text = ProposeInfo.PlayerInfo.nLevel.ToString();
        intimacy_lbl.text = ProposeInfo.nIntimacy.ToString();
        LoggerHelper.Info("国家===" + ProposeInfo.PlayerInfo.nCountry, null, true);
        Country_spr.spriteName = Global.GetCountryIconName(ProposeInfo.PlayerInfo.nCountry);
        icon_spr.spriteName = Global.GetPlayerHeadIconName(ProposeInfo.PlayerInfo.nHeadId, ProposeInfo.PlayerInfo.nGender, ProposeInfo.PlayerInfo.nJob);
    }

    void Close()
    {
        if(null != __Hotfix0_Close)
        {
            __Hotfix0_Close(this);
            return;
        }
        UIManager.GetInstance().Close("marryproposenotifypanel");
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
    

    public void OnCancelBtnClick()
    {
        if(null != __Hotfix0_OnCancelBtnClick)
        {
            __Hotfix0_OnCancelBtnClick(this);
            return;
        }
        //发送离开副本请求
        Global.SendLuaMsg<string>("marrySystem", (int)MarryTalkID.TALKID_C_S_LEAVE_MARRY_SCENE, "");
        Close();
    }

    void SetShowBtn(bool showCancel)
    {
        if(null != __Hotfix0_SetShowBtn)
        {
            __Hotfix0_SetShowBtn(this, showCancel);
            return;
        }
        // True shows cancel_go and hides refuse_go, false does the reverse, so exactly one of the
        // two is active afterward.
        cancel_go.SetActive(showCancel);
        refuse_go.SetActive(!showCancel);
        if (showCancel)
        {
            countDownStr = "REFUSE_MAIN_COUNTDOWN";
        }
        else
        {
            countDownStr = "REFUSE_COUNTDOWN";
        }
        
    }

    public void IconClick()
    {
        if(null != __Hotfix0_IconClick)
        {
            __Hotfix0_IconClick(this);
            return;
        }
        if (ProposeInfo != null)
        {
            //如果查看玩家的话，创建字典，添加信息
            Dictionary<object, object> dict = new Dictionary<object, object>();
            int title = 0;
            object outObj;
            // Friend entries are keyed by the numeric role ID, parsed here from the string ID with
            // 0 as the fallback. The title is read only for a friend and is 0 otherwise.
            if (Global.mInterClient.mMainCharacter.mFriends.TryGetValue(StringExpand.AFToInt64(ProposeInfo.PlayerInfo.strRoleID, 0), out outObj))
            {
                title = (int)(outObj as Dictionary<object, object>)["title"];
            }
            // The dictionary uses the same keys as the player view built in the propose panel's
            // IconClick and is handed to ShowPlayerAttribute.
            dict.Add("title", title);
            dict.Add("job", ProposeInfo.PlayerInfo.nJob);
            dict.Add("level", ProposeInfo.PlayerInfo.nLevel);
            dict.Add("name", ProposeInfo.PlayerInfo.strRoleName);
            dict.Add("ullRoleID", StringExpand.AFToInt64(ProposeInfo.PlayerInfo.strRoleID, 0));
            dict.Add("headIconID", ProposeInfo.PlayerInfo.nHeadId);
            dict.Add("gender", ProposeInfo.PlayerInfo.nGender);
            dict.Add("head_bg_id", ProposeInfo.PlayerInfo.nHeadBgId);
            UIMsgReceive.instance.ShowPlayerAttribute(dict);
        }
    }

    /// <summary>
    /// 拒绝
    /// </summary>
    public void RefuseClick()
    {
        if(null != __Hotfix0_RefuseClick)
        {
            __Hotfix0_RefuseClick(this);
            return;
        }
        //发送拒绝
        if (ProposeInfo != null)
        {
            // The reply names the other player through strRoleID and carries EPRC_DISAGREE. With
            // no ProposeInfo, no reply is sent but the panel still closes.
            C_S_ProposeResult result = new C_S_ProposeResult();
            result.strTargetRoleID = ProposeInfo.PlayerInfo.strRoleID;
            result.nResult = (int)EProposeResultCode.EPRC_DISAGREE;
            Global.SendLuaMsg<C_S_ProposeResult>("marrySystem", (int)MarryTalkID.TALKID_C_S_PROPOSE_RESULT, result);

            //关闭等待页面
            MsgDispatch.SendMsg((int)ULuaMsgId.CloseWaitingPanel, false);
        }
        Close();
    }

    IEnumerator RefuseCountDown()
    {
        // The loop lives in RefuseCountDownLoop because an iterator method cannot return the
        // hook's enumerator directly; this wrapper returns either the hook's enumerator or the
        // loop.
        if(null != __Hotfix0_RefuseCountDown)
        {
            return __Hotfix0_RefuseCountDown(this);
        }
        return RefuseCountDownLoop();
    }

    IEnumerator RefuseCountDownLoop()
    {
        int totalTime = 0;
        //如果是关闭之后再次打开，要重新计算倒计时
        int cdTime = ProposeInfo.nCountDown;
        // The deadline is the time saved under the proposalTime PlayerPrefs key plus nCountDown
        // seconds, so reopening the panel resumes the same countdown. Example: saved 12:00:00,
        // nCountDown 60, now 12:00:20 gives a deadline of 12:01:00, ts1 of -40 s and totalTime 40.
        DateTime lastTime = Convert.ToDateTime(PlayerPrefs.GetString("proposalTime")).AddSeconds(cdTime);
        TimeSpan ts1 = DateTime.Now.Subtract(lastTime);
        totalTime = -(int)ts1.TotalSeconds;
        // If the deadline has already passed, totalTime is 0 or less, the loop never runs and no
        // automatic answer is sent.
        while (totalTime > 0)
        {
            downTip_lbl.text = Global.GetTip(countDownStr, TimeFormatHelper.ConvertTime(totalTime));
            // Each tick waits one second and then lowers totalTime by one, so the shown time
            // counts down one second per tick.
            yield return WaitForSecondsCache.WaitForSeconds_1;
            totalTime--;
            if (totalTime <= 0)
            {
                // On expiry the saved time is removed, then the main side leaves the scene while
                // the other side refuses. Both paths close the panel.
                PlayerPrefs.DeleteKey("proposalTime");
                //处理过期逻辑
                if (isMain)
                {
                    OnCancelBtnClick();
                }
                else
                {
                    RefuseClick();
                }
            }
        }
    }

    public void AgreesClick()
    {
        if(null != __Hotfix0_AgreesClick)
        {
            __Hotfix0_AgreesClick(this);
            return;
        }
        //发送同意
        if (ProposeInfo != null)
        {
            // Same reply shape as RefuseClick, but with EPRC_AGREE.
            C_S_ProposeResult result = new C_S_ProposeResult();
            result.strTargetRoleID = ProposeInfo.PlayerInfo.strRoleID;
            result.nResult = (int)EProposeResultCode.EPRC_AGREE;
			Global.SendLuaMsg<C_S_ProposeResult>("marrySystem", (int)MarryTalkID.TALKID_C_S_PROPOSE_RESULT, result);

            //关闭等待页面
            MsgDispatch.SendMsg((int)ULuaMsgId.CloseWaitingPanel, false);
        }
        Close();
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

    public MarryProposeNotifyPanelDataView()
    {
        if (null != _c__Hotfix0_ctor)
        {
            _c__Hotfix0_ctor(this);
        }
    }

    /// <summary>
    /// Static hook slots, one per method. A set slot replaces that method's C# body; the
    /// RefuseCountDown slot returns the enumerator that gets started.
    /// </summary>
    static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    static XLua.__XLua_Gen_Delegate5 __Hotfix0_CommonLuaMsg;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_Awake;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnDestroy;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_Start;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_Reset;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_AddUIListeners;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_AddListeners;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_RemoveListeners;

    static XLua.__XLua_Gen_Delegate5 __Hotfix0_Init;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_Close;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_MaskClick;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_CloseClick;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnCancelBtnClick;

    static XLua.__XLua_Gen_Delegate24 __Hotfix0_SetShowBtn;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_IconClick;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_RefuseClick;

    static XLua.__XLua_Gen_Delegate11 __Hotfix0_RefuseCountDown;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_AgreesClick;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_PlaySound;
}
