using System.Collections.Generic;
using UnityEngine;
using AllaNor;

/// <summary>
/// Exposes loading-panel widgets and forwards each lifecycle call, with itself as payload, as a
/// named MsgDispatch message.
/// </summary>
public class LoadingPanelData : MonoBehaviour
{
    public enum MyType
    {
        ConnectAgainTips = 0,
        UI
    }

    public static LoadingPanelData Instance;
    public MyType mType;
    public UILabel LoadingType;
    public UITexture mLoadTexture;
    public UITexture ProcessBar;
    public Transform tranProgress;
    public Transform objGuangProgress;

    void Awake()
    {
        // Runs before the awake message is sent.
        HotInterface.InitObject("LogicLibrary.LoadingPanelLogic");
        MsgDispatch.SendMsg("loadingPanel_Awake", this, true);
    }

    void OnDestroy()
    {
        MsgDispatch.SendMsg("loadingPanel_OnDestroy", this, true);
    }

    /// <summary>
    /// Sends a message every frame while the component is enabled.
    /// </summary>
    void Update()
    {
        MsgDispatch.SendMsg("loadingPanel_Update", this, true);
    }

    public void StartLoadProcess(int Type = 0, bool hide = false)
    {
        // One payload object carries all arguments, keyed by name; StartLoadProcess(1) sends Type
        // 1 and hide false.
        var dict = new Dictionary<string, object>();
        dict.Add("this", this);
        dict.Add("Type", Type);
        dict.Add("hide", hide);
        MsgDispatch.SendMsg("loadingPanel_StartLoadProcess", dict, true);
    }
}
