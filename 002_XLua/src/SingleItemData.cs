/*
 * Fills one player card from a WantFindMatePlayerInfo and turns its buttons into friend request,
 * profile, private chat and proposal actions. SetData must run before any click handler, because
 * each handler reads the stored mInfo. SetIcon and SetFashionIconBg also read mInfo, and SetData
 * calls them last.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SingleItemData : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject add_go;

	public UnityEngine.GameObject send_go;

	public UnityEngine.GameObject chat_go;

	public UnityEngine.GameObject propose_go;

	public UISprite nation_spr;

	public UILabel name_lbl;

	public UILabel power_lbl;

	public UIButton add_btn;

	public UIButton send_btn;

	public UIButton chat_btn;

	public UIButton propose_btn;

	public UILabel clossneed_lbl;

	public UILabel text_lbl;

	public UISprite sex_spr;

	public UISprite headKuang_spr;

	public UISprite headIcon_spr;

	public UILabel lv_lbl;

	/// <summary>
	/// Set by SetData and read by every click handler; passing null to SetData keeps the previous
	/// player.
	/// </summary>
	private GameActivity2.WantFindMatePlayerInfo mInfo;

	Dictionary<object, object> mDataparam;

	public UITexture headKuang_tex;

	public void AddClick()
    {
		AllaNor.MsgDispatch.SendMsg(LocalMsgType.ADDFRIEND, mInfo.nRoleId, false);
	}

	public void SendClick()
	{
		// A player who is not yet a friend gets a friend request before the detail panel opens.
		if (mInfo.nIsFriend == 0)
        {
			AllaNor.MsgDispatch.SendMsg(LocalMsgType.ADDFRIEND, mInfo.nRoleId, false);
		}

		Ranking3DDetailData.OpenParam param = new Ranking3DDetailData.OpenParam();
		param.type = 0;
		param.roleid = StringExpand.AFToInt64(this.mInfo.nRoleId);
		param.playerName = this.mInfo.sName;
		param.rank = -1;
		SystemOpenUtil.OpenPanel(UIPanelId.UIPanel_Ranking3DDetailData, param, false, null, 0);
	}

	public void ChatClick()
	{
		this.mDataparam = new Dictionary<object, object>();
		this.mDataparam.Add("job", this.mInfo.nCareer);
		this.mDataparam.Add("level", this.mInfo.nLevel);
		this.mDataparam.Add("headIconName", this.headIcon_spr.spriteName);
		this.mDataparam.Add("gender", this.mInfo.nGender);
		this.mDataparam.Add("name", this.mInfo.sName);
		this.mDataparam.Add("ullRoleID", this.mInfo.nRoleId);
		// The friend flag travels under the key title, as an int.
		this.mDataparam.Add("title", Convert.ToInt32(this.mInfo.nIsFriend));
		ChatMessage.OpenPrivatePanel(this.mDataparam);
	}

	public void ProposeClick()
    {
		// A proposal is allowed only to a player of the local character's nation; otherwise an
		// alert shows and no panel opens.
		if (this.mInfo.nCountry != Global.mInterClient.mMainCharacter.mNation)
		{
			Global.Alert(Global.GetTip("QiuHun_Country_Tip"), false, new object[0]);
			return;
		}
		LogicLibrary.MarryProposeParam param = new LogicLibrary.MarryProposeParam();
		param.rollID = this.mInfo.nRoleId.AFToInt64();
		param.name = this.mInfo.sName;
		UIManager.GetInstance().Open("marryproposepanel", param, 0, null, null, false, UIManager.UILayerType.Default);
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	public void SetData(object param)
    {
        if (param != null)
        {
			// The as cast leaves mInfo null for an object of another type, and the label updates
			// below then throw.
			mInfo = param as GameActivity2.WantFindMatePlayerInfo;
        }

		name_lbl.text = StringHelper.GetShortName(mInfo.sName);
		clossneed_lbl.text = StringHelper.BuildString(new object[] { Global.GetTip("F_S_P_10"), mInfo.nIntimacyValue });
		power_lbl.text = Global.GetTip("SinglePopUpPanel_Tip_1", new object[]
		{
				Convert.ToString(mInfo.nCE)
		});
		lv_lbl.text = Global.GetTotalLevelString(mInfo.nLevel);
		text_lbl.text = mInfo.sManifesto; 
		// The add button shows only for players who are not yet friends.
		add_btn.gameObject.SetActive(mInfo.nIsFriend == 0);
		this.nation_spr.spriteName = Global.SetCardNationIcon((int)this.mInfo.nCountry);
		if (this.mInfo.nGender == GenderExpand.GenderType.Boy)
		{
			this.sex_spr.spriteName = "img_tdxb1";
		}
		else
		{
			this.sex_spr.spriteName = "img_tdxb2";
		}

		SetIcon();

		SetFashionIconBg();
	}

	public void SetIcon()
	{
		headIcon_spr.spriteName = Global.GetPlayerHeadIconName(-1, mInfo.nGender, mInfo.nCareer);
	}

	public void SetFashionIconBg()
	{
		string bgName = Global.GetPlayerHeadIconBgName(mInfo.nHeadBackground);
		// When the atlas exists but lacks the frame sprite, the frame is loaded as a texture from
		// the common texture path instead; with no atlas the sprite branch is taken.
		if (headKuang_spr.atlas != null && headKuang_spr.atlas.GetSprite(bgName) == null)
		{
			this.headKuang_spr.enabled = false;
			this.headKuang_tex.enabled = true;
			UITextureParam param = new UITextureParam(this.headKuang_tex.gameObject);
			param.texturePath = AssetsManager.data_CommonTexPath + bgName;
			param.texture = this.headKuang_tex;
			param.isMakePixelPerfect = true;
			UITextureManager.Instance.LoadTexture(param, true);
		}
		else
		{
			this.headKuang_tex.enabled = false;
			this.headKuang_spr.enabled = true;
			this.headKuang_spr.spriteName = bgName;
			this.headKuang_spr.MakePixelPerfect();
		}
	}
}
