/*
 * Shows one light weapon cell in a list. SetInfo stores the info, looks up its config row and
 * refreshes the step label, the job-specific icon, the worn marker, the grey state and the quality
 * frame, then clears the selection highlight. Clicking the frame plays a sound, lights the
 * highlight and broadcasts "LightW_SelectItem" with this cell, whose data GetInfo and GetDB
 * expose.
 */
using System;
using DataLibrary;
using InterMsg;
using UnityEngine;
using AllaNor;

public class treasureItemView : MonoBehaviour
{
	public UILabel state_lbl;

	public GameObject redpoint_go;

	public UITexture icon_tex;

	public GameObject item_go;

	public UISprite select_spr;

	public UISprite icon_spr;

	public UISprite bg_spr;

	public UILabel lv_lbl;

	public UILabel name_lbl;

	public GameObject state_go;

	private lightWeaponCfgDB db;

	private LightWeaponSystem.lightWeaponInfo mInfo;

	private UISprite stateBgSpr;

	public void SetInfo(LightWeaponSystem.lightWeaponInfo info)
	{
		mInfo = info;
		db = JsonDB.Get_lightWeaponCfgDB(info.nId);
		SetUI();
		UnSelctItem();
	}

	private void SetUI()
	{
		if (mInfo == null || db == null)
		{
			return;
		}
		lv_lbl.text = Global.GetTip("G_S_P_D_11459", mInfo.nStep);
		SetIcon();
		// The worn marker shows only when nWear is positive, and the cell is greyed when nCe is
		// zero or below.
		state_go.SetActive(mInfo.nWear > 0);
		Global.SetGreyRecursively(item_go, mInfo.nCe <= 0);
		// This uses the same key as the upgrade panel, id times 1000 plus step, and the frame
		// takes the quality of the first consumed item.
		lightWeaponStepDB stepDB = JsonDB.Get_lightWeaponStepDB(mInfo.nId * 1000 + mInfo.nStep);
		if (stepDB != null)
		{
			itemdefDB itemDB = JsonDB.Get_itemdefDB(stepDB._consume[0]._key);
			if (itemDB != null)
			{
				EquipUtil.SetItemQua(bg_spr, itemDB._quality, 68);
			}
		}
	}

	/// <summary>
	/// State 0 selects the first sprite, outline color and tip; any other value selects the second
	/// set.
	/// </summary>
	private void SetState(int state)
	{
		if (state == 0)
		{
			stateBgSpr.spriteName = "img_slsd_hongdixiao";
			state_lbl.effectColor = AFUtil.BuildColor(119f, 47f, 47f, 255f);
			state_lbl.text = Global.GetTip("R_P_10");
			return;
		}
		stateBgSpr.spriteName = "img_slsd_lvdixiao";
		state_lbl.effectColor = AFUtil.BuildColor(3f, 94f, 11f, 255f);
		state_lbl.text = Global.GetTip("S_E_R_P_1");
	}

	private void SetIcon()
	{
		string iconName = "";
		// Icon config is a list of entries split by '|', each holding a job number and an icon
		// name split by ';'; for job 2 the entry 2;iconB yields iconB, and if no entry matches,
		// the name stays empty.
		foreach (string entry in db._lightWeapon_icon.Split('|'))
		{
			string[] parts = entry.Split(';');
			if (Convert.ToInt32(parts[0]) == Global.mInterClient.mMainCharacter.mJob)
			{
				iconName = parts[1];
				break;
			}
		}
		// The texture object's name records the last loaded icon, so an unchanged icon is not
		// loaded again.
		if (icon_tex.name == iconName)
		{
			return;
		}
		UITextureParam textureParam = new UITextureParam(icon_tex.gameObject);
		textureParam.texturePath = AssetsManager.data_GoodIconPath + iconName;
		textureParam.texture = icon_tex;
		textureParam.isMakePixelPerfect = true;
		UITextureManager.Instance.LoadTexture(textureParam, true);
		icon_tex.name = iconName;
	}

	public void SelectItem()
	{
		select_spr.alpha = 1f;
		MsgDispatch.SendMsg("LightW_SelectItem", this, true);
	}

	public void UnSelctItem()
	{
		select_spr.alpha = 0f;
	}

	public lightWeaponCfgDB GetDB()
	{
		return db;
	}

	public LightWeaponSystem.lightWeaponInfo GetInfo()
	{
		return mInfo;
	}

	public void SetRedPoint(bool isShow)
	{
		redpoint_go.SetActive(isShow);
	}

	private void AddUIListeners()
	{
		UIEventListener.Get(bg_spr.gameObject).onClick = new UIEventListener.VoidDelegate(OnClickItem);
	}

	private void AddListeners()
	{
	}

	private void RemoveListeners()
	{
	}

	private void Awake()
	{
		// SetState writes to this cached sprite, so it needs Awake to have run.
		stateBgSpr = state_go.GetComponent<UISprite>();
		AddUIListeners();
		AddListeners();
	}

	private void OnDestroy()
	{
		RemoveListeners();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	private void OnClickItem(GameObject go)
	{
		PlaySound();
		SelectItem();
	}
}
