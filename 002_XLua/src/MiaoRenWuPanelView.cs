/*
 * Shows a scrollable list of task rows built from DailyPanelLogic.MiaoRenwuList and keeps it in
 * step with data pushed through MsgDispatch. Awake wires the buttons and listeners and sends two
 * Lua requests. Each OnEnable filters the source list into list_renwulans, then instantiates one
 * DailyItemDataView per entry into the grid and tracks it in list_MiaoRenwus. Panel data later
 * reorders those rows and activity data updates their limit labels. Both paths end in
 * UpMiaoRenWuData, which drops finished rows and refreshes the currency display, and a tip object
 * under None_tf appears when the grid is empty.
 */
using System;
using System.Collections.Generic;
using Activitywindow;
using DG.Tweening;
using LitJson;
using LogicLibrary;
using ProtoTable;
using UnityEngine;
using AllaNor;

public class MiaoRenWuPanelView : MonoBehaviour
{
	public GameObject wenHao_go;

	public GameObject guanBi_go;

	public UILabel huobi1Value_lbl;

	public UISprite huobi1_spr;

	public UILabel huobi2Value_lbl;

	public UISprite huobi2_spr;

	public UIGrid renwulan_grid;

	public UIScrollView renwulan_sv;

	public UITexture Icon_Tex;

	/// <summary>
	/// Created on the first empty result and afterwards only shown or hidden, so one tip object is
	/// reused.
	/// </summary>
	private GameObject None_go;

	public Transform None_tf;

	/// <summary>
	/// Source rows that passed the filter in InitRenwulans; CreatRenWuItem reads them, but they are
	/// not themselves placed in the grid.
	/// </summary>
	public List<DailyItemDataView> list_renwulans;

	/// <summary>
	/// Instantiated rows currently in the grid; UpMiaoRenWuData removes entries as it destroys
	/// finished rows.
	/// </summary>
	public List<DailyItemDataView> list_MiaoRenwus;

	public DailyItemDataView RenWuItemPrefab;

	private void AddUIObj()
	{
	}

	private void Awake()
	{
		AddUIListeners();
		AddListeners();
		// Sent once per component lifetime, unlike the list rebuild in OnEnable, which repeats
		// each time the panel is shown.
		SendMsg(100, "200");
		SendMsg(100, "300");
	}

	private void OnEnable()
	{
		InitRenwulans();
		// InitRenwulans must run first because CreatRenWuItem builds rows from the list it fills.
		CreatRenWuItem();
	}

	private void OnDestroy()
	{
		RemoveListeners();
	}

	private void AddUIListeners()
	{
		UIEventListener.Get(wenHao_go).onClick = WenHaoClick;
		UIEventListener.Get(guanBi_go).onClick = GuanBiBtn_click;
	}

	private void AddListeners()
	{
		MsgDispatch.AddListener(DailyPanelLogic.DailyPanel_Data, OnDialyPanelMiaorenWuData);
		MsgDispatch.AddListener(DailyPanelLogic.SomeActivity_Data, OnChangeActivityData);
	}

	private void RemoveListeners()
	{
		MsgDispatch.RemoveListener(DailyPanelLogic.DailyPanel_Data, OnDialyPanelMiaorenWuData);
		MsgDispatch.RemoveListener(DailyPanelLogic.SomeActivity_Data, OnChangeActivityData);
	}

	private void SendMsg(int id, string msg)
	{
		Global.mInterClient.LuaMsg("activitywindow", id, msg);
	}

	public void InitRenwulans()
	{
		list_renwulans.Clear();
		// On an empty source the method returns before the currency label is set, and
		// list_renwulans stays empty, so CreatRenWuItem leaves an empty grid.
		if (DailyPanelLogic.MiaoRenwuList.Count <= 0)
		{
			if (None_go == null)
			{
				None_go = UIMsgReceive.instance.AddNotEnoughTips("当前无可秒任务", None_tf, "");
			}
			else
			{
				GameObjectExpand.AFShow(None_go);
			}
			return;
		}
		if (None_go != null)
		{
			None_go.SetActive(false);
		}
		for (int i = 0; i < DailyPanelLogic.MiaoRenwuList.Count; i++)
		{
			DailyItemDataView renwu = DailyPanelLogic.MiaoRenwuList[i];
			// Rows with mType other than 0 are always kept; type 0 rows are kept only when the
			// character level reaches the row's _level, e.g. level 30 keeps "25" and drops "40".
			// int.Parse throws if _level is not a plain integer.
			if (renwu.mType != 0 || Global.mInterClient.mMainCharacter.mLevel >= int.Parse(renwu.mActivityWindowDB._level))
			{
				list_renwulans.Add(renwu);
			}
		}
		huobi1Value_lbl.text = InterMsg.InterItemDef.GetItemNumInBag(1702).ToString();
	}

	public void CreatRenWuItem()
	{
		// Destroy takes effect at the end of the frame, so the child list keeps its count while
		// this loop runs.
		for (int i = 0; i < renwulan_grid.GetChildList().Count; i++)
		{
			UnityEngine.Object.Destroy(renwulan_grid.GetChildList()[i].gameObject);
		}
		list_MiaoRenwus.Clear();
		DailyItemDataView dailyItemDataView = null;
		for (int j = 0; j < list_renwulans.Count; j++)
		{
			dailyItemDataView = UnityEngine.Object.Instantiate(RenWuItemPrefab);
			dailyItemDataView.transform.SetParent(renwulan_grid.transform, false);
			dailyItemDataView.transform.localScale = Vector3.one;
			dailyItemDataView.isMiaoRenWu = true;
			// Type 1 rows are set from their bigdeal entry, and any other type from their activity
			// window entry.
			if (list_renwulans[j].mType == 1)
			{
				dailyItemDataView.SetBigDealDB(list_renwulans[j].mbigdealDB, list_renwulans[j].GetPageType());
			}
			else
			{
				dailyItemDataView.SetActivityWindowDB(list_renwulans[j].mActivityWindowDB, list_renwulans[j].GetPageType());
			}
			list_MiaoRenwus.Add(dailyItemDataView);
		}
		renwulan_grid.Reposition();
		renwulan_sv.ResetPosition();
	}

	/// <summary>
	/// Reorders rows by server display data: page state 0 sorts activity rows, page state 1 sorts
	/// bigdeal rows, and a message with no page state is ignored.
	/// </summary>
	private void UpdateMiaoRenWuPanel(Display_panel info)
	{
		if (!info.npageStateSpecified)
		{
			return;
		}
		if (info.npageState == 0)
		{
			List<DisplayInfo> displayInfos = info.listDisplayInfo;
			List<ActivitywindowDB> openList = new List<ActivitywindowDB>();
			List<ActivitywindowDB> lateList = new List<ActivitywindowDB>();
			int level = Global.mInterClient.mMainCharacter.mLevel;
			foreach (DailyItemDataView item in list_MiaoRenwus)
			{
				ActivitywindowDB db = item.mActivityWindowDB;
				if (db == null)
				{
					continue;
				}
				foreach (DisplayInfo displayInfo in displayInfos)
				{
					if (displayInfo.nFbId != db._id)
					{
						continue;
					}
					item.SetLimitLabel(displayInfo);
					// A row goes to the late list when the character is below its level or when
					// strRightText reads "n/n": "3/3" gives 3 - 3 = 0 and is late, while "1/3"
					// stays open. Text without exactly one '/' counts as open.
					if (level < StringExpand.AFToInt(db._level, 0))
					{
						lateList.Add(db);
						continue;
					}
					string[] parts = displayInfo.strRightText.Split('/');
					if (parts.Length == 2 && AFUtil.ParseInt(parts[1], 0) - AFUtil.ParseInt(parts[0], 0) == 0)
					{
						lateList.Add(db);
					}
					else
					{
						openList.Add(db);
					}
					break;
				}
			}
			// Open rows come first and late rows after, each group keeping list order; rows with
			// no matching DisplayInfo are not moved by this loop.
			openList.AddRange(lateList);
			int siblingIndex = 0;
			foreach (ActivitywindowDB db in openList)
			{
				DailyItemDataView target = null;
				for (int i = 0; i < list_MiaoRenwus.Count; i++)
				{
					if (list_MiaoRenwus[i].mActivityWindowDB != null && list_MiaoRenwus[i].mActivityWindowDB._id == db._id)
					{
						target = list_MiaoRenwus[i];
					}
				}
				target.transform.SetSiblingIndex(siblingIndex);
				siblingIndex++;
			}
			renwulan_grid.Reposition();
		}
		if (info.npageState == 1)
		{
			List<DisplayInfo> sortedList = SetSortNum(info.listDisplayInfo);
			for (int j = 0; j < sortedList.Count; j++)
			{
				int offset = 0;
				// offset counts the non-bigdeal rows that come before the match in
				// list_MiaoRenwus, so sorted entry j lands at offset + j; with two activity rows
				// ahead, the first sorted bigdeal row goes to index 2.
				for (int k = 0; k < list_MiaoRenwus.Count; k++)
				{
					if (list_MiaoRenwus[k].mType != 1)
					{
						offset++;
						continue;
					}
					if (list_MiaoRenwus[k].mbigdealDB._id == sortedList[j].nFbId)
					{
						DailyItemDataView bigDealItem = list_MiaoRenwus[k];
						bigDealItem.transform.SetSiblingIndex(offset + j);
						bigDealItem.SetState(sortedList[j]);
						break;
					}
				}
			}
		}
		UpMiaoRenWuData();
		renwulan_grid.repositionNow = true;
		renwulan_grid.Reposition();
	}

	/// <summary>
	/// A row counts as finished when it is type 0 with taskState 1, or type 1 with mState 0 or 4 or
	/// taskState 1. Finished rows are destroyed and removed from list_MiaoRenwus, then the icon and
	/// bag count for item 1702 are refreshed.
	/// </summary>
	public void UpMiaoRenWuData()
	{
		DailyItemDataView dailyItemDataView = null;
		for (int i = 0; i < renwulan_grid.GetChildList().Count; i++)
		{
			dailyItemDataView = renwulan_grid.GetChildList()[i].GetComponent<DailyItemDataView>();
			bool finished = false;
			if (dailyItemDataView.mType == 0)
			{
				finished = dailyItemDataView.taskState == 1;
			}
			else if (dailyItemDataView.mType == 1)
			{
				finished = dailyItemDataView.mState == 0 || dailyItemDataView.mState == 4 || dailyItemDataView.taskState == 1;
			}
			if (finished)
			{
				list_MiaoRenwus.Remove(dailyItemDataView);
				UnityEngine.Object.Destroy(dailyItemDataView.gameObject);
			}
		}
		UITextureParam textureParam = new UITextureParam(Icon_Tex.gameObject);
		textureParam.texturePath = AssetsManager.data_GoodIconPath + 1702;
		textureParam.texture = Icon_Tex;
		UITextureManager.Instance.LoadTexture(textureParam, true);
		huobi1Value_lbl.text = InterMsg.InterItemDef.GetItemNumInBag(1702).ToString();
		renwulan_grid.repositionNow = true;
		renwulan_grid.Reposition();
		renwulan_sv.ResetPosition();
		// Destroyed rows leave the grid only after the frame ends, so the emptiness check runs 0.2
		// seconds later through Invoke.
		Invoke("CreatNoneObj", 0.2f);
	}

	/// <summary>
	/// Shows the tip only when the grid has no children left, reusing None_go if it already exists.
	/// </summary>
	public void CreatNoneObj()
	{
		if (renwulan_grid.GetChildList().Count != 0)
		{
			return;
		}
		if (None_go == null)
		{
			None_go = UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("NoMiaoRenWu_1"), None_tf, "");
		}
		else
		{
			GameObjectExpand.AFShow(None_go);
		}
	}

	/// <summary>
	/// Sets the limit label on every row whose activityID matches the pushed nFbId; UpMiaoRenWuData
	/// runs even when param is not a DisplayInfo.
	/// </summary>
	public void OnChangeActivityData(object param)
	{
		if (param is DisplayInfo displayInfo)
		{
			for (int i = 0; i < list_MiaoRenwus.Count; i++)
			{
				if (list_MiaoRenwus[i].activityID == displayInfo.nFbId)
				{
					list_MiaoRenwus[i].SetLimitLabel(displayInfo);
				}
			}
		}
		UpMiaoRenWuData();
	}

	/// <summary>
	/// Groups entries by nDisState and joins the groups in the order 2, 3, 1, 4, 0, keeping input
	/// order within each group; states outside these five are dropped. For example, [0, 2, 1, 2]
	/// becomes [2, 2, 1, 0].
	/// </summary>
	private List<DisplayInfo> SetSortNum(List<DisplayInfo> list)
	{
		Dictionary<int, List<DisplayInfo>> dictionary = new Dictionary<int, List<DisplayInfo>>();
		for (int i = 0; i < list.Count; i++)
		{
			if (!dictionary.ContainsKey(list[i].nDisState))
			{
				dictionary.Add(list[i].nDisState, new List<DisplayInfo>());
			}
			dictionary[list[i].nDisState].Add(list[i]);
		}
		List<DisplayInfo> listDisplayInfo = new List<DisplayInfo>();
		int[] array = new int[5] { 2, 3, 1, 4, 0 };
		for (int j = 0; j < array.Length; j++)
		{
			if (dictionary.TryGetValue(array[j], out var value) && value.Count > 0)
			{
				listDisplayInfo.AddRange(value);
			}
		}
		return listDisplayInfo;
	}

	private void OnDialyPanelMiaorenWuData(object param)
	{
		if (param is Display_panel info)
		{
			UpdateMiaoRenWuPanel(info);
		}
	}

	public void WenHaoClick(GameObject go)
	{
		Global.ShowHelp(236);
	}

	public void AccomplishBtnClick(GameObject go)
	{
	}

	/// <summary>
	/// Closes the panel and clears the grid; the next OnEnable rebuilds the rows.
	/// </summary>
	public void GuanBiBtn_click(GameObject go)
	{
		SystemOpenUtil.ClosePanel(1320);
		for (int i = 0; i < renwulan_grid.GetChildList().Count; i++)
		{
			UnityEngine.Object.Destroy(renwulan_grid.GetChildList()[i].gameObject);
		}
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
