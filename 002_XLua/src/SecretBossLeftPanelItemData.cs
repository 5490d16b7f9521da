/*
 * Drives one boss entry in a left-side list. Each SetInfo overload stores one kind of boss record,
 * clears the other kinds and looks up its config and monster definition. FreshLabel then fills the
 * name, level and refresh labels. When the boss is not yet up, a Countdown coroutine rewrites the
 * refresh label every frame until the revive time has passed. Every setter stops any running
 * countdown first, so only the newest one writes fresh_lbl. SetStaticInfo and
 * SetCrossServerBossInfo fill the labels directly instead of from config.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SecretBossLeftPanelItemData : MonoBehaviour
{
	public UILabel name_lbl;
	public UILabel level_lbl;
	public UILabel fresh_lbl;
	public GameObject resurgence_go;

	public List<string> staticPosList;
	public string staticID;
	/// <summary>
	/// Each setter nulls the other info records, so at most one is set at a time, and FreshLabel
	/// reads whichever one that is.
	/// </summary>
	public SecretBoss.sSecretBossInfo mSecretInfo;
	public SupremeBoss.SupremeBossInfo mSupremeInfo;
	public PowerBoss.sPowerBossInfo mPowerInfo;
	public WorldBoss.sWorldBossInfo mWorldInfo;
    public ServerInfoProto.LeftBossInfo mCrossBossInfo;
	public SelfCommonBoss.BossInfoStu bossInfoStuInfo;
	public SecretBossDB mSecretDB;
	public supreme_bossDB mSupremeDB;
	public powerbossDB mPowerDB;
	public WorldBossDB mWorldDB;
	/// <summary>
	/// Supplies the level for the config-driven kinds. It is only reassigned when that kind's
	/// config entry is found.
	/// </summary>
	public mondefDB mMondefDB;
	public SelfCommonBossCfgDB mSelfCommonDB;
	[HideInInspector]
	public int bossId;

	/// <summary>
	/// Wall-clock moment a countdown starts; Countdown measures elapsed whole seconds from it.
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
	Coroutine countdown;

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	/// <summary>
	/// Looks up the secret-boss config by id, then the monster definition through its boss name,
	/// before redrawing.
	/// </summary>
	public void SetInfo(SecretBoss.sSecretBossInfo info)
	{
        mCrossBossInfo = null;
		mPowerInfo = null;
		mWorldInfo = null;
		mPowerDB = null;
		mWorldDB = null;
		mSupremeDB = null;
		mSupremeInfo = null;
        bossInfoStuInfo = null;
        mSelfCommonDB = null;
		mSecretInfo = info;
		mSecretDB = JsonDB.Get_SecretBossDB(mSecretInfo.nSecretBossID);
		bossId = mSecretInfo.nSecretBossID;
		if (mSecretDB != null)
		{
			mMondefDB = JsonDB.Get_mondefDB(mSecretDB._bossname);
		}
		FreshLabel();
	}

    public void SetInfo(SelfCommonBoss.BossInfoStu info)
    {
        mCrossBossInfo = null;
        mPowerInfo = null;
        mWorldInfo = null;
        mPowerDB = null;
        mWorldDB = null;
        mSupremeDB = null;
        mSupremeInfo = null;
        mSecretInfo = null;
        mSecretDB = null;
        bossInfoStuInfo = info;
        mSelfCommonDB = JsonDB.Get_SelfCommonBossCfgDB(bossInfoStuInfo.nBossID);
        bossId = bossInfoStuInfo.nBossID;
        if (mSelfCommonDB != null)
        {
            mMondefDB = JsonDB.Get_mondefDB(mSelfCommonDB._bossId);
        }
        FreshLabel();
    }

	public void SetInfo(SupremeBoss.SupremeBossInfo info)
	{
		// Hides the revive button and moves the refresh label to x = 166. FreshLabel may show the
		// button again if a countdown starts.
		GameObjectExpand.AFHide(resurgence_go);
		TransformExpand.AFSetX(fresh_lbl.transform, 166f);
        mCrossBossInfo = null;
		mPowerInfo = null;
		mWorldInfo = null;
		mSecretInfo = null;
		mPowerDB = null;
		mWorldDB = null;
		mSecretDB = null;
        bossInfoStuInfo = null;
        mSelfCommonDB = null;
		mSupremeInfo = info;
		mSupremeDB = JsonDB.Get_supreme_bossDB(mSupremeInfo.key);
		bossId = mSupremeInfo.key;
		if (mSupremeDB != null)
		{
			mMondefDB = JsonDB.Get_mondefDB(mSupremeDB._boss_def_id);
		}
		FreshLabel();
	}

	public void SetInfo(PowerBoss.sPowerBossInfo info)
	{
		mSupremeDB = null;
		mSupremeInfo = null;
        mCrossBossInfo = null;
		mSecretInfo = null;
		mWorldInfo = null;
		mSecretDB = null;
		mWorldDB = null;
        bossInfoStuInfo = null;
        mSelfCommonDB = null;
		mPowerInfo = info;
		mPowerDB = JsonDB.Get_powerbossDB(mPowerInfo.nPowerBossID);
		bossId = mPowerInfo.nPowerBossID;
		if (mPowerDB != null)
		{
			mMondefDB = JsonDB.Get_mondefDB(mPowerDB._boss_id);
		}
		FreshLabel();
	}

	public void SetInfo(WorldBoss.sWorldBossInfo info)
	{
        mCrossBossInfo = null;
		mSupremeInfo = null;
		mSecretInfo = null;
		mPowerInfo = null;
		mPowerDB = null;
		mSecretDB = null;
		mSupremeDB = null;
        bossInfoStuInfo = null;
        mSelfCommonDB = null;
		mWorldInfo = info;
		mWorldDB = JsonDB.Get_WorldBossDB(mWorldInfo.nWorldBossID);
		bossId = mWorldInfo.nWorldBossID;
		if (mWorldDB != null)
		{
			mMondefDB = JsonDB.Get_mondefDB(mWorldDB._boss_id);
		}
		FreshLabel();
	}

	/// <summary>
	/// Sets labels directly with no timer; a running countdown is stopped first, so it cannot
	/// overwrite fresh_lbl.
	/// </summary>
	public void SetStaticInfo(string mon_id, string mon_name, int level, List<string> pos, string fresh = "")
	{
		mSecretInfo = null;
		mPowerInfo = null;
		mWorldInfo = null;
        mCrossBossInfo = null;
		mSupremeInfo = null;
		mSecretDB = null;
		mPowerDB = null;
		mWorldDB = null;
		mSupremeDB = null;
        bossInfoStuInfo = null;
        mSelfCommonDB = null;
		if (countdown != null)
		{
			StopCoroutine(countdown);
		}
		staticID = mon_id;
		name_lbl.text = StringHelper.BuildString("[FFFC00]", mon_name);
		level_lbl.text = Global.GetTotalLevelString(level);
		fresh_lbl.text = fresh;
		staticPosList = pos;
	}

    /// <summary>
    /// Labels come straight from the server record, not from config. State 1 shows the ready tip.
    /// Otherwise a positive time in seconds starts the countdown. With neither, fresh_lbl keeps
    /// whatever text it had.
    /// </summary>
    public void SetCrossServerBossInfo(ServerInfoProto.LeftBossInfo info, int time)
    {
        mSecretInfo = null;
		mPowerInfo = null;
		mWorldInfo = null;
        mSupremeDB = null;
		mSupremeInfo = null;
        bossInfoStuInfo = null;
        mSelfCommonDB = null;
		mCrossBossInfo = info;
		if (countdown != null)
		{
			StopCoroutine(countdown);
		}
		string tip = Global.GetTip("N_N_D_11581");
		name_lbl.text = StringHelper.BuildString("[FFFC00]", mCrossBossInfo.sBossName);
		level_lbl.text = Global.GetTotalLevelString(mCrossBossInfo.iLevel);
		if (info.iState == 1)
		{
			fresh_lbl.text = StringHelper.BuildString("[48FF00]", tip, "[-]");
		}
		else if (time > 0)
		{
			historyTime = DateTime.Now;
			if (gameObject.activeInHierarchy)
			{
				countdown = StartCoroutine(Countdown(time));
			}
		}
    }

	public void OnClickResurgenceBtn()
	{
		// Only the supreme SetInfo leaves mSupremeDB set, since every other setter nulls it, so
		// this button acts for supreme bosses only.
		if (mSupremeDB != null)
		{
			UIManager.GetInstance().Open("resurgencebosspanel", mSupremeDB._boss_def_id);
		}
	}

	/// <summary>
	/// Name is taken from the first config that is set, in the order secret, power, world, supreme,
	/// self-common. Level comes from mMondefDB. Refresh text is either the green ready tip or a
	/// countdown from that record's revive time.
	/// </summary>
	private void FreshLabel()
	{
		// Hidden by default; only the supreme countdown branch shows it again.
		GameObjectExpand.AFHide(resurgence_go);
		if (countdown != null)
		{
			StopCoroutine(countdown);
		}
		if (mSecretDB != null)
		{
			name_lbl.text = StringHelper.BuildString("[FFFC00]", mSecretDB._name);
		}
		else if (mPowerDB != null)
		{
			name_lbl.text = StringHelper.BuildString("[FFFC00]", mPowerDB._name);
		}
		else if (mWorldDB != null)
		{
			name_lbl.text = StringHelper.BuildString("[FFFC00]", mWorldDB._name);
		}
		else if (mSupremeDB != null)
		{
			name_lbl.text = StringHelper.BuildString("[FFFC00]", mSupremeDB._name);
		}
        else if (mSelfCommonDB != null)
        {
            name_lbl.text = StringHelper.BuildString("[FFFC00]", mSelfCommonDB._name);
        }
		if (mMondefDB != null)
		{
			level_lbl.text = Global.GetTotalLevelString(mMondefDB._lvl);
		}
		string tip = Global.GetTip("N_N_D_11581");
		// A refresh flag of 0 shows the green ready tip. World bosses have no flag check, so they
		// always reach the countdown.
		if (mSecretInfo != null && mSecretInfo.nIsRefresh == 0)
		{
			fresh_lbl.text = StringHelper.BuildString("[48FF00]", tip, "[-]");
		}
		else if (mPowerInfo != null && mPowerInfo.nIsRefresh == 0)
		{
			fresh_lbl.text = StringHelper.BuildString("[48FF00]", tip, "[-]");
		}
		else if (mSupremeInfo != null && mSupremeInfo.isRefresh == 0)
		{
			fresh_lbl.text = StringHelper.BuildString("[48FF00]", tip, "[-]");
			GameObjectExpand.AFHide(resurgence_go);
		}
        else if (bossInfoStuInfo != null && bossInfoStuInfo.nIsRefresh == 0)
        {
            fresh_lbl.text = StringHelper.BuildString("[48FF00]", tip, "[-]");
        }
		else
		{
			historyTime = DateTime.Now;
			// StartCoroutine needs an active object. While the item is inactive, no countdown
			// starts and fresh_lbl keeps its previous text.
			if (gameObject.activeInHierarchy)
			{
				if (mSecretInfo != null)
				{
					countdown = StartCoroutine(Countdown(mSecretInfo.nReliveTime));
				}
				else if (mPowerInfo != null)
				{
					countdown = StartCoroutine(Countdown(mPowerInfo.nReliveTime));
				}
				else if (mWorldInfo != null)
				{
					countdown = StartCoroutine(Countdown(mWorldInfo.nReliveTime));
				}
				else if (mSupremeInfo != null)
				{
					GameObjectExpand.AFShow(resurgence_go);
					countdown = StartCoroutine(Countdown(mSupremeInfo.reliveTime));
				}
                else if (bossInfoStuInfo != null)
                {
                    countdown = StartCoroutine(Countdown(bossInfoStuInfo.nReliveTime));
                }
			}
		}
	}

	/// <summary>
	/// Every frame, it turns the whole seconds since historyTime into the time left before mtime
	/// and shows it as HH:MM:SS in red. For example, with mtime 3725 and nothing elapsed, hh = 1,
	/// min = 125 / 60 = 2 and sec = 5, which gives "01:02:05".
	/// </summary>
	private IEnumerator Countdown(int mtime)
	{
		while (true)
		{
			currentTime = DateTime.Now;
			ts = currentTime - historyTime;
			// Adds days, hours, minutes and seconds back together to get whole elapsed seconds;
			// fractions of a second are dropped.
			downtime = ts.Days * 86400;
			downtime += (ts.Hours * 3600);
			downtime += (ts.Minutes * 60);
			downtime += ts.Seconds;
			downtime = Math.Min(downtime, mtime);
			// Elapsed is capped at mtime, so a late frame still reaches zero and shows the tip.
			if (mtime >= downtime)
			{
				lefttime = mtime - downtime;
				min = (lefttime % 3600) / 60;
				// Hours are not wrapped at 24, so a wait of 100000 seconds shows as 27 hours.
				hh = lefttime / 3600;
				sec = lefttime % 60;
				// An mtime of zero or less also lands here on the first frame and shows the tip at
				// once.
				if (lefttime <= 0)
				{
					string tip = Global.GetTip("N_N_D_11581");
					fresh_lbl.text = StringHelper.BuildString("[48FF00]", tip, "[-]");
					yield break;
				}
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
				string color = "[FF0909]";
				fresh_lbl.text = StringHelper.BuildString(color, displayhour, ":" + displaymin, ":", displaysec);
			}
			// Yields for one frame, so the label is redrawn every frame until the time runs out or
			// the coroutine is stopped.
			yield return null;
		}
	}

	public void ClickLabel()
	{
		// Sends this component itself as the payload, so a receiver can read whichever info or
		// static fields are set.
		AllaNor.MsgDispatch.SendMsg("SecretBossLeftPanelItemData_ClickLabel", (object)this);
	}

    public SecretBossLeftPanelItemData()
	{
		// Starts the static fields empty rather than null, so they are usable before SetStaticInfo
		// runs.
		staticPosList = new List<string>();
		staticID = "";
	}
}
