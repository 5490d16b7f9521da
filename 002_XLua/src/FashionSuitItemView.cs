/*
 * Drives one fashion or light-weapon entry in a list: its icon, name, quality frame, status badge,
 * grey-out, red dot and click behaviour. Init or InitLightWeapon sets up the entry, then
 * RefreshItem applies owned state, star level and remaining time, and refreshes the red dot. The
 * red dot is refreshed again on every item-change message, and each refresh renames the GameObject
 * so the list can sort by red dot, state and id. A click opens item tips with one button leading
 * to the matching panel, or, when modelId is not positive, sends the entry itself as a message.
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
public class FashionSuitItemView : MonoBehaviour
{
	public GameObject item_go;
	public GameObject redPoint_go;
	public UISprite itemQua_spr;
	public UITexture icon_tex;
	public UISprite state_spr;
	public UILabel state_lbl;
	public UILabel itemName_lbl;
	public UISprite icon_spr;
	public fashionsystemDB db;
	public int modelId;
	public int id;
	public int starLvl;
	public float duringTime;
	public int state;
	public GameObject effect_go;
	private int needLvl;
	private int needDate;
	private UISprite bg;
	private int lightWeaponModel;
	private int needItemType;
	private int needNum;
	private int sortValue;
	private string lwIconName;
	private string weaponName;
	private int lightWeaponId;
	private bool isLightWeapon;
	/// <summary>
	/// The -1 values mark "not set": with needLvl at -1, CheckLevel fails and Init hides the entry.
	/// </summary>
	public FashionSuitItemView()
	{
		modelId = -1;
		duringTime = -1f;
		needLvl = -1;
		needDate = -1;
		lwIconName = "";
		weaponName = "";
	}

	private void AddUIListeners()
	{
		UIEventListener.Get(item_go).onClick = ItemClick;
	}

	/// <summary>
	/// Registered in Awake and removed in OnDestroy, so a destroyed view never receives item-change
	/// messages.
	/// </summary>
	private void AddListeners()
	{
		MsgDispatch.AddListener(uiEventType.Item_change, ItemChange);
	}

	private void RemoveListeners()
	{
		MsgDispatch.RemoveListener(uiEventType.Item_change, ItemChange);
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

	/// <summary>
	/// Unlike Init, this does not call InitDefault, so state, star level and red dot keep whatever
	/// values they had. Quality comes from the item definition of the needed item type, and is 0
	/// when that definition is missing.
	/// </summary>
	public void InitLightWeapon(int id, int lwmodelId, int needType, int Num, string iconName, string _name)
	{
		lightWeaponId = id;
		lightWeaponModel = lwmodelId;
		needItemType = needType;
		needNum = Num;
		weaponName = _name;
		lwIconName = iconName;
		modelId = lwmodelId;
		itemdefDB iDB = JsonDB.Get_itemdefDB(needType);
		int quality = 0;
		if (iDB != null)
		{
			quality = iDB._quality;
		}
		SetIcon(lwIconName, weaponName, quality);
	}

	/// <summary>
	/// When no fashion record exists for itemId, the fields are reset but the icon and visibility
	/// are left unchanged.
	/// </summary>
	public void Init(int itemId, int type)
	{
		InitDefault();
		id = itemId;
		modelId = type;
		db = JsonDB.Get_fashionsystemDB(id);
		if (db != null)
		{
			needLvl = db._show;
			needDate = db._open_date;
			if (CheckNeedShow())
			{
				GameObjectExpand.AFShow(base.gameObject);
				string[] _avata = StringHelper.SplitString(db._icon, '|');
				string _icon = "";
				if (_avata.Length > 1)
				{
					// The index is built from job and gender: job 3 and gender 1 give 3*2+1 = 7.
					// If the icon list has no entry 7, the entry at index gender%100 (here 1) is
					// used instead.
					int job = Global.mInterClient.mMainCharacter.mJob % 100 * 2 + Global.mInterClient.mMainCharacter.mGender % 100;
					_icon = ((job < _avata.Length) ? _avata[job] : _avata[Global.mInterClient.mMainCharacter.mGender % 100]);
				}
				else
				{
					_icon = db._icon;
				}
				SetIcon(_icon, db._name, db._quality);
			}
			else
			{
				GameObjectExpand.AFHide(base.gameObject);
			}
		}
	}

	private void SetIcon(string iconName, string name, int quality)
	{
		DynamicIconAtlasManager._instance.SetSprite(iconName, icon_spr);
		icon_spr.enabled = true;
		icon_tex.enabled = false;
		GameObjectExpand.AFShow(icon_spr.gameObject);
		itemName_lbl.text = name;
		EquipUtil.SetItemQua(itemQua_spr, quality, 68);
	}

	private bool CheckNeedShow()
	{
		return CheckLevel(needLvl) && CheckOpenDate(needDate);
	}

	/// <summary>
	/// Only a positive level at or below the character's level passes, so a record with a level of
	/// 0 or -1 is never shown.
	/// </summary>
	private bool CheckLevel(int lvl)
	{
		if (lvl > 0 && lvl <= Global.mInterClient.mMainCharacter.mLevel)
		{
			return true;
		}
		return false;
	}

	private bool CheckOpenDate(int openDate)
	{
		if (TimerManager.serverOpenDates >= openDate)
		{
			return true;
		}
		return false;
	}

	private void InitDefault()
	{
		modelId = -1;
		id = 0;
		starLvl = 0;
		needLvl = -1;
		needDate = -1;
		duringTime = -1f;
		state = 0;
		GameObjectExpand.AFHide(redPoint_go);
		GameObjectExpand.AFHide(state_spr.gameObject);
		sortValue = 0;
	}

	private void ItemChange(object param)
	{
		RefreshRedPoint();
	}

	/// <summary>
	/// A null data argument leaves the entry untouched, including its red dot and sort name.
	/// </summary>
	public void RefreshItem(fashion.FashionData data, bool _isLightWeapon = false)
	{
		if (data == null)
		{
			return;
		}
		isLightWeapon = _isLightWeapon;
		starLvl = data.nStar;
		if (starLvl > 0)
		{
			state_lbl.text = data.nStar.ToString();
			GameObjectExpand.AFShow(state_spr.gameObject);
		}
		else
		{
			GameObjectExpand.AFHide(state_spr.gameObject);
		}
		state = data.nState;
		if (state > 0 && modelId == 1)
		{
			state_lbl.text = Global.GetTip("F_R_I_D_11366");
			state_lbl.effectColor = AFUtil.BuildColor(241f, 17f, 12f, 255f);
			GameObjectExpand.AFShow(state_spr.gameObject);
		}
		else if (state == 2 && modelId == 0)
		{
			state_lbl.text = Global.GetTip("LCI_1");
			state_lbl.effectColor = AFUtil.BuildColor(241f, 17f, 12f, 255f);
			GameObjectExpand.AFShow(state_spr.gameObject);
		}
		else if (!isLightWeapon)
		{
			if (Global.IsDoubleMount(db._avata))
			{
				state_spr.spriteName = "img_lsebiao1";
				state_lbl.text = Global.GetTip("F_R_I_D_11368");
				state_lbl.effectColor = AFUtil.BuildColor(0f, 71f, 150f, 255f);
				GameObjectExpand.AFShow(state_spr.gameObject);
			}
			else
			{
				GameObjectExpand.AFHide(state_spr.gameObject);
			}
		}
		// Runs after every branch above, so the badge ends up active only when state is 2,
		// whatever those branches chose.
		state_spr.gameObject.SetActive(state == 2);
		LoggerHelper.Debug("时装==套装==state-->" + state);
		// Items with state 0 or below are shown greyed out.
		if (state > 0)
		{
			Global.SetGrey(icon_tex, false);
			Global.SetGrey(icon_spr, false);
		}
		else
		{
			Global.SetGrey(icon_tex, true);
			Global.SetGrey(icon_spr, true);
		}
		duringTime = data.nTime;
		RefreshRedPoint();
	}

	private void SetLightWeaponInfo()
	{
	}

	/// <summary>
	/// A light weapon shows the red dot when it is not yet owned and its item is in stock. A
	/// fashion item shows it when owned with enough upgrade material, or when not owned with enough
	/// unlock material.
	/// </summary>
	private void RefreshRedPoint()
	{
		if (isLightWeapon)
		{
			if (state <= 0 && CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(needItemType, needNum, false, false))
			{
				GameObjectExpand.AFShow(redPoint_go);
			}
			else
			{
				GameObjectExpand.AFHide(redPoint_go);
			}
		}
		else if (state > 0 && ModelManager.Instance.Get<LogicLibrary.FashionSystemPanelLogic>().CheckUpGradeMaterialEnough(id, starLvl))
		{
			GameObjectExpand.AFShow(redPoint_go);
		}
		else if (state <= 0 && db != null && CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(db._material_id._key, db._material_id._value, false, false))
		{
			GameObjectExpand.AFShow(redPoint_go);
		}
		else
		{
			GameObjectExpand.AFHide(redPoint_go);
		}
		SetSortValue();
	}

	private void SetSortValue()
	{
		// Example: red dot shown, state 2, id 1305 give 1000+200+5 = 1205, and 9999-1205 = 8794 is
		// passed to GetSortName. A higher sortValue therefore gives a lower number.
		sortValue = ((redPoint_go.activeSelf ? 1 : 0) * 1000 + state * 100 + id % 100);
		base.gameObject.name = Global.GetSortName(9999 - sortValue);
	}

	private void GoFahsionPanel()
	{
		ModelManager.Instance.Get<LogicLibrary.FashionSystemPanelLogic>().OpenPartPanel(db._id);
	}

	private void GoLightWeaponPanel()
	{
		UIManager.GetInstance().CloseAll("");
		UIManager.GetInstance().Open("lightweaponpanel", lightWeaponId);
	}

	public void ItemClick(GameObject go)
	{
		// Entries whose modelId is not positive pass themselves on through a message instead of
		// opening tips.
		if (modelId <= 0)
		{
			MsgDispatch.SendMsg("FashionRightItemData_ItemClick", this, false);
			return;
		}
		Dictionary<string, object> param = new Dictionary<string, object>();
		UtilButtonParam btnInfo = new UtilButtonParam();
		btnInfo.ButtonFont = Global.GetTip("F_look");
		if (isLightWeapon)
		{
			btnInfo.CallBack = new UtilButtonParam.ButtonCallBack(GoLightWeaponPanel);
			param.Add("typeid", needItemType);
		}
		else
		{
			btnInfo.CallBack = new UtilButtonParam.ButtonCallBack(GoFahsionPanel);
			param.Add("typeid", db._material_id._key);
		}
		List<UtilButtonParam> buttons = new List<UtilButtonParam>();
		buttons.Add(btnInfo);
		param.Add("buttons", buttons);
		MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", param, true);
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
