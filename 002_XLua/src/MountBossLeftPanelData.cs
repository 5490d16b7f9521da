/*
 * Drives the boss list panel. It fills a pooled list of MountBossLeftPanelItemData rows either
 * from a server boss-info message (FreshPanel, FreshBoosUI) or from static handbook spawn data
 * (ShowNormalMonster), shows the fatigue label and reacts to row clicks. Rows announce clicks
 * through MsgDispatch. Awake subscribes OnClickLabel and FlyPath and OnDestroy unsubscribes them,
 * so the panel can move the selection sprite and issue a goto link for the clicked row. cacheItems
 * is the shared row pool: both fill paths reuse rows by index, create missing ones from the prefab
 * and hide the surplus. Every method first checks its static xLua hotfix delegate and, when one is
 * set, hands the call to it instead of running its own body.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class MountBossLeftPanelData : MonoBehaviour
{
	public UIScrollBar scrollBar_sbar;

	public GameObject fatigueMsg_go;

	public UILabel fatigue_lbl;

	public UIButton fatigue_btn;

	public UIScrollView scrollView_sv;

	public UISprite selectEffect_spr;

	public UIGrid itemsParent_grid;

	public GameObject MountBossLeftPanelItem_pref;

	private List<MountBossLeftPanelItemData> cacheItems;

	/// <summary>
	/// Set by SetFatigueData when current fatigue has reached the maximum. ClickFatigue reads it to
	/// block the item tip on maps whose id lacks "shenliboss".
	/// </summary>
	private bool isMaxFatigue;

	/// <summary>
	/// Pending delayed auto-click started by AutoClickItem, kept so that a newer request can stop
	/// it first.
	/// </summary>
	private Coroutine waitClickItem;

	/// <summary>
	/// Static xLua hotfix slots, one per method. A non-null slot replaces that method's body for
	/// every instance.
	/// </summary>
	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ClickFatigue;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_PlaySound;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Awake;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnEnable;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnDisable;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnDestroy;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_AddListeners;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_RemoveListeners;

	private static XLua.__XLua_Gen_Delegate5 __Hotfix0_FlyPath;

	private static XLua.__XLua_Gen_Delegate5 __Hotfix0_OnClickLabel;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ShowNormalMonster;

	private static XLua.__XLua_Gen_Delegate5 __Hotfix0_FreshPanel;

	private static XLua.__XLua_Gen_Delegate5 __Hotfix0_SetFatigueData;

	private static XLua.__XLua_Gen_Delegate5 __Hotfix0_FreshBoosUI;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_AutoClickItem;

	private static XLua.__XLua_Gen_Delegate354 __Hotfix0_WaitClickItem;

	private static XLua.__XLua_Gen_Delegate5 __Hotfix0_FreshSingleBossInfo;

	private static XLua.__XLua_Gen_Delegate353 __Hotfix0_ComparedMountBoss;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	public void ClickFatigue()
	{
		if (__Hotfix0_ClickFatigue != null)
		{
			__Hotfix0_ClickFatigue(this);
			return;
		}
		// Only non-shenliboss maps are blocked at max fatigue. Shenliboss maps go on to the energy
		// purchase dialog even when full.
		if (isMaxFatigue && !Global.mInterClient.mMap.mMap_ID.Contains("shenliboss"))
		{
			Global.Alert(Global.GetTip("TIP_MOUNTBOSSLEFTPANEL_MAXFATIGUE"));
			return;
		}
		if (Global.mInterClient.mMap.mMap_ID.Contains("shenliboss"))
		{
			DataLibrary.GodPowerEquipPanelLogic dataModel = ModelManager.Instance.Get<DataLibrary.GodPowerEquipPanelLogic>();
			if (dataModel != null && dataModel.godPowerEquipData != null)
			{
				// With no purchases left, only an alert is shown and no dialog is opened.
				if (dataModel.godPowerEquipData.nRemainBuyEnergyCnt <= 0)
				{
					Global.Alert(Global.GetTip("P&M_B_P&5"));
					return;
				}
				GodPowerEquipPublicDB publicDB = JsonDB.Get_GodPowerEquipPublicDB(1);
				TipParam tipParam = new TipParam
				{
					LButtonFont = Global.GetTip("C_cancel2"),
					Text = Global.GetTip("P&M_B_P&6", dataModel.godPowerEquipData.nBuyEnergyPrice, publicDB._buyGetEnergy),
					RButtonFont = Global.GetTip("Sure_tip2")
				};
				// Confirming sends request 105 to the Lua "GodPowerEquip" handler. Cancel has no
				// callback, so it only closes the dialog.
				tipParam.RCallBack = () =>
				{
					Global.mInterClient.LuaMsg("GodPowerEquip", 105, "");
				};
				MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam, true);
			}
			return;
		}
		Dictionary<string, object> dictionary = new Dictionary<string, object>();
		// 1016 is the fallback item id when no MountBossDB entry has the current map id. Otherwise
		// the first matching entry's _fatigue_itemid is used.
		int fatigueItemId = 1016;
		foreach (MountBossDB value in JsonDB.MountBossDBDict.Values)
		{
			if (value._map_id == Global.mInterClient.mMap.mMap_ID)
			{
				fatigueItemId = value._fatigue_itemid;
				break;
			}
		}
		dictionary.Add("typeid", fatigueItemId);
		// The tip always opens. The "interitem" and "buttons" keys are only added when a bag stack
		// of that type exists, and the Use button consumes one item from that stack's position.
		if (InterMsg.InterItemDef.GetItemNumInBag(fatigueItemId) > 0)
		{
			foreach (InterMsg.InterItem item in Global.mInterClient.BagItemDic.Values)
			{
				if (item.mTypeID == fatigueItemId)
				{
					dictionary.Add("interitem", item);
					List<UtilButtonParam> list = new List<UtilButtonParam>();
					UtilButtonParam utilButtonParam = new UtilButtonParam();
					utilButtonParam.ButtonFont = Global.GetTip("Use_tip");
					utilButtonParam.CallBack = () =>
					{
						Global.mInterClient.BagUseItem(item.mPosition, item.mTypeID, 1, 0, 0);
					};
					list.Add(utilButtonParam);
					dictionary.Add("buttons", list);
					break;
				}
			}
		}
		MsgDispatch.SendMsg("MatItemTip_Show_Tip", dictionary, false);
	}

	public void PlaySound()
	{
		if (__Hotfix0_PlaySound != null)
		{
			__Hotfix0_PlaySound(this);
		}
		else
		{
			Global.OpenCloseSound();
		}
	}

	private void Awake()
	{
		if (__Hotfix0_Awake != null)
		{
			__Hotfix0_Awake(this);
			return;
		}
		// Listeners are added here and removed in OnDestroy, so disabling the panel does not
		// unsubscribe it.
		AddListeners();
		if (Global.mInterClient.mMap.mMap_ID.Contains("shenliboss"))
		{
			// Shenliboss maps use 50-unit rows, and the selection sprite height matches them.
			itemsParent_grid.cellHeight = 50f;
			selectEffect_spr.height = 50;
		}
	}

	private void OnEnable()
	{
		if (__Hotfix0_OnEnable != null)
		{
			__Hotfix0_OnEnable(this);
		}
	}

	private void OnDisable()
	{
		if (__Hotfix0_OnDisable != null)
		{
			__Hotfix0_OnDisable(this);
		}
	}

	private void OnDestroy()
	{
		if (__Hotfix0_OnDestroy != null)
		{
			__Hotfix0_OnDestroy(this);
		}
		else
		{
			RemoveListeners();
		}
	}

	private void AddListeners()
	{
		if (__Hotfix0_AddListeners != null)
		{
			__Hotfix0_AddListeners(this);
			return;
		}
		MsgDispatch.AddListener("MountBossLeftPanelItemData_ClickLabel", OnClickLabel);
		MsgDispatch.AddListener("SecretBossLeftPanelItemData_Fly", FlyPath);
	}

	private void RemoveListeners()
	{
		if (__Hotfix0_RemoveListeners != null)
		{
			__Hotfix0_RemoveListeners(this);
			return;
		}
		MsgDispatch.RemoveListener("MountBossLeftPanelItemData_ClickLabel", OnClickLabel);
		MsgDispatch.RemoveListener("SecretBossLeftPanelItemData_Fly", FlyPath);
	}

	private void FlyPath(object param)
	{
		if (__Hotfix0_FlyPath != null)
		{
			__Hotfix0_FlyPath(this, param);
			return;
		}
		// Every cached row whose bossId matches is clicked, including rows hidden by an earlier
		// fill.
		int bossId = Convert.ToInt32(param);
		if (param == null)
		{
			return;
		}
		foreach (MountBossLeftPanelItemData cacheItem in cacheItems)
		{
			if (cacheItem.bossId == bossId)
			{
				cacheItem.ClickLabel();
			}
		}
	}

	private void OnClickLabel(object param)
	{
		if (__Hotfix0_OnClickLabel != null)
		{
			__Hotfix0_OnClickLabel(this, param);
			return;
		}
		MountBossLeftPanelItemData mountBossLeftPanelItemData = param as MountBossLeftPanelItemData;
		if (!(mountBossLeftPanelItemData != null))
		{
			return;
		}
		// The selection sprite is reparented onto the clicked row, so it moves with the row when
		// the grid scrolls or repositions.
		selectEffect_spr.transform.parent = mountBossLeftPanelItemData.transform;
		selectEffect_spr.transform.localPosition = new Vector3(135f, 0f, 0f);
		if (Global.mInterClient.mMap.mMap_ID.Contains("shenliboss"))
		{
			selectEffect_spr.transform.AFSetY(-8f);
		}
		if (!selectEffect_spr.gameObject.activeSelf)
		{
			selectEffect_spr.gameObject.AFShow();
		}
		// A row with mInfo is a live boss from FreshBoosUI. A row without it was filled by
		// SetStaticInfo.
		if (mountBossLeftPanelItemData.mInfo != null)
		{
			if (mountBossLeftPanelItemData.mDB != null && mountBossLeftPanelItemData.mMondefDB != null)
			{
				// For example, _postion "P" and monster id 7 give "event:local_goto_P_7", which
				// XmlDataParse handles like a clicked link.
				string text = "event:local_goto_" + mountBossLeftPanelItemData.mDB._postion + "_" + mountBossLeftPanelItemData.mMondefDB._id;
				XmlDataParse.mInstance.ParseLinkText(text);
			}
		}
		else
		{
			// Random.Range with int bounds excludes the upper bound, so any stored spawn position
			// can be picked with equal chance.
			int index = UnityEngine.Random.Range(0, mountBossLeftPanelItemData.staticPosList.Count);
			string text = "event:local_gotopos_" + mountBossLeftPanelItemData.staticPosList[index] + "_" + mountBossLeftPanelItemData.staticId;
			XmlDataParse.mInstance.ParseLinkText(text);
		}
	}

	public void ShowNormalMonster()
	{
		if (__Hotfix0_ShowNormalMonster != null)
		{
			__Hotfix0_ShowNormalMonster(this);
			return;
		}
		selectEffect_spr.gameObject.AFHide();
		int itemIndex = 0;
		// Only handbook entries with _type 0 are listed, and each gets one row holding all of its
		// spawn points on this map.
		foreach (handbook_seedeDB value in JsonDB.handbook_seedeDBDict.Values)
		{
			if (value._type != 0)
			{
				continue;
			}
			string[] array = value._pos.Split(';');
			if (array.Length == 0)
			{
				continue;
			}
			List<string> list = new List<string>();
			bool flag = false;
			for (int i = 0; i < array.Length; i++)
			{
				string[] array2 = array[i].ToString().Split('_');
				// Each part must have at least three '_' pieces: map id, then two position pieces.
				// For "mapA_12_34" on map "mapA", "12_34" is stored.
				if (array2.Length <= 2)
				{
					continue;
				}
				// Valid parts on another map are skipped, so every spawn on the current map is
				// kept.
				if (!Global.mInterClient.mMap.mMap_ID.Equals(array2[0]))
				{
					continue;
				}
				flag = true;
				// The pool is checked once per matching spawn but filled once per entry, so index
				// itemIndex is guaranteed to exist before SetStaticInfo.
				if (itemIndex < cacheItems.Count)
				{
					cacheItems[itemIndex].gameObject.AFShow();
				}
				else
				{
					MountBossLeftPanelItemData item = Global.AddWidget<MountBossLeftPanelItemData>(itemsParent_grid.transform, MountBossLeftPanelItem_pref);
					cacheItems.Add(item);
				}
				list.Add(array2[1] + "_" + array2[2]);
			}
			// Entries with no spawn on this map consume no row, so itemIndex counts only filled
			// rows.
			if (flag)
			{
				cacheItems[itemIndex].SetStaticInfo(value._monid, value._name, value._lv, list);
				itemIndex++;
			}
		}
		// Rows beyond the last filled index are hidden, not destroyed, so a later fill can reuse
		// them.
		if (itemIndex < cacheItems.Count)
		{
			for (int j = itemIndex; j < cacheItems.Count; j++)
			{
				cacheItems[j].gameObject.AFHide();
			}
		}
		itemsParent_grid.Reposition();
	}

	public void FreshPanel(SelfCommonBoss.S_C_LeadPanleInfo msg)
	{
		if (__Hotfix0_FreshPanel != null)
		{
			__Hotfix0_FreshPanel(this, msg);
		}
		else if (msg != null)
		{
			// Current and max fatigue are packed as "cur;max", which SetFatigueData splits back
			// apart.
			SetFatigueData(StringHelper.BuildString(msg.nCurWeary, ";", msg.nMaxWeary));
			FreshBoosUI(msg);
		}
	}

	private void SetFatigueData(string strWeary)
	{
		if (__Hotfix0_SetFatigueData != null)
		{
			__Hotfix0_SetFatigueData(this, strWeary);
			return;
		}
		// The flag is cleared before parsing, so a malformed string with not exactly two parts
		// leaves it false and the label unchanged.
		isMaxFatigue = false;
		string[] array = strWeary.Split(';');
		if (array.Length != 2)
		{
			return;
		}
		int fatigue = StringExpand.AFToInt(array[0]);
		int maxFatigue = StringExpand.AFToInt(array[1]);
		if (fatigue > 0)
		{
			if (Global.mInterClient.mMap.mMap_ID.Contains("shenliboss"))
			{
				fatigue_lbl.text = Global.GetTip("M_B_L_P_D_1", fatigue, maxFatigue);
			}
			else
			{
				fatigue_lbl.text = Global.GetTip("TIP_MOUNTBOSSLEFTPANEL_FATIGUEDEFAULT", fatigue, maxFatigue);
			}
			// For example, "5;5" sets isMaxFatigue. "0;0" does not, because a zero or negative
			// count takes the zero-text branch.
			if (fatigue >= maxFatigue)
			{
				isMaxFatigue = true;
			}
		}
		else if (Global.mInterClient.mMap.mMap_ID.Contains("shenliboss"))
		{
			fatigue_lbl.text = Global.GetTip("M_B_L_P_D_2", fatigue, maxFatigue);
		}
		else
		{
			fatigue_lbl.text = Global.GetTip("TIP_MOUNTBOSSLEFTPANEL_FATIGUEZERO", fatigue, maxFatigue);
		}
	}

	private void FreshBoosUI(SelfCommonBoss.S_C_LeadPanleInfo msg)
	{
		if (__Hotfix0_FreshBoosUI != null)
		{
			__Hotfix0_FreshBoosUI(this, msg);
			return;
		}
		// Sorts the message's own list in place by ascending nBossID, so row order is stable
		// across refreshes.
		msg.leadPanleInfo.Sort(ComparedMountBoss);
		for (int i = 0; i < msg.leadPanleInfo.Count; i++)
		{
			MountBossLeftPanelItemData mountBossLeftPanelItemData;
			if (cacheItems.Count > i)
			{
				mountBossLeftPanelItemData = cacheItems[i];
				if (!mountBossLeftPanelItemData.gameObject.activeSelf)
				{
					mountBossLeftPanelItemData.gameObject.AFShow();
				}
			}
			else
			{
				mountBossLeftPanelItemData = Global.AddWidget<MountBossLeftPanelItemData>(itemsParent_grid.transform, MountBossLeftPanelItem_pref);
				cacheItems.Add(mountBossLeftPanelItemData);
			}
			// SetInfo restarts the row's countdown and replaces any static data left from
			// ShowNormalMonster.
			mountBossLeftPanelItemData.SetInfo(msg.leadPanleInfo[i]);
		}
		if (msg.leadPanleInfo.Count < cacheItems.Count)
		{
			for (int j = msg.leadPanleInfo.Count; j < cacheItems.Count; j++)
			{
				cacheItems[j].gameObject.AFHide();
			}
		}
		itemsParent_grid.Reposition();
		// Auto-click runs after Reposition, so the scroll value computed later uses final row
		// positions.
		AutoClickItem();
	}

	private void AutoClickItem()
	{
		if (__Hotfix0_AutoClickItem != null)
		{
			__Hotfix0_AutoClickItem(this);
			return;
		}
		// cachedMountBossId 0 means no pending request.
		if (!(BossAttertionNoticeTipData.Instance != null) || BossAttertionNoticeTipData.Instance.cachedMountBossId == 0)
		{
			return;
		}
		foreach (MountBossLeftPanelItemData cacheItem in cacheItems)
		{
			// Matching uses the config's _bossId, and only rows active after this fill are
			// considered.
			if (cacheItem.gameObject.activeSelf && !(cacheItem.mDB == null) && cacheItem.mDB._bossId == BossAttertionNoticeTipData.Instance.cachedMountBossId)
			{
				if (waitClickItem != null)
				{
					StopCoroutine(waitClickItem);
				}
				// StartCoroutine cannot run on an inactive object, so the click is skipped while
				// hidden. The cached id is still cleared, so each request is used at most once.
				if (base.gameObject.activeInHierarchy)
				{
					waitClickItem = StartCoroutine(WaitClickItem(cacheItem));
				}
				BossAttertionNoticeTipData.Instance.cachedMountBossId = 0;
				break;
			}
		}
	}

	private IEnumerator WaitClickItem(MountBossLeftPanelItemData itemData)
	{
		if (__Hotfix0_WaitClickItem != null)
		{
			return __Hotfix0_WaitClickItem(this, itemData);
		}
		return WaitClickItemRoutine(itemData);
	}

	private IEnumerator WaitClickItemRoutine(MountBossLeftPanelItemData itemData)
	{
		// The delay gives the grid time to settle before the click and the scroll.
		yield return WaitForSecondsCache.WaitForSeconds_1;
		OnClickLabel(itemData);
		// The scroll view is taken from the scroll bar's parent, and the bar value is set so that
		// the clicked row is in view.
		scrollBar_sbar.value = Global.GetScrollBarValue(itemsParent_grid, scrollBar_sbar.transform.parent.GetComponent<UIScrollView>(), itemData.transform);
	}

	public void FreshSingleBossInfo(SelfCommonBoss.S_C_LeadPanleInfo msg)
	{
		if (__Hotfix0_FreshSingleBossInfo != null)
		{
			__Hotfix0_FreshSingleBossInfo(this, msg);
		}
		else
		{
			if (msg == null)
			{
				return;
			}
			// Only the fatigue label is updated. The boss rows are left as they are.
			SetFatigueData(StringHelper.BuildString(msg.nCurWeary, ";", msg.nMaxWeary));
		}
	}

	private int ComparedMountBoss(SelfCommonBoss.BossInfoStu left, SelfCommonBoss.BossInfoStu right)
	{
		if (__Hotfix0_ComparedMountBoss != null)
		{
			return __Hotfix0_ComparedMountBoss(this, left, right);
		}
		// Explicit comparisons avoid the overflow that subtracting two ints could cause. Equal ids
		// return 0, and List.Sort may then order them either way.
		if (left.nBossID < right.nBossID)
		{
			return -1;
		}
		if (left.nBossID > right.nBossID)
		{
			return 1;
		}
		return 0;
	}

	public MountBossLeftPanelData()
	{
		// The pool is created before the hotfix constructor runs, so cacheItems is non-null in
		// every method.
		cacheItems = new List<MountBossLeftPanelItemData>();
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor(this);
		}
	}
}
