/*
 * Holds the button settings and creates a logic object through HotInterface in Awake. It relays
 * Awake, OnDestroy, OnClick and OnPress as named MsgDispatch messages that carry this component.
 * OnPress wraps the component and the press state in a dictionary.
 */
using System.Collections.Generic;




using UnityEngine;
using AllaNor;

public class ButtonMsgData : MonoBehaviour
{
	public enum Trigger
	{
		OnClick,
		OnPressUp,
		OnPressDown
	}

	public GameObject target;

	public string functionName;

	public string Msg;

	public ButtonMsgData.Trigger trigger;

	private object typeObj;

	private void Awake()
	{
		this.typeObj = HotInterface.InitObject("LogicLibrary.ButtonMsgLogic");
		MsgDispatch.SendMsg("buttonMsg_Awake", this, true);
	}

	private void OnDestroy()
	{
		MsgDispatch.SendMsg("buttonMsg_OnDestroy", this, true);
	}

	private void OnClick()
	{
		MsgDispatch.SendMsg("buttonMsg_OnClick", this, true);
	}

	private void OnPress(bool isDown)
	{
		// Listeners read the component under "this" and the bool down/up state under "param".
		Dictionary<string, object> dictionary = new Dictionary<string, object>();
		dictionary.Add("this", this);
		dictionary.Add("param", isDown);
		MsgDispatch.SendMsg("buttonMsg_OnPress", dictionary, true);
	}
}
