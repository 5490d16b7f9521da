/*
 * Represents one row of the boss list: either a live boss set by SetInfo from a server
 * BossInfoStu, or a static monster set by SetStaticInfo from handbook spawn data. SetInfo looks up
 * the boss config and monster definition, then FreshLabel fills the name and level and starts a
 * countdown coroutine for this row. ClickLabel broadcasts the row itself through MsgDispatch, and
 * the panel's OnClickLabel reads mInfo, mDB, mMondefDB, staticPosList and staticId to choose the
 * destination. Each method defers to its static xLua hotfix delegate when one is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class MountBossLeftPanelItemData : MonoBehaviour
{
	public UILabel needEnergy_lbl;

	public UILabel name_lbl;

	public UILabel level_lbl;

	public UILabel fresh_lbl;

	[HideInInspector]
	public SelfCommonBoss.BossInfoStu mInfo;

	[HideInInspector]
	public SelfCommonBossCfgDB mDB;

	[HideInInspector]
	public mondefDB mMondefDB;

	[HideInInspector]
	public int bossId;

	[HideInInspector]
	public List<string> staticPosList;

	[HideInInspector]
	public string staticId;

	/// <summary>
	/// Local time when the countdown started. Elapsed time is measured from it.
	/// </summary>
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

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_PlaySound;

	private static XLua.__XLua_Gen_Delegate5 __Hotfix0_SetInfo;

	private static XLua.__XLua_Gen_Delegate417 __Hotfix0_SetStaticInfo;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_FreshLabel;

	private static XLua.__XLua_Gen_Delegate370 __Hotfix0_Countdown;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ClickLabel;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	public void PlaySound()
	{
		if (__Hotfix0_PlaySound != null)
		{
			__Hotfix0_PlaySound(this);
		}
		else
		{
			Global.OpenCloseSound();
		}
	}

	public void SetInfo(SelfCommonBoss.BossInfoStu info)
	{
		if (__Hotfix0_SetInfo != null)
		{
			__Hotfix0_SetInfo(this, info);
			return;
		}
		mInfo = info;
		if (mInfo != null)
		{
			// The monster definition is looked up through the config's _bossId, so it stays
			// unchanged if no config is found.
			mDB = JsonDB.Get_SelfCommonBossCfgDB(mInfo.nBossID);
		}
		if (mDB != null)
		{
			mMondefDB = JsonDB.Get_mondefDB(mDB._bossId);
		}
		bossId = mInfo.nBossID;
		FreshLabel();
	}

	public void SetStaticInfo(string mon_id, string mon_name, int level, List<string> pos, string fresh = "")
	{
		if (__Hotfix0_SetStaticInfo != null)
		{
			__Hotfix0_SetStaticInfo(this, mon_id, mon_name, level, pos, fresh);
			return;
		}
		// Clearing mInfo is what routes clicks to the random spawn-point path. An earlier
		// countdown coroutine is stopped so it cannot keep overwriting fresh_lbl.
		if (countdown != null)
		{
			StopCoroutine(countdown);
			countdown = null;
		}
		mInfo = null;
		staticId = mon_id;
		name_lbl.text = StringHelper.BuildString("[FFFC00]", mon_name);
		level_lbl.text = Global.GetTotalLevelString(level);
		fresh_lbl.text = fresh;
		staticPosList = pos;
	}

	private void FreshLabel()
	{
		if (__Hotfix0_FreshLabel != null)
		{
			__Hotfix0_FreshLabel(this);
			return;
		}
		if (countdown != null)
		{
			StopCoroutine(countdown);
		}
		if (mDB != null)
		{
			name_lbl.text = StringHelper.BuildString("[FFFC00]", mDB._name);
		}
		if (mMondefDB != null)
		{
			level_lbl.text = Global.GetTotalLevelString(mMondefDB._lvl);
		}
		// nIsRefresh 0 shows the fixed tip text. Any other value counts down nReliveTime seconds.
		if (mInfo.nIsRefresh == 0)
		{
			fresh_lbl.text = Global.GetTip("M_B_L_P_I_D_11593");
		}
		else if (this != null && base.gameObject.activeInHierarchy)
		{
			historyTime = DateTime.Now;
			countdown = StartCoroutine(Countdown(mInfo.nReliveTime));
		}
	}

	private IEnumerator Countdown(int mtime)
	{
		if (__Hotfix0_Countdown != null)
		{
			return __Hotfix0_Countdown(this, mtime);
		}
		return CountdownRoutine(mtime);
	}

	private IEnumerator CountdownRoutine(int mtime)
	{
		while (true)
		{
			currentTime = DateTime.Now;
			ts = currentTime - historyTime;
			// Rebuilds the elapsed whole seconds from the TimeSpan parts, dropping milliseconds.
			downtime = ts.Days * 24 * 3600;
			downtime += ts.Hours * 3600;
			downtime += ts.Minutes * 60;
			downtime += ts.Seconds;
			if (mtime < downtime)
			{
				break;
			}
			// For example, mtime 3725 with 0 elapsed gives 1 hour, 2 minutes and 5 seconds, shown
			// as "01:02:05". Hours are not capped, so 100 or more show three digits.
			lefttime = mtime - downtime;
			min = lefttime % 3600 / 60;
			if (lefttime <= 0)
			{
				break;
			}
			hh = lefttime / 3600;
			sec = lefttime % 60;
			if (hh < 10)
			{
				displayhour = "0" + hh;
			}
			else
			{
				displayhour = "" + hh;
			}
			if (min < 10)
			{
				displaymin = "0" + min;
			}
			else
			{
				displaymin = "" + min;
			}
			if (sec < 10)
			{
				displaysec = "0" + sec;
			}
			else
			{
				displaysec = "" + sec;
			}
			fresh_lbl.text = StringHelper.BuildString("[F0451EFF]", displayhour, ":" + displaymin, ":", displaysec, "[-]");
			// Ticks once per frame until the remaining time runs out, then switches to the tip
			// text below.
			yield return null;
		}
		fresh_lbl.text = Global.GetTip("M_B_L_P_I_D_11593");
	}

	public void ClickLabel()
	{
		if (__Hotfix0_ClickLabel != null)
		{
			__Hotfix0_ClickLabel(this);
		}
		else
		{
			// The panel's OnClickLabel receives this row as the message parameter.
			MsgDispatch.SendMsg("MountBossLeftPanelItemData_ClickLabel", this, false);
		}
	}

	public MountBossLeftPanelItemData()
	{
		staticPosList = new List<string>();
		staticId = "";
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor(this);
		}
	}
}
