/*
 * Drives the light weapon upgrade panel. Init or a "LightW_SetResult" message supplies a
 * lightWeaponInfo, and SetData looks up the current step row, the next step row and the weapon
 * config to fill the name, the 3D model, one attribute row per base attribute and the cost line.
 * Clicking the upgrade button sends a set request with the weapon id, and the reply runs SetData
 * again with the new info. Awake must run first, because it pools the model holder, registers the
 * listeners and shows the shared background.
 */
using System;
using System.Collections.Generic;
using DataLibrary;
using InterMsg;
using UnityEngine;
using AllaNor;

public class lightWeaponUpPanelView : CustomBehavior
{
	private LightWeaponSystem.lightWeaponInfo itemInfo;
	private UI3DModel ui3DModel;
	private lightWeaponCfgDB db;

	public UILabel name_lbl;

	public Transform bg_tf;

	public GameObject up_go;

	public UILabel up_lbl;

	public GameObject rp_go;

	public UISprite icon_spr;

	public UILabel needItem_lbl;

	public UILabel typeName_lbl;

	public GameObject arrow_go;

	public UILabel add_lbl;

	public UILabel num_lbl;

	public UIScrollView attri_sv;

	public Transform attri_tf;

	private List<UILabel> attrLbl_list = new List<UILabel>();

	private void SetBg()
	{
		PubBgPrefabParam bgParam = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("A_U_L_P_D_11260"), bg_tf, new Action(OnClickClose), PubBgPrefabType.BgType1, 538, 594);
		MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, bgParam, true);
	}

	public override void Init(object param)
	{
		if (param != null)
		{
			itemInfo = param as LightWeaponSystem.lightWeaponInfo;
			SetData();
		}
	}

	private void SetData()
	{
		if (itemInfo == null)
		{
			return;
		}
		// Step rows are keyed by weapon id times 1000 plus step, so id 12 at step 3 reads row
		// 12003; if that row is missing the panel is left unchanged.
		lightWeaponStepDB nowDB = JsonDB.Get_lightWeaponStepDB(itemInfo.nId * 1000 + itemInfo.nStep);
		if (nowDB == null)
		{
			return;
		}
		// At the last step the next row can be null, and then every attribute shows no increase.
		lightWeaponStepDB nextDB = JsonDB.Get_lightWeaponStepDB(nowDB._next_step);
		CreateAttriItem(nowDB, nextDB);
		ShowModel(nowDB._lightWeapon_model);
		db = JsonDB.Get_lightWeaponCfgDB(itemInfo.nId);
		name_lbl.text = db._lightWeapon_name;
		// Only the first consume entry is used as the upgrade cost.
		int itemId = nowDB._consume[0]._key;
		int needNum = nowDB._consume[0]._value;
		itemdefDB itemDB = JsonDB.Get_itemdefDB(itemId);
		int haveNum = InterItemDef.GetItemNumInBag(itemId);
		string needText = "";
		if (itemDB != null)
		{
			// Builds text such as name(4/10) for 4 owned of 10 needed; with no item definition the
			// label is cleared.
			needText = StringHelper.BuildString(new object[] { itemDB._name, "(", haveNum, "/", needNum, ")" });
		}
		needItem_lbl.text = needText;
	}

	private void OnClickClose()
	{
		UIManager.GetInstance().Close("lightweaponuppanel");
	}

	private void ShowModel(int avata)
	{
		if (ui3DModel != null)
		{
			InterCharacter mainCharacter = Global.mInterClient.mMainCharacter;
			PlayerSculptParam sculptParam = new PlayerSculptParam();
			sculptParam.instanceID = avata;
			sculptParam.systemUId = 1334;
			sculptParam.job = mainCharacter.mJob;
			sculptParam.gender = mainCharacter.mGender;
			sculptParam.centerSprite = icon_spr.GetComponent<UISprite>();
			sculptParam.scale = 1f;
			ui3DModel.LoadOtherModel(sculptParam);
		}
	}

	private void CreateAttriItem(lightWeaponStepDB nowDB, lightWeaponStepDB nextDB = null)
	{
		DBVector2[] attributes = nowDB._base_attributes;
		// Old rows are destroyed first so repeated SetData calls do not stack rows.
		NGUITools.DestroyChildren(attri_tf);
		for (int i = 0; i < attributes.Length; i++)
		{
			int upAdd = 0;
			int value = attributes[i]._value;
			int type = attributes[i]._key;
			int nextValue = value;
			if (nextDB != null)
			{
				// The next row's attributes are matched by index, so both rows must list them in
				// the same order.
				nextValue = nextDB._base_attributes[i]._value;
			}
			SetUI(type, value, nextValue - value, upAdd);
			// SetUI has just written the template labels, and the clone copies that state, giving
			// one row per attribute.
			GameObjectExpand.AFShow(Global.AddWidget<UILabel>(attri_tf, typeName_lbl.gameObject).gameObject);
		}
		attri_tf.GetComponent<UIGrid>().Reposition();
	}

	public void SetUI(int type, long value, long add = 0L, long upAdd = 0L)
	{
		string typeName = Global.GetDBAttriTypeName(type, false);
		string numText = Global.GetAttributeNum(type, value, false, 2);
		typeName_lbl.text = typeName;
		num_lbl.text = numText;
		// A positive gain, such as 100 rising to 120, shows 20 beside the arrow; a gain of zero or
		// a drop hides the arrow and clears the text.
		if (add > 0L)
		{
			string addText = Global.GetAttributeNum(type, add, false, 2);
			add_lbl.text = addText;
			arrow_go.SetActive(true);
			return;
		}
		arrow_go.SetActive(false);
		add_lbl.text = "";
	}

	private void Result_SetWeapon(object param)
	{
		LightWeaponSystem.S_C_LightWeaponHandleSuccess result = param as LightWeaponSystem.S_C_LightWeaponHandleSuccess;
		if (result != null)
		{
			itemInfo = result.newInfo;
			SetData();
		}
	}

	private void AddUIListeners()
	{
		UIEventListener.Get(up_go).onClick = new UIEventListener.VoidDelegate(UpClick);
	}

	private void AddListeners()
	{
		MsgDispatch.AddListener("LightW_SetResult", new Action<object>(Result_SetWeapon));
	}

	private void RemoveListeners()
	{
		MsgDispatch.RemoveListener("LightW_SetResult", new Action<object>(Result_SetWeapon));
	}

	private void Awake()
	{
		// ShowModel does nothing while ui3DModel is null, so the holder is pooled here before Init
		// can call SetData.
		ui3DModel = UI3DModelMgr.Pool(icon_spr.gameObject);
		AddUIListeners();
		AddListeners();
		SetBg();
	}

	private void OnDestroy()
	{
		RemoveListeners();
	}

	public void UpClick(GameObject go)
	{
		// Handle type 1 is sent when nCe is zero or below, and type 2 when it is positive.
		int handleType = 1;
		if (itemInfo.nCe > 0)
		{
			handleType = 2;
		}
		ModelManager.Instance.Get<LightWeaponSystemViewData>().Send_SetLightWeapon(handleType, itemInfo.nId);
		PlaySound();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
