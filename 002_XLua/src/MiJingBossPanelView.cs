/*
 * Fills a guild secret-place boss result panel from the S_C_GuildSecretPlaceKillBossDisplayer
 * message passed to Init. RefreshPanelShow clears the two reward labels, then fills the ranking
 * list, the player's own damage and rank, and the reward icons, in that order. Any exception in
 * those steps is swallowed, so a malformed message leaves the panel partly filled. Reward icons
 * are built by sending a BUILDPUBLICITEM local message, using config fetched lazily from
 * BangPaiActivityPanelLogic. Clicking the mask closes the panel by its registered name.
 */
using GuildActivity;
using InterMsg;
using LogicLibrary;
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class MiJingBossPanelView : CustomBehavior
{
	public UILabel rankWinNo_lbl;

	public UILabel killWinNo_lbl;

	public GameObject maskClose_go;

	public Transform rankWinItem_tf;

	public Transform killWinItem_tf;

	public UILabel myRank_lbl;

	public UIScrollView listItem_sv;

	public UIGrid listItem_grid;

	public UILabel myDamage_lbl;

	public GameObject listItemPrefab;

	private BangPaiActivityPanelLogic panelLogic;

	public const string panelName = "mijingbosspanel";

	private void RefreshPanelShow(object param = null)
	{
		try
		{
			// The labels are cleared first because RefreshGetWinItemShow writes them only when no
			// reward applies; otherwise they stay empty.
			rankWinNo_lbl.text = string.Empty;
			killWinNo_lbl.text = string.Empty;
			RefreshItemListShow(param);
			RefreshOtherInfoShow(param);
			RefreshGetWinItemShow(param);
		}
		catch
		{
		}
	}

	private void RefreshItemListShow(object param = null)
	{
		// A param of another type gives null here, and the dereference below throws into
		// RefreshPanelShow's empty catch.
		S_C_GuildSecretPlaceKillBossDisplayer s_C_GuildSecretPlaceKillBossDisplayer = param as S_C_GuildSecretPlaceKillBossDisplayer;
		List<GameObject> list = new List<GameObject>();
		// Every existing row is hidden and kept for reuse, so rows beyond the new count stay
		// hidden instead of being destroyed.
		for (int i = 0; i < listItem_grid.transform.childCount; i++)
		{
			GameObject gameObject = listItem_grid.transform.GetChild(i).gameObject;
			GameObjectExpand.AFHide(gameObject);
			list.Add(gameObject);
		}
		bool isKillerRow = false;
		List<GuildSecretPlaceRankNode> list2 = new List<GuildSecretPlaceRankNode>();
		// The killer gets a leading row only when it has a non-empty name.
		if (s_C_GuildSecretPlaceKillBossDisplayer.killerInfo != null && !string.IsNullOrEmpty(s_C_GuildSecretPlaceKillBossDisplayer.killerInfo.sName))
		{
			isKillerRow = true;
			list2.Add(s_C_GuildSecretPlaceKillBossDisplayer.killerInfo);
		}
		List<GuildSecretPlaceRankNode> rankInfo = s_C_GuildSecretPlaceKillBossDisplayer.rankInfo;
		// This sorts the message's own list in place, ascending by nRank.
		rankInfo.Sort(delegate(GuildSecretPlaceRankNode rankData1, GuildSecretPlaceRankNode rankData2)
		{
			return rankData1.nRank.CompareTo(rankData2.nRank);
		});
		for (int j = 0; j < rankInfo.Count; j++)
		{
			list2.Add(rankInfo[j]);
		}
		for (int k = 0; k < list2.Count; k++)
		{
			GameObject gameObject2;
			// Existing rows are reused first; the prefab is instantiated only for rows beyond the
			// current child count.
			if (k < list.Count)
			{
				gameObject2 = list[k];
				GameObjectExpand.AFShow(gameObject2);
			}
			else
			{
				gameObject2 = UnityEngine.Object.Instantiate(listItemPrefab);
				gameObject2.name = listItemPrefab.name;
				gameObject2.transform.SetParent(listItem_grid.transform, false);
			}
			// Only row 0 can carry the killer flag. For example, a killer plus three ranked
			// entries gives four rows with only the first flagged; with no killer, the flag was
			// already false.
			if (k != 0)
			{
				isKillerRow = false;
			}
			gameObject2.transform.GetComponent<MJBossListItemView>().InitShowInfo(listItem_sv, list2[k], isKillerRow);
		}
		// The grid is laid out again after rows are shown or added, and the scroll view is reset
		// to its start.
		listItem_grid.Reposition();
		listItem_sv.ResetPosition();
	}

	private void RefreshOtherInfoShow(object param = null)
	{
		S_C_GuildSecretPlaceKillBossDisplayer s_C_GuildSecretPlaceKillBossDisplayer = param as S_C_GuildSecretPlaceKillBossDisplayer;
		// Missing info, an empty name or damage of zero or less all show 0 for both damage and
		// rank.
		if (s_C_GuildSecretPlaceKillBossDisplayer.myInfo == null)
		{
			myDamage_lbl.text = Global.GetTip("BpAct_MiJing_2", 0);
			myRank_lbl.text = Global.GetTip("BpAct_MiJing_3", 0);
		}
		else if (string.IsNullOrEmpty(s_C_GuildSecretPlaceKillBossDisplayer.myInfo.sName) || s_C_GuildSecretPlaceKillBossDisplayer.myInfo.nDmg <= 0)
		{
			myDamage_lbl.text = Global.GetTip("BpAct_MiJing_2", 0);
			myRank_lbl.text = Global.GetTip("BpAct_MiJing_3", 0);
		}
		else
		{
			myDamage_lbl.text = Global.GetTip("BpAct_MiJing_2", s_C_GuildSecretPlaceKillBossDisplayer.myInfo.nDmg);
			myRank_lbl.text = Global.GetTip("BpAct_MiJing_3", s_C_GuildSecretPlaceKillBossDisplayer.myInfo.nRank);
		}
	}

	private void RefreshGetWinItemShow(object paramData = null)
	{
		S_C_GuildSecretPlaceKillBossDisplayer s_C_GuildSecretPlaceKillBossDisplayer = paramData as S_C_GuildSecretPlaceKillBossDisplayer;
		// The same no-participation cases show the BpAct_MiJing_4 tip and build no icons.
		if (s_C_GuildSecretPlaceKillBossDisplayer.myInfo == null)
		{
			rankWinNo_lbl.text = Global.GetTip("BpAct_MiJing_4");
			killWinNo_lbl.text = Global.GetTip("BpAct_MiJing_4");
			return;
		}
		if (string.IsNullOrEmpty(s_C_GuildSecretPlaceKillBossDisplayer.myInfo.sName) || s_C_GuildSecretPlaceKillBossDisplayer.myInfo.nDmg <= 0)
		{
			rankWinNo_lbl.text = Global.GetTip("BpAct_MiJing_4");
			killWinNo_lbl.text = Global.GetTip("BpAct_MiJing_4");
			return;
		}
		GuildSecretPlaceCfgDB guildSecretPlaceCfgDB = GetPanelLogic().GetGuildSecretPlaceCfgDB(1);
		string killAward = "";
		string rankAward = "";
		if (guildSecretPlaceCfgDB != null)
		{
			// Only the first '|' segment of the kill award is used.
			if (guildSecretPlaceCfgDB._killAwards.Contains("|"))
			{
				killAward = guildSecretPlaceCfgDB._killAwards.Split('|')[0];
			}
			else
			{
				killAward = guildSecretPlaceCfgDB._killAwards;
			}
			// Tiers are separated by '#', each written as "min;max*award". For example, with
			// "1;3*100;2#4;0*101;1", rank 5 misses the first tier and matches the second, giving
			// "101;1".
			string[] array = guildSecretPlaceCfgDB._rankAwards.Split('#');
			for (int i = 0; i < array.Length; i++)
			{
				string[] array2 = array[i].Split('*')[0].Split(';');
				string tierAward = array[i].Split('*')[1];
				if (!int.TryParse(array2[0], out var result))
				{
					continue;
				}
				// A rank below the first tier's minimum stops the search at once, leaving no rank
				// award.
				if (i == 0 && s_C_GuildSecretPlaceKillBossDisplayer.myInfo.nRank < result)
				{
					break;
				}
				// A maximum of zero or less means the tier has no upper bound.
				if (int.TryParse(array2[1], out var result2) && s_C_GuildSecretPlaceKillBossDisplayer.myInfo.nRank >= result && (result2 <= 0 || s_C_GuildSecretPlaceKillBossDisplayer.myInfo.nRank <= result2))
				{
					if (tierAward.Contains("|"))
					{
						rankAward = tierAward.Split('|')[0];
						break;
					}
					rankAward = tierAward;
					break;
				}
			}
			if (!string.IsNullOrEmpty(rankAward))
			{
				// An award is read as "typeId;count"; a pair that fails to parse builds no icon.
				string[] array3 = rankAward.Split(';');
				if (int.TryParse(array3[0], out var result3) && int.TryParse(array3[1], out var result4))
				{
					int nTypeID = result3;
					int nZipNum = result4;
					UtilItemParam utilItemParam = new UtilItemParam();
					utilItemParam.mParent = rankWinItem_tf.transform;
					utilItemParam.mTypeID = nTypeID;
					utilItemParam.mZipNum = nZipNum;
					// Spirit equipment also gets an InterItem with purify level 0 attached to the
					// build request.
					if (InterItemDef.IsSpiritEquip(nTypeID))
					{
						InterItem interItem = new InterItem();
						interItem.mTypeID = nTypeID;
						interItem.mPurifyLevel = 0;
						utilItemParam.mItem = interItem;
					}
					MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, utilItemParam, true);
				}
				// The kill award icon is built only inside this branch, so it appears only when a
				// rank award was found.
				string[] array4 = killAward.Split(';');
				if (int.TryParse(array4[0], out var result5) && int.TryParse(array4[1], out var result6))
				{
					int nTypeID2 = result5;
					int nZipNum2 = result6;
					UtilItemParam utilItemParam2 = new UtilItemParam();
					utilItemParam2.mParent = killWinItem_tf.transform;
					utilItemParam2.mTypeID = nTypeID2;
					utilItemParam2.mZipNum = nZipNum2;
					if (InterItemDef.IsSpiritEquip(nTypeID2))
					{
						InterItem interItem2 = new InterItem();
						interItem2.mTypeID = nTypeID2;
						interItem2.mPurifyLevel = 0;
						utilItemParam2.mItem = interItem2;
					}
					MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, utilItemParam2, true);
				}
			}
			else
			{
				// When no tier matched, the tip text replaces both icons.
				rankWinNo_lbl.text = Global.GetTip("BpAct_MiJing_4");
				killWinNo_lbl.text = Global.GetTip("BpAct_MiJing_4");
			}
		}
	}

	private void AddUIListeners()
	{
		// Only the mask click is wired, once, in Start.
		UIEventListener.Get(maskClose_go).onClick = MaskCloseClick;
	}

	private void AddListeners()
	{
	}

	private void RemoveListeners()
	{
	}

	private void Start()
	{
		AddUIListeners();
	}

	public override void Init(object param)
	{
		RefreshPanelShow(param);
	}

	private void ClosePanel()
	{
		UIManager.GetInstance().Close(panelName);
	}

	/// <summary>
	/// The logic object is looked up once and then cached in panelLogic.
	/// </summary>
	private BangPaiActivityPanelLogic GetPanelLogic()
	{
		if (panelLogic == null)
		{
			panelLogic = ModelManager.Instance.Get<BangPaiActivityPanelLogic>();
		}
		return panelLogic;
	}

	public void MaskCloseClick(GameObject go)
	{
		ClosePanel();
	}

	/// <summary>
	/// Unlike MaskCloseClick, this plays the open/close sound before closing.
	/// </summary>
	public void ConfirmClick(GameObject go)
	{
		PlaySound();
		ClosePanel();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
