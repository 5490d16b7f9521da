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

	/// <summary>
	/// CheckClickTime gates repeated clicks through clickTime before any message is sent.
	/// </summary>
	private void OnClick()
	{
		bool flag3 = CheckFuncHelper.CheckClickTime(ref this.clickTime);
		if (flag3)
		{
			bool flag4 = this.trigger == ButtonMsg.Trigger.OnClick;
			if (flag4)
			{
				this.SendMsg();
			}
		}
	}

	/// <summary>
	/// Sends Msg as the argument only when it is set; otherwise the receiver is called with no
	/// argument. A missing receiver is ignored, but a null target throws.
	/// </summary>
	private void SendMsg()
	{
		bool flag3 = this.Msg != null;
		if (flag3)
		{
			this.target.SendMessage(this.functionName, this.Msg, SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			this.target.SendMessage(this.functionName, SendMessageOptions.DontRequireReceiver);
		}
	}

	/// <summary>
	/// Press down and press up each fire only when the trigger matches, so one button sends at most
	/// one message per phase.
	/// </summary>
	private void OnPress(bool isDown)
	{
		bool flag3 = isDown;
		if (flag3)
		{
			bool flag4 = this.trigger == ButtonMsg.Trigger.OnPressDown;
			if (flag4)
			{
				this.SendMsg();
			}
		}
		else
		{
			bool flag5 = this.trigger == ButtonMsg.Trigger.OnPressUp;
			if (flag5)
			{
				this.SendMsg();
			}
		}
	}

	public void OpenChatPanel()
	{
		bool flag3 = this.Msg != null;
		if (flag3)
		{
			this.target.SendMessage(this.functionName, this.Msg, SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			this.target.SendMessage(this.functionName, SendMessageOptions.DontRequireReceiver);
		}
	}
}
