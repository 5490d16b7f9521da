/*
 * Displays one entry of a timed fashion sale: the item name with its quantity, combat power,
 * remaining stock, price, and a preview that is either a 3D model or a sprite-based view. SetInfo
 * stores the entry's index and data, and FreshInfo later copies a server update into that same
 * stored object. Both end in FreshUIShow, which rebuilds the labels and the preview. Awake must
 * run first, because it pools the 3D model holder, fetches the fashion logic and creates the power
 * widget that later refreshes reuse. Clicks either forward a buy request through the message
 * dispatcher or open an item tip.
 */
using System;
using System.Collections.Generic;
using GameActivity;
using InterMsg;
using LogicLibrary;
using UnityEngine;
using AllaNor;
using XLua;

#pragma warning disable 0169
[Hotfix]
public class FashionSnatchItemData : MonoBehaviour
{
	public GameObject otherUI_go;

	public UISprite headIconBg_spr;

	public UISprite headIcon_spr;

	public UISprite chatBg_spr;

	public UILabel chat_lbl;

	public UILabel title_lbl;

	public Transform powerParent_tf;

	public UILabel name_lbl;

	public UILabel buyNum_lbl;

	public UISprite btn_spr;

	public UISprite moneyType_spr;

	public UILabel price_lbl;

	public Transform modelParent_tf;

	/// <summary>
	/// Set by SetInfo; FreshInfo writes server updates into this same object, so it must already be
	/// set.
	/// </summary>
	public NotifyGoodCount mInfo;

	public int index;

	private InterMsg.InterItemDef itemDef;

	private UI3DModel ui3DModel;

	private PubPowerData mPowerData;

	private LogicLibrary.FashionSystemPanelLogic fashionLogic;

	public UITexture chatBg_tex;

	public UITexture bg_tex;

	public GameObject Go_PubPower;

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	private void Awake()
	{
		ui3DModel = UI3DModelMgr.Pool(modelParent_tf.gameObject);
		ui3DModel.SetRotateStatus(true);
		fashionLogic = ModelManager.Instance.Get<FashionSystemPanelLogic>();

		// Creates the power widget right away with a fixed starting value, so later SetPower calls
		// only update it.
		SetPower(358756);
	}

	public void SetInfo(int index, NotifyGoodCount info)
	{
		this.index = index;
		mInfo = info;
		FreshUIShow();
	}

	private void SetBgTexture(int index)
	{
		var param = new UITextureParam(bg_tex.gameObject);
		param.texturePath = AssetsManager.data_CommonTexPath + "img_szqgditu" + index;
		param.texture = bg_tex;
		UITextureManager.Instance.LoadTexture(param);//加载背景图
	}

	/// <summary>
	/// Every field is written into the existing mInfo, so SetInfo must have run first. strFashion
	/// is not part of the update, so the previously parsed fashion stays.
	/// </summary>
	public void FreshInfo(Msg_S2C_Activity_Update_Buy_Info info)
	{
		mInfo.nID = info.nID;
		mInfo.nItemID = info.nItemID;
		mInfo.nPrice = info.nPrice;
		mInfo.nOriPrice = info.nOriPrice;
		mInfo.nLeftCount = info.nLeftCount;
		mInfo.nBuyTimes = info.nBuyTimes;
		mInfo.nSingleMaxBuy = info.nSingleMaxBuy;
		FreshUIShow();
	}

	private void FreshUIShow()
	{
		if (mInfo != null)
		{
			int fashionId = -1;
			int fashionNum = 1;
			// strFashion holds "id;count". For "1001;2", fashionId becomes 1001 and the name ends
			// in " x2". Any other number of parts leaves the id at -1, which skips the preview
			// load, and the count at 1.
			string[] tempStr = mInfo.strFashion.Split(';');
			if (tempStr.Length == 2)
			{
				fashionId = StringExpand.AFToInt(tempStr[0], 0);
				fashionNum = StringExpand.AFToInt(tempStr[1], 0);
			}

			itemDef = Global.mInterClient.TryGetItemDesp(mInfo.nItemID);
			if (itemDef != null)
			{
				name_lbl.text = StringHelper.BuildString(itemDef._DB._name, " x", fashionNum);
				// If the item id has no definition, the name and power keep their earlier values.
				SetPower(itemDef._DB._combat_effectiveness);
			}

			// Stock of zero or less greys the button, price and currency icon, matching the check
			// in ClickItemBuy.
			SetBtnState(mInfo.nLeftCount);

			var desp1 = Global.GetTip("F_S_I_D_11359");
			var desp2 = Global.GetTip("X_Y_Z_P_P_3");
			buyNum_lbl.text = StringHelper.BuildString(desp1, mInfo.nLeftCount, desp2);

			price_lbl.text = "" + mInfo.nPrice;

			if (fashionId != -1)
			{
				LoadUIorModel(fashionId);
			}
		}
	}

	private void LoadUIorModel(int id)
	{
		LoggerHelper.Debug("时装抢购==LoadUIorModel==id-->" + id);
		fashionsystemDB data = JsonDB.Get_fashionsystemDB(id);
		if (data != null)
		{
			int type = fashionLogic.GetItemType(id);
			// Type 20 shows the player's head icon inside the fashion's sprite, and type 21 shows
			// a chat background with fixed sample text. Every other type loads a 3D model for the
			// main character's gender and job using the fashion's avatar.
			switch (type)
			{
				case 20:
					ShowModelOrUI(false);
					headIconBg_spr.gameObject.AFShow();
					chatBg_spr.gameObject.AFHide();
					headIconBg_spr.spriteName = data._spriteName;
					headIconBg_spr.SetDimensions(80, 80);
					InterCharacter player = Global.mInterClient.mMainCharacter;
					headIcon_spr.spriteName = Global.GetPlayerHeadIconName(player.GetAppearanceID((int)EPlayerPosition.Weapon), player.mGender, player.mJob, false);
					headIcon_spr.SetDimensions(62, 62);
					headIconBg_spr.transform.localScale = new Vector3(1.5f, 1.5f, 1.0f);
					break;
				case 21:

					//期望图片支持自适应宽高 还是只能走动态加载图片的方式
					if (chatBg_spr.atlas != null && chatBg_spr.atlas.GetSprite(data._spriteName) == null)
					{
						// The texture path is used only when an atlas exists but lacks the sprite.
						// A null atlas, or an atlas that has the sprite, takes the sprite branch
						// below.
						var bubblerTexture = chatBg_tex;
						if (bubblerTexture != null)
						{
							bubblerTexture.gameObject.AFShow();
							chatBg_spr.gameObject.AFHide();
							var param = new UITextureParam(bubblerTexture.gameObject);
							param.texturePath = AssetsManager.data_GoodIconPath + data._spriteName;
							param.texture = bubblerTexture;
							param.loadDoneAction = (texture, param1) =>
							{
								// The size is applied once the texture finishes loading, giving it
								// the same 270x56 that the sprite branch uses.
								param1.texture.SetDimensions(270, 56);
							};
							UITextureManager.Instance.LoadTexture(param);
						}
					}
					else
					{
						chatBg_spr.gameObject.AFShow();
						chatBg_tex.gameObject.AFHide();
						chatBg_spr.spriteName = data._spriteName;
						chatBg_spr.SetDimensions(270, 56);
					}
					ShowModelOrUI(false);
					headIconBg_spr.gameObject.AFHide();
					chat_lbl.text = Global.GetTip("INFO_FASHION_CHATBG_SHOW");
					break;
				default:
					ShowModelOrUI(true);
					if (ui3DModel != null)
					{
						PlayerSculptParam param = new PlayerSculptParam();
						param.systemUId = 3013;
						param.centerSprite = modelParent_tf.GetComponent<UISprite>();
						param.gender = Global.mInterClient.mMainCharacter.mGender;
						param.job = Global.mInterClient.mMainCharacter.mJob;
						param.instanceID = data._avata;
						ui3DModel.LoadOtherModel(param);
					}
					break;
			}
		}
	}

	private void ShowModelOrUI(bool isModel)
	{
		if (isModel)
		{
			modelParent_tf.gameObject.AFShow();
			otherUI_go.AFHide();
		}
		else
		{
			modelParent_tf.gameObject.AFHide();
			otherUI_go.AFShow();
		}
	}

	private void SetBtnState(int leftCount)
	{
		if (leftCount > 0)
		{
			Global.SetGrey(btn_spr, price_lbl, false);
			Global.SetGrey(moneyType_spr, false);
		}
		else
		{
			Global.SetGrey(btn_spr, price_lbl, true);
			Global.SetGrey(moneyType_spr, true);
		}
	}

	/// <summary>
	/// Creates the widget only on the first call; every later call just updates the value.
	/// </summary>
	private void SetPower(long power)
	{
		if (mPowerData == null)
		{
			mPowerData = Global.AddWidget<PubPowerData>(powerParent_tf, Go_PubPower);
			mPowerData.SetPower(power, false);
		}
		else
		{
			mPowerData.SetPower(power, false);
		}
	}

	public void ClickItemBuy()
	{
		// Passes this component itself, so the handler receives the entry's index and mInfo.
		if (mInfo.nLeftCount > 0)
		{
			MsgDispatch.SendMsg("FashionSnatchItemData_ClickItemBuy", this);//调用逻辑层发送购买协议
		}
		else
		{
			Global.Alert(Global.GetTip("TIP_FASHIONSNATCH_CANNOTBUYTIP"));
		}
	}

	public void ClickBg()
	{
		// itemDef is only assigned in FreshUIShow, so no tip opens until a known item has been
		// shown.
		if (itemDef != null)
		{
			Dictionary<string, object> dic = new Dictionary<string, object>();
			dic.Add("typeid", itemDef._DB._item_id);
			AllaNor.MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dic);
		}
	}
}
