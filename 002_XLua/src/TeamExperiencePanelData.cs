/*
 * Shows a left-hand list of dungeon types and a right-hand area that displays one sub-panel at a
 * time. Init builds or reuses list items from the FUBEN_TYPE_OPEN_CONTROL config and from
 * ExperiencePanelLogic's parallel teamLeftTypeIds and teamLeftSystemIds arrays. It then picks a
 * start item from the passed system id and calls ItemClick on it. LeftItemClick handles the
 * ExperienceLeftItemData_ItemClick message with a type id, creates the matching sub-panel on first
 * use, records it in mainPanelDic, and shows it while hiding the others. Each method first defers
 * to its static delegate when that delegate is set.
 */
using LogicLibrary;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using XLua;
using AllaNor;
using Predicate = System.Predicate<ExperienceLeftItemData>;

public class TeamExperiencePanelData: CustomBehavior
{
	/// <summary>
	/// A set delegate replaces the body of its named method; the Init and LeftItemClick delegates
	/// also receive the object argument.
	/// </summary>
	private static __XLua_Gen_Delegate0 __Hotfix0_Awake;
	private static __XLua_Gen_Delegate0 __Hotfix0_OnDestroy;
	private static __XLua_Gen_Delegate5 __Hotfix0_Init;
	private static __XLua_Gen_Delegate0 __Hotfix0_InitItem;
	private static __XLua_Gen_Delegate11 __Hotfix0_DelaySetSbar;
	private static __XLua_Gen_Delegate5 __Hotfix0_LeftItemClick;
	private static __XLua_Gen_Delegate4 __Hotfix0_LuaPanel;
	private static __XLua_Gen_Delegate4 __Hotfix0_ChangeMainPanel;
	private static __XLua_Gen_Delegate0 __Hotfix0_UpIconClick;
	private static __XLua_Gen_Delegate0 __Hotfix0_DownIconClick;
	private static __XLua_Gen_Delegate0 __Hotfix0_PlaySound;
	private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	public GameObject leftSelected_go;

	public UIScrollView leftItemScrollView_sv;

	public UIGrid leftItemGrid_grid;

	public UIScrollBar leftItemScrollBar_sbar;

	public GameObject experienceLeftItem_pref;

	public GameObject immortalPanel_pref;

	public GameObject zuDuiPanel_pref;

	public GameObject jiXianBosspanel_pref;

	public GameObject marryPanel_pref;

	public GameObject bg_img_fufentyd3;

	public List<GameObject> hotfixGoList = new List<GameObject>();

	/// <summary>
	/// Items in display order, one per included type. openIndex indexes into this list, and entries
	/// are reused across Init calls.
	/// </summary>
	private List<ExperienceLeftItemData> leftItemDataList = new List<ExperienceLeftItemData>();

	/// <summary>
	/// Maps a type id to its created sub-panel object so that ChangeMainPanel can show one and hide
	/// the rest. The C# paths add only 1000, 1002 and 1003.
	/// </summary>
	private Dictionary<int, GameObject> mainPanelDic = new Dictionary<int, GameObject>();

	private ImmortalPanelData immortalPanelData;

	private ZuDuiPanelData ancientBloodPanelData;

	private MarryPanelData marryPanelData;

	/// <summary>
	/// Index of the item to select. It keeps its previous value when Init receives a null param.
	/// </summary>
	private int openIndex;

	private ExperiencePanelLogic logic;

	/// <summary>
	/// Gates the delayed scrollbar positioning and both scroll buttons.
	/// </summary>
	private bool needShowIcon = true;

	public TeamExperiencePanelData()
	{
		__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
		if (hotfix != null)
		{
			hotfix.Invoke(this);
		}
	}

	private void Awake()
	{
		__XLua_Gen_Delegate0 hotfix = __Hotfix0_Awake;
		if (hotfix != null)
		{
			hotfix.Invoke(this);
			return;
		}
		MsgDispatch.AddListener("ExperienceLeftItemData_ItemClick", new Action<object>(LeftItemClick));
		logic = ModelManager.Instance.Get<ExperiencePanelLogic>();
	}

	private void OnDestroy()
	{
		__XLua_Gen_Delegate0 hotfix = __Hotfix0_OnDestroy;
		if (hotfix != null)
		{
			hotfix.Invoke(this);
			return;
		}
		MsgDispatch.RemoveListener("ExperienceLeftItemData_ItemClick", new Action<object>(LeftItemClick));
	}

	public override void Init(object param)
	{
		__XLua_Gen_Delegate5 hotfix = __Hotfix0_Init;
		if (hotfix != null)
		{
			hotfix.Invoke(this, param);
			return;
		}
		// Fetches logic if it is still unset, because InitItem reads its arrays.
		if (logic == null)
		{
			logic = ModelManager.Instance.Get<ExperiencePanelLogic>();
		}
		// The list must be built before the index search below, which runs over it.
		InitItem();
		// param must be a boxed int system id. A negative id, or one that matches no item, selects
		// index 0. For example, if the items' curSystemId values are 10, 20 and 30 and param is
		// 30, openIndex becomes 2.
		if (param != null)
		{
			int openSystemId = (int)param;
			if (openSystemId < 0)
			{
				openIndex = 0;
			}
			else
			{
				openIndex = leftItemDataList.FindIndex(new Predicate(item => item.curSystemId == openSystemId));
				if (openIndex < 0)
				{
					openIndex = 0;
				}
			}
		}
		// If the chosen item's system is closed, the first open item in list order is used;
		// IndexOf returns i here. If none is open, openIndex stays unchanged.
		if (!SystemOpenUtil.CheckUIDOpen(leftItemDataList[openIndex].curSystemId.ToString()))
		{
			for (int i = 0; i < leftItemDataList.Count; i++)
			{
				if (SystemOpenUtil.CheckUIDOpen(leftItemDataList[i].curSystemId.ToString()))
				{
					openIndex = leftItemDataList.IndexOf(leftItemDataList[i]);
					break;
				}
			}
		}
		leftItemDataList[openIndex].ItemClick();
		if (needShowIcon)
		{
			// The scrollbar value depends on the selected item's position within the grid, so it
			// is set after a wait rather than immediately.
			StartCoroutine(DelaySetSbar());
		}
	}

	/// <summary>
	/// Gives access to CustomBehavior.Init, which the override does not call.
	/// </summary>
	private void BaseInit(object param)
	{
		base.Init(param);
	}

	private void InitItem()
	{
		__XLua_Gen_Delegate0 hotfix = __Hotfix0_InitItem;
		if (hotfix != null)
		{
			hotfix.Invoke(this);
			return;
		}
		// Expected format: two parts split by '|', where the second (team) part is a ';'-separated
		// list of at least two type ids, for example "x|1000;1002;1003". Any format error logs and
		// returns without changing the list.
		global_configDB config = JsonDB.Get_global_configDB("FUBEN_TYPE_OPEN_CONTROL");
		if (config == null)
		{
			LoggerHelper.Error("全局杂项表缺少FUBEN_TYPE_OPEN_CONTROL配置用于控制显示副本入口", null, false);
			return;
		}
		string value = config._var;
		if (!value.Contains("|"))
		{
			LoggerHelper.Error("全局杂项表FUBEN_TYPE_OPEN_CONTROL格式错误，缺少|", null, false);
			return;
		}
		if (value.Split('|').Length != 2)
		{
			LoggerHelper.Error("全局杂项表FUBEN_TYPE_OPEN_CONTROL格式错误，单双人副本用|分割", null, false);
			return;
		}
		string teamValue = value.Split('|')[1];
		if (!teamValue.Contains(";"))
		{
			LoggerHelper.Error("全局杂项表FUBEN_TYPE_OPEN_CONTROL格式错误，副本类型之间用;分割，至少填两种副本类型", null, false);
			return;
		}
		if (teamValue.Split(';').Length < 2)
		{
			LoggerHelper.Error("全局杂项表FUBEN_TYPE_OPEN_CONTROL格式错误，副本类型之间用;分割，至少填两种副本类型", null, false);
			return;
		}
		string[] openTypeIds = teamValue.Split(';');
		int itemIndex = 0;
		// List order follows logic's arrays, not the config order. Types are matched against the
		// config as strings.
		for (int i = 0; i < logic.teamLeftTypeIds.Length; i++)
		{
			if (!openTypeIds.Contains(logic.teamLeftTypeIds[i].ToString()))
			{
				continue;
			}
			int openLevel = SystemOpenUtil.GetUIDOPenLevel(logic.teamLeftSystemIds[i]);
			ExperienceLeftItemData itemData = null;
			// Reuse is keyed by the position among included types, so skipped types do not shift
			// a later type onto a widget that belonged to a different slot.
			if (leftItemDataList.Count > itemIndex)
			{
				itemData = leftItemDataList[itemIndex];
			}
			else
			{
				itemData = Global.AddWidget<ExperienceLeftItemData>(leftItemGrid_grid.transform, experienceLeftItem_pref);
				itemData.gameObject.name = Global.GetSortName(openLevel) + logic.teamLeftTypeIds[i].ToString();
				leftItemDataList.Add(itemData);
			}
			itemIndex++;
			// Reused items are re-initialised on every call, so open levels and system ids are
			// refreshed. Items beyond the new count from an earlier, longer list are left as they
			// are.
			itemData.Init(logic.teamLeftTypeIds[i], openLevel, logic.teamLeftSystemIds[i]);
			itemData.SetSelectedTrans(leftSelected_go.transform);
		}
		leftItemGrid_grid.Reposition();
	}

	/// <summary>
	/// The delegate check stays outside the iterator so that it runs when the method is called. An
	/// iterator body would not run until the first MoveNext.
	/// </summary>
	private IEnumerator DelaySetSbar()
	{
		__XLua_Gen_Delegate11 hotfix = __Hotfix0_DelaySetSbar;
		if (hotfix != null)
		{
			return hotfix.Invoke(this);
		}
		return DelaySetSbarRoutine();
	}

	private IEnumerator DelaySetSbarRoutine()
	{
		yield return WaitForSecondsCache.WaitForSeconds_03;
		// openIndex is read when the wait ends, so it reflects any Init call made during the wait.
		leftItemScrollBar_sbar.value = Global.GetScrollBarValue(leftItemGrid_grid, leftItemScrollView_sv, leftItemDataList[openIndex].transform);
	}

	private void LeftItemClick(object param)
	{
		__XLua_Gen_Delegate5 hotfix = __Hotfix0_LeftItemClick;
		if (hotfix != null)
		{
			hotfix.Invoke(this, param);
			return;
		}
		// param must be a boxed int. Ids 1000, 1002 and 1003 create their sub-panel on first
		// selection, run its one-time InitItem and register it. Later selections only refresh the
		// panel and raise its depths relative to this transform. The ContainsKey guard avoids the
		// exception Dictionary.Add throws on a duplicate key.
		int typeId = (int)param;
		switch (typeId)
		{
			case 1000:
				GameObjectExpand.AFShow(bg_img_fufentyd3);
				if (immortalPanelData == null)
				{
					immortalPanelData = Global.AddWidget<ImmortalPanelData>(transform, immortalPanel_pref);
					immortalPanelData.InitItem(typeId);
					if (!mainPanelDic.ContainsKey(typeId))
					{
						mainPanelDic.Add(typeId, immortalPanelData.gameObject);
					}
				}
				immortalPanelData.Init();
				UIManager.GetInstance().ChangePanelDepthsFromAPanel(transform, immortalPanelData.transform);
				break;
			case 1002:
				GameObjectExpand.AFHide(bg_img_fufentyd3);
				if (ancientBloodPanelData == null)
				{
					ancientBloodPanelData = Global.AddWidget<ZuDuiPanelData>(transform, zuDuiPanel_pref);
					ancientBloodPanelData.InitItem(typeId);
					if (!mainPanelDic.ContainsKey(typeId))
					{
						mainPanelDic.Add(typeId, ancientBloodPanelData.gameObject);
					}
				}
				ancientBloodPanelData.InitData();
				UIManager.GetInstance().ChangePanelDepthsFromAPanel(transform, ancientBloodPanelData.transform);
				break;
			case 1003:
				GameObjectExpand.AFShow(bg_img_fufentyd3);
				if (marryPanelData == null)
				{
					marryPanelData = Global.AddWidget<MarryPanelData>(transform, marryPanel_pref);
					marryPanelData.InitItem();
					if (!mainPanelDic.ContainsKey(typeId))
					{
						mainPanelDic.Add(typeId, marryPanelData.gameObject);
					}
				}
				marryPanelData.Init();
				UIManager.GetInstance().ChangePanelDepthsFromAPanel(transform, marryPanelData.transform);
				break;
			default:
				LuaPanel(typeId);
				break;
		}
		// Runs for every id, so an id that has no registered panel hides all registered panels.
		ChangeMainPanel(typeId);
		UIMsgReceive.instance.mAutoGroupTypeID = typeId;
	}

	/// <summary>
	/// Does nothing unless its delegate is set. It is the only path for type ids other than 1000,
	/// 1002 and 1003.
	/// </summary>
	private void LuaPanel(int typeId)
	{
		__XLua_Gen_Delegate4 hotfix = __Hotfix0_LuaPanel;
		if (hotfix != null)
		{
			hotfix.Invoke(this, typeId);
			return;
		}
	}

	private void ChangeMainPanel(int typeId)
	{
		__XLua_Gen_Delegate4 hotfix = __Hotfix0_ChangeMainPanel;
		if (hotfix != null)
		{
			hotfix.Invoke(this, typeId);
			return;
		}
		foreach (KeyValuePair<int, GameObject> pair in mainPanelDic)
		{
			if (pair.Key == typeId)
			{
				GameObjectExpand.AFShow(pair.Value);
			}
			else
			{
				GameObjectExpand.AFHide(pair.Value);
			}
		}
	}

	public void UpIconClick()
	{
		__XLua_Gen_Delegate0 hotfix = __Hotfix0_UpIconClick;
		if (hotfix != null)
		{
			hotfix.Invoke(this);
			return;
		}
		if (!needShowIcon)
		{
			return;
		}
		// A scrollbar value of 0.1 or less counts as already at the top; otherwise the view
		// scrolls up by 180 units.
		if (leftItemScrollBar_sbar.value <= 0.1f)
		{
			return;
		}
		ModelManager.Instance.Get<FashionSystemPanelLogic>().SetScroll(leftItemScrollView_sv, UtilScrollDic.Up, 180f);
	}

	public void DownIconClick()
	{
		__XLua_Gen_Delegate0 hotfix = __Hotfix0_DownIconClick;
		if (hotfix != null)
		{
			hotfix.Invoke(this);
			return;
		}
		if (!needShowIcon)
		{
			return;
		}
		// A scrollbar value of 0.9 or more counts as already at the bottom.
		if (leftItemScrollBar_sbar.value >= 0.9f)
		{
			return;
		}
		ModelManager.Instance.Get<FashionSystemPanelLogic>().SetScroll(leftItemScrollView_sv, UtilScrollDic.Down, 180f);
	}

	public void PlaySound()
	{
		__XLua_Gen_Delegate0 hotfix = __Hotfix0_PlaySound;
		if (hotfix != null)
		{
			hotfix.Invoke(this);
			return;
		}
		Global.OpenCloseSound();
	}
}
