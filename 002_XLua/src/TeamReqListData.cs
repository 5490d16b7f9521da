/*
 * Team application list that forwards all behaviour to "LogicLibrary.TeamReqListLogic", loaded in
 * Awake. Only the Awake message carries this component. Start, destroy and the clicks send named
 * messages, and the pass and refuse clicks pass the clicked GameObject so the handler can tell
 * which entry was chosen.
 */
using UnityEngine;
using ObnoRio;
using AllaNor;

/// <summary>
/// logic name:队伍申请列表
/// logic func:队伍申请列表
/// </summary>
public class TeamReqListData : MonoBehaviour
{
    public Transform mObj;
    public Transform mBG;
    public Transform playerTran;
    public UIScrollView mScroll;
    public UIGrid item_grid;
    public GameObject playerPrefab;

    void Awake()
    {
        HotInterface.InitObject("LogicLibrary.TeamReqListLogic");
        MsgDispatch.SendMsg("TeamReqList_Awake", this);
    }

    void OnDestroy()
    {

        MsgDispatch.SendMsg("TeamReqList_OnDestroy");
    }

    void Start()
    {
        MsgDispatch.SendMsg("TeamReqList_Start");
    }

    public void Pass_Click(GameObject sender)
    {
        MsgDispatch.SendMsg("TeamReqList_Pass_Click", sender);
    }

    public void Refuse_Click(GameObject sender)
    {
        MsgDispatch.SendMsg("TeamReqList_Refuse_Click", sender);
    }

    public void Button_Click()
    {
        MsgDispatch.SendMsg("TeamReqList_Button_Click");
    }

    /// <summary>
    /// Closing is left entirely to the message handler. This method does not hide or destroy
    /// anything itself.
    /// </summary>
    public void Close_Click()
    {
        MsgDispatch.SendMsg("TeamReqList_Close_Click");
    }
}
