/*
 * Forwards each lifecycle event and button press to MsgDispatch as a named "vIPAlert_" message
 * carrying this component.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using AllaNor;
using System.Net.Sockets;
using System.Net.NetworkInformation;

public class VIPAlertData : MonoBehaviour
{
    private object typeObj;
    void Awake()
    {
        // Built before the Awake message is sent; typeObj holds the object.
        typeObj = HotInterface.InitObject("LogicLibrary.VIPAlertLogic");
        MsgDispatch.SendMsg("vIPAlert_Awake", this);
    }

    void Start()
    {
        MsgDispatch.SendMsg("vIPAlert_Start", this);
    }

    void OnDestroy()
    {
        MsgDispatch.SendMsg("vIPAlert_OnDestroy", this);
    }

	private void xufei()
    {
        MsgDispatch.SendMsg("vIPAlert_xufei", this);

    }

	private void quxiao()
    {
        MsgDispatch.SendMsg("vIPAlert_quxiao", this);
    }

    public void PlaySound()
    {
        MsgDispatch.SendMsg("vIPAlert_PlaySound", this);
    }
}
