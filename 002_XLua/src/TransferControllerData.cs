/*
 * Relays a transfer controller's Awake, Start, OnDestroy, Init and ClickToFly events as named
 * MsgDispatch messages for a logic object created by type name in Awake. Init and ClickToFly pack
 * the component under "this" and the argument under "param".
 */
using LogicLibrary;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using AllaNor;

public class TransferControllerData : CustomBehavior
{
    object typeObj;

    void Awake()
    {
        typeObj = HotInterface.InitObject("LogicLibrary.TransferControllerLogic");

        MsgDispatch.SendMsg("transferController_Awake", this, true);
    }

    void OnDestroy()
    {
        MsgDispatch.SendMsg("transferController_OnDestroy", this, true);
    }

    void Start()
    {
        MsgDispatch.SendMsg("transferController_Start", this, true);
    }

    /// <summary>
    /// Overrides the base Init so callers of CustomBehavior.Init reach the same message route.
    /// </summary>
    public override void Init(object param)
    {
        Dictionary<string, object> _dicParam = new Dictionary<string, object>();
        _dicParam.Add("this", this);
        _dicParam.Add("param", param);
        MsgDispatch.SendMsg("transferController_Init", _dicParam, true);
    }

    public void ClickToFly(GameObject sender)
    {
        Dictionary<string, object> _dicParam = new Dictionary<string, object>();
        _dicParam.Add("this", this);
        _dicParam.Add("param", sender);
        MsgDispatch.SendMsg("transferController_ClickToFly", _dicParam, true);
    }
}
