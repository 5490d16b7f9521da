/*
 * Forwards a button effect's lifecycle events and its SetActive and ChangeColor calls as named
 * messages through MsgDispatch, so a logic object created by type name does the work. Lifecycle
 * messages carry the component itself, while the two calls wrap it in a dictionary under "this"
 * with the argument under "param".
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using AllaNor;
using LogicLibrary;

/// <summary>
/// Button特效效果
/// </summary>
public class ButtonEffectData : MonoBehaviour
{
    public enum ButtonColor
    {
        GREEN,
        RED
    }
    public UIWidget spriteTarget;
    public Vector3 offset = new Vector3(0, 8, 0);
    object typeObj;

    void Awake()
    {
        // Runs before the Awake message is sent, so the logic object exists by the time that
        // message is dispatched.
        typeObj = HotInterface.InitObject("LogicLibrary.ButtonEffectLogic");

        MsgDispatch.SendMsg("buttonEffect_Awake", this, true);
    }

    void OnEnable()
    {
        MsgDispatch.SendMsg("buttonEffect_OnEnable", this, true);
    }

    void OnDestroy()
    {
        MsgDispatch.SendMsg("buttonEffect_OnDestroy", this, true);
    }

    public void SetActive(bool active)
    {
        Dictionary<string, object> _dicParam = new Dictionary<string, object>();
        _dicParam.Add("this", this);
        _dicParam.Add("param", active);
        MsgDispatch.SendMsg("buttonEffect_SetActive", _dicParam, true);
    }

    public void ChangeColor(ButtonColor buttonColor)
    {
        Dictionary<string, object> _dicParam = new Dictionary<string, object>();
        _dicParam.Add("this", this);
        _dicParam.Add("param", buttonColor);
        // The message name follows the same pattern as the other methods, so the receiver gets a
        // ButtonColor on its own message.
        MsgDispatch.SendMsg("buttonEffect_ChangeColor", _dicParam, true);
    }
}
