/*
 * Lists the pig attack entries from an attack-info message, one reused row per entry. Awake
 * subscribes to the refresh message and OnDestroy unsubscribes, so refreshes arrive while the
 * panel object exists. Init runs the same refresh with its own param. Rows are pooled under the
 * grid: existing children are reused by index, and prefab copies are added only when the list
 * outgrows them.
 */
using LogicLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AllaNor;

public class PigAttackInfoPanelView : CustomBehavior
{
	public UIScrollView listItem_sv;

	public UIGrid listItem_grid;

	public GameObject maskClose_go;

	public GameObject ItemPrefab;

	public const string panelName = "pigattackinfopanel";

	public const string PigAttackInfoPanel_Refresh = "PigAttackInfoPanel_Refresh";

	private BangPaiActivityPanelLogic panelLogic;

	private void RefreshPanelInfoShow(object param = null)
	{
		RefreshItemListInfoShow(param);
	}

	private void RefreshItemListInfoShow(object param = null)
	{
		try
		{
			RaisePigs.S_C_AttackInfo s_C_AttackInfo = param as RaisePigs.S_C_AttackInfo;
			List<GameObject> list = new List<GameObject>();
			// Every existing row is hidden first, so rows beyond the new entry count stay hidden;
			// for example, 5 rows and 2 entries leave 3 hidden, while 3 rows and 5 entries reuse 3
			// and instantiate 2.
			for (int i = 0; i < listItem_grid.transform.childCount; i++)
			{
				GameObject gameObject = listItem_grid.transform.GetChild(i).gameObject;
				GameObjectExpand.AFHide(gameObject);
				list.Add(gameObject);
			}
			// Entries are ordered by the panel logic's AttackInfoSort with mode 0 before display.
			List<RaisePigs.AttackInfoNode> list2 = GetPanelLogic().AttackInfoSort(s_C_AttackInfo.list, 0);
			for (int j = 0; j < list2.Count; j++)
			{
				GameObject gameObject2 = null;
				if (j < list.Count)
				{
					gameObject2 = list[j];
					GameObjectExpand.AFShow(gameObject2);
				}
				else
				{
					gameObject2 = UnityEngine.Object.Instantiate(ItemPrefab);
					gameObject2.name = ItemPrefab.name;
					// Passing false keeps the prefab's local transform under the grid instead of
					// preserving its world position.
					gameObject2.transform.SetParent(listItem_grid.transform, false);
				}
				gameObject2.transform.GetComponent<PigAttackInfoItemView>().InitShowInfo(listItem_sv, list2[j]);
			}
			// After rows are shown or added, the grid is flagged to lay out again and the scroll
			// view returns to its start.
			listItem_grid.repositionNow = true;
			listItem_sv.ResetPosition();
		}
		catch
		{
		}
	}

	private void AddUIListeners()
	{
		UIEventListener.Get(maskClose_go).onClick = MaskCloseClick;
	}

	private void AddListeners()
	{
		MsgDispatch.AddListener("PigAttackInfoPanel_Refresh", RefreshItemListInfoShow);
	}

	private void RemoveListeners()
	{
		MsgDispatch.RemoveListener("PigAttackInfoPanel_Refresh", RefreshItemListInfoShow);
	}

	private void Awake()
	{
		AddListeners();
	}

	private void Start()
	{
		AddUIListeners();
	}

	private void OnDestroy()
	{
		RemoveListeners();
	}

	public override void Init(object param)
	{
		RefreshPanelInfoShow(param);
	}

	private void ClosePanel()
	{
		UIManager.GetInstance().Close("pigattackinfopanel");
	}

	private BangPaiActivityPanelLogic GetPanelLogic()
	{
		// The shared logic model is fetched on first use and cached.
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

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
