/*
 * Fills a scrollable grid with one EquipSelectItemView row for each bag item that passes the
 * filters given to Init. Init reads its options from a string-keyed dictionary, uses defaults for
 * missing keys and hands them to LoadItem. LoadItem skips excluded positions and runs
 * IsCanAddToMat before adding each row. A row click arrives through MsgDispatch, and the panel
 * then closes itself by name. The panel subscribes in Awake and unsubscribes in OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using XLua;

[Hotfix]
public class EquipSelectPanelView : CustomBehavior
{
	public UILabel noEquipTips_lbl;

	public GameObject close_go;

	public UIScrollView equipItem_sv;

	public UIGrid equipItem_grid;

	public GameObject EquipSelectItem_pref;

	private void AddUIListeners()
	{
		UIEventListener.Get(close_go).onClick = CloseClick;
	}

	private void AddListeners()
	{
		MsgDispatch.AddListener("EquipUpgradeViewData_EquipSelectItemClick", EquipSelectItemClick);
	}

	private void RemoveListeners()
	{
		MsgDispatch.RemoveListener("EquipUpgradeViewData_EquipSelectItemClick", EquipSelectItemClick);
	}

	private void Awake()
	{
		AddUIListeners();
		AddListeners();
	}

	private void OnDestroy()
	{
		RemoveListeners();
	}

	public override void Init(object param)
	{
		// With a null parameter nothing is loaded and the tip label keeps its current text.
		if (param == null)
		{
			return;
		}
		// Each cast throws if the caller passed a different type, for example a long under
		// "quality".
		Dictionary<string, object> param2 = (Dictionary<string, object>)param;
		SelectEquipType selectType = SelectEquipType.None;
		int quality = 0;
		int phase = 0;
		int phaseGrade = 0;
		int needLevel = 0;
		List<int> hasSelectPos = null;
		// The default of int.MaxValue makes the self-position exclusion match nothing unless a bag
		// position equals int.MaxValue.
		int selfPos = int.MaxValue;
		if (param2.ContainsKey("SelectType"))
		{
			selectType = (SelectEquipType)param2["SelectType"];
		}
		if (param2.ContainsKey("quality"))
		{
			quality = (int)param2["quality"];
		}
		if (param2.ContainsKey("phase"))
		{
			phase = (int)param2["phase"];
		}
		if (param2.ContainsKey("phaseGrade"))
		{
			phaseGrade = (int)param2["phaseGrade"];
		}
		if (param2.ContainsKey("needLevel"))
		{
			needLevel = (int)param2["needLevel"];
		}
		if (param2.ContainsKey("hasSelectPos"))
		{
			hasSelectPos = (List<int>)param2["hasSelectPos"];
		}
		// A caller-supplied tip replaces the default localized tip.
		if (param2.ContainsKey("noEquipTips"))
		{
			noEquipTips_lbl.text = (string)param2["noEquipTips"];
		}
		else
		{
			noEquipTips_lbl.text = Global.GetTip("P&E_S_P&3");
		}
		if (param2.ContainsKey("selfPos"))
		{
			selfPos = (int)param2["selfPos"];
		}
		LoadItem(selectType, quality, phase, phaseGrade, needLevel, hasSelectPos, selfPos);
	}

	public void LoadItem(SelectEquipType select_type, int quality, int phase, int phase_grade, int need_level, List<int> hasSelectPos, int self_pos)
	{
		int num = 0;
		// Each call adds rows under the grid without removing rows that are already there.
		foreach (InterMsg.InterItem value in Global.mInterClient.BagItemDic.Values)
		{
			// A bag item is skipped if it is in the caller's own slot, is already selected
			// elsewhere, fails the type filter, or has no item definition.
			if (self_pos == value.mPosition || (hasSelectPos != null && hasSelectPos.Contains(value.mPosition)) || !IsCanAddToMat(select_type, value, quality, phase, phase_grade, need_level) || JsonDB.Get_itemdefDB(value.mTypeID) == null)
			{
				continue;
			}
			EquipSelectItemView equipSelectItemView = Global.AddWidget<EquipSelectItemView>(equipItem_grid.transform, EquipSelectItem_pref);
			equipSelectItemView.InitItem(value);
			num++;
		}
		// The empty-list tip shows only when no row was added.
		noEquipTips_lbl.gameObject.SetActive(num == 0);
	}

	private bool IsCanAddToMat(SelectEquipType select_type, InterMsg.InterItem it, int quality, int phase, int phase_grade, int need_level)
	{
		if (it == null)
		{
			return false;
		}
		itemdefDB itemDb = JsonDB.Get_itemdefDB(it.mTypeID);
		if (itemDb == null)
		{
			return false;
		}
		// The None filter accepts any equipment. The Compose filter needs composable equipment of
		// exactly the requested quality. A need_level of 0 accepts any level, so quality 3 with
		// need_level 0 accepts every composable quality-3 piece, while need_level 40 accepts only
		// level-40 ones. Any other filter type returns false.
		switch (select_type)
		{
		case SelectEquipType.None:
			if (InterMsg.InterItemDef.IsEquip(it.mTypeID))
			{
				return true;
			}
			break;
		case SelectEquipType.Compose:
			if (InterMsg.InterItemDef.IsEquipCanCompose(it.mTypeID) && itemDb._quality == quality && (need_level == 0 || itemDb._need_level == need_level))
			{
				return true;
			}
			break;
		}
		return false;
	}

	/// <summary>
	/// Picking an item closes the panel. The chosen item travels to other listeners through the
	/// same message.
	/// </summary>
	private void EquipSelectItemClick(object param)
	{
		Close();
	}

	private void Close()
	{
		UIManager.GetInstance().Close("equipselectpanel");
	}

	public void CloseClick(GameObject go)
	{
		Close();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
