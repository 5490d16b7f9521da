/*
 * Shows one entry as a name, an icon texture and a star row, and opens a panel or item tips when
 * the entry is clicked. SetInfo stores a pet_baseDB row, a FetterStarNode and an optional
 * sSlaveInfo, then redraws. A null sSlaveInfo gives a greyed icon with the unowned flag and no
 * stars. A non-null one gives a quality-based background and the slave's stars. ClickBg uses the
 * same null test to pick between item tips and the panel.
 */
using DataLibrary;
using System.Collections.Generic;

using UnityEngine;


public class ShenJiangJiBanInfoItemView : MonoBehaviour
{
	public UILabel name_lbl;

	public UITexture shenJiangTex_tex;

	public UISprite model_spr;

	public GameObject Star_go;

	public List<UISprite> starList;

	public UISprite UnHaveFlag_spr;

	public UISprite IconSide_spr;

	public UISprite IconBg_spr;

	private pet_baseDB pet_BaseDB;

	private Slave.sSlaveInfo slaveInfo;

	private Slave.FetterStarNode fetterSlaveNode;

	private UI3DModel ui3DModel;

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
		this.AddUIListeners();
		this.AddListeners();
		// The model is taken from the pool and bound to model_spr's GameObject in Awake, so it
		// exists before any SetInfo call; rotation is switched on only once, here.
		this.ui3DModel = UI3DModelMgr.Pool(this.model_spr.gameObject);
		this.ui3DModel.SetRotateStatus(true);
	}

	private void OnDestroy()
	{
		this.RemoveListeners();
	}

	/// <summary>
	/// All three fields must be set before SetItemInfo runs, because it and ClickBg read them;
	/// _pet_BaseDB cannot be null, since its name and icon id are read in every branch.
	/// </summary>
	public void SetInfo(pet_baseDB _pet_BaseDB, Slave.FetterStarNode _fetterSlaveNode, Slave.sSlaveInfo _slaveInfo)
	{
		this.pet_BaseDB = _pet_BaseDB;
		this.fetterSlaveNode = _fetterSlaveNode;
		this.slaveInfo = _slaveInfo;
		this.SetItemInfo();
	}

	private void SetItemInfo()
	{
		this.name_lbl.text = this.pet_BaseDB._name;
		// With no slave info the texture is still loaded and shown, but greyed, and the background
		// and side sprites are fixed names rather than quality-based ones.
		if (this.slaveInfo == null)
		{
			this.Star_go.AFHide();
			this.shenJiangTex_tex.gameObject.AFShow();
			this.model_spr.gameObject.AFHide();
			this.LoadTex();
			Global.SetGrey(this.shenJiangTex_tex, true);
			this.UnHaveFlag_spr.gameObject.AFShow();
			this.IconBg_spr.spriteName = "img_sj_kpzxcd_hui";
			this.IconSide_spr.spriteName = "img_sj_kpzsc1";
		}
		else
		{
			this.Star_go.AFShow();
			this.shenJiangTex_tex.gameObject.AFShow();
			this.model_spr.gameObject.AFHide();
			// The background follows the row's quality; for example, quality 3 goes through
			// GetBgType and gives "img_sj_kpzxcd_zi".
			this.IconBg_spr.spriteName = this.GetBgType(this.pet_BaseDB._quality);
			this.IconSide_spr.spriteName = "img_sj_kpzsc";
			this.LoadTex();
			this.UnHaveFlag_spr.gameObject.AFHide();
			Global.SetGrey(this.shenJiangTex_tex, false);
			if (this.slaveInfo != null)
			{
				// The star count comes from the slave's extra data and is drawn onto the sprites
				// in starList.
				Global.SetStar(this.slaveInfo.slaveExtraDataList.nStar, this.starList, true);
				this.Star_go.AFShow();
			}
			else
			{
				this.Star_go.AFHide();
			}
		}
	}

	/// <summary>
	/// Maps the values 1 to 5 to background sprite names; any other value falls through the switch
	/// and returns an empty string.
	/// </summary>
	public string GetBgType(int _type)
	{
		string result = "";
		int num = _type;
		switch (num)
		{
		case 1:
			result = "img_sj_kpzxcd_lv";
			break;
		case 2:
			result = "img_sj_kpzxcd_lan";
			break;
		case 3:
			result = "img_sj_kpzxcd_zi";
			break;
		case 4:
			result = "img_sj_kpzxcd_huang";
			break;
		case 5:
			result = "img_sj_kpzxcd_hong";
			break;
		}
		return result;
	}

	private void LoadModel(int _avata)
	{
		if (this.ui3DModel != null)
		{
			PlayerSculptParam playerSculptParam = new PlayerSculptParam();
			playerSculptParam.instanceID = _avata;
			playerSculptParam.scale = 1f;
			playerSculptParam.systemUId = 1087;
			playerSculptParam.centerSprite = this.model_spr.GetComponent<UISprite>();
			this.ui3DModel.LoadOtherModel(playerSculptParam);
		}
	}

	private void LoadTex()
	{
		UITextureParam uITextureParam = new UITextureParam(this.shenJiangTex_tex.gameObject);
		// The texture path is GoodIconPath with the row's big icon id appended to it.
		uITextureParam.texturePath = AssetsManager.data_GoodIconPath + this.pet_BaseDB._big_iconID;
		uITextureParam.texture = this.shenJiangTex_tex;
		uITextureParam.isMakePixelPerfect = true;
		UITextureManager.Instance.LoadTexture(uITextureParam, true);
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	public void ClickBg()
	{
		if (this.slaveInfo == null)
		{
			// An unowned entry opens tips for the row's egg id instead of the panel.
			Global.ShowItemTips(this.pet_BaseDB._egg_id);
		}
		else
		{
			ShenJiangSystemViewData shenJiangSystemViewData = ModelManager.Instance.Get<ShenJiangSystemViewData>();
			// dataList copies every value in ShenJiangDataDict; curPetData stays null when this
			// row's id is not a key.
			List<ShenJiangData> dataList = new List<ShenJiangData>(shenJiangSystemViewData.ShenJiangDataDict.Values);
			ShenJiangData shenJiangData = null;
			ShenJiangData curPetData = null;
			if (shenJiangSystemViewData.ShenJiangDataDict.TryGetValue(this.pet_BaseDB._id, out shenJiangData))
			{
				curPetData = shenJiangData;
			}
			Dictionary<string, object> data = new Dictionary<string, object>
			{
				{
					"curPetData",
					curPetData
				},
				{
					"dataList",
					dataList
				},
				{
					"openPage",
					1
				}
			};
			// The panel gets the current entry, the full list and openPage 1 through the data
			// dictionary.
			UIManager.GetInstance().Open("shenjiangpeiyangpanel", data, 0, null, null, false, UIManager.UILayerType.Default);
		}
	}
}
