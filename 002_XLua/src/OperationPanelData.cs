/*
 * Holds transforms for a panel whose behaviour runs elsewhere. Awake builds a hot-update logic
 * object from a type-name string. Awake, OnDestroy and Reversal each broadcast a named message
 * through MsgDispatch, passing the component.
 */
using System.Collections.Generic;
using LogicLibrary;
using UnityEngine;
using XLua;
using AllaNor;

public class OperationPanelData : MonoBehaviour
{
    public static OperationPanelData Instance;
    public List<Transform> needToReversal = new List<Transform>();
    public Transform switchPlayer;

    public Transform switchMonster;
    private object typeObj = null;

    private void Awake()
    {
        typeObj = HotInterface.InitObject("LogicLibrary.OperationPanelLogic");
        MsgDispatch.SendMsg(("operationPanel_Awake"), this, true);
    }

    private void OnDestroy()
    {
        MsgDispatch.SendMsg(("operationPanel_OnDestroy"), this, true);
    }

    public void Reversal(bool isToNormal)
    {
        // Handlers get the component under the key "this" and the flag under "param", so these key
        // names must match what they read.
        Dictionary<string, object> param = new Dictionary<string, object>();
        param.Add("this", this);
        param.Add("param", isToNormal);
        MsgDispatch.SendMsg(("operationPanel_Reversal"), param, true);
    }
}
