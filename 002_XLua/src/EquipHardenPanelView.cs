/*
 * Runs the equipment star-up (harden) panel: it lists the equipped items that can be hardened,
 * shows the selected item's stars, progress segments, attribute gains, silver cost and success
 * rate, and sends harden requests with a chosen material and count. Init fills lookup tables from
 * the harden config, collects the star and progress sprites, then builds the item list and clicks
 * a default item. Item selection, material choice and harden results arrive as dispatched messages
 * registered in Awake. SelectUpgradeEquipItem and LoadHardenStone rebuild the material list, while
 * selectMatItemParam and selectNum hold the current choice that RefreshSuccessRate and the request
 * senders read. A successful result plays a segment-fill animation that sets doAnim and blocks
 * manual requests until it ends, and auto mode sends requests on a timer until it is cancelled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using DG.Tweening;
using EquipSystem;
using InterMsg;
using static GarteRel.StaticData;
using AllaNor;

public class EquipHardenPanelView : CustomBehavior
{
	//前往合成
	public GameObject gotoMerge_go;
	//左侧按钮
	public GameObject leftMatSel_go;
	//右侧按钮
	public GameObject rightMatSel_go;
	//被选中Item亮框
	public Transform consumeSelItem_tf;
	//材料scrollView
	public UIScrollView consumeMat_sv;
	public UIGrid consumeMat_grid;
	// 升星名字背景图片
	public UISprite targetNameBg_spr;
	//中心图片
	public UISprite centerEffect_spr;
	public UILabel perfectItemDesp_lbl;
	//升星结果
	public GameObject hardenResult_go;
	public UILabel hardenResult_lbl;
	//已装备内容
	public GameObject contentPanel_go;
	//未装备提示
	public Transform noEquipItemTips_tf;
	//升星成功特效
	public UISprite effect_spr;
	//升星加成
	public GameObject hardenUp_go;
	//满级提示
	public GameObject maxTips_go;
	//自动升星按钮文本
	public UILabel autoHarden_lbl;
	//目标升星
	public UILabel targetName_lbl;
	//立即升星
	public GameObject hardenNow_go;
	//自动升星
	public GameObject autoHarden_go;
	//需要消费
	public GameObject needMoney_go;
	//需要消费
	public UILabel needMoney_lbl;
	public UISprite needMoney_spr;
	//拥有消耗
	public UILabel hasMatNum_lbl;
	//数量选择
	public Transform numSelect_tf;
	public GameObject selectHighQua_go;
	public UISprite selectHighQua_spr;
	public GameObject selectLowQua_go;
	public UISprite selectLowQua_spr;
	//成功概率
	public UILabel successRate_lbl;
	//进度条
	public Transform progressSpr_tf;
	//属性加成
	public UIGrid attrItem_grid;
	//目标升星
	public UIGrid star_grid;
	//目标装备
	public Transform targetItem_tf;
	public UIScrollView equipItem_sv;
	//装备列表
	public UIGrid equipItem_grid;
	public Transform itemSelect_tf;
	public GameObject EquipUpgradeEQItem_pref;
	public GameObject CommonSingleAttrItem_pref;
	public GameObject EquipHardenMatItem_pref;
	
	/// <summary>
	/// Item view currently selected in the equipment list; most refresh methods return early while
	/// it or its ItemIt is null.
	/// </summary>
	EquipUpgradeEQItemView selectEquipItem;
	PubItemView targetItemView;
	PubItemView matItemView;
	/// <summary>
	/// Progress segment sprites, the children of progressSpr_tf in child order, filled in
	/// InitUIList.
	/// </summary>
	List<UISprite> proSprList = new List<UISprite>();
	List<UISprite> starList = new List<UISprite>();
	/// <summary>
	/// Count buttons keyed by their GameObject name; ChangeNumBtn parses that name as the count,
	/// and several callers index the key "1", so a child named "1" is expected under numSelect_tf.
	/// </summary>
	Dictionary<string,UISprite> numSprDic = new Dictionary<string, UISprite>();
	List<CommonSingleAttrItemData> attrItemList = new List<CommonSingleAttrItemData>();
	/// <summary>
	/// Parsed material options per harden DB id (level * 1000 + progress) for non-mount equipment;
	/// mountConsumeDic holds the same for mount equipment.
	/// </summary>
	Dictionary<int,List<UtilEquipHardenConsumeParam>> consumeDic = new Dictionary<int, List<UtilEquipHardenConsumeParam>>();
	Dictionary<int,List<UtilEquipHardenConsumeParam>> mountConsumeDic = new Dictionary<int, List<UtilEquipHardenConsumeParam>>();
	/// <summary>
	/// Attribute bonus rate per harden level in ten-thousandths; only the first value seen for a
	/// level is kept.
	/// </summary>
	Dictionary<int,int> hardenLvRateDic = new Dictionary<int, int>();
	List<EquipUpgradeEQItemView> eqItemViewList = new List<EquipUpgradeEQItemView>();
	List<EquipHardenMatItemView> hardenStoneItemList = new List<EquipHardenMatItemView>();
	/// <summary>
	/// Materials consumed per request; it also indexes successRate as selectNum - 1, so it must be
	/// at least 1 once a rate is shown.
	/// </summary>
	int selectNum;
	/// <summary>
	/// Currently chosen material; for a perfect stone it is a fresh object with a single entry of
	/// count 1 and rate 10000, not a config entry.
	/// </summary>
	UtilEquipHardenConsumeParam selectMatItemParam;
	/// <summary>
	/// True while ProAnim's segment fill runs; HardenNowClick ignores clicks during it.
	/// </summary>
	bool doAnim;
	bool isAutoReqHarden;
	/// <summary>
	/// Outline colors that NumClick applies to selected and unselected count labels.
	/// </summary>
	public Color numSelColor;
	public Color numUnselColor;
	/// <summary>
	/// Equipment position to preselect, passed through Init; int.MaxValue matches no position, so
	/// the first listed item is chosen.
	/// </summary>
	int defaultPos = int.MaxValue;
	TweenPosition resultTP;
	TweenAlpha resultTA;
	/// <summary>
	/// Perfect stone item id mapped to a value that must exceed the current harden level for the
	/// stone to be offered; one table for character equipment and one for mount equipment.
	/// </summary>
	Dictionary<int, int> roleEquipHardenPerfectItemDataDic = new Dictionary<int, int>();
	Dictionary<int, int> mountEquipHardenPerfectItemDataDic = new Dictionary<int, int>();
	/// <summary>
	/// Result effects loaded on first use and reused afterwards.
	/// </summary>
	private GameObject successEffect = null;
	private GameObject failedEffect = null;
	
	#region 消息回调
	
	/// <summary>
	/// Handles a harden reply. On success (nResult &gt; 0) it animates the new progress segments
	/// for the selected item; on failure it resets stars and progress at once. Both paths then
	/// refresh the matching list entry and reload materials for the new level and progress.
	/// </summary>
	private void EquipHardenResult(object param)
	{
		EquipSystem.S_C_HardenResult msg = (EquipSystem.S_C_HardenResult)param;
		
		if (null == msg)
		{
			return;
		}
		//进度条动画
		if (msg.nResult > 0)
		{
			// Animates only when the reply is for the selected item's position; replies for other
			// positions still refresh the list below.
			if (selectEquipItem != null
			    && selectEquipItem.ItemIt != null
			    && selectEquipItem.ItemIt.mPosition == msg.hardenData.nPos)
			{
				//进度条动画
				for (int i = 0; i < proSprList.Count;i ++)
				{
					// The animation starts at the first hidden segment. With five segments and
					// progress moving from 2 to 3, segment 2 is the first hidden one and 2 < 3, so
					// ProAnim fills just that segment; with nProgress 0, every remaining segment
					// is filled.
					if(!proSprList[i].gameObject.activeSelf)
					{
						if (msg.hardenData.nProgress == 0 || i < msg.hardenData.nProgress)
						{
							doAnim = true;
							ProAnim(i,msg.hardenData.nProgress,msg.hardenData.nLevel);
							break;
						}
					}
				}
			}
			//特效
			ShowSuccessEffect();
			//自动合成停止
			if (msg.hardenData.nProgress == 0)
			{
				// Auto mode stops whenever progress returns to 0.
				CancelAutoHarden();
			}
			// Result 2 shows an extra tip on top of the success effect.
			if (msg.nResult == 2)
			{
				SetTips(Global.GetTip("P&E_H_P&10"));
			}	
		}
		else
		{
			//当前星级
			InterItemDef.SetHardenLevelBigIcon(starList,msg.hardenData.nLevel);
			//进度重置
			SetProgressValue(msg.hardenData.nProgress);
			//失败信息
			SetTips(Global.GetTip("P&E_H_P&9"));
			//失败特效
			ShowFailedEffect();
		}
		//更新item列表
		foreach (var item in eqItemViewList)
		{
			if (item.ItemIt != null && msg.hardenData.nPos == item.ItemIt.mPosition)
			{
				// Stops without refreshing if the slot is no longer in the character's item table.
				if (!Global.mInterClient.mMainCharacter.mItems.ContainsKey(msg.hardenData.nPos)) break;
				InterMsg.InterItem equipItem =
					Global.mInterClient.mMainCharacter.mItems[msg.hardenData.nPos] as InterMsg.InterItem;
				
				item.InitItem(equipItem, EquipUpgradeItemShowType.Harden);

				break;
			}
		}
		//消耗
		if (selectEquipItem != null
		    && selectEquipItem.ItemIt != null)
		{
			// Level and progress are read again after the reply, so the material list matches the
			// next step; LoadHardenStone keeps the current material if it is still listed.
			int[] newHardenLVAndPro = EquipUtil.GetEquipHardenLvAndProgress(selectEquipItem.ItemIt.mPosition);
			int newLv = newHardenLVAndPro[0];
			int newPro = newHardenLVAndPro[1];
			int newHardenDBId = GetHardenDBKey(newLv, newPro);
			LoadHardenStone(newHardenDBId,newLv);
		}
	}

	/// <summary>
	/// Loads the failure effect under centerEffect_spr on first use; later calls reuse the cached
	/// object. If a second load completes after one is already cached, loadDoneAction destroys the
	/// extra copy.
	/// </summary>
	void ShowFailedEffect()
	{
		if (failedEffect == null)
		{
			var uiParam = new UIEffectParam
			{
				effectName = "zhuangbei_shengxing_shibai_effect",
				parentTf = centerEffect_spr.transform,
				uiCenterSprite = centerEffect_spr,
				loadDoneAction = (go) =>
				{
					if (failedEffect == null)
					{
						failedEffect = go;
					}
					else
					{
						Destroy(go);
					}
				}
			};
			UIEffectManager.Instance.LoadUIEffect(uiParam, SourceLoderType.EFECT);
		}
		else
		{
			failedEffect.AFHideShow();
		}
	}

	/// <summary>
	/// Uses the same caching pattern as ShowFailedEffect, for the success effect.
	/// </summary>
	void ShowSuccessEffect()
	{
		if (successEffect == null)
		{
			var uiParam = new UIEffectParam
			{
				effectName = "zhuangbei_shengxing_chenggong_effect",
				parentTf = centerEffect_spr.transform,
				uiCenterSprite = centerEffect_spr,
				loadDoneAction = (go) =>
				{
					if (successEffect == null)
					{
						successEffect = go;
					}
					else
					{
						Destroy(go);
					}
				}
			};
			UIEffectManager.Instance.LoadUIEffect(uiParam, SourceLoderType.EFECT);
		}
		else
		{
			successEffect.AFHideShow();
		}
	}
	
	//显示结果
	void SetTips(string tips)
	{
		// Both tweens are rewound before playing, so a new tip restarts the fade and move even
		// while the previous one is still running.
		hardenResult_go.AFShow();
		hardenResult_lbl.text = tips;
		resultTA.ResetToBeginning();
		resultTP.ResetToBeginning();
		resultTA.PlayForward();
		resultTP.PlayForward();
	}
	
	/// <summary>
	/// Places the star-up effect over the star the new level lands on and picks a variant from the
	/// level's lowest nonzero part. With s = level / 6, t = (level % 6) / 3, o = level % 3 and
	/// index s + t + o - 1: level 7 gives 1, 0, 1, index 1, variant 0; level 9 gives 1, 1, 0, index
	/// 1, variant 1; level 6 gives 1, 0, 0, index 0, variant 2.
	/// </summary>
	void ShowSuccessEffect(int level)
	{
		int s = level / 6;
		int t = level % 6 / 3;
		int o = level % 3;
		
		int index = s + t + o - 1;
		if (index < starList.Count)
		{
			effect_spr.transform.position = starList[index].transform.position;
		}
		//特效只支持到3星数量变化（临时）
		int effectIndex = 0;
		if (o > 0)
		{
			effectIndex = 0;
		}
		else if (t > 0)
		{
			effectIndex = 1;
		}
		else if (s > 0)
		{
			effectIndex = 2;
		}
		
		// Clears any previous effect instance before loading a new one, so effects do not pile up
		// under the sprite.
		NGUITools.DestroyChildren(effect_spr.transform);

		effect_spr.gameObject.AFShow();
		var uiEffectParam = new UIEffectParam
		{
			effectName = StringHelper.BuildString("cuilianchenggong_effect"),
			uiCenterSprite = effect_spr,
			parentTf = effect_spr.transform,
			loadDoneAction = (go)=>
			{
				// The variant is applied only if the loaded object carries a MateGetOffset
				// component.
				var effectCom = go.GetComponent<MateGetOffset>();
				if (effectCom != null)
				{
					effectCom.SetEffect(effectIndex);
				}
			},
		};

		UIEffectManager.Instance.LoadUIEffect(uiEffectParam, GarteRel.StaticData.SourceLoderType.EFECT);
	}

	//取消自动升星
	void CancelAutoHarden()
	{
		// CancelInvoke by name stops the InvokeRepeating started in AutoHardenClick; the label and
		// flag are reset so manual clicks and count changes work again.
		CancelInvoke("AutoClickHardenBtn");
		autoHarden_lbl.text = Global.GetTip("P&E_H_P&2");
		isAutoReqHarden = false;
	}
	
	//升星进度动画
	void ProAnim(int index, int result_count, int level)
	{
		// Fills segment index from 0 to 1 over 0.1 s, then chains to the next segment while one
		// exists and it is below result_count, or result_count is 0. When the chain ends, doAnim
		// is cleared and the selected item is reselected to redraw the panel; a result_count of 0
		// also plays the star effect.
		proSprList[index].gameObject.AFShow();
		proSprList[index].fillAmount = 0;
		DOTween.To(() => proSprList[index].fillAmount, x => proSprList[index].fillAmount = x, 1.0f, 0.1f).OnComplete(() =>
		{
			if (index + 1 < proSprList.Count && (result_count == 0 || index + 1 < result_count))
			{
				ProAnim(index + 1, result_count, level);
				return;
			}
			// Reaching the last segment with result_count 0 means the bar is full, so every
			// segment is hidden first and the next level starts empty.
			if (result_count == 0 && index == proSprList.Count - 1)
			{
				for (int i = 0; i < proSprList.Count; i++)
				{
					proSprList[i].gameObject.AFHide();
				}
				doAnim = false;
				//动画结束后显示升星装备
				if (selectEquipItem != null)
				{
					// Reselecting the same view takes the repeat path in SelectUpgradeEquipItem,
					// which redraws stars, progress and attributes without resetting the count or
					// reloading materials.
					SelectUpgradeEquipItem(selectEquipItem);
				}
				
				if (result_count == 0)
				{
					ShowSuccessEffect(level);
				}
			}
			else
			{
				doAnim = false;
				//动画结束后显示升星装备
				if (selectEquipItem != null)
				{
					SelectUpgradeEquipItem(selectEquipItem);
				}

				if (result_count == 0)
				{
					ShowSuccessEffect(level);
				}
			}
		});
	}
	#endregion
	
	#region UI监听
	
	/// <summary>
	/// Each child of numSelect_tf becomes a count button keyed by its name; a repeated name still
	/// gets the click handler, but only the first sprite is stored.
	/// </summary>
	void AddUIListeners()
	{
		UIEventListener.Get(hardenNow_go).onClick = HardenNowClick;
		UIEventListener.Get(autoHarden_go).onClick = AutoHardenClick;
		UIEventListener.Get(leftMatSel_go).onClick = LeftMatSelClick;
		UIEventListener.Get(rightMatSel_go).onClick = RightMatSelClick;
		UIEventListener.Get(gotoMerge_go).onClick = GotoMergeClick;
		foreach (Transform trans in numSelect_tf)
		{
			UIEventListener.Get(trans.gameObject).onClick = NumClick;

			if (!numSprDic.ContainsKey(trans.name))
			{
				numSprDic.Add(trans.name,trans.GetComponent<UISprite>());
			}
		}
	}
	
	/// <summary>
	/// Listeners are added in Awake and removed in OnDestroy with the same keys and handlers, so
	/// each registration is paired.
	/// </summary>
	void AddListeners()
	{
		MsgDispatch.AddListener("EquipUpgradeViewData_SelectUpgradeEquipItem", SelectUpgradeEquipItem);
		MsgDispatch.AddListener("EquipUpgradeViewData_EquipHardenResult", EquipHardenResult);
		MsgDispatch.AddListener(1000003, NotifyItemChange);
		MsgDispatch.AddListener("EquipUpgradeViewData_EquipHardenSelectMat", EquipHardenSelectMat);
	}
	
	void RemoveListeners()
	{
		MsgDispatch.RemoveListener("EquipUpgradeViewData_SelectUpgradeEquipItem", SelectUpgradeEquipItem);
		MsgDispatch.RemoveListener("EquipUpgradeViewData_EquipHardenResult", EquipHardenResult);
		MsgDispatch.RemoveListener(1000003, NotifyItemChange);
		MsgDispatch.RemoveListener("EquipUpgradeViewData_EquipHardenSelectMat", EquipHardenSelectMat);
	}
	
	void Awake()
	{
		AddUIListeners();
		AddListeners();
		// The perfect stone tables are loaded here, before Init, because LoadHardenStone,
		// RefreshSuccessRate and EquipHardenSelectMat read them.
		LoadPerfectItemData();
	}
	
	void OnDestroy()
	{
		RemoveListeners();
	}
	#endregion
	
	#region 逻辑
	/// <summary>
	/// A non-null param must be a boxed int position; it becomes defaultPos for InitEquipItem. The
	/// result tweens are fetched before anything can call SetTips, and the config tables and sprite
	/// lists are filled before the equipment list is built and its default item clicked.
	/// </summary>
	public override void Init(object param)
	{
		if (param != null)
		{
			defaultPos = (int)param;
		}
		resultTP = hardenResult_go.GetComponent<TweenPosition>();
		resultTA = hardenResult_go.GetComponent<TweenAlpha>();
		//初始化Db数据
		InitDBData();
		//初始化UI列表
		InitUIList();
		//初始化装备
		InitEquipItem();
	}
	//真正强化石字典
	private void LoadPerfectItemData()
	{
		// Only the EquipPublicDB row with id 1 is read; if it is missing, both tables stay empty
		// and no perfect stones are offered.
		var equipPubDb = JsonDB.Get_EquipPublicDB(1);
		if (equipPubDb != null)
		{
			roleEquipHardenPerfectItemDataDic.Clear();
			for (int i = 0; i < equipPubDb._PlyHardenPerfectItem.Length; i++)
			{
				var x = equipPubDb._PlyHardenPerfectItem[i]._value_x;
				var y = equipPubDb._PlyHardenPerfectItem[i]._value_y;
				// Assignment rather than Add, so a repeated item id keeps the last value instead
				// of throwing.
				roleEquipHardenPerfectItemDataDic[x] = y;
			}
			
			mountEquipHardenPerfectItemDataDic.Clear();
			for (int i = 0; i < equipPubDb._MountHardenPerfectItem.Length; i++)
			{
				var x = equipPubDb._MountHardenPerfectItem[i]._value_x;
				var y = equipPubDb._MountHardenPerfectItem[i]._value_y;
				mountEquipHardenPerfectItemDataDic[x] = y;
			}
		}
	}
	//初始化装备列表
	void InitEquipItem()
	{
		var epDb = JsonDB.Get_EquipPublicDB(1);
		if (epDb == null)
			return;
		//可升星装备位置
		var nums = epDb._canHardenPos.Split(';');
		// _canHardenPos is a ';'-separated list of positions, each parsed with AFToInt and a
		// fallback of 0.
		int[] positions = new int[nums.Length];
		for (int i = 0; i < nums.Length; i++)
		{
			positions[i] = nums[i].AFToInt(0);
		}
		EquipUpgradeEQItemView selectEqpView = null;
		for (int i = 0; i < positions.Length; i++)
		{
			int tempPos = positions[i];

			// Positions with no equipped item get no list entry.
			if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(tempPos))
			{
				InterMsg.InterItem equipItem =
					(InterMsg.InterItem)Global.mInterClient.mMainCharacter.mItems[tempPos];

				var tplItem = Global.AddWidget<EquipUpgradeEQItemView>(equipItem_grid.transform, EquipUpgradeEQItem_pref);
				tplItem.InitItem(equipItem,EquipUpgradeItemShowType.Harden);
				eqItemViewList.Add(tplItem);
				equipItem_grid.Reposition();
				
				// The first present item is chosen unless an item at defaultPos turns up later,
				// which then wins.
				if(selectEqpView == null || tempPos == defaultPos)
				{
					selectEqpView = tplItem;
				}
			}
		}
		if (selectEqpView != null)
		{
			contentPanel_go.AFShow();
			// Clicking the default item starts the normal selection path; the scroll bar is then
			// moved so that item is in view.
			selectEqpView.ItemClick(selectEqpView.itemClick_go);
			equipItem_sv.verticalScrollBar.value = Global.GetScrollBarValue(equipItem_grid,
				equipItem_sv, selectEqpView.transform);
		}
		else
		{
			// With nothing equipped, the content panel is hidden and a tip is shown instead.
			contentPanel_go.AFHide();
			Global.uiMsgReceive.AddNotEnoughTips(Global.GetTip("E_dress_equip"), noEquipItemTips_tf,"");
		}
	}
	//初始化UI相关列表
	void InitUIList()
	{
		// Stars and progress segments are collected in child order; ProAnim and SetProgressValue
		// index the segments in that order.
		foreach (Transform child in star_grid.transform)
		{
			starList.Add(child.GetComponent<UISprite>());
		}

		foreach (Transform child in progressSpr_tf)
		{
			proSprList.Add(child.GetComponent<UISprite>());
		}
		//满级提示
		Global.uiMsgReceive.AddNotEnoughTips(Global.GetTip("P&E_H_P&8"),maxTips_go.transform,"");
	}
	//初始化DB数据
	void InitDBData()
	{
		foreach (EquipHardenDB db in JsonDB.EquipHardenDBDict.Values)
		{
			// Only the first row seen for a level sets its rate.
			if (!hardenLvRateDic.ContainsKey(db._hardenLevel))
			{
				hardenLvRateDic.Add(db._hardenLevel,db._upEqpBaseAttrRate);
			}
			if (!consumeDic.ContainsKey(db._id))
			{
				// Every row gets a list even when none of its entries parse, so lookups by id find
				// an empty list rather than nothing.
				consumeDic.Add(db._id, new List<UtilEquipHardenConsumeParam>());
			}

			// _consume holds '|'-separated entries of the form id*pairs, where pairs are
			// '&'-separated num;rate items. For example 101*1;3000&2;5500 gives id 101 with num
			// [1, 2] and successRate [3000, 5500]. Entries without '*' and pairs without ';' are
			// skipped; _mountConsume below uses the same format.
			foreach (string con in db._consume.Split('|'))
			{
				var single = con.Split('*');
				if (single.Length > 1)
				{
					int id = StringExpand.AFToInt(single[0],0);
					UtilEquipHardenConsumeParam upcp = new UtilEquipHardenConsumeParam();
					upcp.id = id;
					foreach (string s in single[1].Split('&'))
					{
						var sdb = s.Split(';');
						if (sdb.Length > 1)
						{
							upcp.num.Add(StringExpand.AFToInt(sdb[0],0));
							upcp.successRate.Add(StringExpand.AFToInt(sdb[1],0));
						}
					}

					consumeDic[db._id].Add(upcp);
				}
			}

			if (!mountConsumeDic.ContainsKey(db._id))
			{
				mountConsumeDic.Add(db._id, new List<UtilEquipHardenConsumeParam>());
			}

			foreach (string con in db._mountConsume.Split('|'))
			{
				var single = con.Split('*');
				if (single.Length > 1)
				{
					int id = StringExpand.AFToInt(single[0],0);
					UtilEquipHardenConsumeParam upcp = new UtilEquipHardenConsumeParam();
					upcp.id = id;
					foreach (string s in single[1].Split('&'))
					{
						var sdb = s.Split(';');
						if (sdb.Length > 1)
						{
							upcp.num.Add(StringExpand.AFToInt(sdb[0],0));
							upcp.successRate.Add(StringExpand.AFToInt(sdb[1],0));
						}
					}

					mountConsumeDic[db._id].Add(upcp);
				}
			}
		}
	}
	//选择升星装备
	void SelectUpgradeEquipItem(object param)
	{
		//默认
		consumeSelItem_tf.gameObject.AFHide();
		//忽略重复请求
		bool isIgnRepeat = false;
		// Selecting the current view again is the repeat path: it redraws but keeps the chosen
		// count and the material list. During auto mode, choosing a different item is refused with
		// an alert.
		EquipUpgradeEQItemView temp = (EquipUpgradeEQItemView)param;
		if (selectEquipItem == temp)
		{
			isIgnRepeat = true;
		}
		if (!isIgnRepeat && isAutoReqHarden)
		{
			//自动升星过程中直接返回
			Global.Alert(Global.GetTip("AUTO_TIP"));
			return;
		}
		selectEquipItem = temp;
		//被选择亮框
		itemSelect_tf.parent = selectEquipItem.transform;
		// The selection frame is moved under the new item and its local transform reset, so it
		// sits on that item.
		itemSelect_tf.AFReset();
		itemSelect_tf.gameObject.AFHideShow();
		var eqpItem = selectEquipItem.ItemIt;
		if (eqpItem == null)
			return;
		//创建被升星装备
		UtilItemParam upsItemParam = new UtilItemParam();
		upsItemParam.mParent = targetItem_tf;
		upsItemParam.mTypeID = eqpItem.mTypeID;
		upsItemParam.mItem = eqpItem;
		upsItemParam.ShowHardenLvEffect = true;
		// The target item view is created once and reused for later selections.
		if (targetItemView == null)
		{
			targetItemView = Global.uiMsgReceive.CreatPubItem(upsItemParam);
		}
		else
		{
			targetItemView.Create(upsItemParam);
		}
		//目标升星
		var itemDef = JsonDB.Get_itemdefDB(eqpItem.mTypeID);
		if (itemDef != null)
		{
			targetName_lbl.text = itemDef._name;
			targetName_lbl.color = ColorFormatHelper.GetRBGColorByQuality(itemDef._quality);
		}

		//升星数据
		var newHardenLVAndPro = EquipUtil.GetEquipHardenLvAndProgress(eqpItem.mPosition);
		int newLv = newHardenLVAndPro[0];
		int newPro = newHardenLVAndPro[1];
		// The current level and progress form the harden DB key; level 3 with progress 2 gives
		// 3002.
		int newHardenDBId = GetHardenDBKey(newLv, newPro);
		var newHardenDB = JsonDB.Get_EquipHardenDB(newHardenDBId);
		//升星数据
		if (newHardenDB != null)
		{
			//星级
			SetProgressValue(newPro);
			//当前升星等级
			InterItemDef.SetHardenLevelBigIcon(starList,newLv);
			star_grid.Reposition();
			//是否满级
			if (newHardenDB._nextId == 0)
			{
				//满级
				maxTips_go.AFShow();
				hardenUp_go.AFHide();
			}
			else
			{
				maxTips_go.AFHide();
				hardenUp_go.AFShow();
				//花费银子
				needMoney_lbl.text = newHardenDB._consumeSilver.ToString();
				// The cost uses the not-enough color when the character's silver is below
				// _consumeSilver.
				needMoney_lbl.color = ColorFormatHelper.GetEnoughColor(Global.mInterClient.mMainCharacter.mYinzi >= newHardenDB._consumeSilver,true);
				//默认选择一个
				if (!isIgnRepeat)
				{
					// A newly chosen item resets the count to 1 through NumClick.
					NumClick(numSprDic["1"].gameObject);
				}
				//刷新成功率
				RefreshSuccessRate();
			}
		}
		//最多吃几个
		if (selectNum == 0)
		{
			NumClick(numSprDic["1"].gameObject);
		}
		
		//更新属性
		ShowAttrItem();
		//材料列表
		if(!isIgnRepeat)
			LoadHardenStone(newHardenDBId,newLv);
	}
	/// <summary>
	/// Rebuilds the material list for one harden DB key. Config options come first in table order,
	/// then perfect stones in ascending id that are in the bag and whose value exceeds level. Views
	/// are pooled in hardenStoneItemList: existing ones are reused and shown, new ones added, and
	/// the rest hidden. Afterwards the previous selection is kept if its item is still listed;
	/// otherwise a default is clicked.
	/// </summary>
	void LoadHardenStone(int hardenDBId,int level)
	{
		if (selectEquipItem == null || selectEquipItem.ItemIt == null)
			return;

		List<UtilEquipHardenConsumeParam> runtimeCpnData = null;
		//消耗数据
		Dictionary<int,int> tempPerfectDic = null;
		// Mount status here is decided by the equipment's position and chooses both the option
		// table and the perfect stone table.
		if (EquipUtil.IsDressedInHorse(selectEquipItem.ItemIt.mPosition))
		{
			if (mountConsumeDic.ContainsKey(hardenDBId))
			{
				runtimeCpnData = mountConsumeDic[hardenDBId];
			}
			tempPerfectDic = mountEquipHardenPerfectItemDataDic;
		}
		else
		{
			if (consumeDic.ContainsKey(hardenDBId))
			{
				runtimeCpnData = consumeDic[hardenDBId];
			}
			tempPerfectDic = roleEquipHardenPerfectItemDataDic;
		}
		//消耗列表
		EquipHardenMatItemView defaultMatSelItem = null;
		int matUsedNum = 0;
		//现有强化石列表
		if (runtimeCpnData != null)
		{
			for (int i = 0; i < runtimeCpnData.Count; i++)
			{
				var config = runtimeCpnData[i];
				if (i >= hardenStoneItemList.Count)
				{
					var item = Global.AddWidget<EquipHardenMatItemView>(consumeMat_grid.transform, EquipHardenMatItem_pref);
					hardenStoneItemList.Add(item);
				}
				else
				{
					hardenStoneItemList[i].gameObject.AFShow();
				}
				hardenStoneItemList[i].InitData(config);
				consumeMat_grid.Reposition();
				// The default is the first config material the bag holds, and only when nothing is
				// selected yet.
				if (selectMatItemParam == null)
				{
					if (defaultMatSelItem == null)
					{
						if (InterItemDef.GetItemNumInBag(config.id) > 0)
						{
							defaultMatSelItem = hardenStoneItemList[i];
						}
					}
				}
			}

			matUsedNum = runtimeCpnData.Count;
		}
		//完美强化石
		if (tempPerfectDic != null)
		{
			List<int> keys = tempPerfectDic.Keys.ToList();
			//从低到高
			keys.Sort();

			for (int i = 0; i < keys.Count; i++)
			{
				//只取未装备的
				if (InterItemDef.GetItemNumInBag(keys[i]) > 0 && tempPerfectDic[keys[i]] > level)
				{
					UtilEquipHardenConsumeParam upcp = new UtilEquipHardenConsumeParam();
					upcp.id = keys[i];
					upcp.num.Add(1);
					upcp.successRate.Add(10000);
					
					//列表显示
					if (matUsedNum >= hardenStoneItemList.Count)
					{
						var item = Global.AddWidget<EquipHardenMatItemView>(consumeMat_grid.transform, EquipHardenMatItem_pref);
						hardenStoneItemList.Add(item);
					}
					else
					{
						hardenStoneItemList[matUsedNum].gameObject.AFShow();
					}
					hardenStoneItemList[matUsedNum].InitData(upcp);
					matUsedNum++;
					consumeMat_grid.Reposition();
					// If no config material is owned, the first listed perfect stone becomes the
					// default.
					if (selectMatItemParam == null && defaultMatSelItem == null)
					{
						defaultMatSelItem = hardenStoneItemList[matUsedNum - 1];
					}
				}
				//每次升星后，可能材料没了
				else if (selectMatItemParam != null && selectMatItemParam.id == keys[i] && selectEquipItem != null && selectEquipItem.ItemIt != null)
				{
					List<UtilEquipHardenConsumeParam> config = null;
					//当前物品
					if (InterItemDef.IsHorseEquip(selectEquipItem.ItemIt.mTypeID))
					{
						if (mountConsumeDic.ContainsKey(hardenDBId))
						{
							config = mountConsumeDic[hardenDBId];
						}
					}
					else
					{
						if (consumeDic.ContainsKey(hardenDBId))
						{
							config = consumeDic[hardenDBId];
						}
					}
					//重新选择新的材料
					if (config != null && config.Count > 0)
					{
						// List.Sort works in place, so this reorders the shared list inside
						// consumeDic or mountConsumeDic, and later builds list those options in id
						// order.
						config.Sort((left, right) => left.id.CompareTo(right.id));
						//找到第一个有物品的材料
						for (int j = 0; j < config.Count; j++)
						{
							if (InterItemDef.GetItemNumInBag(config[j].id) > 0)
							{
								selectMatItemParam = config[j];
								break;
							}
						}

						// If no config material is owned, selectMatItemParam stays on the perfect
						// stone, and the search after the build clears it because that item is not
						// listed.
						selectNum = 1;
						ChangeNumBtn("1");
					}
				}
			}
		}
		//其他隐藏
		for (int j = matUsedNum; j < hardenStoneItemList.Count; j++)
		{
			hardenStoneItemList[j].gameObject.AFHide();
		}
		//是否满足左右按钮显示条件
		if (matUsedNum > 5)
		{
			consumeMat_sv.contentPivot = UIWidget.Pivot.Left;
			leftMatSel_go.AFShow();
			rightMatSel_go.AFShow();
		}
		else
		{
			consumeMat_sv.contentPivot = UIWidget.Pivot.Center;
			leftMatSel_go.AFHide();
			rightMatSel_go.AFHide();
		}
		
		consumeMat_sv.ResetPosition();
		//一个选项都没有
		if (selectMatItemParam != null)
		{
			// ItemClick on the matching view reapplies the selection; if the material is no longer
			// listed, it is cleared so the default rule below runs.
			bool isFind = false;
			for (int i = 0; i < hardenStoneItemList.Count; i++)
			{
				if (hardenStoneItemList[i].gameObject.activeSelf && hardenStoneItemList[i].ItemId == selectMatItemParam.id)
				{
					hardenStoneItemList[i].ItemClick();
					isFind = true;
					break;
				}
			}

			if (!isFind)
			{
				selectMatItemParam = null;
			}
		}

		if (selectMatItemParam == null)
		{
			// Without a selection, the count returns to 1 and the default material is clicked, or
			// the first visible entry if no config material was owned.
			selectNum = 1;
			ChangeNumBtn("1");
			if (defaultMatSelItem != null)
			{
				defaultMatSelItem.ItemClick();
			}
			else
			{
				for (int i = 0; i < hardenStoneItemList.Count; i++)
				{
					if (hardenStoneItemList[i].gameObject.activeSelf)
					{
						hardenStoneItemList[i].ItemClick();
						break;
					}
				}
			}
		}
	}
	//设置进度
	void SetProgressValue(int progress)
	{
		// Shows the first progress segments and hides the rest; progress 3 with five segments
		// shows segments 0 to 2.
		for (int i = 0; i < proSprList.Count; i++)
		{
			if (i < progress)
			{
				proSprList[i].gameObject.AFShow();
			}
			else
			{
				proSprList[i].gameObject.AFHide();
			}
		}
	}
	//刷新成功概率
	void RefreshSuccessRate()
	{
		// Needs both an item and a material. Perfect stones show 100 and hide the auto button, so
		// auto mode can only start with a config material. Other materials read
		// successRate[selectNum - 1] in hundredths: 7550 shows as 75.5 and 8000 as 80, since the
		// one-decimal format is used only when a fraction remains.
		if (selectEquipItem == null || selectMatItemParam == null)
			return;
		perfectItemDesp_lbl.text = "";
		if (selectMatItemParam != null)
		{
			//是否完美强化石
			if (roleEquipHardenPerfectItemDataDic.ContainsKey(selectMatItemParam.id) || 
			    mountEquipHardenPerfectItemDataDic.ContainsKey(selectMatItemParam.id))
			{
				//拥有数量
				hasMatNum_lbl.text = Global.GetTip("P&E_H_P&6",InterItemDef.GetItemNumInBag(selectMatItemParam.id).ToString());
				//成功概率
				successRate_lbl.text = Global.GetTip("P&E_H_P&4","100");
				//自动升星
				autoHarden_go.AFHide();
				var cfg = JsonDB.Get_itemdefDB(selectMatItemParam.id);
				if (cfg != null)
				{
					perfectItemDesp_lbl.text = cfg._desp;
				}
			}
			else
			{
				//拥有数量
				hasMatNum_lbl.text = Global.GetTip("P&E_H_P&6",InterItemDef.GetItemNumInBag(selectMatItemParam.id).ToString());
				//成功概率
				float successRate = selectMatItemParam.successRate[selectNum - 1] / 100f;
				successRate_lbl.text = Global.GetTip("P&E_H_P&4",successRate%1 > 0 ? successRate.ToString("f1") : Mathf.FloorToInt(successRate).ToString());
				//自动升星
				autoHarden_go.AFShow();
			}
			// The highlight frame is moved under the visible view of the selected material.
			for (int i = 0; i < hardenStoneItemList.Count; i++)
			{
				if (hardenStoneItemList[i].gameObject.activeSelf 
				    && hardenStoneItemList[i].ItemId == selectMatItemParam.id)
				{
					consumeSelItem_tf.gameObject.AFShow();
					consumeSelItem_tf.parent = hardenStoneItemList[i].transform;
					consumeSelItem_tf.AFReset();
					break;
				}
			}
		}
	}
	//属性加成
	void ShowAttrItem()
	{
		// Lists the item's basic attributes with the current harden bonus appended and passes the
		// next-level gain as nextValue. Rates are in ten-thousandths: for a value of 200, a
		// current rate of 5000 appends +100, and a next rate of 7000 gives a gain of floor(200 *
		// 0.2) = 40. A missing or non-increasing next rate gives 0.
		if (selectEquipItem == null || selectEquipItem.ItemIt == null)
			return;
		var eqpItem = selectEquipItem.ItemIt;
		//当前升星
		int curHardenRate = 0;
		int currentHardenLevel = EquipUtil.GetEquipHardenLvAndProgress(eqpItem.mPosition)[0];
		int nextLv = currentHardenLevel + 1;
		//候补增加倍率  例：5000 增加50%属性
		int nextHardenRate = 0;
		if (hardenLvRateDic.ContainsKey(currentHardenLevel))
		{
			curHardenRate = hardenLvRateDic[currentHardenLevel];
		}
		if (hardenLvRateDic.ContainsKey(nextLv))
		{
			nextHardenRate = hardenLvRateDic[nextLv];
		}
		var eqpAttr = Global.GetBasicAttribute(eqpItem.mTypeID);
		int attrCount = 0;
		//最小伤害最大伤害需要特殊处理
		//攻击
		if (eqpAttr.ContainsKey(2) && eqpAttr.ContainsKey(3))
		{
			string attrVal = "";
			//下阶属性
			int nextValue = 0;
			attrVal = StringHelper.GetAttackValue(eqpAttr[2], eqpAttr[3]);
			if (curHardenRate > 0)
			{
				attrVal = StringHelper.BuildString(attrVal," [45BC55]+", Mathf.FloorToInt(eqpAttr[3] * (curHardenRate / 10000f)), "[-]") ;
			}

			if (nextHardenRate > 0 && nextHardenRate > curHardenRate)
			{
				nextValue = Mathf.FloorToInt(eqpAttr[3] * ((nextHardenRate - curHardenRate) / 10000f)); 
			}
			var tempData = new CommonAttrData(attrVal);
			// Attribute rows are pooled like the material views: an existing row is reused and
			// shown, otherwise one is added; unused rows are hidden after the loop.
			if (attrCount >= attrItemList.Count)
			{
				var item = Global.AddWidget<CommonSingleAttrItemData>(attrItem_grid.transform, CommonSingleAttrItem_pref);
				attrItemList.Add(item);
				attrItem_grid.Reposition();
			}
			else
			{
				attrItemList[attrCount].gameObject.AFShow();
			}
			attrItemList[attrCount].InitData(tempData,false,nextValue,0,false,"[45BC55]");
			attrCount++;
			eqpAttr.Remove(2);
			eqpAttr.Remove(3);
		}
		//其他属性装备概率加成属性
		foreach (KeyValuePair<int,long> attrKv in eqpAttr)
		{
			string attrVal = "";
			//下阶属性
			int nextValue = 0;
			attrVal = StringHelper.BuildString(Global.GetAttributeNameWithSpace(attrKv.Key)," ",Global.GetAttributeNum(attrKv.Key, attrKv.Value));
			if (curHardenRate > 0)
			{
				attrVal = StringHelper.BuildString(attrVal," [45BC55]+", Mathf.FloorToInt(attrKv.Value * (curHardenRate / 10000f)), "[-]") ;
			}

			if (nextHardenRate > 0 && nextHardenRate > curHardenRate)
			{
				nextValue = Mathf.FloorToInt(attrKv.Value * ((nextHardenRate - curHardenRate) / 10000f)); 
			}
			var tempData = new CommonAttrData(attrVal);
			if (attrCount >= attrItemList.Count)
			{
				var item = Global.AddWidget<CommonSingleAttrItemData>(attrItem_grid.transform, CommonSingleAttrItem_pref);
				attrItemList.Add(item);
				attrItem_grid.Reposition();
			}
			else
			{
				attrItemList[attrCount].gameObject.AFShow();
			}
			attrItemList[attrCount].InitData(tempData,false,nextValue,0,false,"[45BC55]");
			attrCount++;
		}
		for (int i = attrCount; i < attrItemList.Count; i++)
		{
			attrItemList[i].gameObject.AFHide();
		}
	}
	
	/// <summary>
	/// Packs level and progress into a harden DB id; level 3 with progress 2 gives 3002. Progress
	/// must stay below 1000 to keep keys apart.
	/// </summary>
	int GetHardenDBKey(int level,int progress)
	{
		return level * 1000 + progress;
	}
	
	//道具变动消息
	void NotifyItemChange(object param)
	{
		// Refreshes the owned-count label and the counts on every visible material view when the
		// item-change message arrives.
		var recvParam = param as Dictionary<String, int>;
		int position = recvParam["position"];
		//刷新当前材料数
		if(selectMatItemParam != null)
		{
			//拥有数量
			hasMatNum_lbl.text = Global.GetTip("P&E_H_P&6",InterItemDef.GetItemNumInBag(selectMatItemParam.id).ToString());
		}
		//刷新物品列表
		for (int i = 0; i < hardenStoneItemList.Count; i++)
		{
			if (hardenStoneItemList[i].gameObject.activeSelf)
			{
				hardenStoneItemList[i].RefreshItemNum();
			}
		}
	}
	
	void CheckSelectMat()
	{
		if (selectEquipItem != null && selectMatItemParam != null)
		{
			
		}
	}
	
	//选择强化石
	void EquipHardenSelectMat(object param)
	{
		// Applies a material clicked in the list. A perfect stone forces a count of 1 and hides
		// every count button except "1". Any other material looks up its option in the table for
		// the current key and shows all count buttons; if no option matches, the previous
		// selection stays.
		if (selectEquipItem == null || selectEquipItem.ItemIt == null)
			return;
		var asHardenMatItem = param as EquipHardenMatItemView;
		var hardenLvPro = EquipUtil.GetEquipHardenLvAndProgress(selectEquipItem.ItemIt.mPosition);
		int level = hardenLvPro[0];
		int progress = hardenLvPro[1];
		int hardenDBId = GetHardenDBKey(level, progress);
		int currentItemId = asHardenMatItem.ItemId;
		//完美强化石必有一个
		if (roleEquipHardenPerfectItemDataDic.ContainsKey(currentItemId) || 
		    mountEquipHardenPerfectItemDataDic.ContainsKey(currentItemId))
		{
			//每次只能开启一个
			selectNum = 1;
			// Because selectNum is already 1, ChangeNumBtn returns early and NumClick only updates
			// the button sprites; the RefreshSuccessRate call at the end shows the new material.
			// During auto mode, NumClick refuses with an alert.
			NumClick(numSprDic[selectNum.ToString()].gameObject);
			UtilEquipHardenConsumeParam upcp = new UtilEquipHardenConsumeParam();
			upcp.id = currentItemId;
			upcp.num.Add(1);
			upcp.successRate.Add(10000);
			selectMatItemParam = upcp;
			foreach (KeyValuePair<string , UISprite> kv in numSprDic)
			{
				if (!kv.Key.Equals("1"))
				{
					kv.Value.gameObject.AFHide();	
				}
			}
		}
		else
		{
			//获取成功率
			//消耗数据
			Dictionary<int,List<UtilEquipHardenConsumeParam>> tempData = null;
			// The table is chosen by IsHorseEquip on the item type.
			if (InterItemDef.IsHorseEquip(selectEquipItem.ItemIt.mTypeID))
			{
				tempData = mountConsumeDic;
			}
			else
			{
				tempData = consumeDic;
			}
			if (tempData != null && tempData.ContainsKey(hardenDBId))
			{
				var tempCmp = tempData[hardenDBId];
				for (int i = 0; i < tempCmp.Count; i++)
				{
					if (tempCmp[i].id == asHardenMatItem.ItemId)
					{
						selectMatItemParam = tempCmp[i];
						break;
					}
				}
			}
			foreach (KeyValuePair<string , UISprite> kv in numSprDic)
			{
				kv.Value.gameObject.AFShow();
			}
		}
		RefreshSuccessRate();
	}
	
	/// <summary>
	/// Runs every 0.5 s while auto mode is on. It sends one request with the current item, material
	/// and count each time; if this is the last step, the bag holds fewer than selectNum of the
	/// material, or silver is short, auto mode is cancelled right after that request.
	/// </summary>
	void AutoClickHardenBtn()
	{
		var hardenLvPro = EquipUtil.GetEquipHardenLvAndProgress(selectEquipItem.ItemIt.mPosition);
		int level = hardenLvPro[0];
		int progress = hardenLvPro[1];
		var currentDB = JsonDB.Get_EquipHardenDB(GetHardenDBKey(level, progress));
		var reqHardenData = new EquipSystem.C_S_Harden();
		reqHardenData.nPos = selectEquipItem.ItemIt.mPosition;
		reqHardenData.nItemId = selectMatItemParam.id;
		reqHardenData.nCount = selectNum;
		//是否升星结束
		if (currentDB != null
		    && currentDB._nextId > 0
		    && InterItemDef.GetItemNumInBag(selectMatItemParam.id) >= selectNum
		    && Global.mInterClient.mMainCharacter.mYinzi >= currentDB._consumeSilver)
		{
			Global.SendLuaMsg("EquipSystem", 120, reqHardenData);
		}
		else
		{
			Global.SendLuaMsg("EquipSystem", 120, reqHardenData);
			CancelAutoHarden();
		}
	}
	
	//前往合成
	public void GotoMergeClick(GameObject go)
	{
		// All windows are closed before the target panel opens.
		UIManager.GetInstance().CloseAllAfwindow();
		SystemOpenUtil.OpenPanel(1047, null, false, null, 0);
	}
	
	/// <summary>
	/// The arrows scroll the material list by 200, with left mapped to UtilScrollDic.Down and right
	/// to Up.
	/// </summary>
	public void LeftMatSelClick(GameObject go)
	{
		//左移
		Global.SetScroll(consumeMat_sv,UtilScrollDic.Down,200f);
	}
	
	public void RightMatSelClick(GameObject go)
	{
		//右移
		Global.SetScroll(consumeMat_sv,UtilScrollDic.Up,200f);
	}
	
	//升星
	public void HardenNowClick(GameObject go)
	{
		// Manual requests are blocked during auto mode, while the progress animation runs, and
		// until an item and a material are chosen.
		if (isAutoReqHarden)
		{
			//自动升星过程中直接返回
			Global.Alert(Global.GetTip("AUTO_TIP"));
			return;
		}
		if(doAnim
		   || selectEquipItem == null
		   || selectEquipItem.ItemIt == null
		   || selectMatItemParam == null)
			return;
		//数据
		var reqHardenData = new EquipSystem.C_S_Harden();
		reqHardenData.nPos = selectEquipItem.ItemIt.mPosition;
		reqHardenData.nItemId = selectMatItemParam.id;
		reqHardenData.nCount = selectNum;
		Global.SendLuaMsg("EquipSystem", 120, reqHardenData);
	}
	
	//自动升星
	public void AutoHardenClick(GameObject go)
	{
		// Toggles auto mode, so a second click cancels it. Requests start after 0.5 s and repeat
		// every 0.5 s; that path does not check doAnim.
		if (isAutoReqHarden)
		{
			CancelAutoHarden();
			return;
		}
		
		if (selectEquipItem == null
		    || selectEquipItem.ItemIt == null
		    || selectMatItemParam == null)
			return;
		autoHarden_lbl.text = Global.GetTip("P&E_H_P&7");
		InvokeRepeating("AutoClickHardenBtn",0.5f,0.5f);
		isAutoReqHarden = true;
	}
	
	//选择次数
	public void NumClick(GameObject go)
	{
		// Count changes are refused during auto mode, so the count sent by auto requests stays
		// fixed.
		if (isAutoReqHarden)
		{
			//自动升星过程中直接返回
			Global.Alert(Global.GetTip("AUTO_TIP"));
			return;
		}
		foreach (UISprite numSpr in numSprDic.Values)
		{
			var numLabel = numSpr.GetComponentInChildren<UILabel>();
			// The clicked button gets the selected sprite and outline color; every other button
			// gets the unselected ones.
			if (numSpr.gameObject == go)
			{
				numSpr.spriteName = "btn_dzycsx_anniu2";
				numLabel.effectColor = numSelColor;
			}
			else
			{
				numSpr.spriteName = "btn_dzycsx_anniu1";
				numLabel.effectColor = numUnselColor;
			}
			numSpr.MakePixelPerfect();
		}
		//切换
		ChangeNumBtn(go.name);
	}
	
	void ChangeNumBtn(string num_name)
	{
		// Parses the button name as the count and refreshes the rate only when it changes;
		// clicking "2" while selectNum is already 2 does nothing further.
		if (selectNum == num_name.AFToInt())
			return;
		selectNum = num_name.AFToInt();
		//刷新成功率
		RefreshSuccessRate();
	}
	
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
	
	#endregion
}
