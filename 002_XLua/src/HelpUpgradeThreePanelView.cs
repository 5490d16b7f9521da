/*
 * Shows the "upgrade to max level" text above two item rows and a free-get button. SetData stores
 * the level and the award text, sets the heading, then calls CreatItem. CreatItem builds the rows
 * from the prefab or reuses them: row 1 shows the level string and row 2 the award text. The
 * free-get click sends message 300 to the Lua "HelpSystem".
 */
using System.Collections.Generic;
using DG.Tweening;
using ProtoBuf;
using UnityEngine;


public class HelpUpgradeThreePanelView : MonoBehaviour
{
	/// <summary>
	/// 到最高等级文字
	/// </summary>
	public UILabel upgradeTomax_lbl;
	/// <summary>
	/// 免费获得元宝
	/// </summary>
	public GameObject freeget_go;
	/// <summary>
	/// 物品滑动条
	/// </summary>
	public UIScrollView itemSv_sv;
	/// <summary>
	/// 物品table
	/// </summary>
	public UIGrid itemGrid_grid;
	/// <summary>
	/// 物品列表
	/// </summary>
	private List<HelpThreeItemView> threeItems_list = new List<HelpThreeItemView>();
	/// <summary>
	/// 物品预设
	/// </summary>
	public GameObject threeItem_pre;

	private int upToLevel;//等级
	private string awardStr;//奖励

	#region Unity回调
	private void Awake()
	{
		AddUIListeners();
		AddListeners();
	}
	void OnDestroy()
	{
		RemoveListeners();
	}

	void OnEnable()
	{
	}
	#endregion

	#region UI添加删除
	private void AddUIListeners()
	{
		UIEventListener.Get(freeget_go).onClick = FreegetClick;
	}
	#endregion

	#region 事件监听
	private void AddListeners()
	{
	}

	private void RemoveListeners()
	{
	}
	#endregion

	public void SetData(int _lv,string _award)
	{
		upgradeTomax_lbl.text = Global.GetTip("Help_upgradeToMax", Global.GetTotalLevelString(_lv));
		upToLevel = _lv;
		// CreatItem reads these fields, so they must be set before it is called.
		awardStr = _award;
		CreatItem();
	}

	public void CreatItem()
	{
		int count = threeItems_list.Count;
		// There are always exactly two rows. The first call creates both with AddWidget and caches
		// them. A later SetData finds count 2 and only re-runs Init, so no duplicate rows appear.
		for (int i = 0; i < 2; i++)
		{
			if (i < count)
			{
				if (i == 0)
				{
					// The first argument is the 1-based row number.
					threeItems_list[i].Init(i + 1, Global.GetTotalLevelString(upToLevel), this);
				}
				else
				{
					threeItems_list[i].Init(i + 1, awardStr, this);
				}
			}
			else
			{
				HelpThreeItemView item = Global.AddWidget<HelpThreeItemView>(itemGrid_grid.transform, threeItem_pre);
				if (i == 0)
				{
					item.Init(i + 1, Global.GetTotalLevelString(upToLevel).ToString(), this);
				}
				else
				{
					item.Init(i + 1, awardStr, this);
				}
				threeItems_list.Add(item);
			}
		}
	}

	public void FreegetClick(GameObject go)
	{
		Global.SendLuaMsg<string>("HelpSystem", 300, "");
	}
	/// <summary>
	/// 播放按钮音效
	/// </summary>
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
