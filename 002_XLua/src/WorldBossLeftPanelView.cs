/*
 * Shows a boss's damage ranking in a side panel, switching between a per-team list fed by
 * S_C_HurtRank and a per-nation list fed by S_C_InjuryRanking. The latest packet of each kind is
 * cached, so the two tab buttons can hide the rows and replay the cached data for the chosen tab.
 * curShowRankType (1 = nation, 2 = team) decides which packet is drawn. Changing it through
 * GetCurShowRankType restyles the tabs and rewrites the self-rank labels from cached fields. Both
 * lists share one pooled set of row views.
 */
using BossMeet;
using FuBenDisplayInfo;
using InterMsg;
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class WorldBossLeftPanelView : MonoBehaviour
{
	public GameObject WorldBossLeftPanelItem_pref;

	/// <summary>
	/// Row pool shared by both list kinds; rows are reused by index and hidden rather than
	/// destroyed when a list shrinks.
	/// </summary>
	private List<WorldBossLeftPanelItemView> itemList = new List<WorldBossLeftPanelItemView>();

	/// <summary>
	/// Team rank and damage of the player, kept so the team tab can be restored by
	/// RefreshMenuBtnShow and so CreateItem can mark the player's row.
	/// </summary>
	private int myRank;

	private long nHurt;

	/// <summary>
	/// Nation rank and damage of the player's nation, restored when the nation tab is shown again.
	/// </summary>
	private int myCountryRank;

	private long nCountryHurt;

	public UILabel rankTitle2_lbl;

	public UIGrid menuBtn_grid;

	public GameObject countryRank_go;

	public UILabel countryRankBtn_lbl;

	public GameObject teamRank_go;

	public UILabel teamRankBtn_lbl;

	public UIScrollView scrollView_sv;

	public UIGrid itemsParent_grid;

	public UIScrollBar scrollBar_sbar;

	public UILabel mAtk_lbl;

	public UILabel mRank_lbl;

	/// <summary>
	/// Same sprite names as the literals RefreshMenuBtnShow assigns to the selected and unselected
	/// tabs.
	/// </summary>
	public const string SelctMenuBtnSpriteName = "img_zjmsh_gjpm";

	public const string UnSelctMenuBtnSpriteName = "img_zjmsh_yqd";

	private int curShowRankType = 1;

	private int bossUID;

	private S_C_HurtRank hurtRankInfo;

	private FuBenDisplayInfo.S_C_InjuryRanking injuryRankingInfo;

	/// <summary>
	/// The setter has a side effect: every assignment, even of the current value, calls
	/// RefreshMenuBtnShow.
	/// </summary>
	public int GetCurShowRankType
	{
		get
		{
			return this.curShowRankType;
		}
		set
		{
			this.curShowRankType = value;
			this.RefreshMenuBtnShow();
		}
	}

	public int BossUID
	{
		get
		{
			return this.bossUID;
		}
	}

	public void FreshPanel(S_C_HurtRank info)
	{
		// The boss id is looked up as a string key in the map's ghost dictionary.
		int id = info.id;
		bool isBianJing = this.IsBianJingBoss(id.ToString());
		this.hurtRankInfo = info;
		if (isBianJing)
		{
			// For these bosses, team data is drawn only while the team tab is active; otherwise
			// the mode is forced to 1 and the cached nation values are shown.
			if (this.GetCurShowRankType == 2)
			{
				// Reassigning 2 restyles the tabs from the old cached values, which the lines
				// below then overwrite with this packet's rank and damage.
				this.GetCurShowRankType = 2;
				this.hurtRankInfo = info;
				this.myRank = info.selfRank.nRank;
				this.mRank_lbl.text = StringHelper.BuildString(new object[]
				{
					Global.GetTip("m_1"),
					"：",
					info.selfRank.nRank.ToString()
				});
				this.nHurt = info.selfRank.nHurt;
				this.mAtk_lbl.text = StringHelper.ParseNumber(this.nHurt);
				LoggerHelper.Debug(string.Concat(new string[]
				{
					"边境Boss==队伍==Count-->",
					info.list.Count.ToString(),
					"==myRank-->",
					this.myRank.ToString(),
					"==nHurt-->",
					info.selfRank.nHurt.ToString()
				}), null, false);
				// myRank must be set before this call, because CreateItem highlights the row whose
				// nRank equals it.
				this.CreateItem(info.list);
			}
			else
			{
				this.GetCurShowRankType = 1;
			}
		}
		else
		{
			// On this path nHurt is not updated, so a later tab refresh would show an older team
			// damage.
			this.rankTitle2_lbl.text = Global.GetTip("C_troop");
			this.myRank = info.selfRank.nRank;
			this.mRank_lbl.text = StringHelper.BuildString(new object[]
			{
				Global.GetTip("m_1"),
				"：",
				info.selfRank.nRank.ToString()
			});
			this.mAtk_lbl.text = StringHelper.ParseNumber(info.selfRank.nHurt);
			this.CreateItem(info.list);
		}
		// Tab buttons are visible only for the bosses tested above; for any other boss they are
		// hidden.
		this.SettingMenuBtnState(isBianJing);
	}

	/// <summary>
	/// Finds the ghost whose dictionary key equals the id and passes its mUniqueID on; if none
	/// matches, the empty default is passed instead.
	/// </summary>
	private bool IsBianJingBoss(string mUniqueID = "")
	{
		string ghostUniqueId = "";
		foreach (string current in Global.mInterClient.mMap.mGhosts.Keys)
		{
			if (mUniqueID == current)
			{
				ghostUniqueId = Global.mInterClient.mMap.mGhosts[current].mUniqueID;
				break;
			}
		}
		return Global.IsBianJingBoss(ghostUniqueId);
	}

	public void FreshPanel_CountryRank(FuBenDisplayInfo.S_C_InjuryRanking info)
	{
		this.injuryRankingInfo = info;
		// Nation data that arrives while the team tab is active is only cached, and is drawn later
		// by CountryRankOnClick.
		if (this.GetCurShowRankType == 1)
		{
			int bossId = info.nId;
			bool isBianJing = this.IsBianJingBoss(bossId.ToString());
			bool isBossType14 = false;
			Dictionary<string, InterGhost> ghosts = Global.mInterClient.mMap.mGhosts;
			if (ghosts.ContainsKey(info.nId.ToString()))
			{
				// mUniqueID is parsed as an integer to fetch the monster definition;
				// Convert.ToInt32 throws on text that is not numeric.
				mondefDB mondefDB = JsonDB.Get_mondefDB(Convert.ToInt32(ghosts[info.nId.ToString()].mUniqueID));
				if (mondefDB != null)
				{
					// Boss type 14 gets the nation list but no tab buttons
					// (SettingMenuBtnState(!isBossType14)).
					isBossType14 = (mondefDB._boss_type == 14);
					this.GetCurShowRankType = 1;
				}
			}
			// Drawn for the bosses found by IsBianJingBoss and for boss type 14; for other bosses
			// the panel keeps its current contents.
			if (this.GetCurShowRankType == 1 && (isBianJing || isBossType14))
			{
				LoggerHelper.Debug("边境Boss==nType-->" + this.injuryRankingInfo.nType.ToString(), null, false);
				this.SettingMenuBtnState(!isBossType14);
				long damage = 0L;
				// Finds the player's own nation. If it is missing, the damage shown is 0, while
				// myCountryRank and nCountryHurt keep their earlier values.
				for (int i = 0; i < info.list.Count; i++)
				{
					if (info.list[i].nId == Global.mInterClient.mMainCharacter.mNation)
					{
						this.myCountryRank = info.list[i].nRank;
						damage = info.list[i].nDamage;
						this.nCountryHurt = info.list[i].nDamage;
						break;
					}
				}
				string str = "";
				Global.GetTip("C_troop");
				str = Global.GetTip("BianJBoss_Tip_8");
				this.mRank_lbl.text = StringHelper.BuildString(new object[]
				{
					str,
					"：",
					this.myCountryRank.ToString()
				});
				this.mAtk_lbl.text = StringHelper.ParseNumber(damage);
				this.CreatItem_CountryRank(info.list);
			}
		}
	}

	public void InitBossId(int uid)
	{
		this.bossUID = uid;
	}

	/// <summary>
	/// Example: with 3 pooled rows and 5 entries, rows 0–2 are reused and 2 new ones are created. A
	/// later list of 2 entries then hides rows 2–4. Reposition re-lays out the grid after the rows
	/// are shown or hidden.
	/// </summary>
	private void CreateItem(List<HurtRankNode> rankList)
	{
		for (int i = 0; i < rankList.Count; i++)
		{
			WorldBossLeftPanelItemView worldBossLeftPanelItemView;
			if (i < this.itemList.Count)
			{
				worldBossLeftPanelItemView = this.itemList[i];
				GameObjectExpand.AFShow(worldBossLeftPanelItemView.gameObject);
			}
			else
			{
				worldBossLeftPanelItemView = Global.AddWidget<WorldBossLeftPanelItemView>(this.itemsParent_grid.transform, this.WorldBossLeftPanelItem_pref);
				this.itemList.Add(worldBossLeftPanelItemView);
			}
			worldBossLeftPanelItemView.SetInfo(rankList[i], rankList[i].nRank == this.myRank);
		}
		for (int j = rankList.Count; j < this.itemList.Count; j++)
		{
			GameObjectExpand.AFHide(this.itemList[j].gameObject);
		}
		this.itemsParent_grid.Reposition();
	}

	private void CreatItem_CountryRank(List<InjuryRankingNode> rankList)
	{
		for (int i = 0; i < rankList.Count; i++)
		{
			WorldBossLeftPanelItemView worldBossLeftPanelItemView;
			if (i < this.itemList.Count)
			{
				worldBossLeftPanelItemView = this.itemList[i];
				GameObjectExpand.AFShow(worldBossLeftPanelItemView.gameObject);
			}
			else
			{
				worldBossLeftPanelItemView = Global.AddWidget<WorldBossLeftPanelItemView>(this.itemsParent_grid.transform, this.WorldBossLeftPanelItem_pref);
				this.itemList.Add(worldBossLeftPanelItemView);
			}
			// The highlight marks the row whose nation id matches the player's nation.
			worldBossLeftPanelItemView.SetInfo_CountryRank(rankList[i], rankList[i].nId == Global.mInterClient.mMainCharacter.mNation);
		}
		for (int j = rankList.Count; j < this.itemList.Count; j++)
		{
			GameObjectExpand.AFHide(this.itemList[j].gameObject);
		}
		this.itemsParent_grid.Reposition();
	}

	/// <summary>
	/// Resets the grid and scroll position before hiding every row, so the next list starts at the
	/// top.
	/// </summary>
	private void HideRankItem()
	{
		this.itemsParent_grid.Reposition();
		this.scrollView_sv.ResetPosition();
		for (int i = 0; i < this.itemList.Count; i++)
		{
			GameObjectExpand.AFHide(this.itemList[i].gameObject);
		}
	}

	/// <summary>
	/// Forwards the payload of message 1074 to the boss-head closing message.
	/// </summary>
	private void processMapDequeue(object param)
	{
		MsgDispatch.SendMsg("FBTipCtrl_CloseBossHead", param, true);
	}

	/// <summary>
	/// With the default false, both tabs and their grid are hidden.
	/// </summary>
	public void SettingMenuBtnState(bool state = false)
	{
		this.countryRank_go.SetActive(state);
		this.teamRank_go.SetActive(state);
		this.menuBtn_grid.gameObject.SetActive(state);
	}

	public void SettingrankTitle2(string content)
	{
		this.rankTitle2_lbl.text = content;
	}

	private void AddUIListeners()
	{
		UIEventListener.Get(this.countryRank_go).onClick = new UIEventListener.VoidDelegate(this.CountryRankClick);
		UIEventListener.Get(this.teamRank_go).onClick = new UIEventListener.VoidDelegate(this.TeamRankClick);
	}

	/// <summary>
	/// Registered in Awake and removed in OnDestroy, so the handler lives as long as this
	/// component.
	/// </summary>
	private void AddListeners()
	{
		MsgDispatch.AddListener(1074, new Action<object>(this.processMapDequeue));
	}

	private void RemoveListeners()
	{
		MsgDispatch.RemoveListener(1074, new Action<object>(this.processMapDequeue));
	}

	private void Awake()
	{
		this.AddUIListeners();
		this.AddListeners();
	}

	private void OnDestroy()
	{
		this.RemoveListeners();
	}

	/// <summary>
	/// Only modes 1 and 2 restyle the tabs; any other value leaves them untouched. The active tab
	/// gets the selected sprite and the other tab the unselected one. The self labels come from
	/// cached fields rather than from a packet.
	/// </summary>
	private void RefreshMenuBtnShow()
	{
		if (this.GetCurShowRankType == 1)
		{
			this.countryRank_go.transform.GetComponent<UISprite>().spriteName = "img_zjmsh_gjpm";
			this.countryRankBtn_lbl.text = Global.GetTip("BianJBoss_Tip_9", new object[]
			{
				Global.GetTip("BianJBoss_Tip_6")
			});
			this.teamRank_go.transform.GetComponent<UISprite>().spriteName = "img_zjmsh_yqd";
			this.teamRankBtn_lbl.text = Global.GetTip("BianJBoss_Tip_10", new object[]
			{
				Global.GetTip("BianJBoss_Tip_7")
			});
			this.SettingrankTitle2(Global.GetTip("BianJBoss_Tip_11"));
			this.mRank_lbl.text = StringHelper.BuildString(new object[]
			{
				Global.GetTip("BianJBoss_Tip_8"),
				"：",
				this.myCountryRank
			});
			this.mAtk_lbl.text = StringHelper.ParseNumber(this.nCountryHurt);
			return;
		}
		if (this.GetCurShowRankType == 2)
		{
			string text = "";
			string text2 = "";
			text = Global.GetTip("C_troop");
			text2 = Global.GetTip("m_1");
			this.countryRank_go.transform.GetComponent<UISprite>().spriteName = "img_zjmsh_yqd";
			this.countryRankBtn_lbl.text = Global.GetTip("BianJBoss_Tip_10", new object[]
			{
				Global.GetTip("BianJBoss_Tip_6")
			});
			this.teamRank_go.transform.GetComponent<UISprite>().spriteName = "img_zjmsh_gjpm";
			this.teamRankBtn_lbl.text = Global.GetTip("BianJBoss_Tip_9", new object[]
			{
				Global.GetTip("BianJBoss_Tip_7")
			});
			this.SettingrankTitle2(text);
			this.mRank_lbl.text = StringHelper.BuildString(new object[]
			{
				text2,
				"：",
				this.myRank
			});
			this.mAtk_lbl.text = StringHelper.ParseNumber(this.nHurt);
		}
	}

	/// <summary>
	/// Called after the mode is already 1, so FreshPanel_CountryRank passes its mode check and
	/// redraws from the cache.
	/// </summary>
	public void CountryRankOnClick()
	{
		this.HideRankItem();
		if (this.injuryRankingInfo != null)
		{
			this.FreshPanel_CountryRank(this.injuryRankingInfo);
		}
	}

	/// <summary>
	/// With the mode at 2, FreshPanel takes its team-drawing branch for bosses found by
	/// IsBianJingBoss.
	/// </summary>
	public void TeamRankOnClick()
	{
		this.HideRankItem();
		if (this.hurtRankInfo != null)
		{
			this.FreshPanel(this.hurtRankInfo);
		}
	}

	/// <summary>
	/// Clicking the tab that is already active only plays the sound, and the list is not rebuilt.
	/// </summary>
	public void CountryRankClick(GameObject go)
	{
		this.PlaySound();
		if (this.GetCurShowRankType != 1)
		{
			this.GetCurShowRankType = 1;
			this.CountryRankOnClick();
		}
	}

	public void TeamRankClick(GameObject go)
	{
		this.PlaySound();
		if (this.GetCurShowRankType != 2)
		{
			this.GetCurShowRankType = 2;
			this.TeamRankOnClick();
		}
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
