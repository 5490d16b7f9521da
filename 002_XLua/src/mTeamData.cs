/*
 * Team panel view whose handlers all run logic through delegate fields: Awake sets up
 * LogicLibrary.mTeamLogic and sends this component in the mTeam_Awake message. OnDestroy, Init and
 * each button click then invoke the matching DataCallLogic field, passing Init's param or
 * otherwise null.
 */
using UnityEngine;

public class mTeamData : CustomBehavior
{
    public Transform mObj;
    public UILabel TargetLabel;
    public UILabel levelLimit_lbl;
    public UILabel powerLimit_lbl;
    public UILabel TalkButtonFont;
    public UISprite TalkBtn_spr;
    public GameObject ZhiLingKuang;
    public GameObject ZhiLingKuangBG;
    public GameObject ShenQingButton;
    public GameObject ZhiLingButton;
    public GameObject ShenQingTip;
    public UISprite QianWangButtonBG;
    public UILabel QianWangButtonFont;

    /// <summary>
    /// Static, so one value is shared by every instance of the panel.
    /// </summary>
    public static string mTeam_NPC;

    /// <summary>
    /// Nothing in this class assigns these fields; if one is still null when its handler runs, the
    /// Invoke call throws a NullReferenceException.
    /// </summary>
    public DataCallLogic LogicOnDestroy;
    public DataCallLogic LogicAFUIInit;
    public DataCallLogic LogicTeamSet_Click;
    public DataCallLogic LogicLeaveTeam_Click;
    public DataCallLogic LogicOneKeyTalk_Click;
    public DataCallLogic LogicReqList_Click;
    public DataCallLogic LogicOrder_Click;
    public DataCallLogic LogicStartFollow_Click;
    public DataCallLogic LogicStopFollow_Click;
    public DataCallLogic LogicDissolve_Click;
    public DataCallLogic LogicGoTo_Click;

    private void Awake()
    {
        HotInterface.InitObject("LogicLibrary.mTeamLogic");
        MsgDispatch.SendMsg("mTeam_Awake", this); // 异步发送消息
    }
    private void OnDestroy()
    {
        // Destruction goes through a delegate here rather than through an OnDestroy message as in
        // the sibling views.
        LogicOnDestroy.Invoke(null);
    }
    public override void Init(object param)
    {
        LogicAFUIInit.Invoke(param);
    }
    public void TeamSet_Click()
    {
        LogicTeamSet_Click.Invoke(null);
    }

    public void LeaveTeam_Click()
    {
        LogicLeaveTeam_Click.Invoke(null);
    }

    public void OneKeyTalk_Click()
    {
        LogicOneKeyTalk_Click.Invoke(null);
    }

    public void ReqList_Click()
    {
        LogicReqList_Click.Invoke(null);
    }

    public void Order_Click()
    {
        LogicOrder_Click.Invoke(null);
    }

    public void StartFollow_Click()
    {
        LogicStartFollow_Click.Invoke(null);
    }

    public void StopFollow_Click()
    {
        LogicStopFollow_Click.Invoke(null);
    }

    public void Dissolve_Click()
    {
        LogicDissolve_Click.Invoke(null);
    }

    public void GoTo_Click()
    {
        LogicGoTo_Click.Invoke(null);
    }
}
