/*
 * Shows the end-of-match results screen for one of two match kinds, picked by an integer type.
 * Init must run before Start: it reads "matchType" and "msg" from a dictionary and stores the
 * end-info message from the namespace that matches the type. Start then fills the rank grid and
 * the award grid from that message and starts a once-a-second countdown. The countdown ending, or
 * an exit click, both lead to Close, which broadcasts a local message, sends a leave request on a
 * channel chosen by the type, and closes the panel.
 */
using GrabFlagWar;
using PeakednessFight;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class MatchAccountPanelData : CustomBehavior
{
	public UISprite effect_spr;
	public UILabel exitTime_lbl;
	public UITexture title_txt;
	public UIGrid itemGrid_grid;
	public Transform myItemTrans_tf;
	public UIGrid awardGrid_grid;
	public UIButton exit_btn;
	public UILabel exit_lbl;
	public GameObject matchAccountItem_pref;
	/// <summary>
	/// 0 selects the PeakednessFight message and 1 the GrabFlagWar one. If the dictionary has no
	/// "matchType" key, the value stays 0. Any other value leaves both messages null, so Start
	/// builds no rows, no awards and no countdown.
	/// </summary>
	private int matchType;
	private PeakednessFight.Msg_S2C_EndInfo fairyMagicHegemonyMsg;
	private GrabFlagWar.Msg_S2C_EndInfo threeBoundaryDuelMsg;
	public override void Init(object param)
	{
		// The cast throws if param is not a Dictionary<string, object>. For type 0 or 1, the "msg"
		// lookup below throws if the key is absent. If msg is of the other type, `as` yields null,
		// and the panel shows nothing.
		Dictionary<string, object> dictionary = (Dictionary<string, object>)param;
		if (dictionary.ContainsKey("matchType"))
		{
			this.matchType = (int)dictionary["matchType"];
		}
		if (this.matchType == 0)
		{
			this.fairyMagicHegemonyMsg = dictionary["msg"] as PeakednessFight.Msg_S2C_EndInfo;
			return;
		}
		if (this.matchType == 1)
		{
			this.threeBoundaryDuelMsg = dictionary["msg"] as GrabFlagWar.Msg_S2C_EndInfo;
		}
	}
	private void Start()
	{
		if (this.matchType == 0)
		{
			this.InitFairyMagicHegemonyAccount();
		}
		else if (this.matchType == 1)
		{
			this.IniThreeBoundaryDuelAccount();
		}
		// The effect is loaded whatever the match type, even when no message was stored.
		Global.LoadEffect("tongyong_effect", this.effect_spr, null, true);
	}
	private void InitFairyMagicHegemonyAccount()
	{
		// All three steps sit behind this null check, so with no message the panel also never
		// starts its countdown and never closes itself.
		if (this.fairyMagicHegemonyMsg != null)
		{
			this.SetFairyMagicHegemonyRankList();
			this.SetAward(Global.ParseAwardMsg(this.fairyMagicHegemonyMsg.itemList));
			this.SetLeave(this.fairyMagicHegemonyMsg.nLeftTime);
		}
	}
	private void IniThreeBoundaryDuelAccount()
	{
		if (this.threeBoundaryDuelMsg != null)
		{
			this.SetThreeBoundaryDuelRankList();
			this.SetAward(Global.ParseAwardMsg(this.threeBoundaryDuelMsg.itemList));
			this.SetLeave(this.threeBoundaryDuelMsg.nLeftTime);
		}
	}
	private void SetTitle(bool win)
	{
		if (win)
		{
			UITextureManager.Instance.LoadTexture(new UITextureParam(this.title_txt.gameObject)
			{
				texturePath = StringHelper.BuildString(AssetsManager.data_CommonTexPath, "word_shengliwenzi"),
				isMakePixelPerfect = true,
				texture = this.title_txt
			}, true);
			return;
		}
		UITextureManager.Instance.LoadTexture(new UITextureParam(this.title_txt.gameObject)
		{
			texturePath = StringHelper.BuildString(AssetsManager.data_CommonTexPath, "word_shibaiwenzi"),
			isMakePixelPerfect = true,
			texture = this.title_txt
		}, true);
	}
	private void SetFairyMagicHegemonyRankList()
	{
		// An empty list returns early, so the grid is not asked to reposition.
		if (this.fairyMagicHegemonyMsg.rankList.Count <= 0)
		{
			return;
		}
		for (int i = 0; i < this.fairyMagicHegemonyMsg.rankList.Count; i++)
		{
			// The rank shown is the position in the server list plus one, so list order decides
			// the ranks: the third entry shows 3. The false flag marks the row as not the player's
			// own.
			Global.AddWidget<MatchAccountItemData>(this.itemGrid_grid.transform, this.matchAccountItem_pref).Init(i + 1, this.fairyMagicHegemonyMsg.rankList[i].playerName, this.fairyMagicHegemonyMsg.rankList[i].nKillPlayerCount, this.fairyMagicHegemonyMsg.rankList[i].nBeKilledPlayerCount, this.fairyMagicHegemonyMsg.rankList[i].nCredit, false);
			// Both sides are shortened before comparing. Each entry that matches gets its own
			// extra copy under myItemTrans_tf, so duplicates would stack there.
			if (StringHelper.GetShortName(this.fairyMagicHegemonyMsg.rankList[i].playerName) == StringHelper.GetShortName(Global.mInterClient.mMainCharacter.mName))
			{
				MatchAccountItemData component = Global.AddWidget<MatchAccountItemData>(this.myItemTrans_tf, this.matchAccountItem_pref);
				component.Init(i + 1, this.fairyMagicHegemonyMsg.rankList[i].playerName, this.fairyMagicHegemonyMsg.rankList[i].nKillPlayerCount, this.fairyMagicHegemonyMsg.rankList[i].nBeKilledPlayerCount, this.fairyMagicHegemonyMsg.rankList[i].nCredit, true);
				component.SetMineColor();
			}
		}
        this.itemGrid_grid.repositionNow = true;
	}
	private void SetThreeBoundaryDuelRankList()
	{
		if (this.threeBoundaryDuelMsg.rankList.Count <= 0)
		{
			return;
		}
		for (int i = 0; i < this.threeBoundaryDuelMsg.rankList.Count; i++)
		{
			Global.AddWidget<MatchAccountItemData>(this.itemGrid_grid.transform, this.matchAccountItem_pref).Init(i + 1, this.threeBoundaryDuelMsg.rankList[i].playerName, this.threeBoundaryDuelMsg.rankList[i].nKillPlayerCount, this.threeBoundaryDuelMsg.rankList[i].nBeKilledPlayerCount, this.threeBoundaryDuelMsg.rankList[i].nCredit, false);
			if (StringHelper.GetShortName(this.threeBoundaryDuelMsg.rankList[i].playerName) == StringHelper.GetShortName(Global.mInterClient.mMainCharacter.mName))
			{
				MatchAccountItemData component = Global.AddWidget<MatchAccountItemData>(this.myItemTrans_tf, this.matchAccountItem_pref);
				component.Init(i + 1, this.threeBoundaryDuelMsg.rankList[i].playerName, this.threeBoundaryDuelMsg.rankList[i].nKillPlayerCount, this.threeBoundaryDuelMsg.rankList[i].nBeKilledPlayerCount, this.threeBoundaryDuelMsg.rankList[i].nCredit, true);
				component.SetMineColor();
			}
		}
        this.itemGrid_grid.repositionNow = true;
	}
	private void SetAward(List<CommonAwardInfo> awardList)
	{
		for (int i = 0; i < awardList.Count; i++)
		{
			UtilItemParam utilItemParam = new UtilItemParam();
			utilItemParam.mParent = this.awardGrid_grid.transform;
			utilItemParam.mTypeID = awardList[i].typeId;
			// A count of zero or less leaves mZipNum at its default.
			if (awardList[i].num > 0)
			{
				utilItemParam.mZipNum = awardList[i].num;
			}
			Global.uiMsgReceive.CreatPubItem(utilItemParam);
		}
        // Setting repositionNow makes the grid lay out the children just added when it next
        // updates.
        this.awardGrid_grid.repositionNow = true;
	}
	private void SetLeave(int leaveTime)
	{
		base.StartCoroutine(this.LeaveCountDown(leaveTime));
	}
	private IEnumerator LeaveCountDown(int time)
	{
		// With time 3 the label shows 3, 2, 1 and 0, about a second apart, and then Close runs. A
		// negative start skips the loop and closes at once.
		while (time >= 0)
		{
			this.exitTime_lbl.text = Global.GetTip("U_L_P_D_11774", new object[]
			{
				time
			});
			yield return WaitForSecondsCache.WaitForSeconds_1;
			time--;
		}
		this.Close();
		yield break;
	}
	private void Close()
	{
		MsgDispatch.SendMsg("leaveDianFeng", null, false);
		PeakednessFight.Msg_C2S_GetRewardAndLeave msg_C2S_GetRewardAndLeave = new PeakednessFight.Msg_C2S_GetRewardAndLeave();
		// Any matchType other than 0 sends on "grab_flag_war". The request is an empty
		// PeakednessFight message in both cases.
		Global.SendLuaMsg<PeakednessFight.Msg_C2S_GetRewardAndLeave>((this.matchType == 0) ? "peakedness_fight" : "grab_flag_war", 104, msg_C2S_GetRewardAndLeave);
		UIManager.GetInstance().Close("matchaccountpanel");
	}
	public void ExitClick()
	{
		this.Close();
	}
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
