/*
 * Team list window that hands its behaviour to a separate logic object. Awake loads
 * "LogicLibrary.TeamListLogic" and broadcasts "TeamList_Awake" with this component, so the
 * listener can read the public fields and fill the DataCallLogic delegates. After that, Init,
 * OnDestroy and every click only forward to those delegates. Close is handled locally: it shuts
 * down the surrounding menu controller.
 */
using UnityEngine;
using ObnoRio;
using AllaNor;

/// <summary>
/// logic name:队伍列表
/// logic func:查看队伍列表
/// </summary>
public class TeamListData : CustomBehavior
{
    public Transform mObj;
    public Transform mBG;
    public Transform ObjTran;//ScrollerTran
    public UIScrollView mScroll;
    public UIGrid item_gird;
    public GameObject ObjPrefab;

    public GameObject Gou;
    public GameObject NullTeam;
    public Transform None_tf;

    /// <summary>
    /// These delegates are called without null checks. Each one must be assigned before the
    /// matching call, or that call throws a NullReferenceException.
    /// </summary>
    public  DataCallLogic LogicOnDestroy;
    public  DataCallLogic LogicAFUIInit;
    public DataCallLogic LogicGou_Click;
    public  DataCallLogic LogicButton1_Click;
    public  DataCallLogic LogicButton2_Click;
    public  DataCallLogic LogicButton3_Click;

    void Awake()
    {
        HotInterface.InitObject("LogicLibrary.TeamListLogic");
        MsgDispatch.SendMsg("TeamList_Awake", this);
    }

    void OnDestroy()
    {
        LogicOnDestroy(null);
    }

    /// <summary>
    /// The param object goes unchanged to the init delegate. This class never reads it.
    /// </summary>
    public override void Init(object param)
    {
        LogicAFUIInit(param);
    }

    public void Gou_Click()
    {
        LogicGou_Click(null);
    }

    public void Button1_Click()
    {
        LogicButton1_Click(null);
    }

    public void Button2_Click()
    {
        LogicButton2_Click(null);
    }

    public void Button3_Click()
    {
        LogicButton3_Click(null);
    }

    public AfMenuControllerView afMenuControl;
    public void ClickGuanBi()
    { 
        Close();
    }

    /// <summary>
    /// The menu controller is looked up fresh on each call. If no AfMenuControllerView exists,
    /// nothing happens: no sound, no hide, no message.
    /// </summary>
    public void Close()
    {
        afMenuControl = FindObjectOfType<AfMenuControllerView>();
        if (afMenuControl == null)
            return;
        Global.CloseButtonSound();
        afMenuControl.gameObject.AFHide();
        afMenuControl.afFullShield.Close(true);
        AfWindowCacheMgr.GetInstance().ClearCache();
        // The close message carries the shield after it has already been closed on the line above.
        MsgDispatch.SendMsg(LocalMsgType.AFMENU_CLOSE, afMenuControl.afFullShield, false);
        if (Global.mInterClient != null)
            Global.mInterClient.mReqAuctionDataPanelState.Clear();
        if (UIMsgReceive.instance.mUIEffectNode != null)
        {
            UIMsgReceive.instance.mUIEffectNode.DestroyNow();
            // Nulling the reference means a second Close skips DestroyNow instead of destroying
            // the same node again.
            UIMsgReceive.instance.mUIEffectNode = null;
        }
    }
}
