/*
 * Team member slot that forwards every event to a separate logic object. Awake loads
 * "LogicLibrary.TeamMemberLogic" and then sends "TeamMember_Awake". Start, destruction and both
 * clicks each send their own named message, always with this component as the payload, so the
 * listener can read the public fields.
 */
using System;
using UnityEngine;
using ObnoRio;
using AllaNor;

/// <summary>
/// logic name:编辑队伍成员
/// logic func:编辑队伍成员
/// </summary>

#pragma warning disable 108
public class TeamMemberData : MonoBehaviour
{
    public Transform mObj;
    public GameObject PowerObj;
    public GameObject powerPrefab; //战力物件
    public GameObject emptyObj;
    public GameObject roleObj;
    public UILabel NameLabel;
    public UILabel LevelLabel;
    public GameObject ModeTran;
    public GameObject flagTip;
    public GameObject stateTip;
    /// <summary>
    /// Public slot number, readable by whatever handles the messages sent with this component.
    /// </summary>
    public int mIndex;
    public UILabel bangPaiName_label;

    void Awake()
    {
        HotInterface.InitObject("LogicLibrary.TeamMemberLogic");
        MsgDispatch.SendMsg("TeamMember_Awake", this);
    }

    /// <summary>
    /// Any exception thrown by the destroy handler is caught here, and only its message is logged.
    /// This keeps teardown from being interrupted.
    /// </summary>
    void OnDestroy()
    {
        try
        {
            MsgDispatch.SendMsg("TeamMember_OnDestroy", this);
        }
        catch (Exception e)
        {
            LoggerHelper.Error("TeamMemberData.OnDestroy() Error!!!\n" + e.Message);
        }
    }

    void Start()
    {
        MsgDispatch.SendMsg("TeamMember_Start", this);
    }



    public void AddMember_Click()
    {
        MsgDispatch.SendMsg("TeamMember_AddMember_Click", this);
    }

    public void Member_Click()
    {
        MsgDispatch.SendMsg("TeamMember_Member_Click", this);
    }

}
