/*
 * Fills one row of a weekly timetable from a huodongzhouDB record. Label 0 takes _time and labels
 * 1 to 7 take _week1 to _week7, and the select sprite for today is the only one left active.
 * ShowDesp later uses the stored record to open help entries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class WeeklyItemDataView : MonoBehaviour
{
	public List<UISprite> selectSprList = new List<UISprite>();

	private int selfIndex = 0;

	public List<UISprite> iconSpriteList = new List<UISprite>();

	public List<UILabel> iconUILabelList = new List<UILabel>();

	private huodongzhouDB jsons = null;

	public int GetSelfIndex
	{
		get
		{
			return selfIndex;
		}
		set
		{
			selfIndex = value;
		}
	}

	private void AddUIListeners()
	{
	}

	private void AddListeners()
	{
	}

	private void RemoveListeners()
	{
	}

	public void SetData(huodongzhouDB json, int index)
	{
		GetSelfIndex = index;
		jsons = json;
		DateTime now = DateTime.Now;
		// DayOfWeek counts Sunday as 0, so a Sunday is mapped to marker 7 because marker 0
		// belongs to the time column.
		int num = Convert.ToInt32(((int)now.DayOfWeek).ToString("d"));
		if (num == 0)
		{
			num = 7;
		}
		LoggerHelper.Debug("日常==周历==selfIndex-->" + GetSelfIndex + "==week-->" + num);
		// Labels past index 7 receive null text.
		for (int k = 0; k < iconUILabelList.Count; k++)
		{
			string text = null;
			switch (k)
			{
			case 0:
				text = json._time;
				break;
			case 1:
				text = json._week1;
				break;
			case 2:
				text = json._week2;
				break;
			case 3:
				text = json._week3;
				break;
			case 4:
				text = json._week4;
				break;
			case 5:
				text = json._week5;
				break;
			case 6:
				text = json._week6;
				break;
			case 7:
				text = json._week7;
				break;
			}
			iconUILabelList[k].text = text;
		}
		SettingSelectSpriteState(num);
	}

	/// <summary>
	/// Activates only the sprite whose index equals week; markers run from 1 for Monday to 7 for
	/// Sunday, so SetData never lights sprite 0.
	/// </summary>
	private void SettingSelectSpriteState(int week = 0)
	{
		for (int i = 0; i < selectSprList.Count; i++)
		{
			selectSprList[i].gameObject.SetActive(i == week);
		}
	}

	private void SettingContentColor(int index = 0)
	{
		iconUILabelList[index].color = ((index == 0) ? AFUtil.BuildColor(204f, 100f, 117f, 255f) : AFUtil.BuildColor(161f, 145f, 131f, 255f));
	}

	/// <summary>
	/// strindex picks an entry of _despID split on '#': with "5#9", "1" sends help id 9. An index
	/// past the end sends nothing, but the sound still plays.
	/// </summary>
	public void ShowDesp(string strindex)
	{
		int num = AFUtil.ParseInt(strindex);
		string[] array = jsons._despID.Split('#');
		if (num < array.Length)
		{
			MsgDispatch.SendMsg("PubHelp_ShowHelp", AFUtil.ParseInt(array[num]), true);
		}
		Global.OpenCloseSound();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
