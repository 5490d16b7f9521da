/*
 * Shows one customer-service message as a row in the panel's list. SetData copies a message
 * record, links the row to the panel's scroll view, and fills the title, status and time labels.
 * If its id matches the first entry in the panel's ItemList, the row selects itself. Selecting
 * recolors every row in that list so that only rows with the matching id are highlighted. It then
 * hands the content, type, status and reply to the panel to display.
 */
using System;
using UnityEngine;

public class MessageItemNewView : MonoBehaviour
{
	private string mContent;
	private string mReplyContent;

	private string mTitle;

	private int mIndex;
	private CustomerServicePanelView mTarget;
	private int mType;

	private int mStatus;

	private int mTime;

	public UISprite select_spr;

	public UISprite state_spr;

	public UILabel state_lbl;

	public UILabel title_lbl;

	public UILabel dayTime_lbl;

	public UILabel dateTime_lbl;

	public UISprite effect_spr;

	public Color selectLabColor_1;

	public Color selectLabColor_2;

	public Color unSelectLabColor_1;

	public Color unSelectLabColor_2;

	public string mId;

	public const string stateSprName_1 = "img_weichuli";

	public const string stateSprName_2 = "img_yichuli";

	private void AddUIListeners()
	{
	}

	private void AddListeners()
	{
	}

	private void RemoveListeners()
	{
	}

	public void SetData(int index, CustomerServicePanelView target, EmailItemParam itemParam)
	{
		mIndex = index;
		mId = itemParam.id;
		mStatus = itemParam.status;
		mType = itemParam.type;
		mTitle = itemParam.title;
		mContent = itemParam.content;
		mTime = itemParam.time;
		mReplyContent = itemParam.reply;
		mTarget = target;
		// Passes drags on this row to the scroll view of the panel's message list.
		base.transform.GetComponent<UIDragScrollView>().scrollView = mTarget.messageList_go.transform.GetComponent<UIScrollView>();
		title_lbl.text = Global.GetTip("M_I_L_10720", mTitle);
		// Statuses 1 and 2 set the label and sprite. Any other status leaves them as they were.
		if (mStatus == 1)
		{
			state_lbl.text = Global.GetTip("MessageItemTips_1");
			state_spr.spriteName = "img_weichuli";
		}
		else if (mStatus == 2)
		{
			state_lbl.text = Global.GetTip("MessageItemTips");
			state_spr.spriteName = "img_yichuli";
		}
		SetTime();
		// ItemList must be non-empty here, or indexing [0] throws.
		if (mId == mTarget.ItemList[0].mId)
		{
			SeletItem();
		}
	}

	public void SeletItem()
	{
		SeletMessage();
		SendContent();
	}

	private void SendContent()
	{
		mTarget.ShowContent(mContent, mType, mStatus, mReplyContent);
	}

	private void SeletMessage()
	{
		// The colors come from this row's own fields and are applied to every row.
		foreach (MessageItemNewView item in mTarget.ItemList)
		{
			if (mId == item.mId)
			{
				GameObjectExpand.AFShow(item.effect_spr.transform.gameObject);
				item.dateTime_lbl.color = selectLabColor_1;
				item.dayTime_lbl.color = selectLabColor_2;
				item.title_lbl.color = selectLabColor_2;
				item.select_spr.gameObject.SetActive(true);
			}
			else
			{
				GameObjectExpand.AFHide(item.effect_spr.transform.gameObject);
				item.dateTime_lbl.color = unSelectLabColor_1;
				item.dayTime_lbl.color = unSelectLabColor_2;
				item.title_lbl.color = unSelectLabColor_2;
				item.select_spr.gameObject.SetActive(false);
			}
		}
	}

	private void SetTime()
	{
		DateTime dateTimeFrom1970Ticks = TimeFormatHelper.GetDateTimeFrom1970Ticks(mTime);
		string hourText = "";
		// Each time part is padded to two digits, so 9:05:03 shows as "09:05:03". The date parts
		// are not padded, so month 3 and day 7 show as "3/7".
		if (dateTimeFrom1970Ticks.Hour < 10)
		{
			hourText = "0";
		}
		string hourPrefix = hourText;
		int hour = dateTimeFrom1970Ticks.Hour;
		hourText = hourPrefix + hour;
		string minuteText = "";
		if (dateTimeFrom1970Ticks.Minute < 10)
		{
			minuteText = "0";
		}
		string minutePrefix = minuteText;
		// The hour variable is reused to hold the minute and then the second.
		hour = dateTimeFrom1970Ticks.Minute;
		minuteText = minutePrefix + hour;
		string secondText = "";
		if (dateTimeFrom1970Ticks.Second < 10)
		{
			secondText = "0";
		}
		string secondPrefix = secondText;
		hour = dateTimeFrom1970Ticks.Second;
		secondText = secondPrefix + hour;
		dateTime_lbl.text = StringHelper.BuildString(dateTimeFrom1970Ticks.Year, "/", dateTimeFrom1970Ticks.Month, "/", dateTimeFrom1970Ticks.Day);
		dayTime_lbl.text = StringHelper.BuildString(hourText, ":", minuteText, ":", secondText);
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
