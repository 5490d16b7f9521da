/*
 * Acts as the view half for LogicLibrary.TeamInvitorLogic: Awake loads that logic through
 * HotInterface and sends this component in TeamInvitor_Awake, exposing the panel transforms,
 * button backgrounds, scroll view, grid and player prefab. Start and OnDestroy send messages
 * without payload, and each click method forwards one TeamInvitor_ message, with only
 * Operation_Click passing its sender.
 */
using UnityEngine;
using System.Collections.Generic;
using AllaNor;

public class TeamInvitorData : MonoBehaviour
{
    public Transform mObj;
    public Transform mBG;
    public List<UISprite> ButtonBGs = new List<UISprite>();
    public Transform playerTran;
    public UIScrollView mScroll;
    public UIGrid item_grid;
    public GameObject playerPrefab;
    
    private void Awake()
    {
        HotInterface.InitObject("LogicLibrary.TeamInvitorLogic");
        MsgDispatch.SendMsg("TeamInvitor_Awake", this, true);
    }

    private void OnDestroy()
    {
        MsgDispatch.SendMsg("TeamInvitor_OnDestroy", null, true);
    }

    private void Start()
    {
        MsgDispatch.SendMsg("TeamInvitor_Start", null, true);
    }
    public void Button1_Click()
    {
        MsgDispatch.SendMsg("TeamInvitor_Button1_Click", null, true);
    }

    public void Button2_Click()
    {
        MsgDispatch.SendMsg("TeamInvitor_Button2_Click", null, true);
    }

    public void Button3_Click()
    {
        MsgDispatch.SendMsg("TeamInvitor_Button3_Click", null, true);
    }

    public void Operation_Click(GameObject sender)
    {
        MsgDispatch.SendMsg("TeamInvitor_Operation_Click", sender, true);
    }

    public void ClickInvite()
    {
        // The message name uses YaoQin, not the method's own name.
        MsgDispatch.SendMsg("TeamInvitor_YaoQin_Click", null, true);
    }

    public void Close_Click()
    {
        MsgDispatch.SendMsg("TeamInvitor_Close_Click", null, true);
    }
}
