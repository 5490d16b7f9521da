/*
 * Drives one expandable category button in a ranking menu. Awake finds the child widgets, and Init
 * resets the button to its unselected look and subscribes to sub-item click messages. SetData
 * loads the category config and parses its list of sub-ranking ids. A click toggles isSelect. On
 * the first opening, HandleBtnStateChange creates one child widget per id in the grid, auto-clicks
 * one and broadcasts the category id. Closing hides the grid and asks listeners to re-layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AllaNor;

public class RankItem : MonoBehaviour
{
	public GameObject SubRankItem_pref;

	public string rankSelectSprName = "btn_bkdi4";

	public string rankUnSelectSprName = "btn_bkdi5";

	public Color rankSelectLabelColor;
	public Color rankUnSelectLabelColor;

	UISprite rankItemBG_spr;
	UILabel rankItemName_label;

	public UISprite rankItemArrow_spr;
	public UIGrid subRankItem_grid;

	bool isSelect;
	int rankId;
	ranking_baseDB config;


	List<int> subRankIdList = new List<int>();
	/// <summary>
	/// Keyed by sub-ranking id and filled once, in subRankIdList order, the first time the button
	/// opens.
	/// </summary>
	Dictionary<int, Ranking3DTypeItemData> ranking3DTypeItemDataList = new Dictionary<int, Ranking3DTypeItemData>();

	private void Awake()
	{
		rankItemBG_spr = transform.Find("rankItemBG_spr").GetComponent<UISprite>();
		rankItemName_label = transform.GetComponentInChildren<UILabel>();
		rankItemArrow_spr = transform.Find("rankItemArrow_spr").GetComponent<UISprite>();
		subRankItem_grid = transform.GetComponentInChildren<UIGrid>();
		Init();
	}

	private void OnDestroy()
	{
		MsgDispatch.RemoveListener("Ranking3DTypeItemData_ClickTypeItem", ClickTypeItem);
	}

	private void Init()
	{
		rankItemBG_spr.spriteName = rankUnSelectSprName;
		rankItemName_label.color = rankUnSelectLabelColor;

		subRankItem_grid.transform.gameObject.SetActive(false);
		rankItemArrow_spr.flip = UIBasicSprite.Flip.Nothing;

		// Forwards each grid re-layout as a message so the surrounding list can adjust to the
		// changed height.
		subRankItem_grid.onReposition = delegate ()
		{
			MsgDispatch.SendMsg("RankItemGridIsReposition", null);
		};

		// This subscription is paired with the removal in OnDestroy.
		MsgDispatch.AddListener("Ranking3DTypeItemData_ClickTypeItem", ClickTypeItem);
	}

	public void SetData(int rankID)
	{
		rankId = rankID;
		config = JsonDB.Get_ranking_baseDB(rankId);
		if (config != null)
		{
			// For example, "3;5;x" adds ids 3 and 5 and logs an error for "x". Parsed ids are
			// appended to subRankIdList.
			string[] subRankIDArr = config._rank_pages.Split(';');
			if (subRankIDArr.Length > 0)
			{
				for (int i = 0; i < subRankIDArr.Length; i++)
				{
					int id;
					if (int.TryParse(subRankIDArr[i], out id))
					{
						subRankIdList.Add(id);
					}
					else
					{
						LoggerHelper.Error($"排行榜配置（ranking_base）表key：{rankId.ToString()}的ranke_pages字段请填写整数的榜单id！");
					}
				}
			}

			rankItemName_label.text = config._name;

		}
	}

	/// <summary>
	/// Only changes the look and isSelect. It does not create children or send messages.
	/// </summary>
	public void OnChangeBtnSelectState(bool select)
	{
		rankItemBG_spr.spriteName = select ? rankSelectSprName : rankUnSelectSprName;
		rankItemName_label.color = select ? rankSelectLabelColor : rankUnSelectLabelColor;
		subRankItem_grid.transform.gameObject.SetActive(select);
		isSelect = select;
		if (select)
		{
			rankItemArrow_spr.flip = UIBasicSprite.Flip.Vertically;
		}
		else
		{
			rankItemArrow_spr.flip = UIBasicSprite.Flip.Nothing;
		}
	}

	private void HandleBtnStateChange(int subID)
	{
		// With no sub-ids, nothing visible changes, although the caller has already toggled
		// isSelect.
		if (subRankIdList.Count == 0)
		{
			return;
		}

		if (isSelect)
		{
			// Children are built only while the grid is empty, so reopening reuses the existing
			// widgets.
			if (subRankItem_grid.transform.childCount == 0)
			{
				foreach (int item in subRankIdList)
				{
					var info = JsonDB.Get_chart_infoDB(item);
					var data = Global.AddWidget<Ranking3DTypeItemData>(subRankItem_grid.transform, SubRankItem_pref);
					data.InitDefault(item, info._name, RankingType.PersonRank);
					ranking3DTypeItemDataList.Add(item, data);
				}
			}

			// A subID of 0 selects the first entry the dictionary enumerates. Any other subID must
			// be one of the parsed ids, or the indexer throws.
			if (subID == 0)
			{
				ranking3DTypeItemDataList.Values.ToArray()[0].ClickTypeItem();
			}
			else
			{
				ranking3DTypeItemDataList[subID].ClickTypeItem();
			}
			subRankItem_grid.transform.gameObject.SetActive(true);
			rankItemArrow_spr.flip = UIBasicSprite.Flip.Vertically;
			subRankItem_grid.Reposition();
			MsgDispatch.SendMsg("Ranking3DTypeItemData_ClickRankItem", rankId);
		}
		else
		{
			subRankItem_grid.transform.gameObject.SetActive(false);
			rankItemArrow_spr.flip = UIBasicSprite.Flip.Nothing;
			MsgDispatch.SendMsg("RankItemGridIsReposition", null);
		}

	}

	private void ClickTypeItem(object param)
	{
		if (param == null || ranking3DTypeItemDataList.Count <= 0)
		{
			return;
		}

		// Only the child whose id matches the clicked item is highlighted. A click in another
		// category clears this category's highlight unless the two share an id.
		Ranking3DTypeItemData data = param as Ranking3DTypeItemData;
		foreach (var item in ranking3DTypeItemDataList)
		{
			item.Value.SetViewState(item.Key == data.mID);
		}

	}

	public void OnBtnClick()
	{
		Global.OpenCloseSound();
		// Passing 0 makes an opening auto-click the first sub-item.
		isSelect = !isSelect;
		HandleBtnStateChange(0);
		print("isSelect" + isSelect + "      spr   " + rankItemBG_spr.spriteName);
	}

	/// <summary>
	/// This also toggles isSelect, so calling it on an open button closes it. When it opens,
	/// subRankID chooses which child is clicked.
	/// </summary>
	public void SetClick(int subRankID)
    {
		Global.OpenCloseSound();
		isSelect = !isSelect;
		HandleBtnStateChange(subRankID);
	}

}
