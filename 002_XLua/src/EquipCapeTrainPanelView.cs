/*
 * Runs a cape training panel: it lists capes (the worn item stored under key -42, plus capes in
 * the bag when the bag toggle is on), lets the player pick a cape and one of its attribute
 * columns, and shows that cape's level progress and the material cost of one training step.
 * TrainClick sends the training request. The result message plays an effect, refreshes the
 * selection and, in auto mode, schedules the next request after a short wait. An item-change
 * message compares the cape's level with the level recorded before the request to detect a
 * level-up. Awake registers the listeners, Init builds the list and selects a default, and
 * OnDestroy removes the listeners and stops the pending auto-train coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using EquipSystem;
using InterMsg;
using UnityEngine;
using AllaNor;

public class EquipCapeTrainPanelView : CustomBehavior
{
	/// <summary>
	/// Whether bag capes are listed as well as the worn one; persisted per role in PlayerPrefs
	/// under showBagItemKey.
	/// </summary>
	private bool isShowBagItem;

	public Transform effect_tf;

	public GameObject contentPanel_go;

	public Transform noEquipItemTips_tf;

	public GameObject help_go;

	public UILabel autoTrain_lbl;

	public Transform attrSelect_tf;

	public UISprite model_spr;

	public UILabel capeLevel_lbl;

	public Transform itemSelect_tf;

	public GameObject autoTrain_go;

	public GameObject train_go;

	public GameObject autoBuyMat_go;

	public GameObject autoBuyMatFlag_go;

	public Transform matItem_tf;

	public UILabel needMoney_lbl;

	public UISprite needMoney_spr;

	public UILabel progress_lbl;

	public UISprite progress_spr;

	public UIGrid attrItem_grid;

	public UILabel capeName_lbl;

	public GameObject showBag_go;

	public GameObject showBagFlag_go;

	public UIScrollView equipItem_sv;

	public UIGrid equipItem_grid;

	public GameObject EquipUpgradeEQItem_pref;

	public GameObject CapeTrainAttrItem_pref;

	private string showBagItemKey;

	/// <summary>
	/// The cape currently selected in the list; the training request and the item-change check both
	/// read its ItemIt.
	/// </summary>
	private EquipUpgradeEQItemView selectEquipItem;

	private UI3DModel ui3DModel;

	private List<EquipUpgradeEQItemView> leftEquipItemList = new List<EquipUpgradeEQItemView>();

	private List<EquipCapeTrainAttrItemView> attrItemList = new List<EquipCapeTrainAttrItemView>();

	private EquipCapeTrainAttrItemView selectAttrItem;

	private PubItemView matItemView;

	/// <summary>
	/// Auto-train mode flag; while true, each successful result starts another request and manual
	/// train clicks are ignored.
	/// </summary>
	private bool isAutoClickTrain;

	private Coroutine autoClickTrainCor;

	/// <summary>
	/// Cape level captured just before a request is sent; NotifyItemChange treats a higher current
	/// level as a level-up.
	/// </summary>
	private int levelBeforeClickTrain;

	/// <summary>
	/// Position of the cape to preselect; int.MaxValue unless Init receives one, so the first
	/// listed cape is chosen by default.
	/// </summary>
	private int defaultPos = int.MaxValue;

	private GameObject trainEffect;

	/// <summary>
	/// Avatar id of the model last shown, so reselecting a cape with the same avatar does not
	/// reload the 3D model.
	/// </summary>
	private int lastModeId;

	/// <summary>
	/// Set when the new level's row carries an unlock id; after the unlock panel opens it goes back
	/// to false.
	/// </summary>
	public bool isShowUnlock;

	private void UpdateCapeCultureResult(object param)
	{
		// Result 1 is handled as success. Any other result turns auto mode off, because
		// AutoTrainClick toggles the flag and the flag is true in that branch.
		if (((S_C_CapeCultureResult)param).nResult == 1)
		{
			ShowEffect();
			if (selectEquipItem != null)
			{
				// Reselecting the same item refreshes level, progress and attribute rows, while
				// the selected attribute column and auto mode are kept.
				SelectUpgradeEquipItem(selectEquipItem);
			}
			if (isAutoClickTrain)
			{
				if (autoClickTrainCor != null)
				{
					// Only one pending auto-train wait exists at a time: any earlier coroutine is
					// stopped before a new one starts.
					StopCoroutine(autoClickTrainCor);
				}
				autoClickTrainCor = StartCoroutine(AutoClickTrainBtn());
			}
		}
		else if (isAutoClickTrain)
		{
			AutoTrainClick(null);
		}
	}

	private void ShowEffect()
	{
		// Once the effect has loaded, the stored instance is reused through AFHideShow and no
		// further load is requested.
		if (trainEffect != null)
		{
			GameObjectExpand.AFHideShow(trainEffect);
			return;
		}
		UIEffectParam uIEffectParam = new UIEffectParam();
		uIEffectParam.parentTf = effect_tf;
		uIEffectParam.uiCenterSprite = effect_tf.GetComponent<UISprite>();
		uIEffectParam.effectName = "zhuangbei_pifengpeiyang_effect";
		// If two loads overlap, the first one to finish is kept in trainEffect and the later
		// instance is destroyed.
		uIEffectParam.loadDoneAction = delegate(GameObject go)
		{
			if (trainEffect != null)
			{
				UnityEngine.Object.Destroy(go);
			}
			else
			{
				trainEffect = go;
			}
		};
		UIEffectManager.Instance.LoadUIEffect(uIEffectParam);
	}

	private IEnumerator AutoClickTrainBtn()
	{
		yield return WaitForSecondsCache.WaitForSeconds_02;
		// The flag is checked again after the wait, so turning auto mode off during the delay
		// cancels the pending request.
		if (isAutoClickTrain)
		{
			TrainClick(null);
		}
	}

	private void AddUIListeners()
	{
		UIEventListener.Get(autoTrain_go).onClick = AutoTrainClick;
		UIEventListener.Get(train_go).onClick = TrainClick;
		UIEventListener.Get(autoBuyMat_go).onClick = AutoBuyMatClick;
		UIEventListener.Get(showBag_go).onClick = ShowBagClick;
		UIEventListener.Get(help_go).onClick = HelpClick;
	}

	private void AddListeners()
	{
		MsgDispatch.AddListener("EquipUpgradeViewData_SelectUpgradeEquipItem", SelectUpgradeEquipItem);
		MsgDispatch.AddListener("EquipUpgradeViewData_SelectCapeCultureAttrItem", SelectCapeCultureAttrItem);
		MsgDispatch.AddListener("EquipUpgradeViewData_EquipCapeCultureResult", UpdateCapeCultureResult);
		MsgDispatch.AddListener(1000003, NotifyItemChange);
		MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, OnUpdateRedPointTip);
	}

	private void RemoveListeners()
	{
		MsgDispatch.RemoveListener("EquipUpgradeViewData_SelectUpgradeEquipItem", SelectUpgradeEquipItem);
		MsgDispatch.RemoveListener("EquipUpgradeViewData_SelectCapeCultureAttrItem", SelectCapeCultureAttrItem);
		MsgDispatch.RemoveListener("EquipUpgradeViewData_EquipCapeCultureResult", UpdateCapeCultureResult);
		MsgDispatch.RemoveListener(1000003, NotifyItemChange);
		MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, OnUpdateRedPointTip);
	}

	private void Awake()
	{
		// The model is pooled on model_spr's object with rotation disabled; ShowModel loads
		// avatars into this instance.
		ui3DModel = UI3DModelMgr.Pool(model_spr.gameObject);
		ui3DModel.SetRotateStatus(false);
		GameObjectExpand.AFHide(autoBuyMatFlag_go);
		// The key includes the role id, so each character keeps its own bag-toggle setting.
		showBagItemKey = Global.mInterClient.mMainCharacter.roleID + "_EquipCapeShowBag";
		if (PlayerPrefs.HasKey(showBagItemKey))
		{
			isShowBagItem = PlayerPrefs.GetInt(showBagItemKey) == 1;
		}
		else
		{
			// On first use, bag capes are shown by default and that choice is written out at once.
			isShowBagItem = true;
			PlayerPrefs.SetInt(showBagItemKey, 1);
		}
		showBagFlag_go.SetActive(isShowBagItem);
		AddUIListeners();
		AddListeners();
	}

	private void OnDestroy()
	{
		RemoveListeners();
		if (autoClickTrainCor != null)
		{
			StopCoroutine(autoClickTrainCor);
		}
	}

	public override void Init(object param)
	{
		if (param != null)
		{
			// A non-null param must be an int position; it picks which cape InitEquipItem
			// preselects.
			defaultPos = (int)param;
		}
		InitEquipItem();
		RefreshRedPoint();
	}

	private void InitEquipItem()
	{
		// Becomes the first listed cape, then is replaced by any later cape whose position equals
		// defaultPos.
		EquipUpgradeEQItemView equipUpgradeEQItemView = null;
		int itemIndex = 0;
		if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(-42))
		{
			InterItem interItem = (InterItem)Global.mInterClient.mMainCharacter.mItems[-42];
			// Row views are reused by index and only created when the list is too short; rows left
			// over are hidden below.
			if (itemIndex >= leftEquipItemList.Count)
			{
				EquipUpgradeEQItemView item = Global.AddWidget<EquipUpgradeEQItemView>(equipItem_grid.transform, EquipUpgradeEQItem_pref);
				leftEquipItemList.Add(item);
			}
			else
			{
				GameObjectExpand.AFShow(leftEquipItemList[itemIndex].gameObject);
			}
			leftEquipItemList[itemIndex].InitItem(interItem, EquipUpgradeItemShowType.CapeTrain);
			equipItem_grid.Reposition();
			if (equipUpgradeEQItemView == null || interItem.mPosition == defaultPos)
			{
				equipUpgradeEQItemView = leftEquipItemList[itemIndex];
			}
			itemIndex++;
		}
		if (isShowBagItem)
		{
			foreach (InterItem value in Global.mInterClient.BagItemDic.Values)
			{
				if (InterItemDef.IsCapeEquip(value.mTypeID))
				{
					if (itemIndex >= leftEquipItemList.Count)
					{
						EquipUpgradeEQItemView item2 = Global.AddWidget<EquipUpgradeEQItemView>(equipItem_grid.transform, EquipUpgradeEQItem_pref);
						leftEquipItemList.Add(item2);
					}
					else
					{
						GameObjectExpand.AFShow(leftEquipItemList[itemIndex].gameObject);
					}
					leftEquipItemList[itemIndex].InitItem(value, EquipUpgradeItemShowType.CapeTrain);
					equipItem_grid.Reposition();
					if (equipUpgradeEQItemView == null || value.mPosition == defaultPos)
					{
						equipUpgradeEQItemView = leftEquipItemList[itemIndex];
					}
					itemIndex++;
				}
			}
		}
		// Hides pooled rows beyond the current count, e.g. 4 existing rows with 2 capes listed
		// hides rows 2 and 3.
		for (int i = itemIndex; i < leftEquipItemList.Count; i++)
		{
			GameObjectExpand.AFHide(leftEquipItemList[i].gameObject);
		}
		if (equipUpgradeEQItemView != null)
		{
			GameObjectExpand.AFShow(contentPanel_go);
			// Selecting through ItemClick, not directly, lets the same selection path run as for a
			// user click; the scroll bar is then moved to the chosen row.
			equipUpgradeEQItemView.ItemClick(equipUpgradeEQItemView.itemClick_go);
			equipItem_sv.verticalScrollBar.value = Global.GetScrollBarValue(equipItem_grid, equipItem_sv, equipUpgradeEQItemView.transform);
		}
		else
		{
			GameObjectExpand.AFHide(contentPanel_go);
			// With no cape at all, the content panel is hidden and a not-enough tip is shown.
			Global.uiMsgReceive.AddNotEnoughTips(Global.GetTip("E_dress_equip"), noEquipItemTips_tf, "");
		}
	}

	private void SelectUpgradeEquipItem(object param)
	{
		bool flag = false;
		EquipUpgradeEQItemView equipUpgradeEQItemView = (EquipUpgradeEQItemView)param;
		// Reselecting the same row keeps auto mode and the chosen attribute column; choosing
		// another cape stops auto mode.
		if (selectEquipItem == equipUpgradeEQItemView)
		{
			flag = true;
		}
		if (!flag && isAutoClickTrain)
		{
			AutoTrainClick(null);
		}
		selectEquipItem = equipUpgradeEQItemView;
		// The selection marker is moved under the chosen row and its local transform reset, so it
		// follows the row.
		itemSelect_tf.parent = selectEquipItem.transform;
		TransformExpand.AFReset(itemSelect_tf);
		GameObjectExpand.AFHideShow(itemSelect_tf.gameObject);
		InterItem itemIt = selectEquipItem.ItemIt;
		if (itemIt == null)
		{
			return;
		}
		itemdefDB itemdefDB = JsonDB.Get_itemdefDB(itemIt.mTypeID);
		if (itemdefDB != null)
		{
			capeName_lbl.text = itemdefDB._name;
			capeName_lbl.color = ColorFormatHelper.GetRBGColorByQuality(itemdefDB._quality);
			if (lastModeId != itemdefDB._avatar_id)
			{
				lastModeId = itemdefDB._avatar_id;
				ShowModel(itemdefDB._avatar_id);
			}
		}
		if (itemIt.mCapeDataParam != null)
		{
			capeLevel_lbl.text = Global.GetTip("P&E_C_T_P&5", itemIt.mCapeDataParam.level);
			EquipCapeUpLevelDB equipCapeUpLevelDB = JsonDB.Get_EquipCapeUpLevelDB(InterItemDef.GetCapeUpLevelDBId(itemIt.mTypeID, itemIt.mCapeDataParam.level));
			if (equipCapeUpLevelDB != null)
			{
				if (JsonDB.Get_EquipCapeUpLevelDB(InterItemDef.GetCapeUpLevelDBId(itemIt.mTypeID, itemIt.mCapeDataParam.level + 1)) == null)
				{
					progress_lbl.text = StringHelper.BuildString("[CB0A05]", Global.GetTip("P&E_C_T_P&6"));
					progress_spr.fillAmount = 1f;
				}
				else
				{
					progress_lbl.text = StringHelper.BuildString("[A34D2F]", itemIt.mCapeDataParam.exp, "[705446]/", equipCapeUpLevelDB._exp);
					// Fill is current exp over the level's exp, e.g. 30 of 120 gives 0.25.
					progress_spr.fillAmount = (float)itemIt.mCapeDataParam.exp / (float)equipCapeUpLevelDB._exp;
				}
			}
			if (!flag)
			{
				selectAttrItem = null;
			}
			int attrIndex = 0;
			for (int i = 0; i < itemIt.mCapeDataParam.capeAttrPosLevel.Count; i++)
			{
				int attrLevel = itemIt.mCapeDataParam.capeAttrPosLevel[i];
				// Columns with level 0 or below get no row. For levels [3, 0, 2], two rows are
				// built, and the first InitData argument is attrIndex + 1, i.e. 1 and 2.
				if (attrLevel <= 0)
				{
					continue;
				}
				if (attrIndex >= attrItemList.Count)
				{
					EquipCapeTrainAttrItemView item = Global.AddWidget<EquipCapeTrainAttrItemView>(attrItem_grid.transform, CapeTrainAttrItem_pref);
					attrItemList.Add(item);
				}
				else
				{
					GameObjectExpand.AFShow(attrItemList[attrIndex].gameObject);
				}
				attrItem_grid.Reposition();
				int maxLevel = equipCapeUpLevelDB._attrColumnLvMax;
				attrItemList[attrIndex].InitData(attrIndex + 1, attrLevel, maxLevel);
				// After a new cape is selected, selectAttrItem was cleared above, so the first
				// shown column is chosen.
				if (selectAttrItem == null)
				{
					selectAttrItem = attrItemList[attrIndex];
				}
				attrIndex++;
			}
			for (int j = attrIndex; j < attrItemList.Count; j++)
			{
				GameObjectExpand.AFHide(attrItemList[j].gameObject);
			}
			if (selectAttrItem != null)
			{
				SelectCapeCultureAttrItem(selectAttrItem);
			}
		}
	}

	private void SelectCapeCultureAttrItem(object param)
	{
		selectAttrItem = (EquipCapeTrainAttrItemView)param;
		attrSelect_tf.transform.parent = selectAttrItem.transform;
		TransformExpand.AFReset(attrSelect_tf);
		GameObjectExpand.AFHideShow(attrSelect_tf.gameObject);
		ShowCaltureData();
	}

	private void ShowCaltureData()
	{
		// Looks up the culture cost for the selected column's posId and level; only the first
		// consume entry is used.
		EquipCapeCultureDB equipCapeCultureDB = JsonDB.Get_EquipCapeCultureDB(InterItemDef.GetCapeCulturelDBId(selectAttrItem.posId, selectAttrItem.level));
		if (equipCapeCultureDB != null && equipCapeCultureDB._consume.Length != 0)
		{
			DBVector2 dBVector = equipCapeCultureDB._consume[0];
			List<int> itemPriceInShop = InterItemDef.GetItemPriceInShop(dBVector._key);
			// The first price entry is used as the currency sprite name when positive; the second
			// is used as the unit price below.
			if (itemPriceInShop[0] > 0)
			{
				needMoney_spr.spriteName = itemPriceInShop[0].ToString();
			}
			UtilItemParam mParam = new UtilItemParam
			{
				mParent = matItem_tf,
				mTypeID = dBVector._key,
				mZipNum = dBVector._value,
				ShowNumInBag = true,
				freshNum = true
			};
			// One material item view is created and then rebuilt with new parameters on later
			// calls.
			if (matItemView == null)
			{
				matItemView = Global.uiMsgReceive.CreatPubItem(mParam);
			}
			else
			{
				matItemView.Create(mParam);
			}
			if (autoBuyMatFlag_go.activeSelf)
			{
				// Cost covers only the shortfall, e.g. need 5, have 2, unit price 10 shows 30;
				// holding 7 clamps the shortfall to 0.
				int lackNum = dBVector._value - InterItemDef.GetItemNumInBag(dBVector._key);
				if (lackNum < 0)
				{
					lackNum = 0;
				}
				if (itemPriceInShop[0] > 0)
				{
					needMoney_lbl.text = (itemPriceInShop[1] * lackNum).ToString();
				}
			}
			else
			{
				// With auto-buy off, no currency is spent, so the cost shows 0.
				needMoney_lbl.text = "0";
			}
		}
	}

	private void ShowModel(int avata)
	{
		if (ui3DModel != null)
		{
			PlayerSculptParam playerSculptParam = new PlayerSculptParam();
			playerSculptParam.instanceID = avata;
			playerSculptParam.systemUId = 104811;
			playerSculptParam.centerSprite = model_spr;
			ui3DModel.LoadOtherModel(playerSculptParam);
		}
	}

	private void NotifyItemChange(object param)
	{
		Dictionary<string, int> dictionary = (Dictionary<string, int>)param;
		int position = dictionary["position"];
		// Reacts only when a cape changes at the selected cape's position; the item is then read
		// again from the character's items by that position.
		if (InterItemDef.IsCapeEquip(dictionary["typeID"]) && selectEquipItem != null && selectEquipItem.ItemIt.mPosition == position)
		{
			InterItem interItem = (InterItem)Global.mInterClient.mMainCharacter.mItems[position];
			// A level-up stops auto mode and opens a panel comparing attributes of the old and new
			// level rows.
			if (levelBeforeClickTrain < interItem.mCapeDataParam.level)
			{
				if (isAutoClickTrain)
				{
					AutoTrainClick(null);
				}
				EquipCapeUpLevelDB equipCapeUpLevelDB = JsonDB.Get_EquipCapeUpLevelDB(InterItemDef.GetCapeUpLevelDBId(selectEquipItem.ItemIt.mTypeID, levelBeforeClickTrain));
				EquipCapeUpLevelDB equipCapeUpLevelDB2 = JsonDB.Get_EquipCapeUpLevelDB(InterItemDef.GetCapeUpLevelDBId(interItem.mTypeID, interItem.mCapeDataParam.level));
				if (equipCapeUpLevelDB != null && equipCapeUpLevelDB2 != null)
				{
					Dictionary<string, object> dictionary2 = new Dictionary<string, object>();
					dictionary2.Add("curLevel", levelBeforeClickTrain);
					dictionary2.Add("nextLevel", interItem.mCapeDataParam.level);
					Dictionary<int, long> dictionary3 = new Dictionary<int, long>();
					for (int i = 0; i < equipCapeUpLevelDB._attr.Length; i++)
					{
						// Duplicate attribute keys keep the first value found in the row.
						if (!dictionary3.ContainsKey(equipCapeUpLevelDB._attr[i]._key))
						{
							dictionary3.Add(equipCapeUpLevelDB._attr[i]._key, equipCapeUpLevelDB._attr[i]._value);
						}
					}
					Dictionary<int, long> dictionary4 = new Dictionary<int, long>();
					for (int j = 0; j < equipCapeUpLevelDB2._attr.Length; j++)
					{
						if (!dictionary4.ContainsKey(equipCapeUpLevelDB2._attr[j]._key))
						{
							dictionary4.Add(equipCapeUpLevelDB2._attr[j]._key, equipCapeUpLevelDB2._attr[j]._value);
						}
					}
					dictionary2.Add("attrDic", dictionary3);
					dictionary2.Add("nextDic", dictionary4);
					if (equipCapeUpLevelDB2._unlock_id != 0)
					{
						isShowUnlock = true;
					}
					if (isShowUnlock)
					{
						OpenActivePanel(equipCapeUpLevelDB2);
					}
					UIManager.GetInstance().Open("commonleveluppanel", dictionary2, 0, transform);
				}
				// The row is refreshed with the new item data even if a level row is missing and
				// no panel opens.
				selectEquipItem.InitItem(interItem, EquipUpgradeItemShowType.CapeTrain);
			}
		}
	}

	private void OpenActivePanel(EquipCapeUpLevelDB curLevelCapDB)
	{
		if (curLevelCapDB != null)
		{
			UnlockParam unlockParam = new UnlockParam
			{
				configID = curLevelCapDB._unlock_id
			};
			SystemOpenUtil.OpenPanel(1186, unlockParam);
			isShowUnlock = false;
		}
	}

	private void OnUpdateRedPointTip(object param)
	{
		RefreshRedPoint();
	}

	private void RefreshRedPoint()
	{
		// One red-point state is fetched and passed to every pooled row, including hidden ones.
		bool hasRedPoint = RedPointTipsData.HasRedPoint(104811);
		for (int i = 0; i < leftEquipItemList.Count; i++)
		{
			leftEquipItemList[i].CheckCapTrainRP(hasRedPoint);
		}
	}

	public void HelpClick(GameObject go)
	{
		Global.ShowHelp(215);
	}

	public void AutoTrainClick(GameObject go)
	{
		// Toggles auto mode; switching on sends the first request at once, and later ones come
		// from the result handler.
		isAutoClickTrain = !isAutoClickTrain;
		if (isAutoClickTrain)
		{
			autoTrain_lbl.text = Global.GetTip("P&E_C_T_P&7");
			TrainClick(null);
		}
		else
		{
			autoTrain_lbl.text = Global.GetTip("P&E_C_T_P&1");
		}
	}

	public void TrainClick(GameObject go)
	{
		// A null go marks a call from code; a real click goes through only while auto mode is off.
		// A cape with item data and an attribute column must also be selected.
		if ((!(go != null) || !isAutoClickTrain) && !(selectEquipItem == null) && selectEquipItem.ItemIt != null && !(selectAttrItem == null))
		{
			// Recorded before sending so NotifyItemChange can compare it with the level after the
			// server's change.
			levelBeforeClickTrain = selectEquipItem.ItemIt.mCapeDataParam.level;
			C_S_CapeCulture data = new C_S_CapeCulture
			{
				nCapePos = selectEquipItem.ItemIt.mPosition,
				nEqpColumnId = selectAttrItem.posId,
				nAutoBuy = (autoBuyMatFlag_go.activeSelf ? 1 : 0)
			};
			Global.SendLuaMsg("EquipSystem", 140, data);
		}
	}

	public void AutoBuyMatClick(GameObject go)
	{
		// The flag object's active state is the auto-buy setting itself, so the cost is
		// recalculated right away.
		autoBuyMatFlag_go.SetActive(!autoBuyMatFlag_go.activeSelf);
		ShowCaltureData();
	}

	public void ShowBagClick(GameObject go)
	{
		showBagFlag_go.SetActive(!showBagFlag_go.activeSelf);
		isShowBagItem = showBagFlag_go.activeSelf;
		// The new choice is saved, and the list is rebuilt so bag capes appear or disappear.
		PlayerPrefs.SetInt(showBagItemKey, isShowBagItem ? 1 : 0);
		InitEquipItem();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
