/*
 * Runs the dialog panel for chatting with a GM. When the player sends a message, it goes to the
 * server and is also shown locally as a chat item. Messages that arrive through the "S_C_GM_CHAT"
 * dispatch message, or in the list passed to Init, each become a GMChatItemData item under
 * chatItemParent_tf. Every item gets the next value of a running counter, which GMChatItemData
 * uses to place it one row below the previous one. Minimizing scales the panel to zero, and a
 * later chat update with an empty list scales it back to full size.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using AllaNor;

public class DialogBoxData : CustomBehavior {
    #region 控件与数据

    public UIScrollView chatItem_sv;
    public Transform chatItemParent_tf;
    public UIButton sendMsg_btn;

    public UILabel text_lbl;

    public UIButton scale_btn;
    public UIButton close_btn;
    public UIScrollBar bar;

    string mMsg = "";
    #endregion


    #region 界面响应事件

    /// <summary>
    /// 发送消息输入框
    /// </summary>
    public UIInput mInput;
    /// <summary>
    /// GM 聊天信息
    /// </summary>
    public GameObject mMsgItem;
    public void SendMsgClick()
    {
        // The input box is cleared before the empty check, so it is cleared even when the
        // empty-message alert is shown.
        mMsg = mInput.value;
        mInput.value = "";
        if (mMsg == null || mMsg == "")
        {
            Global.Alert(Global.GetTip("F_D_11609"));
            return;
        }
        System.Collections.Generic.Dictionary<object, object> switchDict = new System.Collections.Generic.Dictionary<object, object>();
        Global.mInterClient.C_S_GM_Chat(mMsg); //发送聊天消息给服务器
        // The local time stamp is the number of seconds since local midnight. For example,
        // 14:30:05 gives 14*3600+30*60+5 = 52205.
        DateTime now = DateTime.Now;
        DateTime d2 = new DateTime(now.Year, now.Month, now.Day);
        TimeSpan t = now - d2;
        switchDict.Add("time", Convert.ToInt64(t.TotalSeconds));
        switchDict.Add("msg", mMsg);
        // A false "GM" flag makes GMChatItemData lay the item out as the player's own message, on
        // the right side with the player's head icon.
        switchDict.Add("GM", false);
        CreatChatItem(switchDict);
    
    }
    public void ScaleClick()
    {
        // Scaling to zero hides the panel without closing it, so the chat listener stays
        // registered and OnUpdateChat can restore the panel.
        this.transform.AFSetScaleAll(0.0f);
        AllaNor.MsgDispatch.SendMsg("Msg_S_C_GM_HIDE", 0, false);
    }
    public void CloseClick()
    {
        AllaNor.MsgDispatch.SendMsg("Msg_S_C_GM_HIDE", 1, false);
        UIManager.GetInstance().Close("dialogbox");
    }


    /// <summary>
    /// 关闭按钮音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion

    #region 工具方法

    private void Awake()
    {
        // The listener is added in Awake and removed in OnDestroy, so the dispatcher does not keep
        // calling a destroyed panel.
        AllaNor.MsgDispatch.AddListener("S_C_GM_CHAT", OnUpdateChat);
    }

    void OnDestroy()
    {
        AllaNor.MsgDispatch.RemoveListener("S_C_GM_CHAT", OnUpdateChat);
    }

    /// <summary>
    /// 收到GM聊天消息
    /// </summary>
    /// <param name="param"></param>
    private void OnUpdateChat(object param)
    {
        List<object> MsgList = param as List<object>;
        LoggerHelper.Debug("GM MsmCount------------>" + MsgList.Count);
        // A non-empty list appends one item per entry. An empty list is used only to bring a
        // minimized panel back to scale 1.
        if (MsgList.Count>0)
        {
            foreach (object item in MsgList)
            {
                CreatChatItem(item);
            }
        }
        else
        {
            this.transform.AFSetScaleAll(1.0f);
        }
    }
    /// <summary>
    /// This index is given to each new item and is never reset, so each new item is placed 92 units
    /// lower than the one before.
    /// </summary>
    int itemCount = 0;

    public override void Init(object param)
    {
        List<object> MsgList = param as List<object>;
        LoggerHelper.Debug("GM MsmCount------------>" + MsgList.Count);
        foreach (object item in MsgList)
        {
            CreatChatItem(item);
        }
    }

    private void CreatChatItem(object param)
    {
        Global.AddWidget<GMChatItemData>(chatItemParent_tf, this.mMsgItem).SetData(param, itemCount);
        itemCount++;
    }

    #endregion 
}
