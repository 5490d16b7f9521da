/*
 * Drives an achievement panel with a row of section tabs, a scrolling list of achievements for the
 * selected tab, a boss-challenge button and a one-key claim button. Awake registers MsgDispatch
 * handlers, builds one tab per section the player's level unlocks, and asks TargetPanelLogic for
 * an overview (message 100). The overview reply fills tab progress and picks a starting tab
 * through ClickSection, which asks for that tab's list (message 200) once isFrist is false. The
 * list reply is sorted and handed to the infinite scroll. The selected tab, ChapterDic, the static
 * infos list and the canReward/isReward flags carry state between these replies and the click
 * handlers.
 */
using AchieveSystem;
using DG.Tweening;
using LogicLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AllaNor;

public class TargetPanelData : CustomBehavior
{
	public UILabel myRank_lbl;
	public UITexture icon_tex;
	public GameObject close_go;
	public GameObject OneKey_go;
	public UILabel title_lbl;
	public UILabel desc_lbl;
	/// <summary>
	/// Shown only for boss state 3, when the challenge button is hidden instead.
	/// </summary>
	public GameObject finish_go;//[已完成]图标
	public UIButton close_btn;
	public Transform specialEffctParent_tf;
	public Transform effectParent_tf;
	public UIGrid rewardParent_grid;
	public UILabel curAchieve_lbl;
	public GameObject baBox_go;

	public UIGrid grid_upPanel;//上层容器
	public UIScrollBar scrollBar_upPanel;
	public UIGrid grid_leftPanle;//左层容器
	public UIScrollBar scrollBar_leftPanel;
	public UILabel label_btnChallenge;
	public UISprite btn_challenge;
	public UISprite sprite_btnRedPoint;
	public GameObject OneKeyRedPoint_go;
	public GameObject Go_ChallengItem;
	public GameObject Go_SectionItem;
	public UILabel achieve_lbl;
	public UILabel aggregate_lbl;

	/// <summary>
	/// While true, ClickSection does not send message 200; it stays true only through the default
	/// tab pick in the first overview reply when Init gave no section.
	/// </summary>
	private bool isFrist = true;
    /// <summary>
    /// Set by SetChallengBtnState and read by ClickChalleng: canReward is true for boss states 1
    /// and 2, isReward only for state 3.
    /// </summary>
    private bool canReward = false;
    private bool isReward = false;
	/// <summary>
	/// Null until the first ClickSection; later handlers read its mDb without a null check, so they
	/// assume a tab has been selected.
	/// </summary>
	private TargetSectionItemData curSectionItemData;
	/// <summary>
	/// Static, so it is shared by every panel instance; it holds the same list object that
	/// FreshChallengItems sorts in place.
	/// </summary>
	public static List<AchieveSystem.S_C_AchieveInfo> infos = new List<AchieveSystem.S_C_AchieveInfo>(); //记录当前展开成就数据

	//PageId=>ProgressExp
	private Dictionary<int, int> ChapterDic = new Dictionary<int, int>();
	/// <summary>
	/// Keyed by achievement_attrDB._t_id and filled once in Awake; pages the server reports that
	/// are not in here are logged and skipped.
	/// </summary>
	private Dictionary<int, TargetSectionItemData> cacheSectionItemDatas = new Dictionary<int, TargetSectionItemData>();
	/// <summary>
	/// Effect name to loaded object; an entry is added only when its asynchronous load completes.
	/// </summary>
	private Dictionary<string, GameObject> cacheSpecialEffect = new Dictionary<string, GameObject>();
	public List<TargetChallengItemData> cacheChllengItemDatas = new List<TargetChallengItemData>();
	/// <summary>
	/// Set by Init; ClickSection overwrites it with the tab the player picks, and
	/// Recieve_UpCurAchieveData uses it as the ChapterDic key.
	/// </summary>
	public int selectSection = 0;
	public int selectAchieveId = 0;

	public NGUIInfiniteScroll scroll;

	//-----------------------------------------------------------------------

	public const string panelName = "targetpanel";

	TargetPanelLogic panelLogic = null;
	/// <summary>
	/// Total achievement count across all reported sections, rebuilt on each overview; it is the
	/// denominator of achieve_lbl.
	/// </summary>
	int chaptersTotal = 0;

	/// <summary>
	/// Every message name here must match its RemoveListener entry character for character,
	/// including the "Loigc" spelling, or a handler stays registered after the panel is destroyed.
	/// </summary>
	private void AddListener()
	{
        MsgDispatch.AddListener("TargetPanelLogic_TotalPage_Data", Recieve_TotalPageData);
        MsgDispatch.AddListener("TargetPanelLogic_CurPage_Data", Recieve_CurPageData);
        MsgDispatch.AddListener("TargetPanelLogic_UpCurAchieve_Data", Recieve_UpCurAchieveData);
        MsgDispatch.AddListener("TargetPanelLogic_UpRedPoint_Data", Recieve_UpRedPointData);
        MsgDispatch.AddListener("TargetPanelLoigc_UpCurPageBtnState", Recieve_UpdateCurPageBtnState);

		MsgDispatch.AddListener("TargetSectionItemData_ClickSection", ClickSection);
		MsgDispatch.AddListener("TargetChallengItemData_ClickOpterate", ClickAchieveOpterate);
		MsgDispatch.AddListener("TargetPanelLoigc_UpTargetPanelRank", UpdatePanelRank);
	}

	private void RemoveListener()
	{
        MsgDispatch.RemoveListener("TargetPanelLogic_TotalPage_Data", Recieve_TotalPageData);
        MsgDispatch.RemoveListener("TargetPanelLogic_CurPage_Data", Recieve_CurPageData);
        MsgDispatch.RemoveListener("TargetPanelLogic_UpCurAchieve_Data", Recieve_UpCurAchieveData);
		MsgDispatch.RemoveListener("TargetPanelLogic_UpRedPoint_Data", Recieve_UpRedPointData);
		MsgDispatch.RemoveListener("TargetPanelLoigc_UpCurPageBtnState", Recieve_UpdateCurPageBtnState);

		MsgDispatch.RemoveListener("TargetSectionItemData_ClickSection", ClickSection);
		MsgDispatch.RemoveListener("TargetChallengItemData_ClickOpterate", ClickAchieveOpterate);
        MsgDispatch.RemoveListener("TargetPanelLoigc_UpTargetPanelRank", UpdatePanelRank);
    }

	/// <summary>
	/// The handlers are registered and the tabs built before the overview request, because
	/// UpdateTotleSection looks each reported page up in cacheSectionItemDatas.
	/// </summary>
	void Awake()
	{
		AddListener();
		InitSectionItems();
		SendMsg(100);
    }

	private void Start()
    {
		ChangeEffectParentZPos();
	}

	/// <summary>
	/// Expects a Dictionary&lt;string, int&gt; with keys "Section" and "AchieveId"; a null param
	/// resets both to 0, which makes the overview reply choose the server's choosePage tab.
	/// </summary>
	public override void Init(object param)
	{
		if (param != null)
		{
			Dictionary<string, int> dicParam = param as Dictionary<string, int>;
			this.selectSection = dicParam["Section"];
			this.selectAchieveId = dicParam["AchieveId"];
		}
		else
		{
			this.selectSection = 0;
			this.selectAchieveId = 0;
		}
	}

	/// <summary>
	/// Stretches the object's widget to the UIRoot manual width and height, resizes its collider to
	/// the widget, then resets its transform.
	/// </summary>
	void ResetSizePanel(GameObject game)
	{

		int iManualHeight = UIMsgReceive.instance.GetComponent<UIRoot>().manualHeight;
		int iManualWidth = UIMsgReceive.instance.GetComponent<UIRoot>().manualWidth;
		game.GetComponent<UIWidget>().SetRect(0, 0, iManualWidth, iManualHeight);
		game.GetComponent<BoxCollider>().AFAdjustToMatchNGUIWidget();
		game.transform.AFReset();

	}

	private void OnDestroy()
	{
		RemoveListener();
	}

	/// <summary>
	/// 控制特效位置
	/// </summary>
	private void ChangeEffectParentZPos()
	{
		// Keeps x and y and sets only the local z to 500.
		effectParent_tf.localPosition = new Vector3(effectParent_tf.transform.localPosition.x, effectParent_tf.transform.localPosition.y, 500);
	}

	/// <summary>
	/// 特效加载
	/// </summary>
	private void LoadEffect()
    {
		UIEffectParam param = new UIEffectParam();
		param.effectName = "vip_down_effect";
		param.parentTf = effectParent_tf;
		param.uiCenterSprite = effectParent_tf.GetComponent<UISprite>();
		UIEffectManager.Instance.LoadUIEffect(param, GarteRel.StaticData.SourceLoderType.EFECT);
	}

	//-----------------------------------------------------------------------

	private void InitSectionItems()
	{
		// The level is read once in Awake, so a section whose _need_level is reached while the
		// panel is open gets no tab until the panel is created again.
		int myLevel = Global.mInterClient.mMainCharacter.mLevel;
		foreach (var item in JsonDB.achievement_attrDBDict)
		{
			if (myLevel >= item.Value._need_level)
			{
				// Each tab is a copy of the Go_SectionItem template parented under the upper grid.
				GameObject go = GameObject.Instantiate(Go_SectionItem);
				go.transform.parent = grid_upPanel.transform;
				go.transform.position = Vector3.zero;
				TransformExpand.AFSetScaleAll(go.transform, 1);
				go.GetComponent<TargetSectionItemData>().Init(item.Value);
				// Dictionary.Add throws if two qualifying rows share a _t_id.
				cacheSectionItemDatas.Add(item.Value._t_id, go.GetComponent<TargetSectionItemData>());
			}
		}

		// Lays out the new tabs and scrolls both bars back to the start.
		this.grid_upPanel.Reposition();
		this.scrollBar_upPanel.value = 0;
		this.scrollBar_leftPanel.value = 0;
		btn_challenge.spriteName = "btn_anniu_t";
	}

	/// <summary>
	/// 刷新总角色成就完成度
	/// </summary>
	/// <param name="info"></param>
	private void UpdateTotleSection(S_C_Achievepreview info)
	{
		// UpdateTotleSection: fills every reported tab's progress, totals the achievement count,
		// then selects a starting tab and scrolls it into view.
		LoggerHelper.Debug("拥有进度" + info.achieveExp.ToString());
		LoggerHelper.Debug("成就积分" + info.achievePoint.ToString());
		this.aggregate_lbl.text = info.achievePoint.ToString();

		// 子级积分求和
		int totalexpchapter = 0;
		this.chaptersTotal = 0;
		var sectionList = info.List;
		for (int i = 0; i < sectionList.Count; i++)
		{
			var sectionInfo = sectionList[i];
			var sectionId = sectionInfo.pageid;

			totalexpchapter += sectionInfo.ChapterExp;

			// 显示区域进度
			int numKey = 0;
			int numValue = 0;
			TargetSectionItemData data = null;
			var sectionInfoDB = JsonDB.Get_achievement_attrDB(sectionInfo.pageid);
			if (!this.cacheSectionItemDatas.TryGetValue(sectionInfo.pageid, out data) || sectionInfoDB == null)
			{
				LoggerHelper.Error("cacheSectionItemDatas 字典没有key --->" + sectionInfo.pageid);
				continue;
			}

			// 区域下的章节
			numKey = sectionInfo.pageid * 1000 + 1;
			while (JsonDB.Get_achievementDB(numKey) != null)
			{
				numKey++;
				numValue++;
			}
			// Remembered so FreshChallengItems can show chapter exp against the list length.
			ChapterDic[sectionInfo.pageid] = sectionInfo.ChapterExp;
			this.chaptersTotal += numValue;

			data.SetCompleteness(sectionInfo.ChapterExp, numValue);

			// Any nonzero activateState shows the tab's tick.
			bool state = sectionInfo.activateState == 0 ? false : true;
			data.SetTickOffState(state);

		}

		// 成就进度
		this.achieve_lbl.text = info.achieveExp.ToString() + "/" + chaptersTotal.ToString();

		TargetSectionItemData defaultDataSelect = null;
		// With no section from Init, the server's choosePage tab is selected; isFrist is still
		// true here, so ClickSection sends no message 200.
		if(selectSection < 1){ //默认tab未打开时滚到待领取
			if (this.cacheSectionItemDatas.TryGetValue(info.choosePage, out defaultDataSelect))
			{
				this.ClickSection(defaultDataSelect);
				// Moves the upper scroll bar so the chosen tab is in view.
				this.scrollBar_upPanel.value = Global.GetScrollBarValue(this.grid_upPanel, this.grid_upPanel.transform.parent.GetComponent<UIScrollView>(), defaultDataSelect.transform);
			}
		}else if (this.cacheSectionItemDatas.TryGetValue(selectSection, out defaultDataSelect))
		{
			// isFrist is cleared before the call so that this explicitly requested tab does send
			// message 200.
			this.isFrist = false;
			this.ClickSection(defaultDataSelect);
			this.scrollBar_upPanel.value = Global.GetScrollBarValue(this.grid_upPanel, this.grid_upPanel.transform.parent.GetComponent<UIScrollView>(), defaultDataSelect.transform);
		}
		isFrist = false;
    }

	/// <summary>
	/// 展开章节成就信息
	/// </summary>
	private void UpdateCurSectionInfo(AchieveSystem.S_C_Achievesystem info)
	{
		// A list reply for any section other than the selected tab is ignored, for example after
		// the player has already switched to another tab.
		if (curSectionItemData != null && curSectionItemData.mDb != null && curSectionItemData.mDb._t_id == info.type)
		{
			SetChallengBtnState(info.bossState);
			TargetPanelData.infos = info.info;
			FreshChallengItems(info.info, info.type);
		}
	}


	/// <summary>
	/// 创建奖励ITEM
	/// </summary>
	private void CreateRewardItem(achievement_attrDB db)
	{
		// Reuses the grid's existing children: child i is rebuilt for award i and shown if hidden,
		// missing children are created through CreatPubItem, and surplus children are hidden.
		// Example: 3 children and 2 awards rebuild children 0 and 1 and hide child 2.
		List<CommonAwardInfo> award_firsts = Global.ParseAwardMsg(db._awards_front);
		for (int i = 0; i < award_firsts.Count; i++)
		{
			UtilItemParam param = new UtilItemParam();
			param.mTypeID = award_firsts[i].typeId;
			param.mZipNum = award_firsts[i].num;
			param.mParent = this.rewardParent_grid.transform;
			param.mLocalPos = Vector3.zero;
			if (this.rewardParent_grid.transform.childCount > i)
			{
				GameObject go = this.rewardParent_grid.transform.GetChild(i).gameObject;
				if (go != null)
				{
					go.GetComponent<PubItemView>().Create(param);
					if (!go.activeSelf)
					{
						GameObjectExpand.AFShow(go);
					}
				}
			}
			else
			{
				Global.uiMsgReceive.CreatPubItem(param);
			}
		}
		if (this.rewardParent_grid.transform.childCount > award_firsts.Count)
		{
			for (int i = award_firsts.Count; i < this.rewardParent_grid.transform.childCount; i++)
			{
				GameObject go = this.rewardParent_grid.transform.GetChild(i).gameObject;
				if (go != null)
				{
					GameObjectExpand.AFHide(go);
				}
			}
		}
		this.rewardParent_grid.Reposition();
	}


	/// <summary>
	/// 设置挑战按钮状态
	/// </summary>
	private void SetChallengBtnState(int state)
	{
		/**
		 *  bossState 状态码：
		 *  0:没有满足条件无法挑战
		 *  1:有可挑战Boss
		 *  2.有可领取
		 *  3: 已通过对应Boss关卡
		*/

		switch (state)
		{
			// State 0 and unknown states hide the red point and clear both flags; states 1 and 2
			// show the red point and set canReward; state 3 shows finish_go, hides the button and
			// ticks the tab.
			case 0:
				btn_challenge.spriteName = "btn_anniu_t";
				sprite_btnRedPoint.gameObject.AFHide();
				GameObjectExpand.AFHide(finish_go);
				GameObjectExpand.AFShow(btn_challenge.gameObject);
				if (curSectionItemData != null)
				{
					curSectionItemData.SetTickOffState(false);
				}
				canReward = false;
				isReward = false;
				break;

			case 1:
				btn_challenge.spriteName = "btn_anniu_t";
				sprite_btnRedPoint.gameObject.AFShow();
				GameObjectExpand.AFHide(finish_go);
				GameObjectExpand.AFShow(btn_challenge.gameObject);
				if (curSectionItemData != null)
				{
					curSectionItemData.SetTickOffState(false);
				}
				canReward = true;
				isReward = false;
				break;

            case 2:
                btn_challenge.spriteName = "btn_anniu_t";
                sprite_btnRedPoint.gameObject.AFShow();
                GameObjectExpand.AFHide(finish_go);
                GameObjectExpand.AFShow(btn_challenge.gameObject);
                if (curSectionItemData != null)
                {
                    curSectionItemData.SetTickOffState(false);
                }
                canReward = true;
                isReward = false;
				break;

            case 3:
				GameObjectExpand.AFShow(finish_go);
				GameObjectExpand.AFHide(btn_challenge.gameObject);
				if (curSectionItemData != null)
				{
					curSectionItemData.SetTickOffState(true);
				}
				canReward = false;
				isReward = true;
				break;

			default:
				btn_challenge.spriteName = "btn_anniu_t";
				sprite_btnRedPoint.gameObject.AFHide();
				GameObjectExpand.AFHide(finish_go);
				GameObjectExpand.AFShow(btn_challenge.gameObject);
				if (curSectionItemData != null)
				{
					curSectionItemData.SetTickOffState(false);
				}
				canReward = false;
				isReward = false;
				break;
		}
	}

	private void FreshChallengItems(List<AchieveSystem.S_C_AchieveInfo> info, int typeId)
	{
		// Sorting in place also reorders TargetPanelData.infos when it is this same list.
		info.Sort(ComparedChllengItems); //设置排序规则

		// 设置内容
		scroll.InitCellData(info.Count, Go_ChallengItem, grid_leftPanle.transform, null);

        if (ChapterDic.ContainsKey(typeId))
        {
            this.curAchieve_lbl.text = StringHelper.BuildString(ChapterDic[typeId], "/", info.Count);
		}
		curSectionItemData.SetCompleteness(ChapterDic[typeId], info.Count);

        this.grid_leftPanle.Reposition();

		// 有的时候排序没有来得及完成，手动延时选中
		Invoke("SelectItem", 0.2f);
	}

	// 刷新SelectItem
	public void SelectItem()
	{
		if (selectItem != null)
		{
			this.scrollBar_leftPanel.value = Global.GetScrollBarValue(this.grid_leftPanle, this.grid_leftPanle.transform.parent.GetComponent<UIScrollView>(), selectItem.transform);
		}
		else
		{
			this.scrollBar_leftPanel.value = 0;
		}
	}

	//ChllengItems排序
	private int ComparedChllengItems(AchieveSystem.S_C_AchieveInfo left, AchieveSystem.S_C_AchieveInfo right)
	{
		int leftstate = left.state;
		int rightstate = right.state;

		achievementDB db1 = JsonDB.Get_achievementDB(left.typeid);
		achievementDB db2 = JsonDB.Get_achievementDB(right.typeid);
		if (leftstate > rightstate)
		{
			return -1;
		}
		else if (leftstate < rightstate)
		{
			return 1;
		}
		else
		{
			if (db1._array < db2._array)
			{
				return -1;
			}
			else if (db1._array > db2._array)
			{
				return 1;
			}
			else
			{
				return 0;
			}
		}
	}


	/// <summary>
	/// 切换成就选项卡背景
	/// </summary>
	private void ChangeSectionItemsBg()
	{
		// Only the tab whose _t_id matches the selected tab shows its background sprite.
		foreach (var section in cacheSectionItemDatas.Values)
		{
			if (section.mDb._t_id == curSectionItemData.mDb._t_id)
			{
				section.sprite_bg.gameObject.SetActive(true);
			}
			else
			{
				section.sprite_bg.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// 显示所选模型时不显示默认内容
	/// </summary>
	private void ShowModelOrTex(achievement_attrDB DB)
	{
		// Acts only when _show_id splits on '|' into exactly two parts; a _special_effect equal to
		// the text "null" hides the effect parent.
		if (DB != null)
		{
			var strs = DB._show_id.Split('|');
			if (strs.Length == 2)
			{
				//特殊效果
				if (DB._special_effect != "null")
				{
					specialEffctParent_tf.gameObject.AFShow();
					GameObject goEffect = null;
					// A cached effect is shown again; an uncached one is loaded and cached in its
					// load callback, and every other cached effect is hidden.
					if (cacheSpecialEffect.TryGetValue(DB._special_effect, out goEffect))
					{
						goEffect.AFShow();
					}
					else
					{
						UIEffectParam param = new UIEffectParam();
						param.effectName = DB._special_effect;
						param.parentTf = specialEffctParent_tf;
						param.uiCenterSprite = specialEffctParent_tf.GetComponent<UISprite>();
						param.loadDoneAction = (loadedEffect) =>
						{
							cacheSpecialEffect.Add(DB._special_effect, loadedEffect);
						};
						UIEffectManager.Instance.LoadUIEffect(param, GarteRel.StaticData.SourceLoderType.EFECT);
					}

					foreach (var item in cacheSpecialEffect)
					{
						if (item.Key != DB._special_effect)
						{
							GameObjectExpand.AFHide(item.Value);
						}
					}
				}
				else
				{
					specialEffctParent_tf.gameObject.AFHide();
				}
			}
		}
	}


	/// <summary>
	/// Returns unless one of the two guide checks passes; otherwise it binds guide step 108602 to
	/// the first challenge item's button, whose click operates that item and then sets up
	/// GuideClose.
	/// </summary>
	private void InitGuide()
	{
		GuideManagerLogic logic = ModelManager.Instance.Get<GuideManagerLogic>();
		if (!logic.CheckIsGuideInPanel(GuideManagerLogic.GuideIdentify.GuideTarget)
			&& !logic.CheckLastStepIsOpenPanel(1086))
		{
			return;
		}
		if (this.cacheChllengItemDatas[0] == null)
		{
			logic.EndGuide(1);
			return;
		}
		logic.AddGuideAllBtnDic(108602, this.cacheChllengItemDatas[0].btn_Opterate.transform, () =>
		{
			this.cacheChllengItemDatas[0].ClickOpterate(null);
			GuideClose();
		}, true);

		logic.DoNextGuideStep();
	}

	private void GuideClose()
	{
		GuideManagerLogic logic = ModelManager.Instance.Get<GuideManagerLogic>();
		if (!logic.CheckIsGuideInPanel(GuideManagerLogic.GuideIdentify.GuideTargetInRightItemGet))
		{
			return;
		}
		// Binds guide step 108603 to the close button.
		logic.AddGuideAllBtnDic(108603, this.close_btn.transform, () =>
		{
			CloseClick();
		}, false);
	}

	//-----------------------------------------------------------------------

	private TargetPanelLogic GetPanelLogic()
	{
		// TargetPanelLogic is looked up once and then reused.
		if (panelLogic == null)
		{
			panelLogic = ModelManager.Instance.Get<TargetPanelLogic>();
		}
		return panelLogic;
	}

	/// <summary>
	/// Reached both from a tab click message and from UpdateTotleSection; clicking the already
	/// selected tab returns at once, so its list is not requested again.
	/// </summary>
	private void ClickSection(object param)
	{
		TargetSectionItemData section = param as TargetSectionItemData;
		if (curSectionItemData == section)
		{
			return;
		}

		this.curSectionItemData = section;

		//切换标签图片
		ChangeSectionItemsBg();
		if (this.title_lbl != null)
		{
			this.title_lbl.text = curSectionItemData.mDb._name;
		}

		this.selectSection = section.mDb._t_id;

		if (curSectionItemData.mDb != null)
		{
			ShowModelOrTex(curSectionItemData.mDb);

			CreateRewardItem(curSectionItemData.mDb);

			this.desc_lbl.text = curSectionItemData.mDb._describe;

			if (!isFrist)
			{
				// Requests the section's achievement list; the reply comes back through
				// Recieve_CurPageData.
				SendMsg(200, section.mDb._t_id);
			}

		}

	}


	/// <summary>
	/// 一键领取成就更新
	/// </summary>
	public void AllDrawClick()
	{
        PlaySound();
		// Message 700 carries no payload.
		SendMsg(700);
    }

	private TargetChallengItemData selectItem;
	/// <summary>
	/// Picks the action by comparing the item's button label with localized tips and its sprite
	/// with the item's buttonName or buttonName2. The first case follows a _pos link or opens
	/// _panel_id and closes the panel. The second sends message 300 with the achievement id, and
	/// the third shows an alert.
	/// </summary>
	private void ClickAchieveOpterate(object param)
	{
		TargetChallengItemData data = (TargetChallengItemData)param;
		if (!data)
		{
			return;
		}
		if (data.label_btnOpterate.text.Equals(Global.GetTip("A_go_to")) && data.btn_Opterate.spriteName.Equals(data.buttonName))
		{
			if (data.mDB._pos != "")
			{
    				XmlDataParse.mInstance.ParseLinkText(data.mDB._pos, "", false);
					ClickClose();
			}
			else if (data.mDB._panel_id != 0)
			{
				SystemOpenUtil.OpenPanel(data.mDB._panel_id);
				ClickClose();
			}
			Global.Alert(Global.GetTip("Schl_p_13"));
		}
		else if (data.label_btnOpterate.text.Equals(Global.GetTip("T_L_P_P_1")) && data.btn_Opterate.spriteName.Equals(data.buttonName2))
		{
			SendMsg(300, data.mDB._t_id);
		}
		else if (data.label_btnOpterate.text.Equals(Global.GetTip("T_L_P_P_1")) && data.btn_Opterate.spriteName.Equals(data.buttonName))
		{
			Global.Alert(Global.GetTip("Schl_p_13"));
		}
	}

	/// <summary>
	/// 点击挑战按钮
	/// </summary>
	public void ClickChalleng()
    {
		// Sends message 600 with the selected tab's _t_id only when the boss state was 1 or 2; the
		// other states show one of two tips.
		if (this.canReward)
		{
			SendMsg(600, curSectionItemData.mDb._t_id);
		}
		else if(this.isReward)
        {
			Global.Alert(Global.GetTip("TIP_TARGET_CLEARANCEBOSS"));
		}
		else
        {
			Global.Alert(Global.GetTip("TIP_TARGET_CANNOTCHANLLENGBOSS"));
		}
	}

	public void ClickClose()
	{
		UIManager.GetInstance().Close(panelName);
	}


	//---------------数据接受区域----------------------
	private void Recieve_TotalPageData(object param)
	{
		// The as cast yields null if the payload is of another type.
		AchieveSystem.S_C_Achievepreview achieveData = param as AchieveSystem.S_C_Achievepreview;
		UpdateTotleSection(achieveData);
	}

	private void Recieve_CurPageData(object param)
	{
		AchieveSystem.S_C_Achievesystem achieveData = param as AchieveSystem.S_C_Achievesystem;
		UpdateCurSectionInfo(achieveData);
	}

	/// <summary>
	/// Handles one changed achievement by updating the points label and this tab's chapter exp and
	/// refreshing the list. It then asks for a new overview, replaces the matching entry in infos,
	/// re-sorts it and has each list child reload its data.
	/// </summary>
	private void Recieve_UpCurAchieveData(object param)
	{
		AchieveSystem.S_C_AchieveInfo achieveData = param as AchieveSystem.S_C_AchieveInfo;
		if (achieveData != null)
		{
			this.aggregate_lbl.text = achieveData.achievePoint.ToString();
		}

		ChapterDic[selectSection] = achieveData.ChapterExp;

		this.FreshChallengItems(infos, selectSection);

		// 更新成就组件
		SendMsg(100);

		for (int i = 0; i < infos.Count; i++)
		{
			if (infos[i].typeid == achieveData.typeid)
			{
				infos[i] = achieveData;
				infos.Sort(ComparedChllengItems);  //设置排序规则

				//需要所有item自身刷新一次数据
				for (int j = 0; j < this.grid_leftPanle.transform.childCount; j++)
				{
					this.grid_leftPanle.transform.GetChild(j).GetComponent<TargetChallengItemData>().UpDate_Item();
				}
				return;
			}
		}
	}

	private void Recieve_UpRedPointData(object param)
	{
		AchieveSystem.S_C_PageLabelRedPoint redPointData = param as AchieveSystem.S_C_PageLabelRedPoint;
		// A null payload clears every tab's red point and greys the one-key button.
		if (redPointData == null)
		{
			foreach (var item in cacheSectionItemDatas)
			{
				item.Value.SetRedPoint(false);
			}
			OneKeyRedPoint_go.AFHide();
            SetOneKeyGetBtnShowState();
            return;
		}

		// 章节红点
		bool canGetAchieve = false;
		for (int i = 0; i < redPointData.RedPointList.Count; i++)
		{
			TargetSectionItemData item = null;
			if (this.cacheSectionItemDatas.TryGetValue(redPointData.RedPointList[i].pageid, out item))
			{
				// Any page with num above zero marks the panel as having something to claim.
				if (redPointData.RedPointList[i].num > 0)
				{
					canGetAchieve = true;
					item.SetRedPoint(true);
				}
				else
				{
					item.SetRedPoint(false);
				}
			}
			else
			{
				LoggerHelper.Error("!!!Recieve_UpRedPointData..cacheSectionItemDatas 字典没有key --->" + redPointData.RedPointList[i].pageid);
			}
		}

		// 区域界面整体红点
		if (canGetAchieve)
		{
			OneKeyRedPoint_go.AFShow();
		}
		else
		{
			OneKeyRedPoint_go.AFHide();
		}
        // The one-key button is greyed unless at least one page has num above zero.
        SetOneKeyGetBtnShowState(canGetAchieve);

        // 章节标签红点
		foreach (var item in cacheSectionItemDatas)
		{
			bool show = false;
			for (int j = 0; j < redPointData.RedPointList.Count; j++)
			{
				if (item.Key == redPointData.RedPointList[j].pageid)
				{
					show = true;
					break;
				}
			}
			item.Value.SetRedPoint(show);
		}
	}

    private void SetOneKeyGetBtnShowState(bool canIsGet = false)
    {
        // The default false greys the button and its children.
        Global.SetGreyRecursively(this.OneKey_go, !canIsGet);
    }

	private void Recieve_UpdateCurPageBtnState(object param)
	{
		AchieveSystem.S_C_UpdatePageState pageState = param as AchieveSystem.S_C_UpdatePageState;
		// Only a page state for the selected tab updates the challenge button.
		if (pageState != null && curSectionItemData.mDb._t_id == pageState.pageid)
		{
			SetChallengBtnState(pageState.bossState);
		}
	}

	//活动面板右侧排名更新
	private void UpdatePanelRank(object param)
	{
		int Num;
		if (param == null) return;
		if (!int.TryParse(param.ToString(), out Num)) return;
		myRank_lbl.text = Num.ToString();
	}

    //-----------------------------------------------------------------------

    private void SendMsg(int msgId, int index = -1)
	{
		// Messages 100 and 700 go out with a null payload; 200, 300, 400 and 600 pass index, which
		// defaults to -1; other ids are dropped.
		switch (msgId)
		{
			case 100:
				GetPanelLogic().SendMsg(msgId, null);
				break;
			case 200:
				GetPanelLogic().SendMsg(msgId, index);
				break;
			case 300:
				GetPanelLogic().SendMsg(msgId, index);
				break;
			case 400:
				GetPanelLogic().SendMsg(msgId, index);
				break;
			case 600:
				GetPanelLogic().SendMsg(msgId, index);
				break;
			case 700:
				GetPanelLogic().SendMsg(msgId, null);
				break;

		}
	}

	public void CloseClick()
	{
        // Both CloseClick and ClickClose close the panel by its registered panelName.
        ClickClose();
    }

	public void PlaySound()
    {
		// PlaySound and ButtonSound both play the same open/close sound.
		Global.OpenCloseSound();
    }

	public void ButtonSound()
	{
		Global.OpenCloseSound();
	}

}
