/*
 * Drives the level gift-pack panel through three string-keyed MsgDispatch events: one creates an
 * item view under the grid from an (id, value) tuple, one refreshes an existing view by id, and
 * one repositions the grid. Views are kept in a dictionary keyed by id, and each view's sibling
 * position is adjusted so that items in state 1 or 3 gather at the front and items in state 2
 * gather at the back. Every item receives ItemBtnCall as its click callback; state 3 only shows a
 * tip, and any other state asks the data logic to request that id. Awake resets the data logic,
 * and OnEnable resets it again only after the panel has been disabled once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using LogicLibrary;
using AllaNor;

/*
 * 摘    要:等级礼包活动界面
 */

public class DengJiLiBaoPanelView : MonoBehaviour
{

	#region Unity Callback
	/// <summary>
	/// Filled only by CreatorItem; a second create for the same id makes Add throw.
	/// </summary>
	private Dictionary<int, JiangLiItemView> mDic_Items = new Dictionary<int, JiangLiItemView>(); //Item和id 的字典表
	private Action<int, int> ItemBtnAction;
	DengJiLiBaoPanelViewDataLogic ViewDataLogic;
	private bool isInitBool;
	public UIGrid myGrid_grid;
	public GameObject JiangLiItem_pref;


	private void AddUIListeners()
	{
		//增加监听
		MsgDispatch.AddListener("DengJiLiBaoPanelView_CreatorItem", CreatorItem);
		MsgDispatch.AddListener("DengJiLiBaoPanelView_UpdataItem", UpdataItem);
		MsgDispatch.AddListener("DengJiLiBaoPanelView_ResetItemData", ResetItemData);
	}



	/// <summary>
	/// 增加监听
	/// </summary>
	void AddListeners()
	{
		// Created once in Awake, so every item view is handed the same callback instance.
		ItemBtnAction = new Action<int, int>(ItemBtnCall);
	}




	/// <summary>
	/// Called by an item view with its id and current state.
	/// </summary>
	private void ItemBtnCall(int id, int mState)
	{
		PlaySound();
		if (mState == 3)
		{
			Global.Alert(Global.GetTip("p_10205"));
		}
		else
		{
			//请求领取和生成界面
			ViewDataLogic.ReqItemMsg(id);
		}
	}

	/// <summary>
	/// 移除监听
	/// </summary>
	void RemoveListeners()
	{
		MsgDispatch.RemoveListener("DengJiLiBaoPanelView_CreatorItem", CreatorItem);
		MsgDispatch.RemoveListener("DengJiLiBaoPanelView_UpdataItem", UpdataItem);
		MsgDispatch.RemoveListener("DengJiLiBaoPanelView_ResetItemData", ResetItemData);
	}


	/// <summary>
	/// 初始化加载Unity Callback
	/// </summary>
	void Awake()
	{
		AddListeners();
		AddUIListeners();
		//获取逻辑类
		ViewDataLogic = ModelManager.Instance.Get<DengJiLiBaoPanelViewDataLogic>();

		//清空字典表
		ViewDataLogic.InitReset();
	}
	void OnEnable()
	{
		// isInitBool is false until the first OnDisable, so the enable right after Awake does not
		// repeat the reset.
		if (isInitBool)
		{
			//清空字典表
			ViewDataLogic.InitReset();
		}
	}

	/// <summary>
	/// 销毁的Unity Callback
	/// </summary>
	void OnDestroy()
	{
		RemoveListeners();
	}

	void OnDisable()
	{
		isInitBool = true;
	}

	#endregion

	#region Private Function

	/// <summary>
	/// 创建Item
	/// </summary>
	/// <param name="param">Parameter.</param>
	public void CreatorItem(object param)
	{
		// A param that is not a Tuple<int, int> becomes null here and then throws on tuple.Item1.
		Tuple<int, int> tuple = param as Tuple<int, int>;
		//生成Item
		Transform tempTran = Instantiate(JiangLiItem_pref, myGrid_grid.transform).transform;
		mDic_Items.Add(tuple.Item1, tempTran.GetComponent<JiangLiItemView>());
		//赋值
		tempTran.GetComponent<JiangLiItemView>().Init(tuple.Item1, tuple.Item2, ItemBtnAction, 1);
		SetChildPos(mDic_Items[tuple.Item1]);
	}

	// 设置自身物体的顺序
	void SetChildPos(JiangLiItemView item)
	{
		JiangLiItemView mSiblingView;
		// A state-2 item starts at the last index and walks backward through the trailing run of
		// state-2 siblings, taking the slot of each one with a larger childNum; the scan stops at
		// the first sibling in another state.
		if (item.mState == 2)
		{
			item.transform.SetSiblingIndex(myGrid_grid.GetChildList().Count - 1);
			for (int i = myGrid_grid.GetChildList().Count - 1; i >= 0; i--)
			{
				mSiblingView = myGrid_grid.GetChild(i).GetComponent<JiangLiItemView>();
				if (mSiblingView != item)
				{
					if (mSiblingView.mState == 2)
					{
						if (mSiblingView.childNum > item.childNum)
						{
							item.transform.SetSiblingIndex(i);
						}

					}
					else
					{
						break;
					}
				}
			}
		}
		else
		{
			// Any other state starts at index 0 and walks forward through the leading run of
			// state-1 or state-3 siblings, taking the slot of each one with a smaller childNum;
			// the scan stops at the first state-2 sibling.
			item.transform.SetSiblingIndex(0);
			for (int i = 0; i < myGrid_grid.GetChildList().Count; i++)
			{
				mSiblingView = myGrid_grid.GetChild(i).GetComponent<JiangLiItemView>();
				if (mSiblingView != item)
				{
					if (mSiblingView.mState == 1 || mSiblingView.mState == 3)
					{
						if (mSiblingView.childNum < item.childNum)
						{
							item.transform.SetSiblingIndex(i);
						}
					}
					else
					{
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// 重新排序
	/// </summary>
	public void ResetItemData(object param)
	{
		// The unboxing cast throws if param is not a bool; a false value leaves the layout
		// unchanged.
		if ((bool)param)
		{
			myGrid_grid.Reposition();
		}
	}

	/// <summary>
	/// 刷新指定的Item
	/// </summary>
	public void UpdataItem(object param)
	{
		Tuple<int, int> tuple = param as Tuple<int, int>;
		// Updates for ids that never went through CreatorItem are ignored.
		if (mDic_Items.ContainsKey(tuple.Item1))
		{
			mDic_Items[tuple.Item1].SetView(tuple.Item2);
			SetChildPos(mDic_Items[tuple.Item1]);
		}
	}

	public void PlaySound()
	{

		Global.OpenCloseSound();
	}
	#endregion

}
