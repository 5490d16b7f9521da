/*
 * Represents one row in the mail list. Awake creates the LogicLibrary.EmailItemLogic object, and
 * each lifecycle or click event is then forwarded through MsgDispatch under an EmailItemData_
 * prefix. SetData bundles the owning panel, the mail and the title into a dictionary, so one
 * message carries all three.
 */
using UnityEngine;
using AllaNor;
using System.Collections.Generic;

public class EmailItemData : MonoBehaviour
{
    public UISprite mBg;

    public UISprite Icon_XinFeng;

    public UISprite Icon_FuJian;

    public UILabel mTitle;

    public UILabel Date;

    [HideInInspector]public int mIndex;

    [HideInInspector]public int mState;

    [HideInInspector] public int mContent_type;

    /// <summary>
    /// These are the default sprite names for the selected and unselected backgrounds; as public
    /// serialized fields they can be overridden per instance in the inspector.
    /// </summary>
    public string selectSprName = "btn_bkdi1";
    public string unselectSprName = "btn_bkdi2";

    private void Awake()
    {
        HotInterface.InitObject("LogicLibrary.EmailItemLogic");  // 所有热更脚本 单例类初始化 写在此处

        MsgDispatch.SendMsg("EmailItemData_Awake", this);
    }

    private void OnDestroy()
    {
        MsgDispatch.SendMsg("EmailItemData_OnDestroy", this);
    }

    public void SetData(EmailPanelData target, EmailData email, string title)
    {
        var args = new Dictionary<string, object> {
            {"this", this},
            {"target", target},
            {"email", email},
            {"title", title},};
        MsgDispatch.SendMsg("EmailItemData_SetData", args);
    }

    public void ShowInitData()
    {
        MsgDispatch.SendMsg("EmailItemData_ShowInitData", this);
    }

    public void Select_Click()
    {
        MsgDispatch.SendMsg("EmailItemData_Select_Click", this);
    }

    public void PlaySound()
    {
        // Plays the sound directly instead of going through MsgDispatch like the other handlers.
        Global.OpenCloseSound();
    }
    
}
