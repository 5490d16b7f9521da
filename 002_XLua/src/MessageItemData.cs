/*
 * Component for one entry in the support message list. Awake registers the Lua-side logic object
 * and broadcasts this instance. SetData and clicks only send messages; the private fields are left
 * for the logic side to fill in. The owning CustomerServicePanelData keeps these items in its
 * ItemList.
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class MessageItemData : MonoBehaviour
{
    //留言底板
    public UISprite Effect;
    //回复状态图标
    public UISprite State_Icon;
    //回复状态文字
    public UILabel state_lbl;
    //留言时间
    public UILabel Date;
    //留言内容
    public UILabel Text;
    //留言内容
    private string mContent;
    //回复内容
    private string mReplyContent;
    //消息内容标题
    private string mTitle;
    //记录编号
    private int mIndex; 
    //绑定面板信息
    private CustomerServicePanelData mTarget; 
    //消息类型
    private int mType;
    //消息状态
    private int mStatus;
    //消息ID
    public string mId; 
    //消息时间
    private int mTime;
    void Awake()        
    {
        HotInterface.InitObject("LogicLibrary.MessageItemLogic");
        MsgDispatch.SendMsg("MessageItemData_Awake", this);
    }

    void OnDestroy()
    {
        MsgDispatch.SendMsg("MessageItemData_OnDestroy", this);
    }

    //编号，绑定的面板名，设置内容，状态,id,类型(表情或是普通邮件),标题,回复内容，邮件创建时间
    public void SetData(int index,CustomerServicePanelData Target, EmailItemParam itemParam)
    {
        //index处理玩家发贴速度过快的问题
        //mTarget处理内容面板切换时找不到对应item的问题
        //把相关数据挂到item上发事件
        Dictionary<string, object> param = new Dictionary<string, object>();
            // Handlers read these values by key name, so the keys must stay in step with the logic
            // side.
            param.Add("this", this);
            param.Add("index", index);
            param.Add("Target", Target);
            param.Add("itemParam", itemParam);
        MsgDispatch.SendMsg("MessageItemData_SetData", param);
    }

    //点击留言item触发的事件
    public void SeletItem()
    {
         // Sends only this item; the handler reads the selected item's data from it.
         MsgDispatch.SendMsg("MessageItemData_SeletItem", this);
    }
}
