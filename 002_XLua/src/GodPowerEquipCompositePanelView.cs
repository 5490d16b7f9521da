/*
 * A Unity panel for upgrading god-power equipment by combining a main item with up to three
 * consumed bag items. Picking a position tab rebuilds the left list of worn items, plus matching
 * bag items when the bag checkbox is on. Picking a row fills the right side with the item, its
 * result, its costs and the three consume slots. Chosen slots are recorded in selectPos, which
 * sets the shown success rate and the positions sent in the upgrade request. The server reply is
 * dispatched back, and the panel then rebuilds the list and red points and reselects the upgraded
 * row.
 */
using DataLibrary;
using GodPowerEquip;
using InterMsg;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class GodPowerEquipCompositePanelView : MonoBehaviour
{
	public UISprite eff_spr;
	public GameObject price_go;
	public Transform pop_tf;
	public UILabel none_lbl;
	public UILabel needPower_lbl;
	public GameObject rightUI_go;
	public Transform noEquipTips_tf;
	public GameObject cannotUpTips_go;
	public GameObject upPhaseMaxLv_go;
	public Transform type_tf;
	public Transform itemSelect_tf;
	public UIScrollView item_sv;
	public UIGrid item_grid;
	public GameObject up_go;
	public UILabel up_lbl;
	public GameObject upUp_go;
	public GameObject select_go;
	public GameObject selectUp_go;
	public UILabel select_lbl;
	public GameObject succHelp_go;
	public UILabel succRate_lbl;
	public UISprite priceIcon_spr;
	public UILabel price_lbl;
	public Transform needItem_tf;
	public Transform item3_tf;
	public Transform item2_tf;
	public Transform item1_tf;
	public Transform next_tf;
	public GameObject mainEquip_go;
	public Transform main_tf;
	public GameObject light_go;
	public GameObject show_go;
	public GameObject showGou_go;
	public GameObject help_go;
	public GameObject GodPowerEquipUpItem_pref;
	public GameObject GodPowerEquipUpPhaseAttr_pref;
	public GameObject GPTypeBtnItem_pref;
	public GameObject gPComItem_pref;
	/// <summary>
	/// Count of other matching bag items an item needs before it gets a red point; SetAllRp resets
	/// it for each item it checks.
	/// </summary>
	private int needNum = 1;
	private int showSubId = 1;
	private GPTypeBtnItemView selectType;
	private GodPowerEquipPanelLogic godPowerEquipLogic;
	private int curSystemID;
	/// <summary>
	/// Keyed by position, mirroring upPhaseRPDic, but read only by UpdateEquipUpPhaseRedPoint.
	/// </summary>
	private Dictionary<int, GodPowerEquipUpItemData> leftItemDic = new Dictionary<int, GodPowerEquipUpItemData>();
	/// <summary>
	/// Visible left rows in display order: worn items first, then bag items when they are shown.
	/// </summary>
	private List<GodPowerEquipUpItemData> leftItemList = new List<GodPowerEquipUpItemData>();
	private GodPowerEquipUpItemData lastSelectLeftItem;
	private int curSelectTag;
	private PubItemView upPhaseLeftItemData;
	private PubItemView upPhaseRightItemData;
	private List<PubItemView> upPhaseConsumeItemDataList = new List<PubItemView>();
	private Dictionary<int, bool> upPhaseRPDic = new Dictionary<int, bool>();
	private Dictionary<int, bool> tagRPDic = new Dictionary<int, bool>();
	private bool upPhaseEnoughMatNum;
	private bool isShowBagItem;
	private List<gPComItemView> comList = new List<gPComItemView>();
	private List<Transform> comParentList = new List<Transform>();
	private gPComItemView mainItemView;
	private gPComItemView nextItemView;
	private gPComItemView otherItemView;
	private List<InterItem> equipInBagList = new List<InterItem>();
	private gPCanUseEquipPanelView canUseView;
	private gPComItemView addView;
	/// <summary>
	/// Consume slot index (0–2) mapped to the bag position of the item placed in that slot; its
	/// values become nConsumePos in the upgrade request.
	/// </summary>
	private Dictionary<int, int> selectPos = new Dictionary<int, int>();
	/// <summary>
	/// Success rates by number of filled slots, taken from the selected item's config in
	/// SetRightUI.
	/// </summary>
	private DBVector2[] rateDBArr;
	/// <summary>
	/// Number of visible left rows, as set by SetNullUI; callers test it before touching
	/// leftItemList[0].
	/// </summary>
	private int haveNum;
	private Coroutine delayShowResultCor;
	private DBVector2[] otherItemInfo;
	private InterItem otherItem;
	/// <summary>
	/// Shared config row 1; its position-name list drives the tag buttons and the tag red-point
	/// keys.
	/// </summary>
	private GodPowerEquipPublicDB pubDB;
	private string[] posName;

	private void AddUIListeners()
	{
		UIEventListener.Get(up_go).onClick = UpClick;
		UIEventListener.Get(select_go).onClick = SelectClick;
		UIEventListener.Get(succHelp_go).onClick = SuccHelpClick;
		UIEventListener.Get(show_go).onClick = ShowClick;
		UIEventListener.Get(help_go).onClick = HelpClick;
	}

	private void AddListeners()
	{
		godPowerEquipLogic = ModelManager.Instance.Get<GodPowerEquipPanelLogic>();
		MsgDispatch.AddListener((object)1000003, (Action<object>)Process_Item_Change);
		MsgDispatch.AddListener((object)"GodPowerEquipPanelLogic_UpPanelClickLeftItem", (Action<object>)ClickLeftItem);
		MsgDispatch.AddListener((object)"GodPower_SelectTypeBtn", (Action<object>)SelctTypeBtn);
		MsgDispatch.AddListener((object)"GodPower_ComItemAddBtn", (Action<object>)OnClickAddBtn);
		MsgDispatch.AddListener((object)"GodPower_SelceCanUseComItem", (Action<object>)UpdateComItem);
		MsgDispatch.AddListener((object)"GodPowerEquipPanelLogic_UpdateUpgradeSuccData", (Action<object>)UpdateUpPhaseData);
	}

	private void RemoveListeners()
	{
		MsgDispatch.RemoveListener((object)1000003, (Action<object>)Process_Item_Change);
		MsgDispatch.RemoveListener((object)"GodPowerEquipPanelLogic_UpPanelClickLeftItem", (Action<object>)ClickLeftItem);
		MsgDispatch.RemoveListener((object)"GodPower_SelectTypeBtn", (Action<object>)SelctTypeBtn);
		MsgDispatch.RemoveListener((object)"GodPower_ComItemAddBtn", (Action<object>)OnClickAddBtn);
		MsgDispatch.RemoveListener((object)"GodPower_SelceCanUseComItem", (Action<object>)UpdateComItem);
		MsgDispatch.RemoveListener((object)"GodPowerEquipPanelLogic_UpdateUpgradeSuccData", (Action<object>)UpdateUpPhaseData);
	}

	private void SetComParentTf()
	{
		comParentList.Add(item1_tf);
		comParentList.Add(item2_tf);
		comParentList.Add(item3_tf);
	}

	/// <summary>
	/// Handles the upgrade result. The list and red points are rebuilt first, so the rows found
	/// below are fresh. When nFlag is 1 the effect plays: it is loaded on first use and hidden then
	/// shown on later uses. The delayed refresh is restarted, so only the latest result gets
	/// applied.
	/// </summary>
	private void UpdateUpPhaseData(object param)
	{
		S_C_EquipUpGrageSucc aRetMsg = param as S_C_EquipUpGrageSucc;
		LoadLeftEquipNew();
		SetAllRp();
		if (aRetMsg.nFlag == 1)
		{
			if (eff_spr.transform.childCount == 0)
			{
				Global.LoadEffect("zhuangbei_hecheng_effect", eff_spr, null, true);
			}
			else
			{
				GameObjectExpand.AFHideShow(eff_spr.gameObject);
			}
			if (delayShowResultCor != null)
			{
				StopCoroutine(delayShowResultCor);
			}
			delayShowResultCor = StartCoroutine(DelayShowResult(aRetMsg.nPos));
		}
		else
		{
			// For other results the row at the requested position is reselected and scrolled into
			// view; ret stays 0 when no row matches.
			int ret = 0;
			for (int i = 0; i < leftItemList.Count; i++)
			{
				if (leftItemList[i].Position == aRetMsg.nPos)
				{
					ClickLeftItem(leftItemList[i]);
					ret = i;
					break;
				}
			}
			if (ret == 0 && haveNum > 0)
			{
				ClickLeftItem(leftItemList[0]);
			}
			item_sv.verticalScrollBar.value = Global.GetScrollBarValue(item_grid, item_sv, leftItemList[ret].transform);
			item_sv.UpdatePosition();
		}
	}

	/// <summary>
	/// Runs after a cached delay so the effect can play before the right side and red points
	/// change. The row at the upgraded position is then reselected and scrolled into view.
	/// </summary>
	private IEnumerator DelayShowResult(int pos)
	{
		yield return WaitForSecondsCache.WaitForSeconds_1_5;
		SetRightUI(lastSelectLeftItem.Position);
		SetAllRp();
		for (int i = 0; i < leftItemList.Count; i++)
		{
			if (leftItemList[i].Position == pos)
			{
				ClickLeftItem(leftItemList[i]);
				item_sv.verticalScrollBar.value = Global.GetScrollBarValue(item_grid, item_sv, leftItemList[i].transform);
				item_sv.UpdatePosition();
			}
		}
	}

	/// <summary>
	/// Item-change messages marked with clientmsg 1 are ignored. Any other change rebuilds the list
	/// and red points and scrolls the list back to the top.
	/// </summary>
	private void Process_Item_Change(object param)
	{
		Dictionary<string, int> dic = (Dictionary<string, int>)param;
		if (dic.ContainsKey("clientmsg") && dic["clientmsg"] == 1)
		{
			return;
		}
		int pos = dic["position"];
		LoadLeftEquipNew();
		SetAllRp();
		item_sv.ResetPosition();
	}

	/// <summary>
	/// Selecting a row clears every consume choice and the pending extra item. It moves the
	/// selection marker under the row by reparenting it and resetting its local transform. It then
	/// refreshes the right side and resets the three slots to their add state, so SetDownUI shows
	/// 0%.
	/// </summary>
	private void ClickLeftItem(object param)
	{
		if (lastSelectLeftItem != null)
		{
			lastSelectLeftItem.Select = false;
		}
		selectPos.Clear();
		otherItemInfo = null;
		otherItem = null;
		lastSelectLeftItem = (GodPowerEquipUpItemData)param;
		lastSelectLeftItem.Select = true;
		GameObjectExpand.AFHide(itemSelect_tf.gameObject);
		itemSelect_tf.parent = lastSelectLeftItem.transform;
		itemSelect_tf.AFReset();
		GameObjectExpand.AFShow(itemSelect_tf.gameObject);
		SetRightUI(lastSelectLeftItem.Position);
		CreateDownItem();
		SetDownUI();
	}

	/// <summary>
	/// Each flag starts true when the config lists no cost of that kind. Otherwise it is true only
	/// if the bag holds enough. When the item consumes its own type and itself sits in the bag, the
	/// required count doubles. For example, consume value 2 then needs 4 in the bag.
	/// </summary>
	private bool CheckMoneyOrOther(GodPowerEquipConfigDB configDB, InterItem it)
	{
		bool needMoney = (configDB._upGradeConsumeMoney.Length == 0) ? true : false;
		bool needItem = (configDB._upGradeConsume.Length == 0) ? true : false;
		int haveNum;
		if (!needItem)
		{
			int needCount = configDB._upGradeConsume[0]._value;
			haveNum = InterItemDef.GetItemNumInBag(configDB._upGradeConsume[0]._key);
			if (InterItemDef.IsGodPowerEquip(configDB._upGradeConsume[0]._key) && Global.mInterClient.BagItemDic.ContainsKey(it.mPosition) && it.mTypeID == configDB._upGradeConsume[0]._key)
			{
				needCount += configDB._upGradeConsume[0]._value;
			}
			needItem = (haveNum >= needCount);
		}
		if (!needMoney)
		{
			haveNum = configDB._upGradeConsumeMoney[0]._value;
			needMoney = InterItemDef.GetItemNumInBag(configDB._upGradeConsumeMoney[0]._key) >= haveNum;
		}
		return needMoney && needItem;
	}

	/// <summary>
	/// Recomputes every red point from scratch: all tags are cleared, then each non-depot god-power
	/// item of the character is rechecked. It reads equipInBagList, so it must run after
	/// CheckBagEquip; each caller calls LoadLeftEquipNew just before it.
	/// </summary>
	private void SetAllRp()
	{
		bool haveEqu = false;
		ResetTagRp();
		if (godPowerEquipLogic != null && godPowerEquipLogic.godPowerEquipData != null)
		{
			foreach (object item in Global.mInterClient.mMainCharacter.mItems.Values)
			{
				InterItem it = item as InterItem;
				if (InterItemDef.IsDepotPos(it.mPosition) || !InterItemDef.IsGodPowerEquip(it.mTypeID))
				{
					continue;
				}
				needNum = 1;
				GodPowerEquipConfigDB godPowerEquipConfigDB = JsonDB.Get_GodPowerEquipConfigDB(it.mTypeID);
				haveEqu = false;
				if (upPhaseRPDic.ContainsKey(it.mPosition))
				{
					upPhaseRPDic[it.mPosition] = false;
				}
				else
				{
					upPhaseRPDic.Add(it.mPosition, false);
				}
				// Items with no config, no next equipment, unmet costs or too little god power
				// keep their red point off.
				if (godPowerEquipConfigDB == null || godPowerEquipConfigDB._getEqpId <= 0 || !CheckMoneyOrOther(godPowerEquipConfigDB, it) || godPowerEquipLogic.godPowerEquipData.nGodPowerValue < godPowerEquipConfigDB._upGradeNeedGodPowerVal)
				{
					continue;
				}
				if (godPowerEquipConfigDB._upGradeConsume.Length != 0 && InterItemDef.IsGodPowerEquip(godPowerEquipConfigDB._upGradeConsume[0]._key))
				{
					if (it.mTypeID == godPowerEquipConfigDB._upGradeConsume[0]._key)
					{
						needNum += godPowerEquipConfigDB._upGradeConsume[0]._value;
					}
				}
				int haveCount = 0;
				int phase = 0;
				int phase_grade = 0;
				itemdefDB itemDB = JsonDB.Get_itemdefDB(it.mTypeID);
				// Sub types pack two parts as hundreds and remainder. For example, 7603 gives 76
				// and 3; only the remainder must match to count as the same kind.
				int type1 = it.mSubType / 100;
				int typeId2 = it.mSubType - type1 * 100;
				if (itemDB != null)
				{
					phase = itemDB._phase;
					phase_grade = itemDB._phase_grade;
					for (int i = 0; i < equipInBagList.Count; i++)
					{
						if (it.mPosition != equipInBagList[i].mPosition)
						{
							itemdefDB itemDB2 = JsonDB.Get_itemdefDB(equipInBagList[i].mTypeID);
							int type2 = equipInBagList[i].mSubType / 100;
							int typeId3 = equipInBagList[i].mSubType - type2 * 100;
							// Other bag items with the same phase, phase grade and kind count
							// toward needNum. Once reached, the item's position and its kind's tag
							// light up.
							if (itemDB2._phase == phase && itemDB2._phase_grade == phase_grade && typeId3 == typeId2)
							{
								haveCount++;
							}
							if (haveCount >= needNum)
							{
								haveEqu = true;
								upPhaseRPDic[it.mPosition] = true;
								int type3 = itemDB._sub_type / 100;
								int typeId = itemDB._sub_type - type3 * 100;
								if (!tagRPDic.ContainsKey(typeId))
								{
									break;
								}
								tagRPDic[typeId] = true;
								break;
							}
						}
					}
				}
			}
		}
		UpdateTagRedPoint();
		GetRedPoint();
	}

	private void GetRedPoint()
	{
		for (int i = 0; i < leftItemList.Count; i++)
		{
			GodPowerEquipUpItemData item = leftItemList[i];
			if (upPhaseRPDic.ContainsKey(item.Position))
			{
				item.UpdateRedPoint(upPhaseRPDic[item.Position]);
			}
		}
	}

	/// <summary>
	/// Tab child i maps to tag key i + 1, so it relies on the children being in the order
	/// CreatePosTypeBtn created them.
	/// </summary>
	private void UpdateTagRedPoint()
	{
		for (int i = 0; i < type_tf.childCount; i++)
		{
			GPTypeBtnItemView typeBtn = type_tf.GetChild(i).GetComponent<GPTypeBtnItemView>();
			if (tagRPDic.ContainsKey(i + 1))
			{
				typeBtn.SetRp(tagRPDic[i + 1]);
			}
		}
	}

	/// <summary>
	/// A null argument reapplies the current tab. Switching to a tab with a different subSystemId
	/// drops the selected row, so SetNullUI then selects the first row.
	/// </summary>
	private void SelctTypeBtn(object param = null)
	{
		if (param == null && selectType != null)
		{
			SelctTypeBtn(selectType);
			return;
		}
		GPTypeBtnItemView gPTypeBtnItemView = param as GPTypeBtnItemView;
		if (selectType != null && curSystemID != gPTypeBtnItemView.subSystemId)
		{
			selectType.SetUnSelectUI();
			lastSelectLeftItem = null;
		}
		selectType = gPTypeBtnItemView;
		selectType.SetSelectUI();
		curSystemID = selectType.subSystemId;
		LoadLeftEquipNew();
		SetAllRp();
	}

	/// <summary>
	/// Rebuilds the left list, reusing grid children by index and creating new ones only when the
	/// grid runs short.
	/// </summary>
	private void LoadLeftEquipNew()
	{
		haveNum = 0;
		int index = 0;
		leftItemList.Clear();
		int playLv = Global.mInterClient.mMainCharacter.mLevel;
		foreach (GodPowerSubSystemDB subDB in JsonDB.GodPowerSubSystemDBDict.Values)
		{
			if (playLv < subDB._openNeedPlyLevel)
			{
				continue;
			}
			// The equip slot is derived from the encoded sub type. For example, sub-system 1 on
			// tab 3 gives (1 + 75) * 100 + 3 = 7603, which UpClick decodes back to 1.
			int pos = InterItemDef.GetGodPowerEquipPos((subDB._subSystemId + 75) * 100 + curSystemID);
			if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(pos))
			{
				GodPowerEquipUpItemData upData = null;
				if (index >= item_grid.transform.childCount)
				{
					upData = Global.AddWidget<GodPowerEquipUpItemData>(item_grid.transform, GodPowerEquipUpItem_pref);
				}
				else
				{
					upData = item_grid.transform.GetChild(index).GetComponent<GodPowerEquipUpItemData>();
					GameObjectExpand.AFShow(upData.gameObject);
				}
				// Worn rows get their 1-based row number; bag rows added later all get 11.
				upData.InitData(index + 1, pos, curSystemID);
				leftItemList.Add(upData);
				index++;
			}
		}
		item_grid.Reposition();
		CheckBagEquip();
		// Both branches end in SetNullUI with the total row count, which hides unused grid
		// children.
		if (isShowBagItem)
		{
			CreateLeftEquipItem(index);
		}
		else
		{
			SetNullUI(index);
		}
	}

	private void LoadLeftEquip()
	{
	}

	private void CheckBagEquip()
	{
		equipInBagList.Clear();
		foreach (InterItem value in Global.mInterClient.BagItemDic.Values)
		{
			if (InterItemDef.IsGodPowerEquip(value.mTypeID) && JsonDB.Get_itemdefDB(value.mTypeID) != null)
			{
				equipInBagList.Add(value);
			}
		}
	}

	/// <summary>
	/// Appends matching bag items after the worn rows, starting at grid index num. They are sorted
	/// by quality, then level, then phase grade, each descending, and kept only when their kind
	/// equals the current tab.
	/// </summary>
	private void CreateLeftEquipItem(int num)
	{
		int index = num;
		equipInBagList.Sort(SortEquipItem);
		for (int i = 0; i < equipInBagList.Count; i++)
		{
			InterItem inter = equipInBagList[i];
			itemdefDB itemdef = JsonDB.Get_itemdefDB(inter.mTypeID);
			int type1 = itemdef._sub_type / 100;
			int typeId1 = itemdef._sub_type - type1 * 100;
			if (typeId1 == curSystemID)
			{
				GodPowerEquipUpItemData upData = null;
				if (index >= item_grid.transform.childCount)
				{
					upData = Global.AddWidget<GodPowerEquipUpItemData>(item_grid.transform, GodPowerEquipUpItem_pref);
				}
				else
				{
					upData = item_grid.transform.GetChild(index).GetComponent<GodPowerEquipUpItemData>();
					GameObjectExpand.AFShow(upData.gameObject);
				}
				upData.InitData(11, inter.mPosition, curSystemID);
				leftItemList.Add(upData);
				index++;
			}
		}
		SetNullUI(index);
	}

	/// <summary>
	/// When rows exist and none is selected, the first is selected. With no rows the right side is
	/// replaced by a tip. Grid children beyond showNum are hidden and not destroyed, so later
	/// rebuilds can reuse them.
	/// </summary>
	private void SetNullUI(int showNum)
	{
		haveNum = showNum;
		if (showNum > 0)
		{
			if (lastSelectLeftItem == null)
			{
				ClickLeftItem(leftItemList[0]);
			}
		}
		else
		{
			SetNone(true, Global.GetTip("E_dress_equip"));
		}
		for (int i = showNum; i < item_grid.transform.childCount; i++)
		{
			GameObjectExpand.AFHide(item_grid.transform.GetChild(i).gameObject);
		}
		item_grid.Reposition();
		item_sv.ResetPosition();
	}

	/// <summary>
	/// Fills the right side for the item at pos and does nothing when the character no longer holds
	/// it. The three item views are each created once and then reused.
	/// </summary>
	private void SetRightUI(int pos)
	{
		if (!Global.mInterClient.mMainCharacter.mItems.ContainsKey(pos))
		{
			return;
		}
		InterItem item = Global.mInterClient.mMainCharacter.mItems[pos] as InterItem;
		if (mainItemView == null)
		{
			mainItemView = Global.AddWidget<gPComItemView>(main_tf, gPComItem_pref);
		}
		mainItemView.SetInfo(item.mTypeID, 1, item);
		GodPowerEquipConfigDB configDB = JsonDB.Get_GodPowerEquipConfigDB(item.mTypeID);
		if (configDB == null)
		{
			return;
		}
		rateDBArr = configDB._upGradeConsumeEqpSuccRate;
		SetPrice(configDB._upGradeConsumeMoney);
		otherItemInfo = configDB._upGradeConsume;
		if (configDB._upGradeConsume.Length != 0)
		{
			int consumeNum = configDB._upGradeConsume[0]._value;
			// When the consumed type is the item's own type and the item is in the bag, one more
			// is shown, to count the item itself.
			if (configDB._upGradeConsume[0]._key == item.mTypeID && InterItemDef.IsBagPos(item.mPosition))
			{
				consumeNum++;
			}
			if (otherItemView == null)
			{
				otherItemView = Global.AddWidget<gPComItemView>(needItem_tf, gPComItem_pref);
			}
			otherItemView.SetInfo(configDB._upGradeConsume[0]._key, consumeNum, null, false, true);
		}
		else
		{
			if (otherItemView == null)
			{
				otherItemView = Global.AddWidget<gPComItemView>(needItem_tf, gPComItem_pref);
			}
			otherItemView.SetInfo(0, 1);
		}
		// A positive next id shows the upgrade target. An id of -1 shows the max-level tip, and
		// any other value shows a different tip; both tips hide the upgrade UI.
		if (configDB._getEqpId > 0)
		{
			if (configDB._upGradeNeedGodPowerVal > 0)
			{
				needPower_lbl.text = Global.GetTip("P&G_P_E_U_P_P&12", (object)configDB._upGradeNeedGodPowerVal);
			}
			else
			{
				needPower_lbl.text = "";
			}
			if (nextItemView == null)
			{
				nextItemView = Global.AddWidget<gPComItemView>(next_tf, gPComItem_pref);
			}
			nextItemView.SetInfo(configDB._getEqpId);
			SetNone(false);
		}
		else if (configDB._getEqpId == -1)
		{
			SetNone(true, Global.GetTip("TreasureMaxLv"));
		}
		else
		{
			SetNone(true, Global.GetTip("P&G_P_E_P&7"));
		}
	}

	/// <summary>
	/// Shows the first cost entry as an icon name and amount, and hides the price block when there
	/// is no cost.
	/// </summary>
	private void SetPrice(DBVector2[] arr = null)
	{
		if (arr.Length != 0)
		{
			priceIcon_spr.spriteName = arr[0]._key.ToString();
			price_lbl.text = arr[0]._value.ToString();
		}
		price_go.SetActive((arr.Length != 0) ? true : false);
	}

	private void SetNone(bool isShow, string str = "")
	{
		if (isShow)
		{
			GameObjectExpand.AFShow(noEquipTips_tf.gameObject);
			GameObjectExpand.AFHide(rightUI_go.gameObject);
			none_lbl.text = str;
		}
		else
		{
			GameObjectExpand.AFHide(noEquipTips_tf.gameObject);
			GameObjectExpand.AFShow(rightUI_go.gameObject);
		}
	}

	/// <summary>
	/// Makes sure the three slots under item1–item3 exist and resets each to its add state with its
	/// index. That index later keys selectPos.
	/// </summary>
	private void CreateDownItem()
	{
		for (int i = 0; i < comParentList.Count; i++)
		{
			gPComItemView gPComItemView;
			if (i >= comList.Count)
			{
				gPComItemView = Global.AddWidget<gPComItemView>(comParentList[i], gPComItem_pref);
				comList.Add(gPComItemView);
			}
			else
			{
				gPComItemView = comList[i];
			}
			gPComItemView.SetAdd(isShow: true, i);
		}
	}

	/// <summary>
	/// Lists bag items that can fill a slot. A candidate is not already chosen, is not the main
	/// item itself, and matches its phase, phase grade and kind.
	/// </summary>
	private List<InterItem> CheckCanAdd()
	{
		List<InterItem> ret = new List<InterItem>();
		otherItem = null;
		if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(lastSelectLeftItem.Position))
		{
			InterItem it = Global.mInterClient.mMainCharacter.mItems[lastSelectLeftItem.Position] as InterItem;
			int phase = 0;
			int phase_grade = 0;
			int type1 = it.mSubType / 100;
			int typeId1 = it.mSubType - type1 * 100;
			itemdefDB itemDB = JsonDB.Get_itemdefDB(it.mTypeID);
			if (itemDB != null)
			{
				phase = itemDB._phase;
				phase_grade = itemDB._phase_grade;
				for (int i = 0; i < equipInBagList.Count; i++)
				{
					int type2 = equipInBagList[i].mSubType / 100;
					int typeId2 = equipInBagList[i].mSubType - type2 * 100;
					itemDB = JsonDB.Get_itemdefDB(equipInBagList[i].mTypeID);
					if (!selectPos.ContainsValue(equipInBagList[i].mPosition) && lastSelectLeftItem.Position != equipInBagList[i].mPosition && itemDB._phase == phase && itemDB._phase_grade == phase_grade && typeId1 == typeId2)
					{
						if (otherItemInfo != null && otherItemInfo.Length != 0 && InterItemDef.IsGodPowerEquip(otherItemInfo[0]._key) && otherItemInfo[0]._key == equipInBagList[i].mTypeID && otherItem == null)
						{
							otherItem = it;
						}
						else if (typeId1 != 9 && typeId1 != 10)
						{
							if (typeId2 != 9 && typeId2 != 10)
							{
								ret.Add(equipInBagList[i]);
							}
						}
						else if (typeId2 == 9 || typeId2 == 10)
						{
							ret.Add(equipInBagList[i]);
						}
					}
				}
			}
		}
		return ret;
	}

	/// <summary>
	/// Fills only the slots still showing their add button, in slot order, from the candidate list.
	/// addIndex advances per empty slot, so slots past the end of the list stay empty.
	/// </summary>
	private void SetOneKeyUseItem()
	{
		List<InterItem> canAddList = CheckCanAdd();
		if (canAddList.Count == 0)
		{
			Global.Alert(Global.GetTip("NO_EQUIP_TIP"), false);
			return;
		}
		int addIndex = 0;
		for (int i = 0; i < comList.Count; i++)
		{
			if (comList[i].add_go.activeSelf)
			{
				if (addIndex < canAddList.Count)
				{
					comList[i].SetInfo(canAddList[addIndex].mTypeID, 1, canAddList[addIndex], checkGrey: true);
					selectPos.Add(i, canAddList[addIndex].mPosition);
				}
				addIndex++;
			}
		}
		SetDownUI();
	}

	/// <summary>
	/// Applies a pick from the popup to the slot whose add button opened it, replacing any earlier
	/// choice for that slot, then hides the popup.
	/// </summary>
	private void UpdateComItem(object param)
	{
		if (!(addView == null) && param != null)
		{
			InterItem it = param as InterItem;
			if (selectPos.ContainsKey(addView.mIndex))
			{
				selectPos[addView.mIndex] = it.mPosition;
			}
			else
			{
				selectPos.Add(addView.mIndex, it.mPosition);
			}
			addView.SetInfo(it.mTypeID, 1, it, checkGrey: true);
			if (canUseView != null)
			{
				GameObjectExpand.AFHide(canUseView.gameObject);
			}
			SetDownUI();
		}
	}

	/// <summary>
	/// The rate index is the filled count minus one, capped at the last entry. With 3 rates, 2
	/// filled gives index 1 and 5 filled gives index 2. Values are in hundredths of a percent, so
	/// 2500 shows as 25%.
	/// </summary>
	private void SetDownUI()
	{
		int index = 0;
		float successRate = 0f;
		if (selectPos.Count > 0)
		{
			index = ((selectPos.Count <= rateDBArr.Length) ? (selectPos.Count - 1) : (rateDBArr.Length - 1));
			successRate = rateDBArr[index]._value;
		}
		succRate_lbl.text = $"{successRate / 100f}%";
	}

	/// <summary>
	/// The popup is opened once under pop_tf, and its view is kept from the open callback. Later
	/// clicks reuse it by showing it again with a fresh candidate list.
	/// </summary>
	private void OnClickAddBtn(object param)
	{
		if (param != null)
		{
			addView = param as gPComItemView;
			List<InterItem> canAddList = CheckCanAdd();
			if (canUseView == null)
			{
				UIManager.GetInstance().Open("gpcanuseequippanel", canAddList, 1000, pop_tf, (GameObject go, object parame) => {
					if (go != null)
					{
						canUseView = go.GetComponent<gPCanUseEquipPanelView>();
					}
				}, false, UIManager.UILayerType.Default);
			}
			else
			{
				GameObjectExpand.AFShow(canUseView.gameObject);
				canUseView.SetInfo(canAddList);
			}
		}
	}

	/// <summary>
	/// Sorts in descending order by quality, then by required level, then by phase grade.
	/// </summary>
	private int SortEquipItem(InterItem left, InterItem right)
	{
		int ret = 0;
		itemdefDB leftIt = JsonDB.Get_itemdefDB(left.mTypeID);
		itemdefDB rightIt = JsonDB.Get_itemdefDB(right.mTypeID);
		ret = right.mQuality.CompareTo(left.mQuality);
		if (ret == 0)
		{
			ret = rightIt._need_level.CompareTo(leftIt._need_level);
		}
		if (ret == 0)
		{
			ret = rightIt._phase_grade.CompareTo(leftIt._phase_grade);
		}
		return ret;
	}

	private void UpdateEquipUpPhaseRedPoint()
	{
		foreach (KeyValuePair<int, bool> item in upPhaseRPDic)
		{
			if (leftItemDic.ContainsKey(item.Key))
			{
				leftItemDic[item.Key].UpdateRedPoint(item.Value);
			}
		}
	}

	/// <summary>
	/// One tab per entry in posName, with tag ids starting at 1. Only the first tab is
	/// auto-selected, which loads the list.
	/// </summary>
	private void CreatePosTypeBtn()
	{
		for (int i = 0; i < posName.Length; i++)
		{
			GPTypeBtnItemView gPTypeBtnItemView = Global.AddWidget<GPTypeBtnItemView>(type_tf, GPTypeBtnItem_pref);
			gPTypeBtnItemView.SetInfo(posName[i], i + 1);
			if (selectType == null)
			{
				SelctTypeBtn(gPTypeBtnItemView);
			}
		}
		UpdateTagRedPoint();
	}

	/// <summary>
	/// Sets every tag key, 1 to posName.Length, to false, so UpdateTagRedPoint finds a key for each
	/// tab.
	/// </summary>
	private void ResetTagRp()
	{
		for (int i = 0; i < posName.Length; i++)
		{
			tagRPDic[i + 1] = false;
		}
	}

	/// <summary>
	/// Adds tabs for opened sub-systems whose id does not exceed showSubId, selecting the first one
	/// added.
	/// </summary>
	private void CreateSubTypeBtn()
	{
		int playLv = Global.mInterClient.mMainCharacter.mLevel;
		foreach (GodPowerSubSystemDB subDB in JsonDB.GodPowerSubSystemDBDict.Values)
		{
			if (playLv >= subDB._openNeedPlyLevel && subDB._subSystemId <= showSubId)
			{
				GPTypeBtnItemView comTypeBtn = Global.AddWidget<GPTypeBtnItemView>(type_tf, GPTypeBtnItem_pref);
				comTypeBtn.SetInfo(subDB, 1);
				if (selectType == null)
				{
					SelctTypeBtn(comTypeBtn);
				}
			}
		}
		type_tf.GetComponent<UIGrid>().Reposition();
	}

	/// <summary>
	/// The order matters: posName must exist before the tabs are built. The slot parents and
	/// listeners are set before CreatePosTypeBtn, whose first tab selection loads the list. The bag
	/// checkbox state is read from the scene.
	/// </summary>
	private void Awake()
	{
		pubDB = JsonDB.Get_GodPowerEquipPublicDB(1);
		posName = pubDB._equipPosName.Split(new char[1] { ';' });
		SetComParentTf();
		godPowerEquipLogic = ModelManager.Instance.Get<GodPowerEquipPanelLogic>();
		isShowBagItem = showGou_go.activeInHierarchy;
		AddUIListeners();
		AddListeners();
		CreatePosTypeBtn();
	}

	/// <summary>
	/// The popup is closed only if it was ever opened, since canUseView is set only by its open
	/// callback.
	/// </summary>
	private void OnDestroy()
	{
		RemoveListeners();
		if (canUseView != null)
		{
			UIManager.GetInstance().Close("gpcanuseequippanel");
		}
	}

	/// <summary>
	/// The system id is decoded from the item's sub type, for example 7603 / 100 − 75 = 1. It is
	/// sent with the item position and every chosen consume position. The reply arrives through
	/// UpdateUpPhaseData.
	/// </summary>
	public void UpClick(GameObject go)
	{
		if (!(lastSelectLeftItem == null))
		{
			int systemId = ((InterItem)Global.mInterClient.mMainCharacter.mItems[lastSelectLeftItem.Position])._DB._sub_type / 100 - 75;
			C_S_EquipUpGrage sendMsg = new C_S_EquipUpGrage
			{
				nSystemId = systemId,
				nPos = lastSelectLeftItem.Position
			};
			foreach (int value in selectPos.Values)
			{
				sendMsg.nConsumePos.Add(value);
			}
			Global.SendLuaMsg("GodPowerEquip", 102, sendMsg);
		}
	}

	public void SelectClick(GameObject go)
	{
		SetOneKeyUseItem();
	}

	public void SuccHelpClick(GameObject go)
	{
	}

	/// <summary>
	/// Toggles the bag checkbox and reads its state back from the hierarchy. It then rebuilds the
	/// list and selects the first row, which resets the consume slots.
	/// </summary>
	public void ShowClick(GameObject go)
	{
		showGou_go.SetActive(!isShowBagItem);
		isShowBagItem = showGou_go.activeInHierarchy;
		if (selectType != null)
		{
			LoadLeftEquipNew();
		}
		if (haveNum > 0)
		{
			ClickLeftItem(leftItemList[0]);
		}
		PlaySound();
	}

	public void HelpClick(GameObject go)
	{
		Global.ShowHelp(284);
		PlaySound();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
