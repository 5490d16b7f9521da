/*
 * Forwards its lifecycle and button events to hot-loaded logic. Awake initializes
 * LogicLibrary.CDKeyLogic before sending itself in CDKey_Awake; later events are sent as messages
 * carrying no data.
 */
using UnityEngine;
using AllaNor;

public class CDKeyData : MonoBehaviour
{
    public UIInput mInput;
    // Use this for initialization
    void Awake()
    {
        HotInterface.InitObject("LogicLibrary.CDKeyLogic");

        MsgDispatch.SendMsg("CDKey_Awake", this);
    }
    
    // Use this for initialization
    void Start()
    {
        MsgDispatch.SendMsg("CDKey_Start", null);
    }

    void OnDestroy()
    {
        AllaNor.MsgDispatch.SendMsg("CDKey_OnDestroy", null);
    }

    public void Button_Click()
    {
        AllaNor.MsgDispatch.SendMsg("CDKey_Button_Click", null);
    }
}
