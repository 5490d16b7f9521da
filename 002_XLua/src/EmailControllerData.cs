/*
 * Bridges the mail window's Unity lifecycle and UI events to hot-update logic. Awake creates the
 * LogicLibrary.EmailControllerLogic object through HotInterface.InitObject. Every later callback
 * then sends a MsgDispatch message whose name starts with emailController_ and passes this
 * component, so the handler can read the inspector-wired widgets declared below. ShowItemTips is
 * the only one that wraps its payload in a dictionary, holding both this component and the clicked
 * sender. The component keeps no state of its own beyond those references and one static
 * dictionary.
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class EmailControllerData : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance of the component shares the same dictionary.
    /// </summary>
    public static Dictionary<int, int> mEmail;

    public GameObject mJiantou;
    public GameObject mLingquButton;

    public GameObject mScrollBg;
    public GameObject mEmailContentPanel;
    public GameObject mSelect;
    public GameObject OneKeyGet;

    public UISprite JiantouUp;
    public UISprite JiantouDown;
    public UISprite mYiLingquButton;

    public Transform mItemTip;
    public Transform mRewardTran;
    public bool LeftLoading = true;
    public Transform mEmailListTran;

    public UIPanel mEmailListUIPanel;
    public UIPanel mContentUIPanel;

    public UIScrollBar mScrollBar;

    public UIScrollView mEmailListDragPanl;
    public UIScrollView mContentDragPanel;

    public UILabel mEmailContentLab;
    public UILabel mEmailContentTitleLab;
    public UILabel mEmailContentTimeLab;
    public UILabel IndexCount;
    public UILabel LingQuFont;

    public BoxCollider mContentBoxCol;

    public RewardItem mEmailRewardItem;

    public int mFromID = 0;
    public List<UISprite> mItemSprite = new List<UISprite>();

    private object typeObj;   // 热更逻辑脚本容器，为了防止被内存清理释放 配合 HotInterface.InitObject(name) 与 HotInterface.MsgDispatch.SendMsg(本脚本InstanceID.ToString() + "_MsgName")使用

    void Start()
    {
        MsgDispatch.SendMsg("emailController_Start", this);
    }

    void Awake()
    {
        // Runs before the Awake message below, so the logic object already exists when the first
        // message is dispatched.
        typeObj = HotInterface.InitObject("LogicLibrary.EmailControllerLogic");  // 所有热更脚本 单例类初始化 写在此处

        MsgDispatch.SendMsg("emailController_Awake", this);
    }

    void OnDestroy()
    {
        MsgDispatch.SendMsg("emailController_OnDestroy", this);
    }

    // Update is called once per frame
    void Update()
    {
        // Dispatches once per frame while the component is enabled, so whatever the handler does
        // is paid for every frame.
        MsgDispatch.SendMsg("emailController_Update", this);
    }

    void MoveTitle()
    {
        MsgDispatch.SendMsg("emailController_MoveTitle", this);
    }

    /// <summary>
    /// 平移邮件列表
    /// </summary>
    void MoveOver()
    {
        // Sends its own message name, so the list-pan handler is reached.
        MsgDispatch.SendMsg("emailController_MoveOver", this);
    }

    public void ShowItemTips(GameObject sender)
    {
        // The handler must look up exactly the keys "this" and "param"; renaming either one breaks
        // the handoff.
        var args = new Dictionary<string, object> {
            {"this", this},
            {"param", sender} };
        MsgDispatch.SendMsg("emailController_ShowItemTips", args);
    }

    public void Lingqu()
    {
        MsgDispatch.SendMsg("emailController_Lingqu", this);
    }

    /// <summary>
    /// 一键领取
    /// </summary>
    public void OnGetAll()
    {
        MsgDispatch.SendMsg("emailController_OnGetAll", this);
    }

    public void ButtonSound()
    {
        MsgDispatch.SendMsg("emailController_ButtonSound", this);
    }

}
