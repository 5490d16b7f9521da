/*
 * A boss panel that lists bosses by tier and shows the selected boss. Start sends a request
 * through the Lua message channel. The reply arrives as a Power_Boss_Data message, and
 * UpdatePowerBossData groups its entries by the powerbossDB level into dic_PowerBossInfo, builds
 * the tier buttons and picks a tier. OnClickLayerItem fills the boss list for that tier, and
 * OnClickItem makes one boss curItem, which FreshPanel draws with its drops, power limit and
 * model. Attention responses update a cached state list and the list items. Both item lists are
 * reused pools, so hidden entries stay in them.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;
using PowerBoss;
using BossAttention;
using DataLibrary;
using AllaNor;

public class PowerBossPanelData : MonoBehaviour
{
	public UIButton target_btn;
	public GameObject targetRP_go;
	public UILabel limitLv_lbl;
	public GameObject attentionMsg_go;
	public UIButton attentionBg_btn;
	public GameObject attentionState_go;
	public UIScrollView leftList_sv;
	public UIScrollBar itemsScrollBar_sbar;
	public UIGrid itemsParent_grid;
	public Transform modelParent_tf;
	public UIScrollBar scrollBar_sbar;
	public UIGrid buttonsParent_grid;
	public GameObject btn_Operate_go;
	public UILabel btnOperate_lbl;
	public UIGrid layerItemsParent_grid;
	public UIScrollBar layerScrollBar_sbar;
	public UILabel LevelAstrict_lbl;
	public UIScrollView dropScroll;

	/// <summary>
	/// Counts the seconds, through Timer, since the last boss data message, and is passed to each
	/// list item with its relive time. It is reset to 0 only when a running timer is stopped.
	/// </summary>
	private int lastTime;

	public void TargetClick()
	{
		SystemOpenUtil.OpenPanel(123601);
	}

	/// <summary>
	/// Sends 2 when the boss is currently shown as attended and 1 otherwise. The indicator itself
	/// changes only when the action response reaches FreshSingleBossAttentionState.
	/// </summary>
	public void AttentionBgClick()
	{
		if (curItem != null && curItem.mDB != null)
		{
			int changeType = attentionState_go.activeSelf ? 2 : 1;
			mLogic.Send_Msg_C_S_Boss_Attention_Action_Req(5, curItem.mDB._boss_id, changeType);
		}
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	public GameObject PowerBossLayerItem_pre;
	public GameObject PowerBossPanelItem_pre;

	#region private

	private bool isSelectGou = false;

	private Vector3 selectBgPos = new Vector3(17, 0, 0);

	private UI3DModel ui3DModel;
	private PowerBossPanelItemData curItem;
	private PowerBossLayerItemData curSelectLayerItem;
	/// <summary>
	/// Pooled list and tier items. A refresh reuses them by position and hides the surplus rather
	/// than destroying it, so Count can exceed the number shown.
	/// </summary>
	private List<PowerBossLayerItemData> cacheLayerItems = new List<PowerBossLayerItemData>();
	private List<PowerBossPanelItemData> cacheItems = new List<PowerBossPanelItemData>();
	/// <summary>
	/// Keyed by powerbossDB _level. Each data update clears the lists but keeps the keys, so a
	/// level missing from a later message maps to an empty list.
	/// </summary>
	private Dictionary<int, List<PowerBoss.sPowerBossInfo>> dic_PowerBossInfo = new Dictionary<int, List<PowerBoss.sPowerBossInfo>>();
	/// <summary>
	/// Stays true until the first data message is handled. That first pass selects the starting
	/// tier, resets the scroll views and requests attention states.
	/// </summary>
	private bool firstOpen = true;
	/// <summary>
	/// When true, a tier click repositions the boss list and selects its first boss.
	/// UpdatePowerBossData clears it before re-selecting a tier, so a data refresh keeps the
	/// current boss.
	/// </summary>
	private bool leftListCanResetPos = false;
	private Msg_S_C_Boss_Attention_State_Res mAttentionInfo;
	private NewBossViewData mLogic = null;
	public UIScrollView layer_sv;
	/// <summary>
	/// -1 means no tier is chosen yet. Otherwise it is a position in the sorted cacheLayerItems.
	/// </summary>
	private int layerIndex = -1;
	private Coroutine timer;
	#endregion

	/// <summary>
	/// Listeners are added here and removed only in OnDestroy, so messages are handled even while
	/// the object is disabled.
	/// </summary>
	public void Awake()
	{
		mLogic = ModelManager.Instance.Get<NewBossViewData>();
		ui3DModel = UI3DModelMgr.Pool(modelParent_tf.gameObject);
		ui3DModel.SetRotateStatus(true);
		AddListeners();
	}

	void Start()
	{
		CheckTargetBtnOpen();
		RefreshRedPoint(null);
		SendPanelMsg();
	}

	void OnEnable()
	{
		UIManager.GetInstance().AddInternalPanelLayer(gameObject, false, 1000);
	}

	/// <summary>
	/// Clearing the selection makes the next data update take the ClickSelecLayer path instead of
	/// re-clicking a stale tier.
	/// </summary>
	void OnDisable()
	{
		UIManager.GetInstance().RemoveInternalPanelLayer(gameObject);
		curSelectLayerItem = null;
	}

	public void OnDestroy()
	{
		RemoveListeners();
	}

	public void SendPanelMsg()
	{
		SendMsg(100);
	}

	public void AddListeners()
	{
		MsgDispatch.AddListener(NewBossViewData.Power_Boss_Data, UpdatePowerBossData);
		MsgDispatch.AddListener("PowerBossPanelItemData_ClickItem", OnClickItem);
		MsgDispatch.AddListener("PowerBossLayerItemData_ClickLayerItem", OnClickLayerItem);
		MsgDispatch.AddListener(NewBossViewData.Boss_Attention_State_Res, UpdateAttentionStateRes);
		MsgDispatch.AddListener(NewBossViewData.Boss_Attention_Action_Res, UpdateAttentionActionRes);
		MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, RefreshRedPoint);
	}

	public void RemoveListeners()
	{
		MsgDispatch.RemoveListener(NewBossViewData.Power_Boss_Data, UpdatePowerBossData);
		MsgDispatch.RemoveListener("PowerBossPanelItemData_ClickItem", OnClickItem);
		MsgDispatch.RemoveListener("PowerBossLayerItemData_ClickLayerItem", OnClickLayerItem);
		MsgDispatch.RemoveListener(NewBossViewData.Boss_Attention_State_Res, UpdateAttentionStateRes);
		MsgDispatch.RemoveListener(NewBossViewData.Boss_Attention_Action_Res, UpdateAttentionActionRes);
		MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, RefreshRedPoint);
	}

	void RefreshRedPoint(object param)
	{
		targetRP_go.SetActive(RedPointTipsData.HasRedPoint(123601));
	}

	void CheckTargetBtnOpen()
	{
		target_btn.gameObject.SetActive(SystemOpenUtil.CheckUIDOpen("123601"));
	}

	/// <summary>
	/// Callers must check that curItem is not null. The color is green-tinted markup when mAllce
	/// meets _power_limit and red otherwise. The second label gets the same tip with spaces put
	/// before the color tag.
	/// </summary>
	void FreshPanel()
	{
		if (curItem.mDB != null)
		{
			CreateDropItems();

			ChangeAttentionState();

			string tmpColor = "[43BA27FF]";
			if (Global.mInterClient.mMainCharacter.mAllce < curItem.mDB._power_limit)
			{
				tmpColor = "[FF0909]";
			}
			limitLv_lbl.text = string.Concat("[FEFBE4FF]", Global.GetTip("W_B_P_D_11600", tmpColor, StringHelper.GetShortNum(curItem.mDB._power_limit)));
			
			if (curItem.mMondefDB != null)
			{
				ShowModel(curItem.mMondefDB._res_id.AFToInt());
			}
			tmpColor = StringHelper.BuildString("         ", tmpColor);
			LevelAstrict_lbl.text = Global.GetTip("W_B_P_D_11600", tmpColor, StringHelper.GetShortNum(curItem.mDB._power_limit));
		}
		else
		{
			limitLv_lbl.text = "";
		}
	}

	void ShowModel(int avata)
	{
		if (ui3DModel != null)
		{
			PlayerSculptParam sculptParam = new PlayerSculptParam();
			sculptParam.instanceID = avata;
			sculptParam.systemUId = 1009;
			sculptParam.defaultAni = 1;
			sculptParam.centerSprite = modelParent_tf.GetComponent<UISprite>();
			ui3DModel.LoadOtherModel(sculptParam);
		}
	}

	/// <summary>
	/// _drop_item holds ';'-separated entries of the form id#flag#count, with flag and count
	/// optional. For example, "1001#1#5;1002" makes item 1001 with its tag and a count of 5, then a
	/// plain 1002, but only for ids found in mItemDesp2. Old children are destroyed first. The grid
	/// is then marked for relayout and the scroll view reset.
	/// </summary>
	void CreateDropItems()
	{
		string[] dropStrArr = curItem.mDB._drop_item.Split(';');
		
		foreach (Transform tf in itemsParent_grid.transform)
		{
			UnityEngine.Object.Destroy(tf.gameObject);
		}
		itemsScrollBar_sbar.value = 0f;
		if (dropStrArr != null)
		{
			for (int i = 0; i < dropStrArr.Length; i++)
			{
				string[] strArr = dropStrArr[i].Split('#');

				if (!InterClient.mItemDesp2.ContainsKey(AFUtil.ParseInt(strArr[0], 0)))
				{
					continue;
				}
				UtilItemParam param = new UtilItemParam();
				param.mParent = itemsParent_grid.transform;
				param.mTypeID = AFUtil.ParseInt(strArr[0], 0);
				// strArr[1] is optional, so an entry may be just "id".
				if (strArr.Length >= 2 && AFUtil.ParseInt(strArr[1], 0) == 1)
				{
					//成品活动字段，值为 1 的时候，物品显示出成品活动标签；为 0 或者无该字段则不显示
					param.BiaoQian = true;
				}

				if (strArr.Length >= 3)
				{
					param.mZipNum = AFUtil.ParseInt(strArr[2], 0);
				}

				Global.uiMsgReceive.CreatPubItem(param);
			}

			// 滑动列表需要重置位置
			itemsParent_grid.repositionNow = true;
			dropScroll.ResetPosition();
		}
	}

	/// <summary>
	/// Copies the selected list item's attention indicator onto the panel.
	/// </summary>
	void ChangeAttentionState()
	{
		GameObjectExpand.AFShow(attentionMsg_go);
		attentionState_go.SetActive(curItem.attention_go.activeSelf);
	}

	public void SetLayer(int layer)
	{
		layerIndex = layer;
	}

	void ChangeButtons()
	{
		foreach (PowerBossPanelItemData item in cacheItems)
		{
			if (item == curItem)
			{
				item.SetSelectState(true);
			}
			else
			{
				item.SetSelectState(false);
			}
		}
	}

	/// <summary>
	/// Matches by mIndex, the level, rather than by reference. Every unselected tier takes its
	/// color from curSelectLayerItem's layerUnSelectColor.
	/// </summary>
	void ChangeLayerBg()
	{
		if (curSelectLayerItem != null)
		{
			for (int i = 0; i < cacheLayerItems.Count; i++)
			{
				if (curSelectLayerItem.mIndex == cacheLayerItems[i].mIndex)
				{
					curSelectLayerItem.bg_spr.spriteName = "btn_boss_csan";
					curSelectLayerItem.layer_lbl.color = curSelectLayerItem.layerSelectColor;
				}
				else
				{
					cacheLayerItems[i].bg_spr.spriteName = "btn_boss_csan2";
					cacheLayerItems[i].layer_lbl.color = curSelectLayerItem.layerUnSelectColor;
				}
			}
		}
		
	}

	/// <summary>
	/// Sorts in ascending order of nPowerBossID.
	/// </summary>
	int ComparedPowerBoss(PowerBoss.sPowerBossInfo left, PowerBoss.sPowerBossInfo right)
	{

		if (left.nPowerBossID < right.nPowerBossID)
		{
			return -1;
		}
		else if (left.nPowerBossID > right.nPowerBossID)
		{
			return 1;
		}
		else
		{
			return 0;
		}
	}

	/// <summary>
	/// Adds 1 to lastTime every second until UpdatePowerBossData stops it or Unity stops it with
	/// the object.
	/// </summary>
	IEnumerator Timer()
	{
		while (true)
		{
			yield return WaitForSecondsCache.WaitForSeconds_1;
			lastTime += 1;
		}
	}

	/// <summary>
	/// Only type 5, the type this panel requests, is handled. The whole message is kept as
	/// mAttentionInfo so that ChangeItemsAttentionState can reapply it after a tier switch. Each
	/// entry updates at most one active list item with a matching boss id.
	/// </summary>
	void FreshAttentionStateList(Msg_S_C_Boss_Attention_State_Res msg)
	{
		if (msg.nType == 5)
		{
			mAttentionInfo = msg;

			if (msg.list.Count > 0)
			{
				for (int i = 0; i < msg.list.Count; i++)
				{
					foreach (PowerBossPanelItemData item in cacheItems)
					{
						if (item.gameObject.activeSelf && item.mDB != null &&
							item.mDB._boss_id == msg.list[i].nBossID)
						{
							item.SetAttentionState(msg.list[i].nState == 1);

							if (curItem != null && curItem == item)
							{
								attentionState_go.SetActive(msg.list[i].nState == 1);
							}
							break;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Merges the single result into the cached list, overwriting an existing boss entry or
	/// appending a new one, so later tier switches show it. If no state list has arrived yet,
	/// nothing is cached, but the visible item and the panel indicator still update.
	/// </summary>
	void FreshSingleBossAttentionState(Msg_S_C_Boss_Attention_Action_Res msg)
	{
		if (msg.nType == 5)
		{
			if (mAttentionInfo != null)
			{
				bool isFind = false;
				for (int i = 0; i < mAttentionInfo.list.Count; i++)
				{
					if (mAttentionInfo.list[i].nBossID == msg.data.nBossID)
					{
						mAttentionInfo.list[i].nState = msg.data.nState;
						isFind = true;
						break;
					}
				}
				if (!isFind)
				{
					mAttentionInfo.list.Add(msg.data);
				}
			}

			mLogic.ShowAttentionSuccessTip(msg.data);

			foreach (PowerBossPanelItemData item in cacheItems)
			{
				if (item.gameObject.activeSelf && item.mDB != null
					&& item.mDB._boss_id == msg.data.nBossID)
				{
					item.SetAttentionState(msg.data.nState == 1);
					break;
				}
			}

			if (curItem != null && curItem.mDB != null && curItem.mDB._boss_id == msg.data.nBossID)
			{
				attentionState_go.SetActive(msg.data.nState == 1);
			}
		}
	}

	/// <summary>
	/// Active items without an entry in the cached list are set to not attended. Nothing changes
	/// until a state list has been received.
	/// </summary>
	void ChangeItemsAttentionState()
	{
		if (mAttentionInfo != null)
		{
			foreach (PowerBossPanelItemData item in cacheItems)
			{
				if (item.gameObject.activeSelf && item.mDB != null)
				{
					bool isExist = false;
					for (int j = 0; j < mAttentionInfo.list.Count; j++)
					{
						if (item.mDB._boss_id == mAttentionInfo.list[j].nBossID)
						{
							item.SetAttentionState(mAttentionInfo.list[j].nState == 1);
							isExist = true;
							break;
						}
					}
					if (!isExist)
					{
						item.SetAttentionState(false);
					}
				}
			}
		}
	}

	#region 点击事件

	public void ClickHelp()
	{
		if (curItem != null && curItem.mDB != null)
		{
			MsgDispatch.SendMsg("PubHelp_ShowHelp", curItem.mDB._boss_ii, true);
		}
	}

	/// <summary>
	/// Stops with an alert when mAllce is below the boss's _power_limit. Otherwise it records
	/// mLogic.bossId, which OnClickItem sets from mDB._id, and sends the enter request with
	/// _boss_id. It then closes any parent ThisServerBossPanelData and all UI.
	/// </summary>
	public void ClickOperateBtn()
	{
		if (curItem == null || curItem.mDB == null)
		{
			return;
		}
		if (Global.mInterClient.mMainCharacter.mAllce < curItem.mDB._power_limit)
		{
			Global.Alert(Global.GetTip("P_B_P_D_1"), false);
			return;
		}

		Global.mGameMsgReceive.flyBossId = mLogic.bossId;
		Msg_C2S_PowerBoss_Notify_EnterScene sendMsg = new Msg_C2S_PowerBoss_Notify_EnterScene();
		sendMsg.nPowerBossID = curItem.mDB._boss_id;
		Global.SendLuaMsg("PowerBoss", 101, sendMsg);

		ThisServerBossPanelData thisServerData = this.GetComponentInParent<ThisServerBossPanelData>();
		if (thisServerData != null)
		{
			thisServerData.ClosePanel();
		}

		UIManager.GetInstance().CloseAll();
	}

	void DontShowTipToday(bool select)
	{
		isSelectGou = select;
	}

	/// <summary>
	/// A set layerIndex clicks that tier. At -1, no out-of-reach tier was found, so it picks the
	/// second-to-last tier, or the only one. For example, with 4 tiers layerIndex becomes 3 and
	/// tier 2 is clicked; with 1 tier it becomes 0 and tier 0 is clicked. The 3 is stored even
	/// though tier 2 is clicked, and OnClickLayerItem then overwrites it with 2.
	/// </summary>
	void ClickSelecLayer()
	{
		if (cacheLayerItems.Count > 0)
		{
			if (layerIndex >= 0)
			{
				OnClickLayerItem(cacheLayerItems[layerIndex]);
			}
			else if (layerIndex == -1)
			{
				layerIndex = cacheLayerItems.Count - 1;
				if (layerIndex <= 0)
				{
					OnClickLayerItem(cacheLayerItems[layerIndex]);
				}
				else
				{
					OnClickLayerItem(cacheLayerItems[layerIndex - 1]);
				}
			}
		}
	}

	#endregion

	#region 逻辑事件

	void OnClickLayerItem(object param)
	{
		PowerBossLayerItemData layerItem = param as PowerBossLayerItemData;
		// This keeps layerIndex equal to the item's position in the sorted list. It runs before
		// the early return, so even clicking the current tier again updates it.
		layerIndex = cacheLayerItems.IndexOf(layerItem);
		// Re-clicking the selected tier stops here. UpdatePowerBossData nulls curSelectLayerItem
		// first when it needs a forced refresh.
		if (curSelectLayerItem == layerItem)
		{
			return;
		}

		curSelectLayerItem = layerItem;
		ChangeLayerBg();

		List<PowerBoss.sPowerBossInfo> infos = new List<PowerBoss.sPowerBossInfo>();
		int index = 0;
		// Sort works in place, so the list stored in dic_PowerBossInfo stays ordered. Slot i in
		// cacheItems follows position i in infos, and items are created when the pool is too
		// short.
		if (dic_PowerBossInfo.TryGetValue(curSelectLayerItem.mIndex, out infos))
		{
			//排序
			infos.Sort(ComparedPowerBoss);
			for (int i = 0; i < infos.Count; i++)
			{
				powerbossDB powenbossDB = JsonDB.Get_powerbossDB(infos[i].nPowerBossID);
				if (powenbossDB != null)
				{
					if (cacheItems.Count > i)
					{
						cacheItems[i].SetPowerBossData(powenbossDB, infos[i].nReliveTime, infos[i].nIsRefresh, lastTime, index);
						if (!cacheItems[i].gameObject.activeSelf)
						{
							GameObjectExpand.AFShow(cacheItems[i].gameObject);
						}
					}
					else
					{
						PowerBossPanelItemData item = Global.AddWidget<PowerBossPanelItemData>(buttonsParent_grid.transform, PowerBossPanelItem_pre);
						cacheItems.Add(item);
						item.SetPowerBossData(powenbossDB, infos[i].nReliveTime, infos[i].nIsRefresh, lastTime, index);
					}
					index++;
				}
			}

			if (infos.Count < cacheItems.Count)
			{
				for (int i = infos.Count; i < cacheItems.Count; i++)
				{
					GameObjectExpand.AFHide(cacheItems[i].gameObject);
				}
			}

			//刷新左侧列表关注状态
			ChangeItemsAttentionState();

			//首次打开 || 有玩家挑战Boss 需要重置左侧列表
			if (firstOpen || leftListCanResetPos)
			{
				buttonsParent_grid.Reposition();

				scrollBar_sbar.value = 0f;
				buttonsParent_grid.transform.parent.GetComponent<UIScrollView>().ResetPosition();

				if (infos.Count > 0)
				{
					// curItem is nulled so OnClickItem cannot return early when the first boss is
					// already selected.
					curItem = null;
					OnClickItem(cacheItems[0]);
				}
			}

			// After the first tier fill, later manual tier clicks also reset the list and select
			// the first boss.
			if (!leftListCanResetPos)
				leftListCanResetPos = true;
		}
	}

	void OnClickItem(object param)
	{
		PowerBossPanelItemData item = param as PowerBossPanelItemData;

		// Ignores a click on the boss already selected. It also sets mLogic.bossId, which
		// ClickOperateBtn later uses.
		if (curItem == item)
		{
			return;
		}
		curItem = item;
		mLogic.bossId = curItem.mDB._id;
		if (curItem != null)
		{
			ChangeButtons();
			FreshPanel();
		}
	}

	/// <summary>
	/// Restarts the seconds counter. lastTime is zeroed only when an earlier timer existed. The
	/// coroutine starts only if the object is live and active in the hierarchy.
	/// </summary>
	void UpdatePowerBossData(object param)
	{
		Msg_S2C_PowerBoss_Notify_PowerBossInfo msg = param as Msg_S2C_PowerBoss_Notify_PowerBossInfo;

		if (msg != null)
		{
			if (timer != null)
			{
				StopCoroutine(timer);
				lastTime = 0;
			}
			if (this != null && base.gameObject.activeInHierarchy)
			{
				timer = StartCoroutine(Timer());
			}


			foreach (List<PowerBoss.sPowerBossInfo> l in dic_PowerBossInfo.Values)
			{
				l.Clear();
			}

			//取出所有的关卡数
			Dictionary<int, string> tempDic = new Dictionary<int, string>();//<关卡数，BOSS所在地图描述>
			List<int> levels = new List<int>();
			for (int j = 0; j < msg.PowerBossInfo.Count; j++)
			{
				powerbossDB temppowerbossDB = JsonDB.Get_powerbossDB(msg.PowerBossInfo[j].nPowerBossID);
				if (temppowerbossDB != null)
				{
					if (!levels.Contains(temppowerbossDB._level))
					{
						levels.Add(temppowerbossDB._level);
					}

					// Keeps the first map name found for each level, used as the tier's
					// description.
					if (!tempDic.ContainsKey(temppowerbossDB._level))
					{
						mapinfoDB mapinfoDB = JsonDB.Get_mapinfoDB(temppowerbossDB._mapid);
						if (mapinfoDB != null)
						{
							tempDic[temppowerbossDB._level] = mapinfoDB._mapname;
						}
					}

					if (dic_PowerBossInfo.ContainsKey(temppowerbossDB._level))
					{
						dic_PowerBossInfo[temppowerbossDB._level].Add(msg.PowerBossInfo[j]);
					}
					else
					{
						dic_PowerBossInfo[temppowerbossDB._level] = new List<PowerBoss.sPowerBossInfo>();
						dic_PowerBossInfo[temppowerbossDB._level].Add(msg.PowerBossInfo[j]);
					}
				}
			}

			levels.Sort();

			//整合数据
			int layerItemIndex = 0;
			for (int i = 0; i < levels.Count; i++)
			{
				int level = levels[i];

				if (dic_PowerBossInfo.ContainsKey(level))
				{
					List<PowerBoss.sPowerBossInfo> infos = dic_PowerBossInfo[level];
					string mapDesc = "";
					if (tempDic.ContainsKey(level))
					{
						mapDesc = tempDic[level];
					}

					// Tier items are named level + 1000 (level 3 gives "1003"), and the Sort below
					// orders them by that name passed through AFToInt.
					int index = level;
					if (cacheLayerItems.Count > layerItemIndex)
					{
						cacheLayerItems[layerItemIndex].SetLayerData(index, mapDesc);
						cacheLayerItems[layerItemIndex].name = (index + 1000).ToString();
						if (!cacheLayerItems[layerItemIndex].gameObject.activeSelf)
						{
							GameObjectExpand.AFShow(cacheLayerItems[layerItemIndex].gameObject);
						}
					}
					else
					{
						PowerBossLayerItemData item = Global.AddWidget<PowerBossLayerItemData>(layerItemsParent_grid.transform, PowerBossLayerItem_pre);
						item.SetLayerData(index, mapDesc);
						item.name = (index + 1000).ToString();
						cacheLayerItems.Add(item);
					}
					
					layerItemIndex++;
					//先根据数据创建出等级按钮

					//遇到玩家战力不足的一层时停止， 并自动选中其上一层
					if (infos.Count > 0)
					{
						powerbossDB powerboss = JsonDB.Get_powerbossDB(infos[0].nPowerBossID);
						if (powerboss != null)
						{
							mapinfoDB mapInfo = JsonDB.Get_mapinfoDB(powerboss._mapid);
							mondefDB monsterInfo = JsonDB.Get_mondefDB(powerboss._boss_id);
							// The loop ends at the first tier whose first boss needs more power
							// than mAllce has. Later levels get no button, and their pooled items
							// are hidden below. Example: with levels 1, 2 and 3 where only 3 is
							// out of reach, layerItemIndex is 3 here, so layerIndex becomes 1, the
							// last reachable tier. If the first tier is out of reach, this yields
							// -1.
							if (mapInfo != null && Global.mInterClient.mMainCharacter.mAllce < powerboss._power_limit)
							{
								if (layerIndex == -1)
								{
									layerIndex = layerItemIndex - 2;
								}
								break;
							}
						}
					}
					
				}
			}

			if (layerItemIndex < cacheLayerItems.Count)
			{
				for (int i = layerItemIndex; i < cacheLayerItems.Count; i++)
				{
					GameObjectExpand.AFHide(cacheLayerItems[i].gameObject);
				}
			}
			cacheLayerItems.Sort((left, right) => { return left.name.AFToInt().CompareTo(right.name.AFToInt()); });

			// On the first pass it lays out the tiers, selects one and moves the tier scroll bar
			// to it. It then requests type 5 attention states, which FreshAttentionStateList
			// applies when they arrive.
			if (firstOpen)
			{
				//首次打开界面，筛选出玩家等级所在的界面并显示, 首次排序刷新
				layerItemsParent_grid.Reposition();

				layer_sv.ResetPosition();
				ClickSelecLayer();
				layerScrollBar_sbar.value = Global.GetScrollBarValue(layerItemsParent_grid, layer_sv, cacheLayerItems[layerIndex].transform);
				firstOpen = false;

				leftList_sv.ResetPosition();

				mLogic.Send_Msg_C_S_Boss_Attention_State_Req(5);
			}
			else
			{
				//不是第一次打开 && 刷新前已有选中的层
				if (curSelectLayerItem != null)
				{
					leftListCanResetPos = false;
					// Nulling the selection lets OnClickLayerItem refill the same tier with the
					// new data. leftListCanResetPos is false, so the selected boss stays.
					PowerBossLayerItemData selectedLayer = curSelectLayerItem;
					curSelectLayerItem = null;
					OnClickLayerItem(selectedLayer);
				}
				else
				{   //不是第一次打开 && 刷新前没有选中的层
					leftListCanResetPos = false;

					ClickSelecLayer();
				}
			}
		}
	}

	void UpdateAttentionStateRes(object param)
	{
		Msg_S_C_Boss_Attention_State_Res msg = param as Msg_S_C_Boss_Attention_State_Res;

		if (msg != null)
		{
			FreshAttentionStateList(msg);
		}
	}

	void UpdateAttentionActionRes(object param)
	{
		Msg_S_C_Boss_Attention_Action_Res msg = param as Msg_S_C_Boss_Attention_Action_Res;

		if (msg != null)
		{
			FreshSingleBossAttentionState(msg);
		}
	}

	#endregion

	/// <summary>
	/// Every request from this panel goes through the Lua channel "PowerBoss"; SendPanelMsg uses id
	/// 100.
	/// </summary>
	void SendMsg(int id, string msg = "")
	{
		Global.mInterClient.LuaMsg("PowerBoss", id, msg);
	}

}
