/*
 * Drives the equipment level-up and advancement ("phase up") panel for the main character's
 * equipped items. Init builds one entry per occupied equip slot and clicks the chosen one, and
 * SelectLevelUpEquipItem, driven by the SelectUpgradeEquipItem message, rebuilds the target item,
 * labels, consumption list and attribute comparison for the selected entry. The upgrade buttons
 * send an EquipSystem request carrying the selected slot position; a successful result plays an
 * effect and calls ItemClick on the selected entry again to refresh it. Item-change messages
 * refresh the matching slot entry and the consumption display. One-key synthesis sends fusion
 * requests for shortfalls in lvDbList, behind a confirmation that can be skipped for the rest of
 * the day through PlayerPrefs.
 */
using EquipSystem;
using LogicLibrary;
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class EquipLevelUpPanelView : CustomBehavior
{
	public UILabel phaseUp_lbl;

	public UISprite targetNameBg_spr;

	public GameObject oneKeySyntheticObj_go;

	public GameObject oneKeySynthetic_go;

	public Transform effect_tf;

	public GameObject maxLevel_go;

	public GameObject arrow_go;

	public GameObject fullLv_go;

	public GameObject levelUpPanel_go;

	public Transform noEquipItemTips_tf;

	public GameObject phaseUpConsume_go;

	public UILabel phaseUpNeedMoney_lbl;

	public UISprite phaseUpNeedMoney_spr;

	public GameObject phaseUp_go;

	public UIGrid phaseUpConsumeItem_grid;

	public Transform itemSelect_tf;

	public UIGrid equipItem_grid;

	public UILabel nextLevel_lbl;

	public UILabel curLevel_lbl;

	public UIGrid attrItem_grid;

	public GameObject levelUpConsume_go;

	public UILabel lvUpNeedMoney_lbl;

	public UISprite lvUpNeedMoneyIcon_spr;

	public UILabel targetName_lbl;

	public Transform targetItem_tf;

	public GameObject oneKeyLvUp_go;

	public GameObject lvUp_go;

	public UIScrollView equipItem_sv;

	public GameObject EquipUpgradeEQItem_pref;

	public GameObject CommonSingleAttrItem_pref;

	/// <summary>
	/// Set only by SelectLevelUpEquipItem; while it or its ItemIt is null, the three upgrade
	/// buttons do nothing.
	/// </summary>
	private EquipUpgradeEQItemView selectEquipItem;

	/// <summary>
	/// Created on the first selection, then reused through Create for later selections.
	/// </summary>
	private PubItemView targetItemView;

	/// <summary>
	/// Set in Awake to opaque RGB 204,141,99 and used for the level labels in plain level-up mode.
	/// </summary>
	private Color levelUpColor;

	/// <summary>
	/// Pool of consumption item views: it grows on demand, and surplus entries are hidden rather
	/// than destroyed.
	/// </summary>
	private List<PubItemView> phaseUpNeedItemList = new List<PubItemView>();

	/// <summary>
	/// Pool of attribute comparison rows, grown and hidden the same way as phaseUpNeedItemList.
	/// </summary>
	private List<CommonSingleAttrItemData> attrItemList = new List<CommonSingleAttrItemData>();

	/// <summary>
	/// Slot position to preselect; int.MaxValue means no preference, and InitEquipItem resets it to
	/// that after use.
	/// </summary>
	private int defaultPos = int.MaxValue;

	/// <summary>
	/// Caches each loaded effect by name, so later plays reuse the object instead of loading it
	/// again.
	/// </summary>
	private Dictionary<string, GameObject> effectDic = new Dictionary<string, GameObject>();

	/// <summary>
	/// Set by PhaseUpClick and cleared by the other two buttons; it decides which effect a
	/// successful result plays.
	/// </summary>
	private bool clickPhaseUp = false;

	/// <summary>
	/// PlayerPrefs key that stores the day of the year on which the one-key synthesis confirmation
	/// was suppressed.
	/// </summary>
	public const string EquipLevelUpPanel_CheckOneKey = "EquipLevelUpPanel_CheckOneKey";

	/// <summary>
	/// Checkbox state reported by the confirmation dialog through its GCallBack.
	/// </summary>
	private bool isRefreshStarCheckSelect;

	/// <summary>
	/// Cleared and refilled with the current upgrade config only in the _isUpGrade == 1 branch;
	/// one-key synthesis reads it.
	/// </summary>
	private List<EquipUpLevelDB> lvDbList = new List<EquipUpLevelDB>();

	/// <summary>
	/// Only nResult == 1 has any effect. The advancement effect also needs a selection, while the
	/// level-up effect plays unconditionally.
	/// </summary>
	private void UpdateEquipUpLevelResult(object param)
	{
		if (((S_C_EquipUpLevelResult)param).nResult == 1)
		{
			if (clickPhaseUp)
			{
				if (selectEquipItem != null)
				{
					ShowEffect("zhuangbei_shengjie_gaoji_effect");
				}
			}
			else
			{
				ShowEffect("zhuangbei_shengji_effect");
			}
			clickPhaseUp = false;
			if (selectEquipItem != null)
			{
				// Calling ItemClick on the current entry again refreshes the panel to the
				// equipment's new state.
				selectEquipItem.ItemClick(selectEquipItem.itemClick_go);
			}
		}
	}

	/// <summary>
	/// The first call starts an asynchronous load and stores the result in loadDoneAction; later
	/// calls run AFHideShow on the cached object.
	/// </summary>
	private void ShowEffect(string effect_name)
	{
		if (effectDic.ContainsKey(effect_name))
		{
			GameObjectExpand.AFHideShow(effectDic[effect_name]);
			return;
		}
		UIEffectParam uIEffectParam = new UIEffectParam();
		uIEffectParam.parentTf = effect_tf;
		uIEffectParam.uiCenterSprite = effect_tf.GetComponent<UISprite>();
		uIEffectParam.effectName = effect_name;
		uIEffectParam.loadDoneAction = delegate(GameObject go)
		{
			// If two loads for the same name overlap, only the first object to arrive is kept and
			// later ones are destroyed.
			if (!effectDic.ContainsKey(effect_name))
			{
				effectDic.Add(effect_name, go);
			}
			else
			{
				UnityEngine.Object.Destroy(go);
			}
		};
		UIEffectManager.Instance.LoadUIEffect(uIEffectParam, GarteRel.StaticData.SourceLoderType.EFECT);
	}

	/// <summary>
	/// Assigning onClick replaces any handler that was set on these buttons before.
	/// </summary>
	private void AddUIListeners()
	{
		UIEventListener.Get(oneKeyLvUp_go).onClick = OneKeyLvUpClick;
		UIEventListener.Get(lvUp_go).onClick = LvUpClick;
		UIEventListener.Get(phaseUp_go).onClick = PhaseUpClick;
		UIEventListener.Get(oneKeySynthetic_go).onClick = OneKeySyntheticClick;
	}

	private void AddListeners()
	{
		MsgDispatch.AddListener("EquipUpgradeViewData_SelectUpgradeEquipItem", SelectLevelUpEquipItem);
		MsgDispatch.AddListener("EquipUpgradeViewData_EquipUpLevelResult", UpdateEquipUpLevelResult);
		// The numeric message id 1000003 is routed to NotifyItemChange.
		MsgDispatch.AddListener(1000003, NotifyItemChange);
	}

	/// <summary>
	/// Must mirror AddListeners exactly. It runs in OnDestroy so the dispatcher stops calling into
	/// a destroyed panel.
	/// </summary>
	private void RemoveListeners()
	{
		MsgDispatch.RemoveListener("EquipUpgradeViewData_SelectUpgradeEquipItem", SelectLevelUpEquipItem);
		MsgDispatch.RemoveListener("EquipUpgradeViewData_EquipUpLevelResult", UpdateEquipUpLevelResult);
		MsgDispatch.RemoveListener(1000003, NotifyItemChange);
	}

	private void Awake()
	{
		AddUIListeners();
		AddListeners();
		levelUpColor = ColorFormatHelper.CreateColor(204, 141, 99, byte.MaxValue);
	}

	private void OnDestroy()
	{
		RemoveListeners();
	}

	/// <summary>
	/// A non-null param must be a boxed int, because the cast throws otherwise; it names the slot
	/// position to preselect.
	/// </summary>
	public override void Init(object param)
	{
		if (param != null)
		{
			defaultPos = (int)param;
		}
		InitEquipItem();
		InitGuide();
	}

	/// <summary>
	/// Walks the first 12 entries of EquipUtil.roleEquipPos and skips empty slots. The first
	/// occupied slot is selected unless a later slot equals defaultPos; for example, with A, B and
	/// C occupied and defaultPos = B, A is picked first and then B replaces it.
	/// </summary>
	private void InitEquipItem()
	{
		EquipUpgradeEQItemView equipUpgradeEQItemView = null;
		for (int i = 0; i < 12; i++)
		{
			int position = EquipUtil.roleEquipPos[i];
			if (!Global.mInterClient.mMainCharacter.mItems.ContainsKey(position))
			{
				continue;
			}
			InterMsg.InterItem item = (InterMsg.InterItem)Global.mInterClient.mMainCharacter.mItems[position];
			EquipUpgradeEQItemView equipUpgradeEQItemView2 = Global.AddWidget<EquipUpgradeEQItemView>(equipItem_grid.transform, EquipUpgradeEQItem_pref);
			equipUpgradeEQItemView2.InitItem(item, EquipUpgradeItemShowType.LevelUp);
			equipItem_grid.Reposition();
			if (equipUpgradeEQItemView == null || position == defaultPos)
			{
				equipUpgradeEQItemView = equipUpgradeEQItemView2;
			}
		}
		if (equipUpgradeEQItemView != null)
		{
			GameObjectExpand.AFShow(levelUpPanel_go);
			equipUpgradeEQItemView.ItemClick(equipUpgradeEQItemView.itemClick_go);
			// Sets the scrollbar so that the selected entry is brought into view.
			equipItem_sv.verticalScrollBar.value = Global.GetScrollBarValue(equipItem_grid, equipItem_sv, equipUpgradeEQItemView.transform);
		}
		else
		{
			// When no slot is occupied, the level-up area is hidden and a tip appears in its
			// place.
			GameObjectExpand.AFHide(levelUpPanel_go);
			Global.uiMsgReceive.AddNotEnoughTips(Global.GetTip("E_dress_equip"), noEquipItemTips_tf);
			equipItem_sv.ResetPosition();
		}
		// Reset so that a later Init without a param does not reuse the old preference.
		defaultPos = int.MaxValue;
	}

	/// <summary>
	/// Returns true as soon as any non-resource consumption in lvDbList needs more than the bag
	/// holds, for example 5 needed and 3 held. An empty list gives false.
	/// </summary>
	private bool GetOneKeySyntheticObjState()
	{
		bool result = false;
		for (int i = 0; i < lvDbList.Count; i++)
		{
			for (int j = 0; j < lvDbList[i]._upLevelConsume.Length; j++)
			{
				int key = lvDbList[i]._upLevelConsume[j]._key;
				int value = lvDbList[i]._upLevelConsume[j]._value;
				int itemNumInBag = InterMsg.InterItemDef.GetItemNumInBag(key);
				if (!InterMsg.InterItemDef.IsResourcesItem(key) && value > itemNumInBag)
				{
					result = true;
					break;
				}
			}
			if (result)
			{
				break;
			}
		}
		return result;
	}

	private void OneKeySyntheticClickEvent()
	{
		int refreshCheckValue = GetRefreshCheckValue();
		// Skips the confirmation when the day stored in PlayerPrefs equals today's DayOfYear.
		if (refreshCheckValue == DateTime.Now.DayOfYear)
		{
			OkOneKeySynthetic();
			return;
		}
		// GCallBack receives the checkbox state, and RCallBack runs the synthesis on confirm.
		TipParam value = new TipParam
		{
			Title = Global.GetTip("A_U_G_P_L_10119"),
			Text = Global.GetTip("EquipLevelUpPanel_Tip_1"),
			GCallBack = SetRefreshStarSelectCheck,
			RCallBack = OkOneKeySynthetic,
			GouFont = Global.GetTip("TIP_COMMON_NOT_LOGIN_SHOW")
		};
		MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, value);
	}

	/// <summary>
	/// Saves today's day number first if the checkbox was ticked. It then sends one fusion 101
	/// request for every non-resource consumption; the count is the shortfall clamped at zero, so 5
	/// needed with 7 held sends nNum 0.
	/// </summary>
	private void OkOneKeySynthetic()
	{
		if (isRefreshStarCheckSelect)
		{
			PlayerPrefs.SetInt("EquipLevelUpPanel_CheckOneKey", DateTime.Now.DayOfYear);
		}
		LoggerHelper.Debug("锻造==发送协议==111==一键合成");
		for (int i = 0; i < lvDbList.Count; i++)
		{
			for (int j = 0; j < lvDbList[i]._upLevelConsume.Length; j++)
			{
				int key = lvDbList[i]._upLevelConsume[j]._key;
				int value = lvDbList[i]._upLevelConsume[j]._value;
				int itemNumInBag = InterMsg.InterItemDef.GetItemNumInBag(key);
				int needNum = value - itemNumInBag;
				if (!InterMsg.InterItemDef.IsResourcesItem(key))
				{
					if (needNum < 0)
					{
						needNum = 0;
					}
					Fusionsystem.C_S_OneKeyFusion message = new Fusionsystem.C_S_OneKeyFusion();
					message.nNeedMergeItemID = key;
					message.nNum = needNum;
					LoggerHelper.Debug("锻造==发送协议==222==nNeedMergeItemID-->" + key + "==nNum-->" + needNum);
					Global.SendLuaMsg("fusion", 101, message);
				}
			}
		}
	}

	private int GetRefreshCheckValue()
	{
		return PlayerPrefs.GetInt("EquipLevelUpPanel_CheckOneKey", -1);
	}

	private void SetRefreshStarSelectCheck(bool sel)
	{
		isRefreshStarCheckSelect = sel;
	}

	/// <summary>
	/// Runs only while the EquipUpRoleMsgBtn guide step is active in this panel. If the level-up
	/// area is hidden because no equipment is worn, the guide ends; otherwise the level-up button
	/// and the window close button are registered with their actions before the guide advances.
	/// </summary>
	public void InitGuide()
	{
		GuideManagerLogic guideManagerLogic = ModelManager.Instance.Get<GuideManagerLogic>();
		if (guideManagerLogic.CheckIsGuideInPanel(GuideManagerLogic.GuideIdentify.EquipUpRoleMsgBtn))
		{
			if (!levelUpPanel_go.gameObject.activeSelf)
			{
				guideManagerLogic.EndGuide(1, 0, false);
				return;
			}
			guideManagerLogic.AddGuideAllBtnDic(10480103, lvUp_go.transform, delegate
			{
				LvUpClick(null);
			}, true);
			guideManagerLogic.AddGuideAllBtnDic(10480104, AfWindowMgrView.Instance.curWindow.afMenuBg.menuBg.close_go.transform, delegate
			{
				AfWindowMgrView.Instance.curWindow.afMenuBg.menuBg.CloseClick(null);
			}, true);
			guideManagerLogic.DoNextGuideStep();
		}
	}

	public void OneKeySyntheticClick(GameObject go)
	{
		PlaySound();
		OneKeySyntheticClickEvent();
	}

	/// <summary>
	/// PhaseUpClick and LvUpClick send identical requests with nOneKey 0; they differ only in
	/// clickPhaseUp, which picks the result effect.
	/// </summary>
	public void PhaseUpClick(GameObject go)
	{
		if (selectEquipItem != null && selectEquipItem.ItemIt != null)
		{
			clickPhaseUp = true;
			C_S_EquipUpLevel c_S_EquipUpLevel = new C_S_EquipUpLevel();
			c_S_EquipUpLevel.nEqpPos = selectEquipItem.ItemIt.mPosition;
			c_S_EquipUpLevel.nOneKey = 0;
			Global.SendLuaMsg("EquipSystem", 100, c_S_EquipUpLevel);
		}
	}

	/// <summary>
	/// The same request with nOneKey 1, marking a one-key level-up.
	/// </summary>
	public void OneKeyLvUpClick(GameObject go)
	{
		if (selectEquipItem != null && selectEquipItem.ItemIt != null)
		{
			clickPhaseUp = false;
			C_S_EquipUpLevel c_S_EquipUpLevel = new C_S_EquipUpLevel();
			c_S_EquipUpLevel.nEqpPos = selectEquipItem.ItemIt.mPosition;
			c_S_EquipUpLevel.nOneKey = 1;
			Global.SendLuaMsg("EquipSystem", 100, c_S_EquipUpLevel);
		}
	}

	public void LvUpClick(GameObject go)
	{
		if (selectEquipItem != null && selectEquipItem.ItemIt != null)
		{
			clickPhaseUp = false;
			C_S_EquipUpLevel c_S_EquipUpLevel = new C_S_EquipUpLevel();
			c_S_EquipUpLevel.nEqpPos = selectEquipItem.ItemIt.mPosition;
			c_S_EquipUpLevel.nOneKey = 0;
			Global.SendLuaMsg("EquipSystem", 100, c_S_EquipUpLevel);
		}
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	/// <summary>
	/// param must be an EquipUpgradeEQItemView. The method moves the selection marker under that
	/// entry, then returns early when the item, its item definition or its upgrade config is
	/// missing, which leaves the rest of the panel as it was.
	/// </summary>
	private void SelectLevelUpEquipItem(object param)
	{
		selectEquipItem = (EquipUpgradeEQItemView)param;
		itemSelect_tf.SetParent(selectEquipItem.transform);
		itemSelect_tf.AFReset();
		GameObjectExpand.AFHideShow(itemSelect_tf.gameObject);
		GameObjectExpand.AFHide(fullLv_go);
		InterMsg.InterItem interItem2 = selectEquipItem.ItemIt;
		if (interItem2 == null)
		{
			return;
		}
		UtilItemParam utilItemParam = new UtilItemParam();
		utilItemParam.mParent = targetItem_tf;
		utilItemParam.mTypeID = interItem2.mTypeID;
		utilItemParam.mItem = interItem2;
		if (targetItemView == null)
		{
			targetItemView = Global.uiMsgReceive.CreatPubItem(utilItemParam);
		}
		else
		{
			targetItemView.Create(utilItemParam);
		}
		itemdefDB itemdefDB = JsonDB.Get_itemdefDB(interItem2.mTypeID);
		if (itemdefDB == null)
		{
			return;
		}
		// Builds a name of the form "name（quality-colour text +grade）", where the grade part
		// appears only when _phase_grade is above 0.
		targetName_lbl.text = StringHelper.BuildString(itemdefDB._name, "（", ColorFormatHelper.GetColorNameByQuality(itemdefDB._quality), Global.GetTip("M_I_T_L_10885"), (itemdefDB._phase_grade > 0) ? StringHelper.BuildString(" +", itemdefDB._phase_grade) : "", "）");
		targetName_lbl.color = ColorFormatHelper.GetRBGColorByQuality(itemdefDB._quality);
		// The background is the label width plus 76, with a minimum of 230: a 120-wide label gives
		// 196, which becomes 230, while a 200-wide label gives 276.
		int bgWidth = targetName_lbl.width + 76;
		if (bgWidth < 230)
		{
			bgWidth = 230;
		}
		targetNameBg_spr.width = bgWidth;
		EquipUpLevelDB equipUpLevelDB = JsonDB.Get_EquipUpLevelDB(interItem2.mTypeID);
		if (equipUpLevelDB == null)
		{
			return;
		}
		// The arrow shows only when a replacement equipment id exists.
		arrow_go.SetActive(equipUpLevelDB._replaceEqpId != 0);
		itemdefDB itemdefDB2 = JsonDB.Get_itemdefDB(equipUpLevelDB._replaceEqpId);
		// Level-up mode shows the required levels. With no replacement the item is at max level:
		// the current label is centred at x 208 and the consumption list is hidden.
		if (equipUpLevelDB._isUpGrade == 0)
		{
			phaseUp_lbl.text = Global.GetTip("S_V_P_4");
			curLevel_lbl.color = levelUpColor;
			curLevel_lbl.text = StringHelper.BuildString("LV.", itemdefDB._need_level);
			if (itemdefDB2 != null)
			{
				nextLevel_lbl.color = levelUpColor;
				nextLevel_lbl.text = StringHelper.BuildString("LV.", itemdefDB2._need_level);
			}
			// One-key synthesis is always hidden in this mode.
			SettingOneKeySyntheticObjState();
			if (equipUpLevelDB._replaceEqpId == 0)
			{
				nextLevel_lbl.text = "";
				GameObjectExpand.AFHide(phaseUpConsume_go);
				curLevel_lbl.pivot = UIWidget.Pivot.Center;
				curLevel_lbl.transform.AFSetX(208f);
				GameObjectExpand.AFShow(maxLevel_go);
			}
			else
			{
				// Costs are shown only when the item's required level is below the character's
				// level; at level 30 against a required 30, fullLv_go is shown instead.
				if (itemdefDB._need_level < Global.mInterClient.mMainCharacter.mLevel)
				{
					GameObjectExpand.AFHide(fullLv_go);
					GameObjectExpand.AFShow(phaseUpConsume_go);
					int itemIndex = 0;
					bool hasMoney = false;
					// Resource costs fill the single money label, and the last one wins if there
					// are several. Other costs fill pooled views, and itemIndex counts only those.
					for (int i = 0; i < equipUpLevelDB._upLevelConsume.Length; i++)
					{
						int key = equipUpLevelDB._upLevelConsume[i]._key;
						int value = equipUpLevelDB._upLevelConsume[i]._value;
						if (InterMsg.InterItemDef.IsResourcesItem(key))
						{
							phaseUpNeedMoney_spr.spriteName = key.ToString();
							phaseUpNeedMoney_lbl.text = value.ToString();
							phaseUpNeedMoney_lbl.color = ColorFormatHelper.GetEnoughColor(InterMsg.InterItemDef.GetItemNumInBag(key) >= value);
							hasMoney = true;
							continue;
						}
						UtilItemParam utilItemParam2 = new UtilItemParam();
						utilItemParam2.mParent = phaseUpConsumeItem_grid.transform;
						utilItemParam2.mTypeID = key;
						utilItemParam2.mZipNum = value;
						utilItemParam2.ShowNumInBag = true;
						if (itemIndex >= phaseUpNeedItemList.Count)
						{
							phaseUpNeedItemList.Add(Global.uiMsgReceive.CreatPubItem(utilItemParam2));
						}
						else
						{
							GameObjectExpand.AFShow(phaseUpNeedItemList[itemIndex].gameObject);
							phaseUpNeedItemList[itemIndex].Create(utilItemParam2);
						}
						itemIndex++;
					}
					// The money label is hidden when no resource cost exists.
					phaseUpNeedMoney_lbl.gameObject.SetActive(hasMoney);
					phaseUpConsumeItem_grid.Reposition();
					// Hides pooled views left over from a previous selection that had more costs.
					for (int j = itemIndex; j < phaseUpNeedItemList.Count; j++)
					{
						GameObjectExpand.AFHide(phaseUpNeedItemList[j].gameObject);
					}
				}
				else
				{
					GameObjectExpand.AFShow(fullLv_go);
					GameObjectExpand.AFHide(phaseUpConsume_go);
				}
				GameObjectExpand.AFHide(maxLevel_go);
				curLevel_lbl.pivot = UIWidget.Pivot.Right;
				curLevel_lbl.transform.AFSetX(163f);
			}
		}
		else if (equipUpLevelDB._isUpGrade == 1)
		{
			// Advancement mode compares the current and next equipment names with their quality
			// colours and always shows the costs.
			phaseUp_lbl.text = Global.GetTip("P&E_L_U_P&7");
			GameObjectExpand.AFHide(maxLevel_go);
			curLevel_lbl.color = ColorFormatHelper.GetRBGColorByQuality(itemdefDB._quality);
			curLevel_lbl.text = StringHelper.BuildString(itemdefDB._name, " （", ColorFormatHelper.GetColorNameByQuality(itemdefDB._quality), Global.GetTip("M_I_T_L_10885"), (itemdefDB._phase_grade > 0) ? StringHelper.BuildString(" +", itemdefDB._phase_grade) : "", "）");
			if (itemdefDB2 != null)
			{
				nextLevel_lbl.color = ColorFormatHelper.GetRBGColorByQuality(itemdefDB2._quality);
				nextLevel_lbl.text = StringHelper.BuildString(itemdefDB2._name, "（", ColorFormatHelper.GetColorNameByQuality(itemdefDB2._quality), Global.GetTip("M_I_T_L_10885"), (itemdefDB2._phase_grade > 0) ? StringHelper.BuildString(" +", itemdefDB2._phase_grade) : "", "）");
			}
			curLevel_lbl.pivot = UIWidget.Pivot.Right;
			curLevel_lbl.transform.AFSetX(163f);
			GameObjectExpand.AFShow(phaseUpConsume_go);
			// Hidden first, then set again at the end of the loop from the shortfall check over
			// this single config.
			SettingOneKeySyntheticObjState();
			int itemIndex = 0;
			lvDbList.Clear();
			bool hasMoney = false;
			for (int k = 0; k < equipUpLevelDB._upLevelConsume.Length; k++)
			{
				int consumeId = equipUpLevelDB._upLevelConsume[k]._key;
				int consumeNum = equipUpLevelDB._upLevelConsume[k]._value;
				if (InterMsg.InterItemDef.IsResourcesItem(consumeId))
				{
					phaseUpNeedMoney_spr.spriteName = consumeId.ToString();
					phaseUpNeedMoney_lbl.text = consumeNum.ToString();
					phaseUpNeedMoney_lbl.color = ColorFormatHelper.GetEnoughColor(InterMsg.InterItemDef.GetItemNumInBag(consumeId) >= consumeNum);
					hasMoney = true;
					continue;
				}
				UtilItemParam utilItemParam3 = new UtilItemParam();
				utilItemParam3.mParent = phaseUpConsumeItem_grid.transform;
				utilItemParam3.mTypeID = consumeId;
				utilItemParam3.mZipNum = consumeNum;
				LoggerHelper.Debug("锻造==TypeId-->" + consumeId + "==Num-->" + consumeNum);
				utilItemParam3.ShowNumInBag = true;
				if (itemIndex >= phaseUpNeedItemList.Count)
				{
					phaseUpNeedItemList.Add(Global.uiMsgReceive.CreatPubItem(utilItemParam3));
				}
				else
				{
					GameObjectExpand.AFShow(phaseUpNeedItemList[itemIndex].gameObject);
					phaseUpNeedItemList[itemIndex].Create(utilItemParam3);
				}
				itemIndex++;
			}
			phaseUpNeedMoney_lbl.gameObject.SetActive(hasMoney);
			lvDbList.Add(equipUpLevelDB);
			SettingOneKeySyntheticObjState(GetOneKeySyntheticObjState());
			phaseUpConsumeItem_grid.Reposition();
			for (int l = itemIndex; l < phaseUpNeedItemList.Count; l++)
			{
				GameObjectExpand.AFHide(phaseUpNeedItemList[l].gameObject);
			}
		}
		// Each current attribute is compared with the replacement's: gain is next minus current
		// when the key exists there, and 0 otherwise. For example, 100 now and 130 next gives +30.
		Dictionary<int, long> basicAttribute = Global.GetBasicAttribute(interItem2.mTypeID);
		Dictionary<int, long> basicAttribute2 = Global.GetBasicAttribute(equipUpLevelDB._replaceEqpId);
		int attrIndex = 0;
		bool mergeAttack = false;
		// When keys 2 and 3 are both present, they are merged into one row through GetAttackValue.
		if (basicAttribute.ContainsKey(2) && basicAttribute.ContainsKey(3))
		{
			mergeAttack = true;
		}
		foreach (KeyValuePair<int, long> item in basicAttribute)
		{
			if (attrIndex >= attrItemList.Count)
			{
				CommonSingleAttrItemData commonSingleAttrItemData = Global.AddWidget<CommonSingleAttrItemData>(attrItem_grid.transform, CommonSingleAttrItem_pref);
				attrItemList.Add(commonSingleAttrItemData);
			}
			else
			{
				GameObjectExpand.AFShow(attrItemList[attrIndex].gameObject);
			}
			if (mergeAttack)
			{
				if (item.Key == 2)
				{
					// The row was already created or shown for this pass, but attrIndex does not
					// advance, so the next attribute reuses it.
					continue;
				}
				if (item.Key == 3)
				{
					CommonAttrData data = new CommonAttrData(StringHelper.GetAttackValue(basicAttribute[2], item.Value));
					long mergedGain = 0L;
					if (basicAttribute2.ContainsKey(item.Key))
					{
						mergedGain = basicAttribute2[item.Key] - item.Value;
					}
					attrItemList[attrIndex].InitData(data, false, mergedGain, 0, false, "[45BC55]");
					attrItem_grid.repositionNow = true;
					attrIndex++;
					continue;
				}
			}
			CommonAttrData data2 = new CommonAttrData(item.Key, item.Value);
			long gain = 0L;
			if (basicAttribute2.ContainsKey(item.Key))
			{
				gain = basicAttribute2[item.Key] - item.Value;
			}
			attrItemList[attrIndex].InitData(data2, false, gain, 0, false, "[45BC55]");
			attrItem_grid.repositionNow = true;
			attrIndex++;
		}
		// Hides the rows left over from a selection that had more attributes.
		for (int m = attrIndex; m < attrItemList.Count; m++)
		{
			GameObjectExpand.AFHide(attrItemList[m].gameObject);
		}
	}

	/// <summary>
	/// With no argument the synthesis button is hidden.
	/// </summary>
	private void SettingOneKeySyntheticObjState(bool state = false)
	{
		oneKeySyntheticObj_go.SetActive(state);
	}

	/// <summary>
	/// param must be a dictionary with "position" and "typeID" keys, since the indexers throw if
	/// either is missing. The slot entry at that position is refreshed first.
	/// </summary>
	private void NotifyItemChange(object param)
	{
		Dictionary<string, int> dictionary = (Dictionary<string, int>)param;
		int position = dictionary["position"];
		if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(position))
		{
			InterMsg.InterItem item = (InterMsg.InterItem)Global.mInterClient.mMainCharacter.mItems[position];
			foreach (Transform item2 in equipItem_grid.transform)
			{
				EquipUpgradeEQItemView component = item2.GetComponent<EquipUpgradeEQItemView>();
				if (component != null && component.ItemIt != null && component.ItemIt.mPosition == position)
				{
					component.InitItem(item, EquipUpgradeItemShowType.LevelUp);
					break;
				}
			}
		}
		// Costs are rechecked only while the consumption grid is visible.
		if (!phaseUpConsumeItem_grid.gameObject.activeInHierarchy)
		{
			return;
		}
		int typeId = dictionary["typeID"];
		for (int i = 0; i < phaseUpNeedItemList.Count; i++)
		{
			// The first visible cost view whose type matches causes a refresh of the selected
			// entry, which updates its owned counts.
			if (phaseUpNeedItemList[i].gameObject.activeSelf && phaseUpNeedItemList[i].itemParam.mTypeID == typeId)
			{
				if (!(selectEquipItem != null))
				{
					break;
				}
				selectEquipItem.ItemClick(selectEquipItem.itemClick_go);
				return;
			}
		}
	}
}
