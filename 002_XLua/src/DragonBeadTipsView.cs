/*
 * Shows the tooltip for a dragon bead, either one the player owns (an InterItem) or a bare item
 * type id. Init reads the item definition and the DragonBallCfgDB row for the bead's level, then
 * fills the labels. It builds action buttons only for owned beads, adds attribute rows, and moves
 * the description below those rows. Button views and attribute rows are pooled and reused between
 * Init calls. A listener on message 1000003 re-runs Init with fresh bead data, and the button
 * handlers send bead requests through DragonVienSystemViewData before closing "dragonbeadtips".
 */
using DataLibrary;
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class DragonBeadTipsView : CustomBehavior
{
	public GameObject RoleEquipTipsAttr_pref;
	public GameObject ItemTipsEventBtn_pref;
	public GameObject ItemTipsGotoBtn_pref;
	/// <summary>
	/// Pooled button views: ShowEventBtnItems reuses them by index, creates new ones only when the
	/// pool is too short, and hides any left over.
	/// </summary>
	private List<ItemTipsEventBtnView> eventBtnList = new List<ItemTipsEventBtnView>();
	private List<RoleEquipTipsAttrView> basicAttrViewList = new List<RoleEquipTipsAttrView>();
	private PubItemView itemInitData;
	private InterMsg.InterItem mInfo;
	private int typeId;
	/// <summary>
	/// Fixed padding that CreatAttri adds to the total height of the attribute rows.
	/// </summary>
	private int attrOffset = 50;
	public GameObject mask_go;
	public Transform bg_tf;
	public UIGrid eventBtn_grid;
	public Transform item_tf;
	public GameObject full_go;
	public UILabel itemName_lbl;
	public UILabel condition_lbl;
	public UILabel needLv_lbl;
	public GameObject bind_go;
	public UILabel power_lbl;
	public UILabel sellPrice_lbl;
	public UISprite sellIcon_spr;
	public UIScrollView attrPanel_sv;
	public GameObject basicAttr_go;
	public UILabel basicTitle_lbl;
	public UIGrid basicAttr_grid;
	public UILabel itemDesc_lbl;
	public Transform destroyBtn_tf;
	public UILabel resolveInfo_lbl;
	public UILabel resolve_lbl;
	public UITexture priceIcon_tex;
	public UISprite priceIcon_spr;

	/// <summary>
	/// 初始数据
	/// </summary>
	/// <param name="param"></param>
	public override void Init(object param)
	{
		// An owned bead arrives as an InterItem and keeps its level and position; any other param
		// is treated as a type id at level 1.
		mInfo = param as InterMsg.InterItem;
		itemdefDB DB;
		int equipLv = 1;
		if (mInfo == null)
		{
			// Convert.ToInt32 throws if param is neither an InterItem nor convertible to an int; a
			// bare type id gets no buttons, so all pooled buttons are hidden.
			typeId = Convert.ToInt32(param);
			DB = JsonDB.Get_itemdefDB(typeId);
			equipLv = 1;
			ShowEventBtnItems(null);
		}
		else
		{
			DB = mInfo._DB;
			equipLv = mInfo.mLevel;
			typeId = mInfo.mTypeID;
		}
		CreateItem();
		itemName_lbl.color = ColorFormatHelper.GetRBGColorByQuality(DB._quality, false, true);
		itemName_lbl.text = DB._name;
		condition_lbl.text = StringHelper.BuildString(ColorFormatHelper.GetDefaultColorHex(), DB._type_desp);
		priceIcon_spr.spriteName = "19011";
		// The config key is item id times 1000 plus level, so item 12 at level 3 reads row 12003;
		// when no row exists, only the icon, name and condition are refreshed.
		DragonBallCfgDB cfgDB = JsonDB.Get_DragonBallCfgDB(DB._item_id * 1000 + equipLv);
		if (cfgDB != null)
		{
			long ce = Convert.ToInt32(cfgDB._dragonBallCe);
			power_lbl.text = Global.GetTip("P&R_E_T&1", ce);
			string str = "";
			if (mInfo != null)
			{
				List<UtilButtonParam> list = new List<UtilButtonParam>();
				UtilButtonParam mLeftBtnParam = new UtilButtonParam();
				UtilButtonParam mRightBtnParam = new UtilButtonParam();
				string[] str_split;
				// An equipped bead gets upgrade/unequip buttons and shows its _need_item cost; an
				// unequipped one gets equip/resolve buttons and shows its _base_dragonSoul yield.
				if (InterMsg.InterItemDef.IsEquipDragBead(mInfo.mPosition))
				{
					str = Global.GetTip("C_U_TIP");
					str_split = cfgDB._need_item.Split(';');
					mLeftBtnParam.ButtonFont = Global.GetTip("P_S_P_3");
					mLeftBtnParam.CallBack = OnClickUpClick;
					list.Add(mLeftBtnParam);
					mRightBtnParam.ButtonFont = Global.GetTip("F_I_P_2");
					mRightBtnParam.CallBack = DownClick;
					list.Add(mRightBtnParam);
				}
				else
				{
					str = Global.GetTip("C_R_TIP");
					str_split = cfgDB._base_dragonSoul.Split(';');
					mLeftBtnParam.ButtonFont = Global.GetTip("P&E_L_U_P&5");
					mLeftBtnParam.CallBack = OnClickEquipBead;
					list.Add(mLeftBtnParam);
					mRightBtnParam.ButtonFont = Global.GetTip("R_BTN_T");
					mRightBtnParam.CallBack = OnClickResolve;
					list.Add(mRightBtnParam);
				}
				ShowEventBtnItems(list);
				// The split config is read as icon id then amount; if it holds only one element,
				// resolve_lbl keeps whatever text it had before.
				SetIconName(priceIcon_tex, str_split[0]);
				resolveInfo_lbl.text = StringHelper.BuildString(ColorFormatHelper.GetDefaultColorHex(), str);
				if (str_split.Length > 1)
				{
					resolve_lbl.text = StringHelper.BuildString(ColorFormatHelper.GetDefaultColorHex(), str_split[1]);
				}
			}
			needLv_lbl.text = ColorFormatHelper.GetDefaultColorHex() + Global.GetTip("D_NOW_T") + equipLv.ToString();
			itemDesc_lbl.text = StringHelper.BuildString("[583E2C]", Global.GetTip("D_DEDP_TIP"), "[-]\n", ColorFormatHelper.GetDefaultColorHex(), DB._desp);
			// A _nextid of 0 marks max level, so the full marker shows and the resolve/cost line
			// is hidden.
			full_go.SetActive(cfgDB._nextid == 0);
			resolveInfo_lbl.gameObject.SetActive(!full_go.activeSelf && mInfo != null);
			int moveHeight = 0;
			// SetAttri returns the height used by the attribute rows, and the description's Y is
			// set to its negative: two rows with a 40 cell height give 50 + 80 = 130, so Y = -130.
			moveHeight -= SetAttri(cfgDB);
			TransformExpand.AFSetY(itemDesc_lbl.transform, moveHeight);
		}
	}

	//展示物品按钮
	private void ShowEventBtnItems(List<UtilButtonParam> btn_list)
	{
		int index = 0;
		if (btn_list != null && btn_list.Count > 0)
		{
			for (int i = 0; i < btn_list.Count; i++)
			{
				if (index >= eventBtnList.Count)
				{
					ItemTipsEventBtnView item = Global.AddWidget<ItemTipsEventBtnView>(eventBtn_grid.transform, ItemTipsEventBtn_pref);
					eventBtnList.Add(item);
				}
				else
				{
					GameObjectExpand.AFShow(eventBtnList[index].gameObject);
				}
				eventBtnList[index].InitData(btn_list[i]);
				eventBtnList[index].SetRp(false);
				// The grid is repositioned after every button, so the layout is already correct
				// once the loop ends.
				eventBtn_grid.Reposition();
				index++;
			}
			for (int i = index; i < eventBtnList.Count; i++)
			{
				GameObjectExpand.AFHide(eventBtnList[i].gameObject);
			}
			return;
		}
		for (int i = 0; i < eventBtnList.Count; i++)
		{
			GameObjectExpand.AFHide(eventBtnList[i].gameObject);
		}
	}

	private void CreateItem()
	{
		UtilItemParam param = new UtilItemParam();
		param.mTypeID = typeId;
		param.mParent = item_tf;
		param.CanClick = false;
		param.showUpgradeLevel = false;
		// The item icon view is created once and later refilled through Create, which keeps
		// repeated Init calls from stacking icons.
		if (itemInitData != null)
		{
			itemInitData.Create(param);
			return;
		}
		itemInitData = Global.uiMsgReceive.CreatPubItem(param);
	}

	//显示属性
	private int SetAttri(DragonBallCfgDB DB)
	{
		List<string> dragonList = new List<string>();
		string tiptypecolor = ColorFormatHelper.GetAttrTypeColorHex();
		string tipnumscolor = ColorFormatHelper.GetAttrValueColorHex();

		// _attributes is read as "type;value"; index 1 must exist or an exception is thrown.
		string[] strs = DB._attributes.Split(';');
		int addType = Convert.ToInt32(strs[0]);
		int value = Convert.ToInt32(strs[1]);
		string attriName = Global.GetDBAttriTypeName(addType, false);
		string numsData = Global.GetAttributeNum(addType, value, false, 2);
		string str = StringHelper.BuildString(tiptypecolor, attriName, "  [-]", tipnumscolor, numsData, "[-]");
		if (DB._nextid > 0)
		{
			// The next level's value minus the current one is shown as a gain: 100 now and 150
			// next shows " +50". This assumes the _nextid row exists.
			int number = Convert.ToInt32(JsonDB.Get_DragonBallCfgDB(DB._nextid)._attributes.Split(';')[1]) - value;
			string next_ = Global.GetAttributeNum(addType, number, false, 2);
			str = StringHelper.BuildString(str, ColorFormatHelper.GetAttrAddValueColorHex(), " +", next_, "[-]");
		}
		dragonList.Add(str);

		if (DB._nextid > 0)
		{
			// The second row previews the bead at the player's level, capped at the max level for
			// typeId. That row is looked up by typeId * 1000 + level, and nothing is added if the
			// row is missing.
			int level = Global.mInterClient.mMainCharacter.mLevel;
			int maxlv = ModelManager.Instance.Get<DragonVienSystemViewData>().GetMaxLv(typeId);
			if (level > maxlv)
			{
				level = maxlv;
			}
			DragonBallCfgDB mDragonballDB = JsonDB.Get_DragonBallCfgDB(typeId * 1000 + level);
			if (mDragonballDB != null)
			{
				string[] levelStrs = mDragonballDB._attributes.Split(';');
				int levelAddType = Convert.ToInt32(levelStrs[0]);
				int levelValue = Convert.ToInt32(levelStrs[1]);
				string levelAttriName = Global.GetDBAttriTypeName(levelAddType, false);
				string levelNumsData = Global.GetAttributeNum(levelAddType, levelValue, false, 2);
				string levelStr = StringHelper.BuildString(levelAttriName, " +", levelNumsData);
				levelStr = StringHelper.BuildString(tipnumscolor, Global.GetTip("DRAGON_TIP", level), "   ", levelStr);
				dragonList.Add(levelStr);
			}
		}
		else
		{
			// At max level the preview row is replaced by a red max-level notice.
			dragonList.Add(ColorFormatHelper.ChangeSingleUIColor(Global.GetTip("DRAGON_MAX_TIP"), UtilUIColor.Red));
		}
		return CreatAttri(dragonList);
	}

	//创建基础属性
	private int CreatAttri(List<string> dragonList)
	{
		// A row containing ';' is parsed as type;value with an optional third field for the next
		// value; any other row is passed through as plain text.
		for (int i = 0; i < dragonList.Count; i++)
		{
			if (i >= basicAttrViewList.Count)
			{
				RoleEquipTipsAttrView item = Global.AddWidget<RoleEquipTipsAttrView>(basicAttr_grid.transform, RoleEquipTipsAttr_pref);
				basicAttrViewList.Add(item);
			}
			else
			{
				GameObjectExpand.AFShow(basicAttrViewList[i].gameObject);
			}
			string[] str = dragonList[i].Split(';');
			if (str.Length < 2)
			{
				basicAttrViewList[i].InitData(dragonList[i]);
			}
			else
			{
				int attrType = 0;
				int nums = 0;
				attrType = Convert.ToInt32(str[0]);
				nums = Convert.ToInt32(str[1]);
				if (str.Length > 2)
				{
					int next = Convert.ToInt32(str[2]);
					basicAttrViewList[i].InitData(attrType, nums, next, 0L, 0);
				}
				else
				{
					basicAttrViewList[i].InitData(attrType, nums, 0L, 0L, 0);
				}
			}
		}
		// Two rows with a cell height of 40 return 50 + 80 = 130.
		return attrOffset + (int)(dragonList.Count * basicAttr_grid.cellHeight);
	}

	private void SetIconName(UITexture icon, string id)
	{
		// The previous texture is cleared before the icon at AssetsManager.data_GoodIconPath + id
		// is loaded into the same widget.
		UITextureManager.Instance.ClearTexture(icon);
		UITextureParam param = new UITextureParam(icon.gameObject);
		param.texturePath = AssetsManager.data_GoodIconPath + id;
		param.texture = icon;
		UITextureManager.Instance.LoadTexture(param, true);
	}

	/// <summary>
	/// Only owned beads refresh. The bead is looked up again by position in the equipped-bead
	/// dictionary; if the position is absent, the old mInfo is kept, and Init redraws the whole
	/// tooltip either way.
	/// </summary>
	private void Process_Item_Change(object param)
	{
		if (mInfo == null)
		{
			return;
		}
		int position = mInfo.mPosition;
		if (InterMsg.InterItemDef.GetEquipDragonBeadDic().ContainsKey(position))
		{
			mInfo = InterMsg.InterItemDef.GetEquipDragonBeadDic()[position];
		}
		Init(mInfo);
	}

	private void OnClickResolve()
	{
		// Quality 4 and above asks for confirmation, naming quality 4 with one tip and higher
		// qualities with another. The resolve request (code 4) is sent only from the confirm
		// callback, while the tooltip closes right away in both branches.
		if (mInfo._DB._quality >= 4)
		{
			TipParam tipParam = new TipParam();
			string qualityName = "";
			if (mInfo._DB._quality == 4)
			{
				qualityName = Global.GetTip("S_DH_22");
			}
			else
			{
				qualityName = Global.GetTip("S_DH_28");
			}
			tipParam.Text = Global.GetTip("S_R_TIP", qualityName);
			tipParam.RCallBack = () =>
			{
				ModelManager.Instance.Get<DragonVienSystemViewData>().Send_HandleBead(4, mInfo.mPosition, 0);
			};
			AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam, false);
		}
		else
		{
			ModelManager.Instance.Get<DragonVienSystemViewData>().Send_HandleBead(4, mInfo.mPosition, 0);
		}
		OnClickCloseBtn();
	}

	private void OnClickUpClick()
	{
		// Upgrade (code 1) leaves the tooltip open; the redraw then comes through
		// Process_Item_Change.
		ModelManager.Instance.Get<DragonVienSystemViewData>().Send_HandleBead(1, mInfo.mPosition, 0);
	}

	private void OnClickEquipBead()
	{
		// Equipping is handed off as the "Dragon_EquipBead" local message carrying the bead's
		// position.
		AllaNor.MsgDispatch.SendMsg("Dragon_EquipBead", mInfo.mPosition, true);
		OnClickCloseBtn();
	}

	private void DownClick()
	{
		// Unequip is request code 3, sent for the bead's position before the tooltip closes.
		ModelManager.Instance.Get<DragonVienSystemViewData>().Send_HandleBead(3, mInfo.mPosition, 0);
		OnClickCloseBtn();
	}

	private void OnClickCloseBtn()
	{
		UIManager.GetInstance().Close("dragonbeadtips");
		PlaySound();
	}

	private void AddUIListeners()
	{
		UIEventListener.Get(mask_go).onClick = MaskClick;
	}

	private void AddListeners()
	{
		// Registered in Awake and removed in OnDestroy, so a destroyed view cannot receive
		// 1000003.
		AllaNor.MsgDispatch.AddListener(1000003, Process_Item_Change);
	}

	private void RemoveListeners()
	{
		AllaNor.MsgDispatch.RemoveListener(1000003, Process_Item_Change);
	}

	private void Awake()
	{
		// The sell price label is always hidden in this view.
		GameObjectExpand.AFHide(sellPrice_lbl.gameObject);
		AddUIListeners();
		AddListeners();
	}

	private void OnDestroy()
	{
		RemoveListeners();
	}

	public void MaskClick(GameObject go)
	{
		OnClickCloseBtn();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

}
