/*
 * Drives one row in a mail list. It binds an EmailData record, shows the row's title, date,
 * envelope icon and attachment icon, and handles clicks. A click marks the row as selected in the
 * owning EmailPanelNewView, requests the mail body through Global.mInterClient.GetMailData, and
 * shows the reply when it arrives through MsgDispatch. Each item registers for the content and
 * attachment-claim messages, so every item hears every reply and keeps only the ones whose index
 * equals its mIndex. SetData must run before ShowInitData or any click, because those paths
 * dereference mEmailData and mTarget.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using LogicLibrary;
using UnityEngine;
using AllaNor;


public class EmailItemView : MonoBehaviour
{
    #region 成员变量
    public UISprite select_spr;
    public UISprite emailIcon_spr;
    public UISprite fuJianIcon_spr;            
    public UILabel titleInfo_lbl;
    public UILabel timeTip_lbl;
    public UISprite mBg;
    public int mIndex;
    [HideInInspector]
    public int mState
    {
        get {
            if (mEmailData != null)
            {
                return mEmailData.State;
            }
            else 
                return -1;
        }
    }
    [HideInInspector]
    public int mContent_type;
    
    public string selectSprName = "img_tanchuangdi_L";
    public string unselectSprName = "img_tanchuangdi_L";
    public string emailIconName_1 = "img_youjian_dakai";
    public string emailIconName_2 = "img_youjian_weidakai";

    public Color selectTitleColor;
    public Color unselectTitleColor;

    private EmailPanelNewView mTarget;
    private string sendContent;
    private EmailData mEmailData;

    private FriendPanelLogic panelLogic;


    #endregion

    #region 自动调用方法

    private void AddUIListeners()
    {
        // Assigning onClick replaces any handler already on this GameObject.
        UIEventListener.Get(gameObject).onClick = Select_Click;
    }

    private void AddListeners()
    {
        // Registered in Awake and removed in OnDestroy, so the item receives replies for its whole
        // lifetime, including before Start.
        MsgDispatch.AddListener((int)LM_Mail.LM_IN_FORM_MAIL_ITEM, GetEmailContent);
        MsgDispatch.AddListener((int)LM_Mail.LM_IN_FORM_MAIL_ITEM_ATTACH, SuccessLingqu);    
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener((int)LM_Mail.LM_IN_FORM_MAIL_ITEM, GetEmailContent);
        MsgDispatch.RemoveListener((int)LM_Mail.LM_IN_FORM_MAIL_ITEM_ATTACH, SuccessLingqu);
    }

    void Awake()
    {
        AddListeners();
    }
    void Start()
    {
        AddUIListeners();
    }
    void OnDestroy()
    {
        RemoveListeners();
    }
    #endregion

    #region 通知方法
    public const string SetData_Str = "SetData";
    /// <summary>
    /// Needs a UIDragScrollView on the same object and a non-null email, or this throws a
    /// NullReferenceException. mIndex and mContent_type are copied from the email before
    /// ShowInitData reads them.
    /// </summary>
    public void SetData(UIScrollView uIScrollView, EmailPanelNewView target, EmailData email,string title)
    {
        transform.GetComponent<UIDragScrollView>().scrollView = uIScrollView;
        mTarget = target;
        mEmailData = email;
        titleInfo_lbl.text = title;
        mContent_type = mEmailData.Type;
        mIndex = mEmailData.Index;
        ShowInitData();
    }
    /// <summary>
    /// The param must be a Dictionary with the keys target, email and title, or the lookups throw.
    /// Unlike the other overload, this one leaves the scroll view unassigned.
    /// </summary>
    public void SetData(object param)
    {
        Dictionary<string, object> dic = (Dictionary<string, object>)param;
        var target = (EmailPanelNewView)dic["target"];
        var email = (EmailData)dic["email"];
        var title = (string)dic["title"];
        mTarget = target;
        mEmailData = email;
        titleInfo_lbl.text = title;
        mContent_type = mEmailData.Type;
        mIndex = mEmailData.Index;
        ShowInitData();
    }

    /// <summary>
    /// 当前邮件是否领取了附件
    /// </summary>
    public const string ShowInitData_Str = "ShowInitData";
    /// <summary>
    /// A param that parses as an int overrides the stored state, so "3" sets State to 3. The
    /// parameterless overload passes this component, whose ToString is not numeric, so the state is
    /// kept.
    /// </summary>
    public void ShowInitData(object param = null)
    {
        int b;
        if (param != null && int.TryParse(param.ToString(), out b))
        {
            mEmailData.State = b;
        }

        // The attachment icon shows only for mail of the attachment type whose attachment has not
        // yet been claimed.
        if (mContent_type == (int)EmailConstValue.EmailContentType.HasFuJian && mEmailData.State != (int)EmailConstValue.EmailSateType.HasGetFuJian)
        {
            fuJianIcon_spr.gameObject.AFShow();
        }
        else
        {
            fuJianIcon_spr.gameObject.AFHide();
        }

        SettingEmailOpenState();
        SetTime();
        // Without a target, the refresh stops here and no auto-selection happens.
        if (mTarget == null)
        {
            return;
        }

        // The first entry of ItemList selects itself, so the list must not be empty. Calling with
        // no arguments resolves to the object overload of Select_Click.
        if (mIndex == mTarget.ItemList[0].mIndex)
        {
            Select_Click();
            select_spr.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// The cast to object makes the call resolve to the parameterized overload instead of recursing
    /// into this one.
    /// </summary>
    public void ShowInitData()
    {
        ShowInitData((object)this);
    }
    
    #endregion

    #region 请求
    public const string SelectClick_Str = "Select_Click";
    /// <summary>
    /// Does the same work as the object overload, but requests the mail data before updating the
    /// state and writes no log line.
    /// </summary>
    public void Select_Click(GameObject go)
    {
        // Clicking the mail that is already current does nothing, so no duplicate request is sent.
        if (mTarget.GetNowEmail_Index == mIndex)
        {
            return;
        }
        mTarget.ShowFuJian(mEmailData.State);

        MsgDispatch.SendMsg("SetCurIndex", mIndex, false);

        mTarget.GetNowEmail_Index = mIndex;
        Global.mInterClient.GetMailData(mIndex);
        // An unread mail becomes opened locally. The envelope icon changes only when
        // SettingEmailOpenState runs on the content reply.
        if (mEmailData.State == (int)EmailConstValue.EmailSateType.UnSelect)
        {
            mEmailData.State = (int)EmailConstValue.EmailSateType.HasOpen;
        }

        ShowLight();
    }

    /// <summary>
    /// 选择邮件时候的方法
    /// </summary>
    public void Select_Click(object param = null)
    {
        if (mTarget.GetNowEmail_Index == mIndex)
        {
            return;
        }
        GetPanelLogic().MyDebugLog("正在点击邮件===" + mIndex.ToString());
        mTarget.ShowFuJian(mEmailData.State);
        MsgDispatch.SendMsg("SetCurIndex", mIndex, false);

        mTarget.GetNowEmail_Index = mIndex;
        if (mEmailData.State == (int)EmailConstValue.EmailSateType.UnSelect)
        {
            mEmailData.State = (int)EmailConstValue.EmailSateType.HasOpen;
        }
        Global.mInterClient.GetMailData(mIndex);
        ShowLight();
    }
    #endregion

    #region 响应
    /// <summary>
    /// 获取邮箱内容
    /// </summary>
    /// <param name="param"></param>
    private void GetEmailContent(object param)
    {
        // A null reply is logged and ignored.
        if (param == null)
        {
            GetPanelLogic().MyDebugError("邮件返回内容为空");
            return;
        }

        GetPanelLogic().MyDebugError("邮件返回内容==正常");
        var dic = (Dictionary<string, object>)param;
        int index;
        // A reply without a numeric index, or with another item's index, is ignored.
        if (dic != null && dic.ContainsKey("index") && int.TryParse(dic["index"].ToString(), out index))
        {
            GetPanelLogic().MyDebugLog("邮件返回数据==返回索引==" + index.ToString() + "==" + mIndex);
            if (index == mIndex)
            {
                string strContent = "";
                int openstate = 0;
                if (dic.ContainsKey("strContent"))
                {
                    strContent = dic["strContent"].ToString();
                }
                // Converts inline markup, so "Hi[br]there" becomes two lines.
                sendContent = strContent.Replace("[br]", "\n").Replace("[spc]", " ");
                int sta;
                // The open state defaults to 0 when istate is missing or not an int.
                if (dic.ContainsKey("istate") && int.TryParse(dic["istate"].ToString(), out sta))
                {
                    openstate = sta;
                }


                if (dic.ContainsKey("items"))
                {
                    // The cast throws if items holds any other type.
                    var items = (List<Dictionary<string, int>>) dic["items"];
                    mTarget.ShowFuJian(openstate, items);
                }

                if (index == mIndex)
                {
                    mTarget.ShowData(titleInfo_lbl.text, sendContent, openstate, mEmailData.Type);
                    SettingEmailOpenState();
                }
            }
        }
    }
    
    /// <summary>
    /// 获取附件之后
    /// </summary>
    /// <param name="param"></param>
    private void SuccessLingqu(object param)
    {
        // A missing index or openstate key throws a KeyNotFoundException. The icon is hidden and
        // the state is set to claimed only when the index matches and openstate equals 100.
        var dic = (Dictionary<string, int>)param;
        if (dic != null && dic["index"] == mIndex && dic["openstate"] == 100)
        {
            fuJianIcon_spr.gameObject.AFHide();
            mEmailData.State = (int)EmailConstValue.EmailSateType.HasGetFuJian;
            MsgDispatch.SendMsg("LingquSucess", null, true);    
        }
    }
    #endregion

    #region 调用方法

    /// <summary>
    /// Highlights this item and clears the highlight on every other item in the target's list.
    /// </summary>
    private  void ShowLight()
    {
        select_spr.gameObject.SetActive(true);
        foreach (var item in mTarget.ItemList)
        {
            if (item.mIndex != mIndex)
            {
                item.select_spr.gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// 设置邮件显示时间
    /// </summary>
    private void SetTime()
    {
        if (mEmailData == null)
        {
            return;
        }
        // mEmailData.Time counts seconds from the Unix epoch. The epoch has an unspecified kind,
        // so ToLocalTime treats it as UTC and shifts it to the local zone. A Time of 86400
        // therefore lands one day after the local epoch. Only the year, month and day reach the
        // tip text.
        DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
        startTime = startTime.ToLocalTime();
        var dt = startTime.AddSeconds(mEmailData.Time);
        timeTip_lbl.text = Global.GetTip("EmailItem_Time", dt.Year, dt.Month, dt.Day);    
    }

    private void SettingEmailOpenState()
    {
        // States other than opened, claimed or unread leave the sprite unchanged, but
        // MakePixelPerfect still resizes the icon.
        if (mEmailData.State == (int)EmailConstValue.EmailSateType.HasOpen ||
            mEmailData.State == (int)EmailConstValue.EmailSateType.HasGetFuJian)
        {
            emailIcon_spr.spriteName = emailIconName_1;
            GetPanelLogic().MyDebugLog("信封状态==打开");
        }
        else if (mEmailData.State == (int)EmailConstValue.EmailSateType.UnSelect)
        {
            emailIcon_spr.spriteName = emailIconName_2;
            GetPanelLogic().MyDebugLog("信封状态==关闭");
        }
        emailIcon_spr.MakePixelPerfect();
    }


    /// <summary>
    /// Fetched on first use and cached for later calls.
    /// </summary>
    private FriendPanelLogic GetPanelLogic()
    {
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<FriendPanelLogic>();
        }
        return panelLogic;
    }
    /// <summary>
    /// 点击播放声音
    /// </summary>
    public void PlaySound()
    {
        // Only delegates to the global sound toggle.
        Global.OpenCloseSound();
    }

    #endregion
}
