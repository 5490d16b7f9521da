/*
 * Fills one row of a boss list with a name, level and refresh text from one of three sources: a
 * world boss record looked up through JsonDB, caller-given static values, or a cross-server boss
 * entry. Each setter stops any running countdown and nulls whichever of mInfo and mCrossBossInfo
 * it does not use. For a cross-server boss that is not up yet, a coroutine recomputes the time
 * left every frame from the wall clock. Clicks go out through MsgDispatch.
 */
using UnityEngine;
using System.Collections;
using ProtoBuf;
using ServerInfoProto;
using System;
using System.Collections.Generic;
public class WorldBossLeftPanelItemData : MonoBehaviour {
	public UILabel name_lbl;
	public UILabel level_lbl;
	public UILabel fresh_lbl;
	public List<string> staticPosList = new List<string>();
	public string staticName = "";
	public WorldBoss.sWorldBossInfo mInfo;
	public LeftBossInfo mCrossBossInfo;
	public WorldBossDB mDB;
	public mondefDB mMondefDB;
	
	private DateTime historyTime;
	private DateTime currentTime; 
	private TimeSpan ts; 
	private int downtime;
	private int lefttime;
	
	private int hh;
	private int min;
	private int sec;
	private string displayhour;
	private string displaymin;
	private string displaysec;
	private Coroutine countdown;
	
	public void PlaySound() {
		Global.OpenCloseSound();
	}
	
	/// <summary>
	/// If no WorldBossDB row is found, mMondefDB keeps its previous value, so FreshLabel may show
	/// an earlier boss's level.
	/// </summary>
	public void SetInfo(WorldBoss.sWorldBossInfo info)
	{
		mCrossBossInfo = null;
		mInfo = info;
		mDB = JsonDB.Get_WorldBossDB(mInfo.nWorldBossID);
		if (mDB != null)
		{
			mMondefDB = JsonDB.Get_mondefDB(mDB._boss_id);
		}
		FreshLabel();
	}
	
	/// <summary>
	/// The fresh text defaults to empty, so the refresh label is cleared unless the caller supplies
	/// text.
	/// </summary>
	public void SetStaticInfo(string mon_name, int level, List<string> pos,string fresh = "")
	{
		mInfo = null;
		mCrossBossInfo = null;
		if (countdown != null)
		{
			StopCoroutine(countdown);
		}
		staticName = mon_name;
		
		name_lbl.text = StringHelper.BuildString(ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.yellow_light_7, true), mon_name);
		level_lbl.text = Global.GetTotalLevelString(level, true, false, false);
		fresh_lbl.text = fresh;
		
		staticPosList = pos;
	}
	
	public void SetCrossServerBossInfo(LeftBossInfo info, int time)
	{
		mInfo = null;
		mCrossBossInfo = info;
		if (countdown != null)
		{
			StopCoroutine(countdown);
		}
		string add = Global.GetTip("G_10437");
		string tip = Global.GetTip("N_N_D_11581");
		name_lbl.text = StringHelper.BuildString(ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.yellow_light_7, true), mCrossBossInfo.sBossName);
		// Above 100, the total-level string is used with the text of tip G_10437 removed from it.
		// Otherwise that text is appended to the raw level.
		if (mCrossBossInfo.iLevel > 100)
		{
			level_lbl.text = Global.GetTotalLevelString(mCrossBossInfo.iLevel, true, false, false).Replace(add, "");
		}
		else
		{
			level_lbl.text = StringHelper.BuildString(mCrossBossInfo.iLevel, add);
		}
		// State 1 shows the tip at once. Otherwise a countdown starts only if time is positive and
		// the object is active; if not, fresh_lbl keeps its old text.
		if (info.iState == 1)
		{
			fresh_lbl.text = StringHelper.BuildString(ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.green_lihgt_6, true), tip);
		}
		else
		{
			if (time > 0)
			{
				historyTime = DateTime.Now;
				if (gameObject.activeInHierarchy)
				{
					countdown = StartCoroutine(Countdown(time));
				}
			}
		}
	}
	
	/// <summary>
	/// Only the name and level are set here; fresh_lbl is left as it was.
	/// </summary>
	void FreshLabel()
	{
		if (countdown != null)
		{
			StopCoroutine(countdown);
		}
		if (mDB != null)
		{
			name_lbl.text = StringHelper.BuildString(ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.yellow_light_7, true), mDB._name);
		}
		if (mMondefDB != null)
		{
			level_lbl.text = Global.GetTotalLevelString(mMondefDB._lvl, true, false, false);
		}
	}
	
	/// <summary>
	/// Example: mtime 3725 with 0 seconds elapsed gives hh 1, min 2, sec 5, shown as "01:02:05".
	/// The loop ends only when lefttime reaches zero or the coroutine is stopped.
	/// </summary>
	IEnumerator Countdown(int mtime)
	{
		while (true)
		{
			currentTime = DateTime.Now;
			ts = currentTime - historyTime;
			// Only the whole days, hours, minutes and seconds of the span are added, so fractions
			// of a second are dropped.
			downtime = ts.Days * 86400;
			downtime += ts.Hours * 3600;
			downtime += ts.Minutes * 60;
			downtime += ts.Seconds;
			downtime = Math.Min(downtime, mtime);
			// Elapsed seconds since the countdown started, counted from historyTime. It is capped
			// at mtime, so a late frame still reaches zero and shows the tip.
			if (mtime >= downtime)
			{
				lefttime = mtime - downtime;
				min = (lefttime % 3600) / 60;
				hh = lefttime / 3600;
				sec = lefttime % 60;
				if (lefttime <= 0)
				{
					fresh_lbl.text = StringHelper.BuildString(ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.green_lihgt_6, true), Global.GetTip("N_N_D_11581"));
					break;
				}
				else
				{
					if (hh < 10)
					{
						displayhour = "0" + hh.ToString();
					}
					else
					{
						displayhour = hh.ToString();
					}
					if (min < 10)
					{
						displaymin = "0" + min.ToString();
					}
					else
					{
						displaymin = min.ToString();
					}
					if (sec < 10)
					{
						displaysec = "0" + sec.ToString();
					}
					else
					{
						displaysec = sec.ToString();
					}
					string cor = StringHelper.BuildString(ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.red_light_4, true));
					fresh_lbl.text = StringHelper.BuildString(cor, displayhour, ":" + displaymin, ":", displaysec);
				}
			}
			yield return null;
		}
	}
	
	public void ClickLabel()
	{
		// Sends this row as the message payload, so listeners can read mInfo, mCrossBossInfo or
		// the static fields.
		AllaNor.MsgDispatch.SendMsg("WorldBossLeftPanelItemData_ClickLabel", this, false);
	}
}
