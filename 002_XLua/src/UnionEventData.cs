/*
 * Backs the guild event window: it holds the window's UI references and forwards its lifecycle and
 * button clicks as named messages through MsgDispatch. Awake first initializes the hot-loaded
 * "LogicLibrary.UnionEventLogic" and then sends this instance, so the logic receives the
 * references before Start, click or destroy messages arrive.
 */
using UnityEngine;
using AllaNor;

public class UnionEventData : CustomBehavior
{
    public Transform mObj;
    public Transform mBG;

    public Transform eventTran;

    public UIScrollView mScroll;
    public UITable mGrid;
    public GameObject eventObj;
    public UILabel mTip;
    public GameObject Gou;
    public UnionEventOpener mOpener;

    /// <summary>
    /// 界面初使化，生新界面显示后调用一次
    /// </summary>
    public override void Init(object param)
    {
        // An explicit cast, so a param of any other type throws InvalidCastException, while null
        // is stored as null.
        mOpener = (UnionEventOpener)param;
    }

    void Awake()
    {
        HotInterface.InitObject("LogicLibrary.UnionEventLogic");
        MsgDispatch.SendMsg("UnionEvent_Awake", this);
    }   

    void Start()
    {
        MsgDispatch.SendMsg("UnionEvent_Start", null);
    }

    void OnDestroy()
    {
        MsgDispatch.SendMsg("UnionEvent_OnDestroy", null);
    }

    public void Label_Click(GameObject sender)
    {

        MsgDispatch.SendMsg("UnionEvent_Label_Click", sender);
    }

    public void Gou_Click()
    {
        MsgDispatch.SendMsg("UnionEvent_Gou_Click", null);
    }

    /// <summary>
    /// 公会事件
    /// </summary>
    public void Close_Click()
    {
        MsgDispatch.SendMsg("UnionEvent_Close_Click", null);
    }
}
