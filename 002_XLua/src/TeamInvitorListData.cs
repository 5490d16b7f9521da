/*
 * Acts as the view half for LogicLibrary.TeamInvitorListLogic, which Awake loads before sending
 * this component in TeamInvitorList_Awake. Click methods forward TeamInvitorList_ messages; unlike
 * TeamInvitorData, no Start message is sent.
 */
using UnityEngine;
using AllaNor;

public class TeamInvitorListData : MonoBehaviour
{
    public Transform mObj;
    public Transform mBG;
    public Transform playerTran;
    public UIScrollView mScroll;
    public UIGrid item_grid;
    public GameObject playerPrefab;
    public GameObject Gou;

    private void Awake()
    {
        HotInterface.InitObject("LogicLibrary.TeamInvitorListLogic");
        MsgDispatch.SendMsg("TeamInvitorList_Awake", this, true);
    }

    private void OnDestroy()
    {
        MsgDispatch.SendMsg("TeamInvitorList_OnDestroy", null, true);
    }

    public void Operation_Click(GameObject sender)
    {
        // The clicked object is the only payload here; the other click messages send null.
        MsgDispatch.SendMsg("TeamInvitorList_Operation_Click", sender, true);
    }

    public void Gou_Click()
    {
        MsgDispatch.SendMsg("TeamInvitorList_Gou_Click", null, true);
    }

    public void Button_Click()
    {
        MsgDispatch.SendMsg("TeamInvitorList_Button_Click", null, true);
    }

    public void Close_Click()
    {
        MsgDispatch.SendMsg("TeamInvitorList_Close_Click", null, true);
    }
}
