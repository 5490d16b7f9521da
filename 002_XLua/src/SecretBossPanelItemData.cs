/*
 * Drives one selectable boss entry in the secret-boss list: SetSecretBossData fills the name, a
 * level label colored by whether the player's level reaches the boss's, the PK-state badge, the
 * head icon and a refresh indicator from a SecretBossDB and its monster config. When the refresh
 * flag is 1, a per-frame coroutine counts down from the moment the data was set and swaps in the
 * ready text when the time runs out. Each call to SetSecretBossData first stops the previous
 * countdown, so the shared time fields and fresh_lbl are only ever written by one coroutine.
 * Clicks go out as a message carrying this item, and selection and attention state are set
 * separately by whoever handles that message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using AllaNor;

/// <summary>
/// 秘境BossUI数据
/// </summary>
public class SecretBossPanelItemData : MonoBehaviour
{
	public UnityEngine.GameObject select_go;
	public UnityEngine.GameObject attention_go;
	public UISprite bossHead_spr;
	public UILabel name_lbl;
	public UILabel level_lbl;
	public UILabel fresh_lbl;
	public UISprite stateTip_spr;
	public UnityEngine.GameObject redPoint_go;

	/// <summary>
	/// boss数据
	/// </summary>
	public SecretBossDB mDB;
	/// <summary>
	/// 怪物配置
	/// </summary>
	public mondefDB mMondefDB;
	/// <summary>
	/// Tracks the current selection so SetSelectState can skip repeated calls.
	/// </summary>
	private bool isSelect = false;
	/// <summary>
	/// Set when a countdown starts; Countdown measures elapsed time from it.
	/// </summary>
	DateTime historyTime;
	DateTime currentTime;
	TimeSpan ts;
	int downtime;
	int lefttime;
	int hh = 0;
	int min = 0;
	int sec = 0;
	string displayhour;
	string displaymin;
	string displaysec;
	Coroutine countdown;
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
	/// <summary>
	/// 设置boss数据
	/// </summary>
	/// <param name="secretBossDB"></param>
	public void SetSecretBossData(SecretBossDB secretBossDB,int freshTime,int nIsRefresh, int lastTime, int index)
	{
		// Stopping the old countdown first keeps two coroutines from writing fresh_lbl at once.
		if (countdown != null) StopCoroutine(countdown);
		mDB = secretBossDB;
		if (mDB != null)
		{
			SetState(mDB._pk);
			mMondefDB = JsonDB.Get_mondefDB(mDB._bossname);
			if (mMondefDB != null)
			{
                name_lbl.text = mMondefDB._name;
                var boosT = mMondefDB._lvl;
                // Green when the player's level is at least the boss level (equal counts as
                // enough), otherwise the helper's not-enough color.
                if (ConpareLevel(Global.mInterClient.mMainCharacter.mLevel,boosT))
                    level_lbl.text = "[2FFD06]" + Global.GetTotalLevelString(boosT, true, false, false) + "[-]";
                else
                    level_lbl.text = ColorFormatHelper.GetEnoughColorHex(false,false) + Global.GetTotalLevelString(boosT, true, false, false) + "[-]";

				// 0 shows the ready text and red point, 1 starts a countdown with the red point
				// hidden, -1 hides both; any other value leaves them unchanged.
				if (nIsRefresh == 0)
				{
					GameObjectExpand.AFShow(fresh_lbl.gameObject);
					fresh_lbl.text = Global.GetTip("C_S_B_P_I_D_11590", "38FB14");
					GameObjectExpand.AFShow(redPoint_go);
				}
				else if (nIsRefresh == 1)
				{
					historyTime = DateTime.Now;
					GameObjectExpand.AFHide(redPoint_go);
					GameObjectExpand.AFShow(fresh_lbl.gameObject);
					// Unity cannot start a coroutine on an inactive object, so the countdown only
					// runs when the item is active in the hierarchy; the remaining time is
					// freshTime minus lastTime seconds.
					if (this != null && gameObject.activeInHierarchy)
						countdown = StartCoroutine(Countdown(freshTime - lastTime));
				}
				else if (nIsRefresh == -1)
				{
					GameObjectExpand.AFHide(fresh_lbl.gameObject);
					GameObjectExpand.AFHide(redPoint_go);
				}

				// Falls back to the default head when the icon is -1 or the built sprite name is
				// not in the atlas.
				if (mDB._boss_icon != -1)
				{
					bossHead_spr.spriteName = StringHelper.BuildString("Big_head_Boss_", mDB._boss_icon);
					if (bossHead_spr.GetAtlasSprite() == null)
					{
						bossHead_spr.spriteName = "img_bosstx";
					}
				}
				else
				{
					bossHead_spr.spriteName = "img_bosstx";
				}
				bossHead_spr.MakePixelPerfect();
			}

		}
	}
	/// <summary>
	/// 设置状态
	/// </summary>
	private void SetState(int pk_state)
	{
		// 0 hides the badge, 1 and 2 show different PK sprites; other values leave the badge as it
		// was.
		switch (pk_state)
		{
			case 0:
				GameObjectExpand.AFHide(stateTip_spr.gameObject);
				return;
			case 1:
				GameObjectExpand.AFShow(stateTip_spr.gameObject);
				stateTip_spr.spriteName = "img_zyPK";
				stateTip_spr.MakePixelPerfect();
				return;
			case 2:
				GameObjectExpand.AFShow(stateTip_spr.gameObject);
				stateTip_spr.spriteName = "img_kfPK";
				stateTip_spr.MakePixelPerfect();
				return;
		}
	}
	private bool ConpareLevel(int playerLevel, int openLevel)
	{
		if (playerLevel < openLevel)
		{
			return false;
		}
		return true;
	}
	/// <summary>
	/// 设置关注状态
	/// </summary>
	public void SetAttentionState(bool isShow)
	{
		// Moves the refresh label to x 23 while the attention marker shows, back to 3 when hidden.
		if (isShow)
		{
			GameObjectExpand.AFShow(attention_go);
			fresh_lbl.transform.AFSetX(23);
		}
		else
		{
			GameObjectExpand.AFHide(attention_go);
			fresh_lbl.transform.AFSetX(3);
		}
	}
	/// <summary>
	/// 点击
	/// </summary>
	public void ClickItem()
	{
        MsgDispatch.SendMsg("SecretBossPanelItemData_ClickItem",this);
	}
	/// <summary>
	/// 设置选中状态
	/// </summary>
	public void SetSelectState(bool state)
	{
		// Returning early keeps an unchanged state from restarting the 0.2 second scale tween.
		if (isSelect == state)
		{
			return;
		}
		isSelect = state;
		if (state)
		{
			GameObjectExpand.AFShow(select_go);
			this.transform.DOScale(1.1f, 0.2f);
		}
		else
		{
			GameObjectExpand.AFHide(select_go);
			this.transform.DOScale(1f, 0.2f);
		}
	}
	IEnumerator Countdown(int mtime)
	{
		string noAttentionDec = Global.GetTip("C_S_B_P_I_D_11590", "38FB14");
		// Updates every frame until the time runs out; once elapsed time passes mtime, the ready
		// text is shown and the loop ends.
		while (true)
		{
			currentTime = DateTime.Now;
			ts = currentTime - historyTime;
			// Elapsed whole seconds, milliseconds dropped; e.g. 1 minute 5.7 seconds gives 65.
			downtime = ts.Days * 24 * 60 * 60;
			downtime += ts.Hours * 60 * 60;
			downtime += ts.Minutes * 60;
			downtime += ts.Seconds;
			if (mtime >= downtime)
			{
				lefttime = mtime - downtime;
				// E.g. lefttime 3725: hh = 1, min = 125 / 60 = 2, sec = 5, shown as 01:02:05; with
				// hh 0 only mm:ss is shown.
				min = (lefttime % 3600) / 60;
				hh = lefttime / 3600;
				sec = lefttime % 60;
				if (lefttime <= 0)
				{
					fresh_lbl.text = noAttentionDec;
					break;
				}
				if (hh < 10)
					displayhour = "0" + hh;
				else displayhour = hh.ToString();
				if (min < 10)
					displaymin = "0" + min;
				else displaymin = min.ToString();
				if (sec < 10)
					displaysec = "0" + sec;
				else displaysec = sec.ToString();
				StringHelper.BuildString("[", ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.red_light_4), "]");
				if (hh == 0)
					fresh_lbl.text = StringHelper.BuildString(displaymin, ":", displaysec);
				else
					fresh_lbl.text = StringHelper.BuildString(displayhour,":", displaymin, ":", displaysec);
			}
			else
			{
				fresh_lbl.text = noAttentionDec;
				break;
			}

			// Yielding null re-runs the loop next frame, so the label updates every frame.
			yield return null;
		}
	}
}
