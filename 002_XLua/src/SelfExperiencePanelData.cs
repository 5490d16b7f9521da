/*
 * Builds a left-hand list of dungeon-type entries from the global config key
 * FUBEN_TYPE_OPEN_CONTROL, sorts them by open level and selects a default entry in Init.
 * LeftItemClick handles the "ExperienceLeftItemData_ItemClick" message, whose parameter is an int
 * type id. It creates the matching right-hand panel on first use, records it in mainPanelDic,
 * initialises it and raises its depth. ChangeMainPanel then shows only that panel. Awake registers
 * the listener and OnDestroy removes it, while Start hooks a top menu button into an active guide.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
using UnityEngine.SceneManagement;
using LogicLibrary;
using AllaNor;
public class SelfExperiencePanelData : CustomBehavior
{
	public List<GameObject> hotfixGoList = new List<GameObject>();
	#region 绑定字段 
	public GameObject leftSelected_go;//左边栏按钮选中
	public UIScrollView leftItemScrollView_sv;
	public UIScrollBar leftItemScrollBar_sbar;
	public UIGrid leftItemGrid_grid;
	public GameObject ExperienceLeftItem_pref;
	public GameObject GlodPanel_pref;
	public GameObject TowerPanel_pref;
	public GameObject MaterialsPanel_pref;
	public GameObject PalacePanel_pref;
	public GameObject DreamPanel_pref;
	public GameObject JinJiePanel_pref;
	public GameObject TrialPanel_pref;
	#endregion

	#region 逻辑代码
	/// <summary>
	/// One row per enabled dungeon type. Rows are reused by position across Init calls, and
	/// SortByOpenLevel reorders the list.
	/// </summary>
	List<ExperienceLeftItemData> leftItemDataList = new List<ExperienceLeftItemData>();
	/// <summary>
	/// Keyed by the click's type id. Only panels created in LeftItemClick are added, so
	/// ChangeMainPanel toggles just these.
	/// </summary>
	Dictionary<int, GameObject> mainPanelDic = new Dictionary<int, GameObject>();//储存右边的所有panel

	// 试炼页面
	TrialPanelData trialPanelData;
	// 通天塔页面
	TowerPanelData towerPanelData;
	//皇宫页面
	PalacePanelData palacePanelData;
	//梦境副本页面
	JingYanPanelData dreamPanelData;
	//进阶副本页面
	JinJiePanelData jinJiePanelData;

	/// <summary>
	/// Kept between Init calls: a null param leaves the previous value in place.
	/// </summary>
	int openIndex;//默认打开的下标

	ExperiencePanelLogic logic;

	private void Awake()
	{
		// Registered in Awake so the handler is already listening when Init fires the default
		// click.
		MsgDispatch.AddListener("ExperienceLeftItemData_ItemClick", LeftItemClick);
		logic = ModelManager.Instance.Get<ExperiencePanelLogic>();
	}

	private void OnDestroy()
	{
		MsgDispatch.RemoveListener("ExperienceLeftItemData_ItemClick", LeftItemClick);
	}

	/// <summary>
	/// InitItem clears this when all rows fit in the clip region, which skips the DelaySetSbar
	/// coroutine.
	/// </summary>
	bool needShowIcon = true;//是否需要显示滑动Icon,默认需要,在子节点小于SbarIcon的高度的情况下不需要
	public override void Init(object param)
	{
		// Fetched again in case Init runs while logic is still unset.
		if (logic == null)
		{
			logic = ModelManager.Instance.Get<ExperiencePanelLogic>();
		}
		InitItem();

		//默认打开界面
		if (param != null)
		{
			// The param is unboxed, so it must be a boxed int. For example, -1 or an id with no
			// row both give index 0.
			int openSystemId = (int)param;
			if (openSystemId < 0)
				openIndex = 0;
			else
			{
				openIndex = leftItemDataList.FindIndex(a => a.curSystemId == openSystemId);
				if (openIndex < 0)
					openIndex = 0;
			}
		}

		// If the chosen row's system is not open, the first open row in list order is used
		// instead. If no row is open, openIndex is left unchanged.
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
		//默认选中
		leftItemDataList[openIndex].ItemClick();
		if (needShowIcon)
		{
			StartCoroutine(DelaySetSbar());
		}
	}
	
	void InitItem()
	{
		// Expected form is like "1;2|3": the part before | must hold at least two ;-separated ids,
		// and only that part is used. Each failed check logs and returns, leaving any existing
		// rows as they were.
		global_configDB config = JsonDB.Get_global_configDB("FUBEN_TYPE_OPEN_CONTROL");
		if (config != null)
		{
			string configVar = config._var;//副本类型之间用;分割，至少填两种副本类型，单双人副本用|分割
			if (!configVar.Contains("|"))
			{
				LoggerHelper.Error("全局杂项表FUBEN_TYPE_OPEN_CONTROL格式错误，缺少|");
				return;
			}
			if (configVar.Split('|').Length != 2)
			{
				LoggerHelper.Error("全局杂项表FUBEN_TYPE_OPEN_CONTROL格式错误，单双人副本用|分割");
				return;
			}
			string openIdStr = configVar.Split('|')[0];
			if (!openIdStr.Contains(";"))
			{
				LoggerHelper.Error("全局杂项表FUBEN_TYPE_OPEN_CONTROL格式错误，副本类型之间用;分割，至少填两种副本类型");
				return;
			}
			if (openIdStr.Split(';').Length < 2)
			{
				LoggerHelper.Error("全局杂项表FUBEN_TYPE_OPEN_CONTROL格式错误，副本类型之间用;分割，至少填两种副本类型");
				return;
			}

			int index = 0;
			var openIdList = openIdStr.Split(';');
			// Key goes to the row's Init and Value is the system id. Only ids listed in the config
			// get a row. index counts matches, so existing rows are reused before new ones are
			// instantiated.
			foreach (var item in logic.selfLeftDic)
			{
				if (openIdList.Contains(item.Value.ToString()))
				{
					int level = SystemOpenUtil.GetUIDOPenLevel(item.Value);

					ExperienceLeftItemData curItem = null;
					if (leftItemDataList.Count > index)
					{
						curItem = leftItemDataList[index];
					}
					else
					{
						curItem = Global.AddWidget<ExperienceLeftItemData>(leftItemGrid_grid.transform, ExperienceLeftItem_pref);
						curItem.gameObject.name = Global.GetSortName(level) + item.Value;
						leftItemDataList.Add(curItem);
					}
					curItem.Init(item.Key, level, item.Value);
					curItem.SetSelectedTrans(leftSelected_go.transform);
					index++;
				}
			}

			// Sorting before the grid repositions keeps rows, and the later openIndex lookup, in
			// open-level order.
			leftItemDataList = SortByOpenLevel(leftItemDataList);
			leftItemGrid_grid.repositionNow = true;

			// Example: 5 rows × cellHeight 100 = 500, which is below a clip height of 600, so no
			// scroll hint is needed.
			if (leftItemDataList.Count * leftItemGrid_grid.cellHeight < leftItemScrollView_sv.panel.baseClipRegion.w)
			{
				needShowIcon = false;
			}
		}
		else
		{
			LoggerHelper.Error("全局杂项表缺少FUBEN_TYPE_OPEN_CONTROL配置用于控制显示副本入口");
		}
	}

	//按等级排序,系统开放表ID固定，开放等级是相对稳定的，因此按等级排序
	public static List<ExperienceLeftItemData> SortByOpenLevel(List<ExperienceLeftItemData> list)
	{
		// Bubble sort on level that swaps only when strictly greater, so rows with equal levels
		// keep their selfLeftDic order. The list is sorted in place and the same instance is
		// returned.
		for (int i = 0; i < list.Count - 1; i++)
		{
			for (int j = 0; j < list.Count - 1 - i; j++)
			{
				if (list[j].level > list[j + 1].level)
				{
					ExperienceLeftItemData temp = list[j];
					list[j] = list[j + 1];
					list[j + 1] = temp;
				}
			}
		}
		return list;
	}

	IEnumerator DelaySetSbar()
	{
		// The delay lets the grid repositioning take effect before the scroll value for the
		// selected row is computed.
		yield return WaitForSecondsCache.WaitForSeconds_03;
		leftItemScrollBar_sbar.value = Global.GetScrollBarValue(leftItemGrid_grid, leftItemScrollView_sv, leftItemDataList[openIndex].transform);
	}


	//转换界面至selfButton对应的打开方式
	void LeftItemClick(object param)
	{
		int typeId = (int)param;
		switch (typeId)
		{
			case (int)ExperiencePanelLogic.ExperienceSelfType.TrialButton://试炼
				{
					// Each panel is created once. Later clicks reuse it, calling Init again and
					// raising its depth above this panel.
					if (trialPanelData == null)
					{
						trialPanelData = Global.AddWidget<TrialPanelData>(transform, TrialPanel_pref);
						if (!mainPanelDic.ContainsKey(typeId))
						{
							mainPanelDic.Add(typeId, trialPanelData.gameObject);
						}
					}
					trialPanelData.Init();
					UIManager.GetInstance().ChangePanelDepthsFromAPanel(transform, trialPanelData.transform);
					break;
				}
			case (int)ExperiencePanelLogic.ExperienceSelfType.TowerButton://通天塔
				{
					if (towerPanelData == null)
					{
						towerPanelData = Global.AddWidget<TowerPanelData>(transform, TowerPanel_pref);
						towerPanelData.InitItem();
						if (!mainPanelDic.ContainsKey(typeId))
						{
							mainPanelDic.Add(typeId, towerPanelData.gameObject);
						}
					}
					towerPanelData.Init();
					UIManager.GetInstance().ChangePanelDepthsFromAPanel(transform, towerPanelData.transform);
					break;
				}
			case (int)ExperiencePanelLogic.ExperienceSelfType.PalaceButton:
				{
					if (palacePanelData == null)
					{
						palacePanelData = Global.AddWidget<PalacePanelData>(transform, PalacePanel_pref);
						palacePanelData.InitItem();
						if (!mainPanelDic.ContainsKey(typeId))
						{
							mainPanelDic.Add(typeId, palacePanelData.gameObject);
						}

					}
					palacePanelData.Init();
					UIManager.GetInstance().ChangePanelDepthsFromAPanel(transform, palacePanelData.transform);
					break;
				}
			case (int)ExperiencePanelLogic.ExperienceSelfType.DreamButton://梦境
				{

					if (dreamPanelData == null)
					{
						dreamPanelData = Global.AddWidget<JingYanPanelData>(transform, DreamPanel_pref);
						dreamPanelData.InitItem();
						if (!mainPanelDic.ContainsKey(typeId))
						{
							mainPanelDic.Add(typeId, dreamPanelData.gameObject);
						}
					}
					dreamPanelData.Init();
					UIManager.GetInstance().ChangePanelDepthsFromAPanel(transform, dreamPanelData.transform);
					break;
				}
			case (int)ExperiencePanelLogic.ExperienceSelfType.JinJieButton:
				{
					if (jinJiePanelData == null)
					{
						jinJiePanelData = Global.AddWidget<JinJiePanelData>(transform, JinJiePanel_pref);
						if (!mainPanelDic.ContainsKey(typeId))
						{
							mainPanelDic.Add(typeId, jinJiePanelData.gameObject);
						}
					}						
					UIManager.GetInstance().ChangePanelDepthsFromAPanel(transform, jinJiePanelData.transform);
					break;
				}
			// Team registers no panel, so the ChangeMainPanel call below hides every registered
			// panel.
			case (int)ExperiencePanelLogic.ExperienceSelfType.Team:
				{
					break;
				}
			default:
				{
					// Other ids also reach ChangeMainPanel, which hides all registered panels
					// because none match.
					LuaLoadPanel(typeId);
					break;
				}
		}
		ChangeMainPanel(typeId);
	}

	void ChangeMainPanel(int typeId)
	{
		// Shows the entry whose key matches and hides every other one.
		foreach (var item in mainPanelDic)
		{
			if (item.Key == typeId)
			{
				item.Value.AFShow();
			}
			else
			{
				item.Value.AFHide();
			}
		}
	}

	void LuaLoadPanel(int typeId)
	{

	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	void Start()
	{
		InitGuide();
	}

	/// <summary>
	/// Runs only while the GuideExperienceTeam guide is active for this panel. It looks for the
	/// top-menu button whose item UID is "1184", registers it for guide step 100302 and advances
	/// the guide. If no such button exists, the guide is ended.
	/// </summary>
	void InitGuide()
	{
		GuideManagerLogic logic = ModelManager.Instance.Get<GuideManagerLogic>();
		if (!logic.CheckIsGuideInPanel(GuideManagerLogic.GuideIdentify.GuideExperienceTeam))
		{
			return;
		}

		//获取横排菜单
		Transform tf = AfWindowMgrView.Instance.curWindow.afMenuBg.menuBg.itemParent_tf;
		menuBtnView btnView = null;
		for (int i = 0; i < tf.childCount; i++)
		{
			btnView = tf.GetChild(i).GetComponent<menuBtnView>();
			if (btnView != null && btnView.Item.UID == "1184")
			{
				logic.AddGuideAllBtnDic(100302, btnView.transform, btnView.ShowSub, false);
				logic.DoNextGuideStep();
				return;
			}
		}

		logic.EndGuide(1, 0, false);
	}
	#endregion

}
