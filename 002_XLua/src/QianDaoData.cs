/*
 * Holds Inspector-assigned NGUI references for a panel and passes every lifecycle and click event
 * on as a named MsgDispatch message. The component itself keeps no state and decides nothing.
 * Awake first asks HotInterface to set up the LogicLibrary.QianDaoLogic type, then announces
 * itself.
 */
using UnityEngine;
using AllaNor;

public class QianDaoData : MonoBehaviour
{
    public UIPanel mDragPanel;
    public GameObject mObjPrefab1;
    public UIGrid mGrid;

    public GameObject LingQuButton;
    public UISprite LingQuBG;
    public UILabel LingQuFont;
    public GameObject seventDayFinish;
    public GameObject shuangbei;
    public GameObject Today;

    public UIGrid ItemGrid;

    void Awake()
    {
        // The logic type is set up before the Awake message is sent, and that message carries this
        // component so handlers can read the public fields above.
        HotInterface.InitObject(
            "LogicLibrary.QianDaoLogic"
            );

        MsgDispatch.SendMsg(
            "QianDao_Awake",
            this);
    }

    void OnDestroy()
    {
        MsgDispatch.SendMsg(
            "QianDao_OnDestroy");
    }

    public void LeftItem_Click(GameObject sender)
    {
        MsgDispatch.SendMsg(
            "QianDao_LeftItem_Click",
            sender);
    }

    public void RightItem_Click(GameObject sender)
    {
        MsgDispatch.SendMsg(
            "QianDao_RightItem_Click",
            sender);
    }

    public void LeftButton_Click(GameObject sender)
    {
        MsgDispatch.SendMsg(
            "QianDao_LeftButton_Click",
            sender);
    }

    public void RightButton_Click()
    {
        MsgDispatch.SendMsg(
            "QianDao_RightButton_Click");
    }
}
