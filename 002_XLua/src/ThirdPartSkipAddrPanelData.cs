/*
 * Asks the server for an external address on Start, opens it with Application.OpenURL when the
 * reply arrives, and then closes its own panel. The reply listener is registered before the
 * request so the answer can be received. It is removed in OnDestroy.
 */
using LogicLibrary;
using Misc;
using UnityEngine;
using AllaNor;

[Accessor]
public class ThirdPartSkipAddrPanelData : MonoBehaviour
{
    private ThirdPartSkipAddrPanelLogic mLogic = null;

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    private void Awake()
    {
        mLogic = ModelManager.Instance.Get<ThirdPartSkipAddrPanelLogic>();
    }

    private void Start()
    {
        AddListeners();
        mLogic.Request_ThirdPartSkipAddrInfo();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener("ThirdPartSkipAddrPanelLogic_UpdateThird_Part_Skip_addr", UpdateThirdPartSkipAddr);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("ThirdPartSkipAddrPanelLogic_UpdateThird_Part_Skip_addr", UpdateThirdPartSkipAddr);
    }

    private void UpdateThirdPartSkipAddr(object param)
    {
        var msgContent = param as Msg_S_C_Third_Part_Skip_addr;

        if (msgContent != null && !string.IsNullOrEmpty(msgContent.addr))
        {
            Application.OpenURL(msgContent.addr);
        }

        // The panel closes even when the reply is missing or its address is empty.
        UIManager.GetInstance().Close("thirdpartskipaddrpanel");
    }
}
