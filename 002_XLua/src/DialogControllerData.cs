/*
 * Holds the Inspector-bound widgets of the NPC dialog and forwards each lifecycle call and UI
 * event as a message named dialogController_ plus the method name. Handlers receive this component
 * itself. For calls that take an argument, they instead receive a dictionary holding the component
 * under "this" and the argument under "param". The handlers then do the work on the exposed
 * fields.
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using XLua;

/// <summary>
/// NPC对话框Mono控制脚本:
/// 在inspect中绑定UI元素,而不是在脚本中定义UI元素
/// </summary>
public class DialogControllerData : MonoBehaviour
{
    public GameObject mContent;
    public GameObject mHtmlList;
    public GameObject mNotAllowTouch;

    public UILabel mNpcNameLabel;
    public ChatMessage _chatMessage;
    public UILabel mItemNumLab;
    public UILabel mItemNameLab;
    public UILabel mItemPriceLab;
    public GameObject mButtonBg;
    public GameObject mButtonContent;
    public UISprite mButtonStateImg;
    public UILabel mTaskNameLab;
    public UILabel mButtonTaskLabel;
    public RewardItem mRewardImgPref;
    public Transform mRewardImgListTran;
    public GameObject mScrollBackground;
    public UIDragScrollView uiContentDragContents;
    public GameObject mTaskPanel;
    public Transform mContentBgL;
    public Transform mContentBgR;
    public UILabel ListLabel;
    public UIGrid mRewardGrid;

    public  bool isEDITOR = true;

    private object typeObj;

    [Hotfix]
    void Awake()
    {
        // The logic object is created from a type name string before the first message is sent,
        // and its reference is kept in typeObj.
        typeObj = HotInterface.InitObject("LogicLibrary.DialogControllerLogic");

        // Unity runs Awake before Start, so handlers get the component here before any start
        // message.
        MsgDispatch.SendMsg("dialogController_Awake", this);
    }

    [Hotfix]
    void Start()
    {
        MsgDispatch.SendMsg("dialogController_Start", this);
    }

    [Hotfix]
    void OnDestroy()
    {
        MsgDispatch.SendMsg("dialogController_OnDestroy", this);
    }

    [Hotfix]
    void OnDescLabelClick()
    {
        MsgDispatch.SendMsg("dialogController_OnDescLabelClick", this);
    }

    [Hotfix]
    public void GetTaskButton()
    {
        MsgDispatch.SendMsg("dialogController_GetTaskButton", this);
    }

    [Hotfix]
    public void CleanData()
    {
        MsgDispatch.SendMsg("dialogController_CleanData", this);
    }

    [Hotfix]
    public void StartInsertData(string xml)
    {
        Dictionary<string, object> dic = new Dictionary<string, object>();
        // The keys "this" and "param" form the contract with the handler, and onLinkClicked and
        // ShowItemTips use the same pair.
        dic.Add("this", this);
        dic.Add("param", xml);
        MsgDispatch.SendMsg("dialogController_StartInsertData", dic);
    }
    [Hotfix]
    public void CloseButtonClicked()
    {
        MsgDispatch.SendMsg("dialogController_CloseButtonClicked", this);
    }
    [Hotfix]
    public void CloseDialog()
    {
        MsgDispatch.SendMsg("dialogController_CloseDialog", this);
    }
    [Hotfix]
    public void onLinkClicked(GameObject sender)
    {
        Dictionary<string, object> dic = new Dictionary<string, object>();
        dic.Add("this", this);
        dic.Add("param", sender);
        MsgDispatch.SendMsg("dialogController_onLinkClicked", dic);
    }
    [Hotfix]
    private void BuyItem()
    {
        MsgDispatch.SendMsg("dialogController_BuyItem", this);
    }
    [Hotfix]
    private void PlaySound()
    {
        MsgDispatch.SendMsg("dialogController_PlaySound", this);
    }
    [Hotfix]
    public void ButtonSound()
    {
        MsgDispatch.SendMsg("dialogController_ButtonSound", this);
    }
    [Hotfix]
    public void ShowItemTips(GameObject sender)
    {
        Dictionary<string, object> dic = new Dictionary<string, object>();
        dic.Add("this", this);
        dic.Add("param", sender);
        MsgDispatch.SendMsg("dialogController_ShowItemTips", dic);
    }
}
