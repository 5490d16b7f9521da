using System.Collections.Generic;
using DG.Tweening;
using ProtoBuf;
using UnityEngine;


/// <summary>
/// Lists bounty tasks and the target level.
/// </summary>
public class HelpUpgradeTwoPanelView : MonoBehaviour
{
	/// <summary>
	/// 目标等级
	/// </summary>
	public UILabel maxtargetLv_lbl;
	/// <summary>
	/// 物品滑动条
	/// </summary>
	public UIScrollView itemSv_sv;
	/// <summary>
	/// 物品table
	/// </summary>
	public UIGrid itemgrid_grid;
	/// <summary>
	/// 物品列表
	/// </summary>
	private List<HelpTwoItemView> twoItems_list = new List<HelpTwoItemView>();
	/// <summary>
	/// 物品预设
	/// </summary>
	public GameObject TwoItem_pre;
	/// <summary>
	/// 悬赏数组
	/// </summary>
	private List<HelpSystem.xuanShangInfo> itemInfo_list = new List<HelpSystem.xuanShangInfo>();
	private int num;

	#region Unity回调
	private void Awake()
	{
	}

	void OnEnable()
	{
		// Rebuilds from the last list on each enable; with no SetData yet the list is empty and
		// nothing is created.
		CreatItem();
	}
	#endregion

	#region UI添加删除
	private void AddUIListeners()
	{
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

	public void SetData(List<HelpSystem.xuanShangInfo> _list,int _count)
	{
		// The caller's list is kept by reference, not copied.
		itemInfo_list = _list;
		maxtargetLv_lbl.text = Global.GetTotalLevelString(_count);
		CreatItem();
	}

	private void CreatItem()
	{
		// Existing rows are reused. When the new list is shorter, rows beyond it are hidden.
		int count = twoItems_list.Count;
		for (int i = 0; i < itemInfo_list.Count; i++)
		{
			if (i < count)
			{
				twoItems_list[i].gameObject.SetActive(true);
				twoItems_list[i].Init(itemInfo_list[i]);
			}
			else
			{
				HelpTwoItemView item = Global.AddWidget<HelpTwoItemView>(itemgrid_grid.transform, TwoItem_pre);
				item.Init(itemInfo_list[i]);
				twoItems_list.Add(item);
			}
		}
		for (int i = itemInfo_list.Count; i < count; i++)
		{
			twoItems_list[i].gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// 播放按钮音效
	/// </summary>
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
