/*
 * Drives the marriage hall panel, which has three tabs: hall, my concerns and my fans. Each tab
 * sends a request through Global.SendLuaMsg, and the list is rebuilt when MsgDispatch raises the
 * hall, concern or relation events registered in Awake and removed in OnDestroy. Hall data fills
 * reusable MarryHallItemDataView rows kept by role id, and relationship data fills
 * MarryFanItemDataView rows kept by list index. Both kinds of row share item_grid, so
 * ResetItemStatus hides every row before each tab switch or refresh. The side area shows the main
 * character's name, country, weekly charm and a rotating clothed 3D model, and the charm refreshes
 * on event 183.
 */
using System.Collections.Generic;
using LogicLibrary;
using System;
using MarrySystem;
using InterMsg;
using UnityEngine;
using AllaNor;

public class MarryHallPanelDataView : CustomBehavior
{
	public UISprite country_spr;

	public GameObject seekMarriage_go;

	public UILabel null_lbl;

	public GameObject flower_go;

	public GameObject concern_go;

	public GameObject hall_go;

	public GameObject myConcern_go;

	public GameObject myFan_go;

	public UILabel caozuo_lbl;

	public UILabel zhenghunInfo_lbl;

	public UILabel playerInfo_lbl;

	public GameObject nullItem_go;

	public GameObject select_go;

	public UILabel name_lbl;

	public GameObject model_go;

	public UILabel charm_lbl;

	public UIGrid item_grid;

	public GameObject marryHallItem_pref;

	public GameObject marryFanItem_pref;

	public UISprite countryIcon_spr;

	public UIPanel itemParent_panel;

	private UI3DModel ui3DModel;

	/// <summary>
	/// Hall rows keyed by role id. Entries are added but never removed, and rows missing from a
	/// later list simply stay hidden.
	/// </summary>
	private Dictionary<long, MarryHallItemDataView> marryHallItemDict = new Dictionary<long, MarryHallItemDataView>();

	/// <summary>
	/// Fan rows reused by position. The list only grows, so it holds as many rows as the longest
	/// relationship list seen so far.
	/// </summary>
	private List<MarryFanItemDataView> marryFanItemList = new List<MarryFanItemDataView>();

	private GameObject noMsgTipsGo;

	private NotEnoughTipsData noneData;

	private void Awake()
	{
		AddUIListeners();
		AddListeners();
		Reset();
	}

	private void OnDestroy()
	{
		RemoveListeners();
	}

	private void Start()
	{
		// The 3D model is taken from the pool in Start, which runs after Awake, so
		// ShowMainUserModel checks it for null. Calling HallClick at the end makes the hall tab
		// the default.
		ui3DModel = UI3DModelMgr.Pool(model_go);
		ui3DModel.SetRotateStatus(true);
		name_lbl.text = StringHelper.GetShortName(Global.mInterClient.mMainCharacter.mName);
		countryIcon_spr.spriteName = Global.GetCountryIconName(Global.mInterClient.mMainCharacter.mNation);
		ShowMainUserCharmData();
		ShowMainUserModel();
		HallClick();
		null_lbl.text = Global.GetTip("M_H_P_2");
	}

	private void Reset()
	{
		name_lbl.text = "";
		charm_lbl.text = "";
		GameObjectExpand.AFHide(select_go);
		GameObjectExpand.AFHide(nullItem_go);
	}

	private void AddUIListeners()
	{
	}

	private void AddListeners()
	{
		MsgDispatch.AddListener(183, cNotifyCharmChange);
		MsgDispatch.AddListener("MarrySystemLogic_UPDATE_HALL_DATA", UpdateHallData);
		MsgDispatch.AddListener("MarrySystemLogic_UPDATE_CONCERN_DATA", UpdateHallItemData);
		MsgDispatch.AddListener("MarrySystemLogic_UPDATE_RELATION_DATA", UpdateRelationData);
	}

	private void RemoveListeners()
	{
		MsgDispatch.RemoveListener(183, cNotifyCharmChange);
		MsgDispatch.RemoveListener("MarrySystemLogic_UPDATE_HALL_DATA", UpdateHallData);
		MsgDispatch.RemoveListener("MarrySystemLogic_UPDATE_CONCERN_DATA", UpdateHallItemData);
		MsgDispatch.RemoveListener("MarrySystemLogic_UPDATE_RELATION_DATA", UpdateRelationData);
	}

	private void cNotifyCharmChange(object param)
	{
		ShowMainUserCharmData();
	}

	private void UpdateHallData(object cmd)
	{
		ResetItemStatus();
		if (cmd is S_C_MarriageSeekingPanel)
		{
			S_C_MarriageSeekingPanel sInfo = cmd as S_C_MarriageSeekingPanel;
			if (sInfo.listInfo.Count == 0)
			{
				GameObjectExpand.AFShow(nullItem_go);
				null_lbl.text = Global.GetTip("M_H_P_2");
			}
			// The list is sorted in place with the logic's comparer before any row is placed.
			sInfo.listInfo.Sort(ModelManager.Instance.Get<MarrySystemLogic>().SortHallFunc);
			for (int i = 0; i < sInfo.listInfo.Count; i++)
			{
				SeekingInfo seekingInfo = sInfo.listInfo[i];
				long key = seekingInfo.PlayerInfo.strRoleID.AFToInt64(0L);
				// Only entries whose parent role id parses to 0 get a row; the others are skipped
				// but still count in i.
				if (long.Parse(seekingInfo.PlayerInfo.strParentRoleID) == 0)
				{
					MarryHallItemDataView item;
					if (marryHallItemDict.ContainsKey(key))
					{
						item = marryHallItemDict[key];
					}
					else
					{
						item = Global.AddWidget<MarryHallItemDataView>(item_grid.transform, marryHallItem_pref);
						marryHallItemDict[key] = item;
					}
					// Rows are placed by list index, so i = 3 with a cell height of 120 puts the
					// row at y = -360; Reposition at the end then lets the grid rearrange its
					// children.
					item.transform.localPosition = new Vector3(0f, -i * item_grid.cellHeight, 0f);
					item.SetData(seekingInfo, itemParent_panel.depth);
					GameObjectExpand.AFShow(item.gameObject);
				}
			}
		}
		// The empty state is shown when the message is not a hall list, or when its list is null
		// or empty; every branch sets the same hall tip.
		if (!(cmd is S_C_MarriageSeekingPanel) || (cmd as S_C_MarriageSeekingPanel).listInfo == null || (cmd as S_C_MarriageSeekingPanel).listInfo.Count == 0)
		{
			GameObjectExpand.AFShow(nullItem_go);
			null_lbl.text = Global.GetTip("M_H_P_2");
			if (noMsgTipsGo == null)
			{
				null_lbl.text = Global.GetTip("M_H_P_2");
			}
		}
		item_grid.Reposition();
	}

	/// <summary>
	/// Updates only the row whose role id matches, setting its buttons from nButtonResult; ids with
	/// no row are ignored.
	/// </summary>
	private void UpdateHallItemData(object cmd)
	{
		if (cmd is S_C_Attention_Somebody)
		{
			S_C_Attention_Somebody sC_Attention_Somebody = cmd as S_C_Attention_Somebody;
			long key = (long)sC_Attention_Somebody.ullRoleId;
			if (marryHallItemDict.ContainsKey(key))
			{
				marryHallItemDict[key].SetButtonStatus(sC_Attention_Somebody.nButtonResult);
			}
		}
	}

	private void UpdateRelationData(object cmd)
	{
		ResetItemStatus();
		if (cmd is S_C_Relationship_Panel)
		{
			S_C_Relationship_Panel sInfo = cmd as S_C_Relationship_Panel;
			// For an empty list the tip depends on nRelationType: 1 gives MARRY_NONE1, and any
			// other value gives MARRY_NONE2.
			if (sInfo.listRelationship.Count == 0)
			{
				GameObjectExpand.AFShow(nullItem_go);
				string text = "仙侣==大厅==nRelationType-->";
				int nRelationType = sInfo.nRelationType;
				LoggerHelper.Debug(text + nRelationType.ToString());
				if (sInfo.nRelationType == 1)
				{
					null_lbl.text = Global.GetTip("MARRY_NONE1");
				}
				else
				{
					null_lbl.text = Global.GetTip("MARRY_NONE2");
				}
			}
			for (int i = 0; i < sInfo.listRelationship.Count; i++)
			{
				Relationship_Data relationInfo = sInfo.listRelationship[i];
				MarryFanItemDataView item;
				// An existing fan row at the same index is reused; a new one is created only when
				// the list is longer than any earlier one.
				if (i < marryFanItemList.Count)
				{
					item = marryFanItemList[i];
				}
				else
				{
					item = Global.AddWidget<MarryFanItemDataView>(item_grid.transform, marryFanItem_pref);
					marryFanItemList.Add(item);
				}
				item.transform.localPosition = new Vector3(0f, -i * item_grid.cellHeight, 0f);
				item.SetData(sInfo.nRelationType, relationInfo);
				GameObjectExpand.AFShow(item.gameObject);
			}
		}
		if (!(cmd is S_C_Relationship_Panel) || (cmd as S_C_Relationship_Panel).listRelationship == null || (cmd as S_C_Relationship_Panel).listRelationship.Count == 0)
		{
			GameObjectExpand.AFShow(nullItem_go);
			// A message of another type falls back to the MARRY_NONE1 tip.
			if (!(cmd is S_C_Relationship_Panel))
			{
				null_lbl.text = Global.GetTip("MARRY_NONE1");
			}
			else if ((cmd as S_C_Relationship_Panel).nRelationType == 1)
			{
				null_lbl.text = Global.GetTip("MARRY_NONE1");
			}
			else
			{
				null_lbl.text = Global.GetTip("MARRY_NONE2");
			}
		}
		item_grid.Reposition();
	}

	/// <summary>
	/// Hides every hall row, every fan row and the empty-state item, so only rows filled by the
	/// next list become visible.
	/// </summary>
	private void ResetItemStatus()
	{
		foreach (MarryHallItemDataView value in marryHallItemDict.Values)
		{
			GameObjectExpand.AFHide(value.gameObject);
		}
		for (int i = 0; i < marryFanItemList.Count; i++)
		{
			GameObjectExpand.AFHide(marryFanItemList[i].gameObject);
		}
		GameObjectExpand.AFHide(nullItem_go);
	}

	/// <summary>
	/// Reparents the highlight under the chosen tab button, resets its local position and scale,
	/// then lowers it 2 units in y.
	/// </summary>
	private void OnTypeItemSelect(Transform buttonTrans)
	{
		select_go.transform.parent = buttonTrans;
		select_go.transform.localPosition = new Vector3(0f, 0f, 0f);
		select_go.transform.localScale = Vector3.one;
		select_go.transform.AFSetY(-2f);
		GameObjectExpand.AFShow(select_go);
	}

	private void ShowMainUserCharmData()
	{
		charm_lbl.text = Global.mInterClient.mMainCharacter.mWeekCharm.ToString();
	}

	private void ShowMainUserModel()
	{
		// Builds the model from the main character's job, gender and cloth; nothing loads if the
		// pool returned no model.
		if (ui3DModel != null)
		{
			PlayerSculptParam playerSculptParam = new PlayerSculptParam();
			InterCharacter mMainCharacter = Global.mInterClient.mMainCharacter;
			playerSculptParam.job = mMainCharacter.mJob;
			playerSculptParam.gender = mMainCharacter.mGender;
			playerSculptParam.clothID = mMainCharacter.mCloth;
			playerSculptParam.systemUId = 1207;
			ui3DModel.LoadClothModel(playerSculptParam);
		}
	}

	public void FlowerClick()
	{
		UIManager.GetInstance().Open("marryeditchatpanel", MarryChatType.Flower);
	}

	public void ConcernClick()
	{
		UIManager.GetInstance().Open("marryeditchatpanel", MarryChatType.Concern);
	}

	public void SeekMarriageClick()
	{
		int marriageStatus = Global.mInterClient.mMainCharacter.GetMarriageStatus();
		// Only statuses 0 and 4 may open the notice editor; any other status gets the
		// already-married alert.
		if (marriageStatus == 0 || marriageStatus == 4)
		{
			UIManager.GetInstance().Open("marryeditnoticepanel");
		}
		else
		{
			Global.Alert(Global.GetTip("ALERT_MARRY_GET_MARRIED_ALREADY"));
		}
	}

	/// <summary>
	/// Request 101 with an empty body asks for the hall list. The three tab handlers share the same
	/// label layout and differ only in the request they send and the header tip.
	/// </summary>
	public void HallClick()
	{
		ResetItemStatus();
		Global.SendLuaMsg("marrySystem", 101, "");
		OnTypeItemSelect(hall_go.transform);
		caozuo_lbl.transform.AFSetX(420f);
		zhenghunInfo_lbl.transform.AFSetX(270f);
		zhenghunInfo_lbl.text = Global.GetTip("Z_H_X_X");
	}

	public void MyConcernClick()
	{
		ResetItemStatus();
		C_S_Relationship_Panel cS_Relationship_Panel = new C_S_Relationship_Panel();
		// UpdateRelationData treats relation type 1 as the concern list when choosing its empty
		// tip; MyFanClick sends 2.
		cS_Relationship_Panel.nRelationType = 1;
		Global.SendLuaMsg("marrySystem", 108, cS_Relationship_Panel);
		OnTypeItemSelect(myConcern_go.transform);
		caozuo_lbl.transform.AFSetX(420f);
		zhenghunInfo_lbl.transform.AFSetX(270f);
		zhenghunInfo_lbl.text = Global.GetTip("M_H_P_D_1");
	}

	public void MyFanClick()
	{
		ResetItemStatus();
		C_S_Relationship_Panel cS_Relationship_Panel = new C_S_Relationship_Panel();
		cS_Relationship_Panel.nRelationType = 2;
		Global.SendLuaMsg("marrySystem", 108, cS_Relationship_Panel);
		OnTypeItemSelect(myFan_go.transform);
		caozuo_lbl.transform.AFSetX(420f);
		zhenghunInfo_lbl.transform.AFSetX(270f);
		zhenghunInfo_lbl.text = Global.GetTip("M_H_P_D_1");
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
