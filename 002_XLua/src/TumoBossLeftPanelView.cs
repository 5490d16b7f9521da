/*
 * Shows the damage ranking for the boss fight: FreshPanel stores the player's own rank, fills a
 * pooled list of rank rows and then the remaining-health and experience labels from the extra
 * key/value nodes. Rows are reused across refreshes, new ones are created only when the list
 * grows, and surplus rows are hidden before the grid is repositioned.
 */
using UnityEngine;
using System.Collections.Generic;
using BossMeet;
using ObnoRio;
using DG.Tweening;

/// <summary>
/// 兔魔BOss LeftPanel
/// </summary>
public class TumoBossLeftPanelView : MonoBehaviour 
{
	private int myRank;
	public GameObject WorldBossLeftPanelItem_pref;

	private List<WorldBossLeftPanelItemView> itemList = new List<WorldBossLeftPanelItemView>();

	public UILabel blood_lbl; //总血量剩余百分比
	public UILabel exp_lbl; //可获得的经验

	public UISprite selectEffect_spr; //高亮移动选择框
	public UIScrollView scrollView_sv;
	public UIGrid itemsParent_grid;
	public UIScrollBar scrollBar_sbar;

	public UILabel mAtk_lbl;
	public UILabel mRank_lbl;

	public void FreshPanel(S_C_HurtRank info)
	{
		// Must be set before CreateItem, which highlights the row whose rank equals it.
		myRank = info.selfRank.nRank;
		CreateItem(info.list);
		mRank_lbl.text = Global.GetTip("Asw_P_D_1", info.selfRank.nRank);
		mAtk_lbl.text = info.selfRank.nHurt + "";
		// Only an extra list with entries touches the health and experience labels; otherwise they
		// keep their last text.
		if (info.extra.Count > 0) SetDownUI(info.extra);
	}
	void SetDownUI(List<ExtraDataNode> list)
	{
		for (int i = 0; i < list.Count; i++)
		{
            if (list[i].nKey == 1)
            {
				// Value 1 is divided by 100 for the percentage, e.g. "5000" shows 50%; negatives
				// are clamped to 0.
				float value = float.Parse(list[i].sVal);
				if (value < 0) value = 0;
				blood_lbl.text = StringHelper.BuildString(value/100,"%");
			}
			else if (list[i].nKey == 2) 
			{
				exp_lbl.text = list[i].sVal;
			}

		}
	}
	void CreateItem(List<HurtRankNode> rankList)
	{
		for (int i = 0; i < rankList.Count; i++)
		{
			WorldBossLeftPanelItemView item;
			// Existing rows are reused and shown again; only indices past the pool get a new
			// widget, set to the attack layout once on creation.
			if (i < itemList.Count)
			{
				item = itemList[i];
				GameObjectExpand.AFShow(item.gameObject);
			}
			else
			{
				item = Global.AddWidget<WorldBossLeftPanelItemView>(itemsParent_grid.transform, WorldBossLeftPanelItem_pref);
				item.SetTumoAtkPos();
				itemList.Add(item);
			}
			item.SetInfo(rankList[i],rankList[i].nRank == myRank);
		}
		// Rows past the new count stay pooled but hidden.
		for (int i = rankList.Count; i < itemList.Count; i++)
		{
			GameObjectExpand.AFHide(itemList[i].gameObject);
		}
		itemsParent_grid.Reposition();
	}
	void AddUIListeners()
	{
	}
	void AddListeners()
	{
	}
	void RemoveListeners()
	{
	}
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
