/*
 * Previews a single reward item and its claim button. Init stores the item id, count, claim state
 * and a string id, then rebuilds the grid with one PubItemView. The receive sprite is greyed
 * unless state is 1, and a click in that state sends the string id to Lua under message 300.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class RewardPvwPanelView : MonoBehaviour
{
	public UISprite bg_spr;

	public UISprite receive_spr;

	public UIGrid itemgrid_grid;

	/// <summary>
	/// Init clears this before adding, so it holds exactly one item id to count pair at a time.
	/// </summary>
	public Dictionary<int, int> RewardItemDic = new Dictionary<int, int>();

	public int state;

	public List<PubItemView> Rewarditem_lists = new List<PubItemView>();

	public UIButton getrewardBtn;

	public int id;

	public int num;

	public string mID;

	private void AddUIListeners()
	{
	}

	private void AddListeners()
	{
	}

	private void RemoveListeners()
	{
	}

	public void Init(int itemid, int num, int _state, string mid)
	{
		state = _state;
		id = itemid;
		this.num = num;
		mID = mid;
		RewardItemDic.Clear();
		if (!RewardItemDic.ContainsKey(itemid))
		{
			RewardItemDic.Add(itemid, num);
		}
		CreatRewardItem();
	}

	public void CreatRewardItem()
	{
		for (int i = 0; i < itemgrid_grid.GetChildList().Count; i++)
		{
			UnityEngine.Object.Destroy(itemgrid_grid.GetChildList()[i].gameObject);
		}
		Rewarditem_lists.Clear();
		foreach (int key in RewardItemDic.Keys)
		{
			UtilItemParam itemInfo = new UtilItemParam
			{
				mParent = itemgrid_grid.transform,
				mTypeID = key,
				mZipNum = RewardItemDic[key]
			};
			PubItemView pubItemView = null;
			if (pubItemView == null)
			{
				pubItemView = Global.uiMsgReceive.CreatPubItem(itemInfo);
			}
			else
			{
				pubItemView.Create(itemInfo);
			}
			Rewarditem_lists.Add(pubItemView);
		}
		itemgrid_grid.Reposition();
		SetButtonState();
	}

	public void SetButtonState()
	{
		if (state != 1)
		{
			Global.SetGrey(receive_spr, true);
		}
		else
		{
			Global.SetGrey(receive_spr, false);
		}
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	/// <summary>
	/// State 1 sends the claim; state 2 and every other value each show their own tip instead.
	/// </summary>
	public void OnClickReceiveBtn()
	{
		if (state != 1)
		{
			if (state == 2)
			{
				Global.Alert(Global.GetTip("RiChang_GetReward"));
			}
			else
			{
				Global.Alert(Global.GetTip("RiChang_HuoYueBuZu"));
			}
		}
		else
		{
			Global.mInterClient.LuaMsg("activitywindow", 300, mID);
		}
	}

	/// <summary>
	/// Hides the panel and destroys the item views; a later Init rebuilds them.
	/// </summary>
	public void CloseButton()
	{
		GameObjectExpand.AFHide(base.gameObject);
		for (int i = 0; i < itemgrid_grid.GetChildList().Count; i++)
		{
			UnityEngine.Object.Destroy(itemgrid_grid.GetChildList()[i].gameObject);
		}
	}
}
