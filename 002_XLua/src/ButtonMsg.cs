/*
 * Forwards button input to a target object by calling the method named in functionName through
 * Unity SendMessage. Msg is passed as the argument when it is non-null. The trigger field picks
 * which event sends: click, press down or press up. Clicks are first filtered through
 * CheckClickTime on clickTime. OpenChatPanel performs the same send with no trigger or click-time
 * check.
 */
using UnityEngine;
using AllaNor;

public class ButtonMsg : MonoBehaviour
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

	public ButtonMsg.Trigger trigger;

	private object typeObj;

	private float clickTime;

	private void OnClick()
	{
		// clickTime is passed by ref, so the helper can read and update the last click time across
		// calls.
		bool canClick = CheckFuncHelper.CheckClickTime(ref this.clickTime);
		if (canClick)
		{
			bool isOnClick = this.trigger == ButtonMsg.Trigger.OnClick;
			if (isOnClick)
			{
				this.SendMsg();
			}
		}
	}

	private void SendMsg()
	{
		bool hasMsg = this.Msg != null;
		if (hasMsg)
		{
			// DontRequireReceiver means a target with no method of that name is ignored instead of
			// raising an error.
			this.target.SendMessage(this.functionName, this.Msg, SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			this.target.SendMessage(this.functionName, SendMessageOptions.DontRequireReceiver);
		}
	}

	/// <summary>
	/// Press events skip the click-time check and send as soon as the matching edge occurs.
	/// </summary>
	private void OnPress(bool isDown)
	{
		if (isDown)
		{
			bool isOnPressDown = this.trigger == ButtonMsg.Trigger.OnPressDown;
			if (isOnPressDown)
			{
				this.SendMsg();
			}
		}
		else
		{
			bool isOnPressUp = this.trigger == ButtonMsg.Trigger.OnPressUp;
			if (isOnPressUp)
			{
				this.SendMsg();
			}
		}
	}

	public void OpenChatPanel()
	{
		bool hasMsg = this.Msg != null;
		if (hasMsg)
		{
			this.target.SendMessage(this.functionName, this.Msg, SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			this.target.SendMessage(this.functionName, SendMessageOptions.DontRequireReceiver);
		}
	}
}
