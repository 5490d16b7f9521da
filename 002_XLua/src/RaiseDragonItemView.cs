/*
 * Shows one dragon entry for three panels, chosen by the InitItem overload: culture (panelType 0),
 * wash (1) or grade (2). Each overload stores the server info, loads level and grade config, and
 * uses level 1 and grade 1 while nState is 0. It then sets the quality-coloured name, the
 * background grey state, the level or unlock text and the icon. Last, it copies the server values
 * into dataParam. panelType later decides which info SetIcon and CheckCapTrainRP read. The
 * RefreshData methods re-run the copy and InitItem on the stored info.
 */
using InterMsg;
using RaiseDragons;
using UnityEngine;
using AllaNor;

public class RaiseDragonItemView : MonoBehaviour
{
	public UIGrid itemGrid_grid;

	public UILabel itemLevel_lbl;

	public UILabel itemName_lbl;

	public UISprite Bg_spr;

	public GameObject redPoint_go;

	public UISprite Icon_spr;

	public UISprite Que_spr;

	private PubItemView itemView;

	private InterItem interItem;

	private RaiseDragonsOverviewDB raiseDragonsOverviewDB;

	public CultureInfo cultureInfo;

	public WashInfo washInfo;

	public GradeGradeData gradeGradeData;

	private RaiseDragonsUpLevelDB DragonsUpLevelDB;

	public UtilRaiseDragonDataParam dataParam = new UtilRaiseDragonDataParam();

	private RaiseDragonsUpGradeDB gradeDB;

	private int panelType;

	private void AddUIListeners()
	{
	}

	private void AddListeners()
	{
	}

	private void RemoveListeners()
	{
	}

	private void Awake()
	{
		AddUIListeners();
		AddListeners();
	}

	private void OnDestroy()
	{
		RemoveListeners();
	}

	public RaiseDragonsOverviewDB GetDB()
	{
		return raiseDragonsOverviewDB;
	}

	public RaiseDragonsUpGradeDB GetGradeDB()
	{
		return gradeDB;
	}

	public CultureInfo GetCultureInfo()
	{
		return cultureInfo;
	}

	public RaiseDragonsUpLevelDB GetRaiseDragonsUpLevelDB()
	{
		return DragonsUpLevelDB;
	}

	/// <summary>
	/// Calls SetDataParam2 before InitItem, and InitItem calls it again at its end, so the wash
	/// copy runs twice on the same washInfo.
	/// </summary>
	public void RefreshData2()
	{
		SetDataParam2();
		InitItem(raiseDragonsOverviewDB, washInfo);
	}

	public void RefreshData()
	{
		SetDataParam();
		InitItem(raiseDragonsOverviewDB, cultureInfo);
	}

	public void RefreshData3()
	{
		SetDataParam3();
		InitItem(raiseDragonsOverviewDB, gradeGradeData);
	}

	/// <summary>
	/// panelType and gradeDB must be set before SetIcon, which reads both; the order below keeps
	/// this.
	/// </summary>
	public void InitItem(RaiseDragonsOverviewDB _raiseDragonsOverviewDB, WashInfo _washInfo)
	{
		raiseDragonsOverviewDB = _raiseDragonsOverviewDB;
		washInfo = _washInfo;
		panelType = 1;
		Bg_spr.spriteName = "img_tanchuangdi_3_1";
		if (washInfo.nState == 0)
		{
			DragonsUpLevelDB = JsonDB.Get_RaiseDragonsUpLevelDB(InterItemDef.GetRaiseDragonUpLevelDBId(washInfo.nDragonId, 1));
			gradeDB = JsonDB.Get_RaiseDragonsUpGradeDB(InterItemDef.GetRaiseDragonUpGradeDBId(washInfo.nDragonId, 1));
			// The name's colour prefix comes from the grade config's quality.
			SetName(StringHelper.BuildString(EquipUtil.GetEffectLabelColor(gradeDB._quality), gradeDB._name));
			// An entry with nState 0 gets a grey background; any other state shows it in colour.
			ChangeBgState(false);
		}
		else
		{
			DragonsUpLevelDB = JsonDB.Get_RaiseDragonsUpLevelDB(InterItemDef.GetRaiseDragonUpLevelDBId(washInfo.nDragonId, washInfo.nLevel));
			gradeDB = JsonDB.Get_RaiseDragonsUpGradeDB(InterItemDef.GetRaiseDragonUpGradeDBId(washInfo.nDragonId, washInfo.nGrade));
			SetName(StringHelper.BuildString(EquipUtil.GetEffectLabelColor(gradeDB._quality), gradeDB._name));
			ChangeBgState(true);
		}
		// A nonzero state shows the current level in brown. Otherwise a red line appears: one tip
		// when the player's level meets the config's _needLevel, and a tip with the required level
		// when it does not.
		if (washInfo.nState != 0)
		{
			SetLevel("[705446]" + Global.GetTip("JiShouHang_LevelTip", washInfo.nLevel));
		}
		else if (Global.mInterClient.mMainCharacter.mLevel >= raiseDragonsOverviewDB._needLevel)
		{
			SetLevel("[d32f1d]" + Global.GetTip("R_P_10"));
		}
		else
		{
			SetLevel("[d32f1d]" + Global.GetTip("PetTeam_14", raiseDragonsOverviewDB._needLevel));
		}
		SetIcon(raiseDragonsOverviewDB._ItemId);
		SetDataParam2();
	}

	public void InitItem(RaiseDragonsOverviewDB _raiseDragonsOverviewDB, CultureInfo _cultureInfo)
	{
		raiseDragonsOverviewDB = _raiseDragonsOverviewDB;
		cultureInfo = _cultureInfo;
		panelType = 0;
		Bg_spr.spriteName = "img_tanchuangdi_3_1";
		if (cultureInfo.nState == 0)
		{
			DragonsUpLevelDB = JsonDB.Get_RaiseDragonsUpLevelDB(InterItemDef.GetRaiseDragonUpLevelDBId(cultureInfo.nDragonId, 1));
			gradeDB = JsonDB.Get_RaiseDragonsUpGradeDB(InterItemDef.GetRaiseDragonUpGradeDBId(cultureInfo.nDragonId, 1));
			SetName(StringHelper.BuildString(EquipUtil.GetEffectLabelColor(gradeDB._quality), gradeDB._name));
			ChangeBgState(false);
		}
		else
		{
			DragonsUpLevelDB = JsonDB.Get_RaiseDragonsUpLevelDB(InterItemDef.GetRaiseDragonUpLevelDBId(cultureInfo.nDragonId, cultureInfo.nLevel));
			gradeDB = JsonDB.Get_RaiseDragonsUpGradeDB(InterItemDef.GetRaiseDragonUpGradeDBId(cultureInfo.nDragonId, cultureInfo.nGrade));
			SetName(StringHelper.BuildString(EquipUtil.GetEffectLabelColor(gradeDB._quality), gradeDB._name));
			ChangeBgState(true);
		}
		if (cultureInfo.nState != 0)
		{
			SetLevel("[705446]" + Global.GetTip("JiShouHang_LevelTip", cultureInfo.nLevel));
		}
		else if (Global.mInterClient.mMainCharacter.mLevel >= raiseDragonsOverviewDB._needLevel)
		{
			SetLevel("[d32f1d]" + Global.GetTip("R_P_10"));
		}
		else
		{
			SetLevel("[d32f1d]" + Global.GetTip("PetTeam_14", raiseDragonsOverviewDB._needLevel));
		}
		SetIcon(raiseDragonsOverviewDB._ItemId);
		SetDataParam();
	}

	public void InitItem(RaiseDragonsOverviewDB _raiseDragonsOverviewDB, GradeGradeData _GradeGradeData)
	{
		raiseDragonsOverviewDB = _raiseDragonsOverviewDB;
		gradeGradeData = _GradeGradeData;
		panelType = 2;
		// The grade panel uses a different background sprite from the culture and wash panels.
		Bg_spr.spriteName = "img_tanchuangdi_5_2";
		if (gradeGradeData.nState == 0)
		{
			DragonsUpLevelDB = JsonDB.Get_RaiseDragonsUpLevelDB(InterItemDef.GetRaiseDragonUpLevelDBId(gradeGradeData.nDragonId, 1));
			gradeDB = JsonDB.Get_RaiseDragonsUpGradeDB(InterItemDef.GetRaiseDragonUpGradeDBId(gradeGradeData.nDragonId, 1));
			SetName(StringHelper.BuildString(EquipUtil.GetEffectLabelColor(gradeDB._quality), gradeDB._name));
			ChangeBgState(false);
		}
		else
		{
			DragonsUpLevelDB = JsonDB.Get_RaiseDragonsUpLevelDB(InterItemDef.GetRaiseDragonUpLevelDBId(gradeGradeData.nDragonId, gradeGradeData.nLevel));
			gradeDB = JsonDB.Get_RaiseDragonsUpGradeDB(InterItemDef.GetRaiseDragonUpGradeDBId(gradeGradeData.nDragonId, gradeGradeData.nGrade));
			SetName(StringHelper.BuildString(EquipUtil.GetEffectLabelColor(gradeDB._quality), gradeDB._name));
			ChangeBgState(true);
		}
		if (gradeGradeData.nState != 0)
		{
			SetLevel("[705446]" + Global.GetTip("JiShouHang_LevelTip", gradeGradeData.nLevel));
		}
		else if (Global.mInterClient.mMainCharacter.mLevel >= raiseDragonsOverviewDB._needLevel)
		{
			SetLevel("[d32f1d]" + Global.GetTip("R_P_10"));
		}
		else
		{
			SetLevel("[d32f1d]" + Global.GetTip("PetTeam_14", raiseDragonsOverviewDB._needLevel));
		}
		SetIcon(raiseDragonsOverviewDB._ItemId);
		SetDataParam3();
	}

	/// <summary>
	/// The quality frame uses gradeDB, so gradeDB must be loaded before this is called. The panel
	/// case then greys the icon and frame while the selected info's nState is 0.
	/// </summary>
	public void SetIcon(string name)
	{
		DynamicIconAtlasManager._instance.SetSprite(name, Icon_spr);
		EquipUtil.SetItemQua(Que_spr, gradeDB._quality, 68);
		switch (panelType)
		{
		case 0:
			if (cultureInfo.nState == 0)
			{
				Global.SetGrey(Icon_spr, true);
				Global.SetGrey(Que_spr, true);
			}
			else
			{
				Global.SetGrey(Icon_spr, false);
				Global.SetGrey(Que_spr, false);
			}
			break;
		case 1:
			if (washInfo.nState == 0)
			{
				Global.SetGrey(Icon_spr, true);
				Global.SetGrey(Que_spr, true);
			}
			else
			{
				Global.SetGrey(Icon_spr, false);
				Global.SetGrey(Que_spr, false);
			}
			break;
		case 2:
			if (gradeGradeData.nState == 0)
			{
				Global.SetGrey(Icon_spr, true);
				Global.SetGrey(Que_spr, true);
			}
			else
			{
				Global.SetGrey(Icon_spr, false);
				Global.SetGrey(Que_spr, false);
			}
			break;
		}
	}

	/// <summary>
	/// Leaves dataParam untouched while nState is 0. The current wash list is replaced only when
	/// nCurWashCESpecified is set, and the pending list only when nAfterWashCESpecified is set.
	/// Otherwise each list keeps its earlier entries.
	/// </summary>
	public void SetDataParam2()
	{
		if (washInfo.nState == 0)
		{
			return;
		}
		dataParam.level = washInfo.nLevel;
		if (washInfo.nCurWashCESpecified)
		{
			dataParam.washPower = washInfo.nCurWashCE;
			if (washInfo.curWashAttr.Count > 0)
			{
				// Cleared before refilling so a repeat call does not duplicate entries; an empty
				// server list empties it.
				dataParam.washDataList.Clear();
				for (int i = 0; i < washInfo.curWashAttr.Count; i++)
				{
					// Each server attribute becomes one entry with its key, value, star and lock
					// flag, in server order.
					UtilRaiseDragonWashDataParam item = new UtilRaiseDragonWashDataParam(washInfo.curWashAttr[i].nKey, washInfo.curWashAttr[i].nValue, washInfo.curWashAttr[i].nStar, washInfo.curWashAttr[i].nLock);
					dataParam.washDataList.Add(item);
				}
			}
			else
			{
				dataParam.washDataList.Clear();
			}
		}
		// When no after-wash power is given, the pending power and list keep their previous
		// values.
		if (!washInfo.nAfterWashCESpecified)
		{
			return;
		}
		dataParam.washTempPower = washInfo.nAfterWashCE;
		if (washInfo.afterWashAttr.Count > 0)
		{
			dataParam.washDataTempList.Clear();
			for (int j = 0; j < washInfo.afterWashAttr.Count; j++)
			{
				UtilRaiseDragonWashDataParam item2 = new UtilRaiseDragonWashDataParam(washInfo.afterWashAttr[j].nKey, washInfo.afterWashAttr[j].nValue, washInfo.afterWashAttr[j].nStar, washInfo.afterWashAttr[j].nLock);
				dataParam.washDataTempList.Add(item2);
			}
		}
		else
		{
			dataParam.washDataTempList.Clear();
		}
	}

	/// <summary>
	/// In the culture and wash panels the red point shows only for entries with nonzero state. The
	/// grade panel shows rp whatever gradeGradeData.nState is.
	/// </summary>
	public void CheckCapTrainRP(bool rp)
	{
		if (panelType == 0)
		{
			if (cultureInfo.nState != 0)
			{
				redPoint_go.SetActive(rp);
			}
			else
			{
				GameObjectExpand.AFHide(redPoint_go);
			}
		}
		else if (panelType == 1)
		{
			if (washInfo.nState != 0)
			{
				redPoint_go.SetActive(rp);
			}
			else
			{
				GameObjectExpand.AFHide(redPoint_go);
			}
		}
		else
		{
			redPoint_go.SetActive(rp);
		}
	}

	/// <summary>
	/// Updates level, exp and per-column levels only for a nonzero state. Columns are upserted by
	/// id, so a column missing from the new list keeps its old level in the dictionary.
	/// </summary>
	public void SetDataParam()
	{
		if (cultureInfo.nState != 0)
		{
			dataParam.level = cultureInfo.nLevel;
			dataParam.exp = cultureInfo.nLevelExp;
			for (int i = 0; i < cultureInfo.columnList.Count; i++)
			{
				// If the same column id appears twice in columnList, the later level wins.
				if (dataParam.RaiseDragonAttrPosLevel.ContainsKey(cultureInfo.columnList[i].nColumnId))
				{
					dataParam.RaiseDragonAttrPosLevel[cultureInfo.columnList[i].nColumnId] = cultureInfo.columnList[i].nColumnLevel;
				}
				else
				{
					dataParam.RaiseDragonAttrPosLevel.Add(cultureInfo.columnList[i].nColumnId, cultureInfo.columnList[i].nColumnLevel);
				}
			}
		}
	}

	/// <summary>
	/// Same upsert as SetDataParam, fed from gradeGradeData.
	/// </summary>
	public void SetDataParam3()
	{
		if (gradeGradeData.nState != 0)
		{
			dataParam.level = gradeGradeData.nLevel;
			dataParam.exp = gradeGradeData.nLevelExp;
			for (int i = 0; i < gradeGradeData.columnList.Count; i++)
			{
				if (dataParam.RaiseDragonAttrPosLevel.ContainsKey(gradeGradeData.columnList[i].nColumnId))
				{
					dataParam.RaiseDragonAttrPosLevel[gradeGradeData.columnList[i].nColumnId] = gradeGradeData.columnList[i].nColumnLevel;
				}
				else
				{
					dataParam.RaiseDragonAttrPosLevel.Add(gradeGradeData.columnList[i].nColumnId, gradeGradeData.columnList[i].nColumnLevel);
				}
			}
		}
	}

	/// <summary>
	/// The pub item view is created once under the grid and reused afterwards, so repeat calls
	/// rebuild it with the new item id.
	/// </summary>
	public void CreatePubItem(int itemID)
	{
		UtilItemParam utilItemParam = new UtilItemParam();
		utilItemParam.mParent = itemGrid_grid.transform;
		utilItemParam.mLocalScale = Vector3.one;
		utilItemParam.mLocalPos = Vector3.zero;
		utilItemParam.mTypeID = itemID;
		if (itemView == null)
		{
			itemView = Global.uiMsgReceive.CreatPubItem(utilItemParam);
		}
		else
		{
			itemView.Create(utilItemParam);
		}
	}

	public void SetName(string _name)
	{
		itemName_lbl.text = _name;
	}

	public void SetLevel(string _lv)
	{
		itemLevel_lbl.text = _lv;
	}

	public void ChangeBgState(bool _select)
	{
		Global.SetGrey(Bg_spr, !_select);
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	/// <summary>
	/// Sends this view as the message payload, so the receiver can read its stored DB records and
	/// dataParam.
	/// </summary>
	public void ClickItem()
	{
		MsgDispatch.SendMsg("RaiseDragonItemClick", this);
	}
}
