/*
 * One reward row that keeps its table id, a display state and a countdown label, and can run a
 * per-second countdown that turns the row into a claim button when it reaches zero.
 * OnLineRewardspanelData sets id and m_State, starts SetTime as a coroutine and keeps the handle
 * in coroutine so it can stop a running countdown before starting another.
 */
using System.Collections;
using UnityEngine;
using XLua;

public class OnLineItemPrefabData : MonoBehaviour
{
	public int m_State;

	public int id;

	public int sortNum;

	public UILabel timer;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Awake;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_PlaySound;

	private static XLua.__XLua_Gen_Delegate370 __Hotfix0_SetTime;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	public void Awake()
	{
		XLua.__XLua_Gen_Delegate0 __Hotfix0_Awake = OnLineItemPrefabData.__Hotfix0_Awake;
		if (__Hotfix0_Awake != null)
		{
			__Hotfix0_Awake(this);
			return;
		}
		this.timer.text = "";
	}

	public void PlaySound()
	{
		XLua.__XLua_Gen_Delegate0 __Hotfix0_PlaySound = OnLineItemPrefabData.__Hotfix0_PlaySound;
		if (__Hotfix0_PlaySound != null)
		{
			__Hotfix0_PlaySound(this);
			return;
		}
		Global.OpenCloseSound();
	}

	private float counttime;

	private int lefttime;

	private int hour;

	private int min;

	private int sec;

	public Coroutine coroutine;

	/// <summary>
	/// Returns the enumerator without running it; the caller must pass it to StartCoroutine for
	/// anything to happen.
	/// </summary>
	public IEnumerator SetTime(int time)
	{
		XLua.__XLua_Gen_Delegate370 __Hotfix0_SetTime = OnLineItemPrefabData.__Hotfix0_SetTime;
		if (__Hotfix0_SetTime != null)
		{
			return __Hotfix0_SetTime(this, time);
		}
		return this.CountDown(time);
	}

	private IEnumerator CountDown(int time)
	{
		// The loop also ends when the timer label is inactive, so hiding it stops the countdown
		// without showing the button. Example: time 3725 gives hour 1, min 2, sec 5.
		while (time > 0 && this.timer.gameObject.activeSelf)
		{
			this.min = time % 3600 / 60;
			this.hour = time / 3600;
			this.sec = time % 60;
			string value = TimeFormatHelper.TimeToDisplay(this.hour, this.min, this.sec, true, true, true);
			this.timer.text = Global.GetTip("Online_Gift_tips", new object[]
			{
				value
			});
			yield return WaitForSecondsCache.WaitForSeconds_1;
			time--;
			// Only the step that brings time to zero swaps the timer for a white, non-grey
			// "btn_gb004" button with its label and red point; the loop then ends.
			if (time == 0)
			{
				GameObjectExpand.AFHide(this.timer.gameObject);
				UISprite componentInChild = Global.GetComponentInChild<UISprite>(base.gameObject.transform, "3_ButtonBG");
				UILabel componentInChild2 = Global.GetComponentInChild<UILabel>(base.gameObject.transform, "4_ButtonFont");
				UISprite componentInChild3 = Global.GetComponentInChild<UISprite>(base.gameObject.transform, "RedPoint");
				GameObjectExpand.AFShow(componentInChild.gameObject);
				GameObjectExpand.AFShow(componentInChild2.gameObject);
				GameObjectExpand.AFShow(componentInChild3.gameObject);
				Global.SetGrey(componentInChild, null, false, false, UILabel.Effect.None);
				componentInChild.color = ColorFormatHelper.GetColor("white");
				componentInChild.spriteName = "btn_gb004";
				componentInChild2.text = Global.GetTip("B_P_Get", new object[0]);
			}
		}
	}

	public OnLineItemPrefabData()
	{
		XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = OnLineItemPrefabData._c__Hotfix0_ctor;
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor(this);
			return;
		}
	}
}
