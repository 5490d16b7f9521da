/*
 * Drives a Unity panel that lists skills on the left and shows the selected skill's yanJiu and
 * learn details on the right. Data comes in through MsgDispatch: a full panel message fills
 * allSkillData and rebuilds the list, an update message patches stored nodes and their list items,
 * and a click message changes curSkillData. Awake registers those handlers, loads the skill table
 * through the panel logic and then sends msgId_1 to request data; Start binds the buttons and
 * OnDestroy removes the handlers. Button handlers check local conditions before sending msgId_2 or
 * msgId_3, and the up/down buttons step the selection while Update animates the scroll bar.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using DG.Tweening;
using LogicLibrary;
using GuildSkill;

public class BangPaiSkillPanelView : MonoBehaviour
{
	public UISprite yanJiuRedPoint_spr;
	public UISprite learnRedPoint_spr;
	public GameObject liJiYanJiuHold_go;
	public GameObject liJilearnHold_go;
	public UITexture learnGold_tex;
	public UITexture bangGongIcon_tex;
	public UISprite yJNextIcon_spr;
	public UISprite effNextIcon_spr;

	public GameObject close_go;
	public GameObject turnUpL_go;
	public GameObject turnDownL_go;
	public UIScrollView listItemL_sv;
	public UIGrid listItem_grid;
	public UILabel skillName_lbl;
	public UILabel desc1_lbl;
	public UILabel yanJiuTip_lbl;

	public UILabel liJiYanJiuCost_lbl;
	public UISprite liJiYanJiuGold_spr;
	public GameObject liJiYanJiu_go;
	public UILabel curLife_lbl;
	public UILabel nextLife_lbl;
	public UILabel yongYouGold_lbl;
	public UISprite yongYouGold_spr;

	public UILabel skillLevel_lbl;
	public UILabel learnCost_lbl;
	public UISprite learnGold_spr;
	public GameObject liJiLearn_go;
	public UILabel curSkillEffect_lbl;
	public UILabel nextSkillEffect_lbl;
	public UILabel bangGongNum_lbl;
	public UISprite bangGongIcon_spr;
	public UIScrollBar listScrollBar;

	/// <summary>
	/// scrollBarTargetPos and startIsMove are set by AutoMoveListScrollBar and read each frame by
	/// ListScrollBarMoveAnim, which clears startIsMove once the target is reached.
	/// </summary>
	private float scrollBarTargetPos;
	private bool startIsMove;
	public GameObject listItemPrefab;

	/// <summary>
	/// The three string names are the MsgDispatch keys this panel listens on; msgId_1 is sent from
	/// Awake, msgId_2 from LiJiYanJiuClick and msgId_3 from LiJiLearnClick, each with the skill id
	/// except msgId_1.
	/// </summary>
	public const string systemName = "guild_skill";
	public const string panelName = "bangpaiskillpanel";
	public const string refreshRightPanelInfo = "RefreshRightPanelInfo";
	public const string refreshLeftPanelInfo = "RefreshLeftPanelInfo";
	public const string clickSkillRefresh = "ClickSkillRefresh";
	public const int msgId_1 = 100;
	public const int msgId_2 = 101;
	public const int msgId_3 = 102;

	/// <summary>
	/// Both attribute blocks in RefreshRightPanelShowInfo use the Learn constants: _1 when the
	/// current-level text is non-empty, _2 when it is empty.
	/// </summary>
	public const int YanJiuAttrPosX_1 = -148;
	public const int YanJiuAttrPosX_2 = -212;
	public const int LearnAttrPosX_1 = -148;
	public const int LearnAttrPosX_2 = -212;

	private LogicLibrary.BangPaiSkillPanelLogic panelLogic;

	private GuildSkillNode curSkillData;
	/// <summary>
	/// Keyed by nSkillId. Several methods copy Values into a list and index it by position, pairing
	/// that position with grid child order and with up/down navigation.
	/// </summary>
	private Dictionary<int, GuildSkillNode> allSkillData = new Dictionary<int, GuildSkillNode>();
	/// <summary>
	/// An entry is added the first time a list item is bound to a skill id and is never replaced or
	/// removed afterwards.
	/// </summary>
	private Dictionary<int, BpItemLView> allSkillInfos = new Dictionary<int, BpItemLView>();

	public int nInteriorLevel = 0; //密室等级

	private int mGuildMoney;
	private int mBangGong;

	#region UI数据刷新

	/// <summary>
	/// Hides every grid child, then walks allSkillData and reuses child i when it exists,
	/// instantiating from listItemPrefab otherwise. With 3 children and 5 skills, children 0-2 are
	/// reused and 2 are created; with 5 children and 3 skills, children 3-4 stay hidden.
	/// curSkillData must be set before this runs, since each item is initialised with its id.
	/// </summary>
	private void RefreshLeftPanelInfoShow()
	{
		#region 过滤先关闭已激活的

		List<GameObject> childItems = new List<GameObject>();
		for(int i = 0; i < listItem_grid.transform.childCount; i++)
		{
			GameObject item = listItem_grid.transform.GetChild(i).gameObject;
			GameObjectExpand.AFHide(item);
			childItems.Add(item);
		}

		#endregion 过滤先关闭已激活的

		List<GuildSkillNode> listAllSkillData = new List<GuildSkillNode>(allSkillData.Values);
		for(int i = 0; i < listAllSkillData.Count; i++)
		{
			GuildSkillNode item = listAllSkillData[i];

			GameObject tempGo;
			if(i < childItems.Count)
			{
				tempGo = childItems[i];
				GameObjectExpand.AFShow(tempGo);
			}
			else
			{
				tempGo = UnityEngine.Object.Instantiate(listItemPrefab);
				// GetCurShowSkillIndex locates items by comparing the child name with nSkillId as
				// a string.
				tempGo.name = item.ToString();
				tempGo.transform.SetParent(listItem_grid.transform, false);
			}

			BpItemLView script = tempGo.transform.GetComponent<BpItemLView>();
			if(script != null)
			{
				script.InitShowInfo(listItemL_sv, item, curSkillData.nSkillId, nInteriorLevel);

				if(!allSkillInfos.ContainsKey(item.nSkillId))
				{
					allSkillInfos.Add(item.nSkillId, script);
				}
			}
		}

		// Repositioning after the show/hide pass lays out only the active children.
		listItem_grid.Reposition();
	}

	//设置位置
	private void ResetLeftPanelPos()
	{
		// Resets grid and scroll view now, then calls ResetListScrollBar by name after 0.02 s, so
		// the method name string must stay in step with that method.
		listItem_grid.Reposition();
		listItemL_sv.ResetPosition();
		Invoke("ResetListScrollBar", 0.02f);
	}

	/// <summary>
	/// Handler for the full panel message. A null param is ignored; a param of another type makes
	/// the as-cast yield null, the dereference throws, and the catch logs a fixed error and skips
	/// the rest. The parameterless call at the end resolves to the overload without optional
	/// parameters.
	/// </summary>
	private void RefreshLeftPanelInfoShow(object param = null)
	{
		#region 先过滤数据参数

		if(null == param)
		{
			return;
		}

		#endregion 先过滤数据参数

		try
		{
			GuildSkill.S_C_GuildSkillPanel jsonData = param as GuildSkill.S_C_GuildSkillPanel;
			nInteriorLevel = GetPanelLogic().GetInteriorLevel;
			List<GuildSkillNode> tempList = jsonData.skillList;
			// Sorts the message's list in place by id, so on first fill the lowest id is inserted
			// and selected first: ids 3,1,2 become 1,2,3 and skill 1 becomes curSkillData.
			tempList.Sort((GuildSkillNode data1, GuildSkillNode data2) => { return data1.nSkillId.CompareTo(data2.nSkillId); });

			for(int i = 0; i < tempList.Count; i++)
			{
				GuildSkillNode item = tempList[i];
				if(allSkillData.ContainsKey(item.nSkillId))
				{
					allSkillData[item.nSkillId] = item;
				}
				else
				{
					allSkillData.Add(item.nSkillId, item);
				}

				// When nothing is selected the first node is taken; later nodes then fail both
				// tests unless they repeat that id, so the right panel refreshes once per match.
				if(curSkillData == null)
				{
					curSkillData = item;
					RefreshRightPanelShowInfo();
				}
				else if(curSkillData.nSkillId == item.nSkillId)
				{
					curSkillData = item;
					RefreshRightPanelShowInfo();
				}
			}

			RefreshLeftPanelInfoShow();
		}
		catch
		{
			LoggerHelper.Error("帮派技能==方法报错==方法名==RefreshLeftPanelInfoShow==参数==(object param = null)");
		}
	}

	/// <summary>
	/// Handler for the update message. Nodes whose id is not already in allSkillData are dropped,
	/// so this only patches skills delivered by an earlier full panel message.
	/// </summary>
	private void RefreshRightPanelInfoShow(object param = null)
	{
		#region 先过滤数据参数

		if(null == param)
		{
			return;
		}

		#endregion 先过滤数据参数

		try
		{
			List<GuildSkillNode> tempList = (param as GuildSkill.S_C_UpdateGuildSkill).skillList;
			for(int i = 0; i < tempList.Count; i++)
			{
				GuildSkillNode item = tempList[i];
				if(allSkillData.ContainsKey(item.nSkillId))
				{
					allSkillData[item.nSkillId] = item;
				}

				if(allSkillInfos.ContainsKey(item.nSkillId))
				{
					allSkillInfos[item.nSkillId].RefreshInfo(item);
				}
			}

			// A second pass refreshes the right panel at most once, and only when the selected
			// skill is among the updates.
			for(int i = 0; i < tempList.Count; i++)
			{
				GuildSkillNode item = tempList[i];
				if(curSkillData != null && curSkillData.nSkillId == item.nSkillId)
				{
					curSkillData = item;
					RefreshRightPanelShowInfo();
					break;
				}
			}
		}
		catch
		{
			LoggerHelper.Error("帮派技能==方法报错==方法名==RefreshRightPanelInfoShow==参数==(object param = null)");
		}
	}

	/// <summary>
	/// The param's text must parse as an int matching a stored nSkillId; anything else leaves the
	/// selection unchanged.
	/// </summary>
	private void ClickSkillItemRefresh(object param = null)
	{
		#region 先过滤数据参数

		if(null == param)
		{
			return;
		}

		#endregion 先过滤数据参数

		List<GuildSkillNode> pDataList = new List<GuildSkillNode>(allSkillData.Values);
		int index;
		if(int.TryParse(param.ToString(), out index))
		{
			for(int i = 0; i < pDataList.Count; i++)
			{
				GuildSkillNode item = pDataList[i];
				if(index == item.nSkillId)
				{
					curSkillData = item;
					RefreshRightPanelShowInfo();
					break;
				}
			}
		}
	}

	/// <summary>
	/// The yanJiu section reads the table row at nSkillStudyLv and the learn section the row at
	/// nMySkillLv. Requires curSkillData to be non-null.
	/// </summary>
	private void RefreshRightPanelShowInfo()
	{
		// 这是个大头

		guild_skillDB d1 = GetPanelLogic().GetGuild_SkillDB(curSkillData.nSkillId, curSkillData.nSkillStudyLv);
		if(d1 != null)
		{
			skillName_lbl.text = Global.GetTip("BpSkill_NameTitle", d1._name, curSkillData.nSkillStudyLv);
		}

		buffdef_descDB d2 = GetPanelLogic().GetBuffdef_DescDB(curSkillData.nSkillId);
		if(d2 != null)
		{
			desc1_lbl.text = d2._desc;
		}

		if(d1 != null)
		{
			yanJiuTip_lbl.text = "";
			// The requirement tip is only filled when nInteriorLevel is below the row's needed
			// level; otherwise it stays empty.
			if(nInteriorLevel < d1._guildStudyNeedMartialClubLv)
			{
				yanJiuTip_lbl.text = Global.GetTip("BpSkill_YanJiuTip", d1._guildStudyNeedMartialClubLv);
			}

			// A zero or negative consume hides the whole yanJiu cost block and its red point.
			// Otherwise Tip_7 is shown when gang money covers the cost and Tip_8 when it does not.
			if(d1._guildStudyConsume > 0)
			{
				if(Global.mInterClient.mMainCharacter.mGangMoney >= d1._guildStudyConsume)
				{
					liJiYanJiuCost_lbl.text = Global.GetTip("BpSkill_Tip_7", StringHelper.GetMoneyShortNum(d1._guildStudyConsume, 0));
				}
				else
				{
					liJiYanJiuCost_lbl.text = Global.GetTip("BpSkill_Tip_8", StringHelper.GetMoneyShortNum(d1._guildStudyConsume, 0));
				}

				GameObjectExpand.AFShow(liJiYanJiuHold_go);
				yanJiuRedPoint_spr.gameObject.SetActive(GetPanelLogic().SkillIsCanYanJiu(curSkillData));
			}
			else
			{
				liJiYanJiuCost_lbl.text = "";

				GameObjectExpand.AFHide(liJiYanJiuHold_go);
				GameObjectExpand.AFHide(yanJiuRedPoint_spr.gameObject);
			}
		}

		curLife_lbl.text = GetPanelLogic().GetYanJiuAttr(curSkillData.nSkillId, curSkillData.nSkillStudyLv, true);
		// The next-level text is fetched for level + 1 with the final flag false, unlike the
		// current-level call.
		nextLife_lbl.text = GetPanelLogic().GetYanJiuAttr(curSkillData.nSkillId, curSkillData.nSkillStudyLv + 1, false);

		// An empty current text moves the label to _2 and hides the arrow; otherwise it moves to
		// _1 and the arrow shows unless the next-level text is empty.
		if(string.IsNullOrEmpty(curLife_lbl.text))
		{
			Vector3 position = curLife_lbl.transform.localPosition;
			position.x = LearnAttrPosX_2;
			curLife_lbl.transform.localPosition = position;
			GameObjectExpand.AFHide(yJNextIcon_spr.gameObject);
		}
		else
		{
			Vector3 position = curLife_lbl.transform.localPosition;
			position.x = LearnAttrPosX_1;
			curLife_lbl.transform.localPosition = position;
			GameObjectExpand.AFShow(yJNextIcon_spr.gameObject);

			if(string.IsNullOrEmpty(nextLife_lbl.text))
			{
				GameObjectExpand.AFHide(yJNextIcon_spr.gameObject);
			}
		}

		skillLevel_lbl.text = Global.GetTip("BpSkill_CurLevel", curSkillData.nMySkillLv, curSkillData.nSkillStudyLv);

		guild_skillDB d3 = GetPanelLogic().GetGuild_SkillDB(curSkillData.nSkillId, curSkillData.nMySkillLv);
		if(d3 != null)
		{
			if(!string.IsNullOrEmpty(d3._plyLearnConsume))
			{
				// The consume string is split on ';' with field 0 read as an item id and field 1
				// as a count, e.g. "5;200" gives costID 5 and costNum 200.
				string[] consumeInfo = d3._plyLearnConsume.Split(';');
				if(consumeInfo.Length >= 1)
				{
					int costID;
					if(int.TryParse(consumeInfo[0], out costID))
					{
						string spriteName = costID.ToString();
						// The id string is tried as a sprite name in the atlas; when absent, both
						// icons are loaded as textures from data_GoodIconPath plus the id and the
						// sprites are blanked.
						if(learnGold_spr.atlas != null && learnGold_spr.atlas.GetSprite(spriteName) != null)
						{
							GameObjectExpand.AFHide(learnGold_tex.gameObject);
							learnGold_spr.spriteName = spriteName;

							GameObjectExpand.AFHide(bangGongIcon_tex.gameObject);
							bangGongIcon_spr.spriteName = spriteName;
						}
						else
						{
							UITextureParam param_1 = new UITextureParam(learnGold_tex.gameObject);
							param_1.texturePath = AssetsManager.data_GoodIconPath + spriteName;
							param_1.texture = learnGold_tex;
							UITextureManager.Instance.LoadTexture(param_1);
							GameObjectExpand.AFShow(learnGold_tex.gameObject);
							learnGold_spr.spriteName = "";

							UITextureParam param_2 = new UITextureParam(bangGongIcon_tex.gameObject);
							param_2.texturePath = AssetsManager.data_GoodIconPath + spriteName;
							param_2.texture = bangGongIcon_tex;
							UITextureManager.Instance.LoadTexture(param_2);
							GameObjectExpand.AFShow(bangGongIcon_tex.gameObject);
							bangGongIcon_spr.spriteName = "";
						}

						// mBangGong is refreshed only when the id parses; otherwise the comparison
						// below uses the value left from an earlier call.
						mBangGong = Global.mInterClient.mMainCharacter.mBangGong;
						LoggerHelper.Debug("帮派技能==拥有帮贡==" + mBangGong);
						bangGongNum_lbl.text = StringHelper.GetMoneyShortNum(mBangGong, 0);
					}

					int costNum;
					if(consumeInfo.Length >= 2 && int.TryParse(consumeInfo[1], out costNum))
					{
						// With mBangGong 300 and costNum 200 the label takes Tip_7; with 150 it
						// takes Tip_8.
						if(mBangGong >= costNum)
						{
							learnCost_lbl.text = Global.GetTip("BpSkill_Tip_7", StringHelper.GetMoneyShortNum(costNum, 0));
						}
						else
						{
							learnCost_lbl.text = Global.GetTip("BpSkill_Tip_8", StringHelper.GetMoneyShortNum(costNum, 0));
						}
					}
				}

				GameObjectExpand.AFShow(liJilearnHold_go);

				learnRedPoint_spr.gameObject.SetActive(GetPanelLogic().SkillIsCanLearn(curSkillData));
			}
			else
			{
				learnCost_lbl.text = "";

				GameObjectExpand.AFHide(learnRedPoint_spr.gameObject);
				GameObjectExpand.AFHide(liJilearnHold_go);
			}
		}

		curSkillEffect_lbl.text = GetPanelLogic().GetLearnAttr(curSkillData.nSkillId, curSkillData.nMySkillLv, true);
		nextSkillEffect_lbl.text = GetPanelLogic().GetLearnAttr(curSkillData.nSkillId, curSkillData.nMySkillLv + 1, false);

		if(string.IsNullOrEmpty(curSkillEffect_lbl.text))
		{
			Vector3 position = curSkillEffect_lbl.transform.localPosition;
			position.x = LearnAttrPosX_2;
			curSkillEffect_lbl.transform.localPosition = position;
			GameObjectExpand.AFHide(effNextIcon_spr.gameObject);
		}
		else
		{
			GameObjectExpand.AFShow(effNextIcon_spr.gameObject);
			Vector3 position = curSkillEffect_lbl.transform.localPosition;
			position.x = LearnAttrPosX_1;
			curSkillEffect_lbl.transform.localPosition = position;
			if(string.IsNullOrEmpty(nextSkillEffect_lbl.text))
			{
				GameObjectExpand.AFHide(effNextIcon_spr.gameObject);
			}
		}

		// The gang money label is refreshed on every call, whichever skill is shown.
		mGuildMoney = Global.mInterClient.mMainCharacter.mGangMoney;
		yongYouGold_lbl.text = StringHelper.GetMoneyShortNum(mGuildMoney, 0);

		// Broadcasts the selected id under RefreshClickStateSkill after each right-panel refresh.
		MsgDispatch.SendMsg("RefreshClickStateSkill", curSkillData.nSkillId);
	}
	#endregion


	#region Unity回调
	private void AddUIListeners()
	{
		// Assigning onClick replaces any handler already set on these objects.
		UIEventListener.Get(turnUpL_go).onClick = TurnUpLClick;
		UIEventListener.Get(turnDownL_go).onClick = TurnDownLClick;
		UIEventListener.Get(liJiYanJiu_go).onClick = LiJiYanJiuClick;
		UIEventListener.Get(liJiLearn_go).onClick = LiJiLearnClick;
		UIEventListener.Get(close_go).onClick = CloseClick;
	}

	/// <summary>
	/// Must stay paired with RemoveListeners, which OnDestroy calls with the same keys and
	/// delegates.
	/// </summary>
	private void AddListeners()
	{
		MsgDispatch.AddListener(refreshRightPanelInfo, RefreshRightPanelInfoShow);
		MsgDispatch.AddListener(refreshLeftPanelInfo, RefreshLeftPanelInfoShow);
		MsgDispatch.AddListener(clickSkillRefresh, ClickSkillItemRefresh);
	}

	private void RemoveListeners()
	{
		MsgDispatch.RemoveListener(refreshRightPanelInfo, RefreshRightPanelInfoShow);
		MsgDispatch.RemoveListener(refreshLeftPanelInfo, RefreshLeftPanelInfoShow);
		MsgDispatch.RemoveListener(clickSkillRefresh, ClickSkillItemRefresh);
	}

	/// <summary>
	/// Handlers are registered and the skill table loaded before msgId_1 is sent, so a reply
	/// handled after the request finds both in place.
	/// </summary>
	private void Awake()
	{
		AddListeners();     //添加全局监听事件
		InitData();
		SendMsg(msgId_1);  //进入界面，请求UI界面显示数据
	}


	// Use this for initialization
	void Start()
	{
		AddUIListeners();       //添加UI按钮监听事件
	}

	private void Update()
	{
		ListScrollBarMoveAnim();
	}

	private void OnDestroy()
	{
		RemoveListeners();
	}
	#endregion

	// Use this for initialization
	private void InitData()
	{
		GetPanelLogic().InitSaveGuildSkillDb();
	}

	private void ClosePanel()
	{
		UIManager.GetInstance().Close(panelName);
	}

	private void ResetListScrollBar()
	{
		listScrollBar.value = 0;
		listItemL_sv.ResetPosition();
	}

	/// <summary>
	/// Each frame moves the bar a fraction deltaTime*15 toward the target: at 60 fps that is 0.25,
	/// so 0 heading to 1 reads 0.25, then 0.4375, and snaps to the target once within 0.005.
	/// </summary>
	private void ListScrollBarMoveAnim()
	{
		if(startIsMove)
		{
			float scrollBarValue = Mathf.Lerp(listScrollBar.value, scrollBarTargetPos, Time.deltaTime * 15f);
			listScrollBar.value = scrollBarValue;

			if(Mathf.Abs(listScrollBar.value - scrollBarTargetPos) <= 0.005f)
			{
				listScrollBar.value = scrollBarTargetPos;
				startIsMove = false;
			}
		}
	}

	/// <summary>
	/// Returns the grid child index of the active child named after the selected id, or -999 when
	/// none matches.
	/// </summary>
	private int GetCurShowSkillIndex()
	{
		int nIndex = -999;
		int childCount = listItem_grid.transform.childCount;
		for(int i = 0; i < childCount; i++)
		{
			GameObject go = listItem_grid.transform.GetChild(i).gameObject;
			if(go.activeSelf)
			{
				if(go.name == curSkillData.nSkillId.ToString())
				{
					nIndex = i;
					break;
				}
			}
		}

		return nIndex;
	}

	/// <summary>
	/// showIndex indexes allSkillData order; an out-of-range index or an id without a bound item
	/// leaves the bar untouched. The target is clamped to the 0..1 range.
	/// </summary>
	private void AutoMoveListScrollBar(int showIndex = 0)
	{
		List<GuildSkillNode> pDataList = new List<GuildSkillNode>(allSkillData.Values);

		if(showIndex >= 0 && showIndex < (pDataList.Count) && allSkillInfos.ContainsKey(pDataList[showIndex].nSkillId))
		{
			scrollBarTargetPos = Global.GetScrollBarValue(listItem_grid, listItemL_sv, allSkillInfos[pDataList[showIndex].nSkillId].transform);
			if(scrollBarTargetPos <= 0)
			{
				scrollBarTargetPos = 0;
			}

			if(scrollBarTargetPos >= 1)
			{
				scrollBarTargetPos = 1f;
			}

			if(!startIsMove)
			{
				startIsMove = true;
			}
		}
	}
	#region 数据请求和接收
	public LogicLibrary.BangPaiSkillPanelLogic GetPanelLogic()
	{
		if(panelLogic == null)
			panelLogic = ModelManager.Instance.Get<LogicLibrary.BangPaiSkillPanelLogic>();
		return panelLogic;
	}

	private void SendMsg(int id, object param1 = null, object param2 = null)
	{
		GetPanelLogic().SendMsg(id, param1, param2);
	}


	#endregion
	#region UI按键操作

	public void CloseClick(GameObject go)
	{
		PlaySound();
		ClosePanel();
	}

	public void TurnUpLClick(GameObject go)
	{
		PlaySound();

		if(curSkillData == null)
		{
			return;
		}

		// Steps back one item, clamped at 0; if the current item is not found, -999 - 1 also
		// clamps to 0 and the first skill is chosen.
		int nIndex = GetCurShowSkillIndex() - 1;
		if(nIndex < 0)
		{
			nIndex = 0;
		}

		List<GuildSkillNode> pDataList = new List<GuildSkillNode>(allSkillData.Values);
		AutoMoveListScrollBar(nIndex);

		if(nIndex >= 0 && nIndex < pDataList.Count)
		{		
			// Selection goes through the clickSkillRefresh message so ClickSkillItemRefresh
			// performs the actual change and refresh.
			AllaNor.MsgDispatch.SendMsg(clickSkillRefresh, pDataList[nIndex].nSkillId);
		}
	}

	public void TurnDownLClick(GameObject go)
	{
		PlaySound();

		if(curSkillData == null)
		{
			return;
		}

		// At the last item the index equals Count and nothing happens; when the current item is
		// not found, -999 + 1 is negative and is also ignored.
		int nIndex = GetCurShowSkillIndex() + 1;
		List<GuildSkillNode> pDataList = new List<GuildSkillNode>(allSkillData.Values);
		AutoMoveListScrollBar(nIndex);

		if(nIndex >= 0 && nIndex < pDataList.Count)
		{
			AllaNor.MsgDispatch.SendMsg(clickSkillRefresh, pDataList[nIndex].nSkillId);
		}
	}

	/// <summary>
	/// Checks, in order, the needed level (Tip_3) and whether gang money covers the row's consume
	/// (Tip_5) before sending msgId_2 with the skill id.
	/// </summary>
	public void LiJiYanJiuClick(GameObject go)
	{
		PlaySound();

		if(curSkillData != null)
		{
			guild_skillDB data = GetPanelLogic().GetGuild_SkillDB(curSkillData.nSkillId, curSkillData.nSkillStudyLv);

			if(data != null)
			{
				if(nInteriorLevel < data._guildStudyNeedMartialClubLv)
				{
					Global.Alert(Global.GetTip("BpSkill_Tip_3"));
					return;
				}

				bool canYanJiu = (false);
				if(Global.mInterClient.mMainCharacter.mGangMoney >= data._guildStudyConsume)
				{
					canYanJiu = true;
				}

				if(canYanJiu)
				{
					SendMsg(msgId_2, curSkillData.nSkillId);
				}
				else
				{
					Global.Alert(Global.GetTip("BpSkill_Tip_5"));
				}
			}
		}
	}

	public void LiJiLearnClick(GameObject go)
	{
		PlaySound();

		if(curSkillData != null)
		{
			// The player's level cannot exceed the study level, so equality already blocks
			// learning with Tip_4.
			if(curSkillData.nMySkillLv >= curSkillData.nSkillStudyLv)
			{
				Global.Alert(Global.GetTip("BpSkill_Tip_4"));
				return;
			}

			bool canLearn = false;
			guild_skillDB data = GetPanelLogic().GetGuild_SkillDB(curSkillData.nSkillId, curSkillData.nMySkillLv);

			if(data != null)
			{
				if(!string.IsNullOrEmpty(data._plyLearnConsume))
				{
					string[] consume = data._plyLearnConsume.Split(';');
					if(consume.Length >= 1)
					{
						int itemID;
						int itemNum;
						int haveItemNum;

						if(int.TryParse(consume[0], out itemID))
						{
							// The owned amount comes from CurrencyNumDic when the id is a
							// currency, otherwise from counting items of that id.
							if(Global.mInterClient.CurrencyNumDic.TryGetValue(itemID, out haveItemNum))
							{
								haveItemNum = haveItemNum;
							}
							else
							{
								haveItemNum = ItemUtil.CountItemNumber(itemID);
							}

							// canLearn stays false unless both fields parse: owning 250 of a 200
							// cost sends msgId_3, owning 150 shows Tip_6.
							if(consume.Length >= 2 && int.TryParse(consume[1], out itemNum))
							{
								canLearn = haveItemNum >= itemNum;
							}
						}
					}
				}
			}

			if(canLearn)
			{
				SendMsg(msgId_3, curSkillData.nSkillId);
			}
			else
			{
				Global.Alert(Global.GetTip("BpSkill_Tip_6"));
			}
		}
	}

	/// <summary>
	/// Each button handler plays this sound first, before any checks.
	/// </summary>
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	#endregion UI按键操作
}
