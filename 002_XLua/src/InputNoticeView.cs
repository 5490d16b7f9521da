/*
 * Thin view for an input notice dialog: it loads the "LogicLibrary.InputNoticeLogic" object and
 * forwards its lifecycle and button events as InputNotice_ messages through MsgDispatch, so all
 * handling lives in that logic.
 */
using UnityEngine;
using UnityEngine.UI;
using AllaNor;

public class InputNoticeView : CustomBehavior
{
    public Transform mObj;
    public Transform mBG;
    public UILabel FontNumLabel;
    public UIInput mInput;
    void Awake()
    {
        // Sets up the logic object before the Awake message, which passes this view so the handler
        // can reach its fields.
        HotInterface.InitObject("LogicLibrary.InputNoticeLogic");
        MsgDispatch.SendMsg("InputNotice_Awake", this);
    }
    void Start()
    {
        MsgDispatch.SendMsg("InputNotice_Start");
    }
    void OnDestroy()
    {
        MsgDispatch.SendMsg("InputNotice_OnDestroy");
    }
    public override void Init(object param)
    {
        MsgDispatch.SendMsg("InputNotice_AFUIInit", param);
    }

    public void OnChange()
    {
        MsgDispatch.SendMsg("InputNotice_OnChange");
    }
    public void Face_Click()
    {
        MsgDispatch.SendMsg("InputNotice_Face_Click");
    }
    public void Cancel_Click()
    {
        MsgDispatch.SendMsg("InputNotice_Cancel_Click");
    }
    public void Sure_Click()
    {
        MsgDispatch.SendMsg("InputNotice_Sure_Click");
    }
    public void Close_Click()
    {
        MsgDispatch.SendMsg("InputNotice_Close_Click");
    }
}
