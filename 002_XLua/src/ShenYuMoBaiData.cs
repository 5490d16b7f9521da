/*
 * Fills a panel about the current king from server messages: name, guild, title texture,
 * announcement and 3D model, plus two buttons that send crossfightwar code 700. Awake hides the
 * king fields, registers four message listeners, takes a UI3DModel from the pool and sends
 * crossfightwar code 500; OnDestroy removes the listeners. UpdateTotalData stores the panel data
 * in mMsg and fills the labels. When a king ID is present, it requests that player's facade, and
 * OnResChartPlayerFacade then calls ShowModel. Announcement edits start in EditContent, which
 * checks IsKing before opening the editor, and are sent back by OnEditOver with code 600.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using InterMsg;
using AllaNor;
using LogicLibrary;

public class ShenYuMoBaiData : MonoBehaviour
{
    public GameObject xuWeiYiDai_go;

    public Transform ModelParent;
    public GameObject mianFeiButton;
    public GameObject PaidButton;
    public UITexture texture_title;
    public UILabel label_EditTip;

    public UILabel label_name;
    public UILabel label_guildName;

    public UILabel label_effect_left;

    public UILabel label_effect_right;

    public UILabel label_PaidBtn;
    private InterGhost ig;
    /// <summary>
    /// Latest panel data from UpdateTotalData. IsKing, EditContent and ShowModel read it, so that
    /// message has to arrive before they run.
    /// </summary>
    private FuBenDisplayInfo.MoBaiPanel mMsg;

    private FuBenDisplayInfo.C2S_Edit_Notice c2S_Edit_Notice;
    private UI3DModel ui3DModel;
    /// <summary>
    /// Set true when the panel data names a king, false when the name is empty.
    /// </summary>
    private bool isWanShenZhiWang;
    public UILabel panel_tip;
    public Transform bgParent;

    public void PlaySound()
	{
		Global.OpenCloseSound();
	}

    private void Awake()
    {
        // Fields are hidden and listeners registered before the request goes out, so any reply
        // dispatched after it reaches this panel.
        Reset();
        AddListeners();
        ui3DModel = UI3DModelMgr.Pool(ModelParent.gameObject);
        if (Global.mInterClient != null)
        {
          Global.mInterClient.LuaMsg("crossfightwar", 500, "");
        }
    }

    private void OnDestroy()
    {
        // Removing the listeners here stops a destroyed panel from receiving these messages.
        RemoveListeners();
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener("ShenYuMoBaiLogic_Total_Data", new Action<object>(UpdateTotalData));
        MsgDispatch.AddListener("ShenYuMoBaiLogic_Announcement_Data", new Action<object>(UpdateAnnouncementData));
        MsgDispatch.AddListener("EditorShenYu", new Action<object>(QueDingButtonClick));
        MsgDispatch.AddListener(212, new Action<object>(OnResChartPlayerFacade));
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("ShenYuMoBaiLogic_Total_Data", new Action<object>(UpdateTotalData));
        MsgDispatch.RemoveListener("ShenYuMoBaiLogic_Announcement_Data", new Action<object>(UpdateAnnouncementData));
        MsgDispatch.RemoveListener(212, new Action<object>(OnResChartPlayerFacade));
        MsgDispatch.RemoveListener("EditorShenYu", new Action<object>(QueDingButtonClick));
    }

    private void Reset()
    {
        GameObjectExpand.AFHide(label_name.gameObject);

        GameObjectExpand.AFHide(xuWeiYiDai_go.gameObject);
        label_name.text = " ";
        label_guildName.text =" ";
        label_effect_left.text = "";
        label_effect_right.text = "";
    }

	//判断自己是否战王
	bool IsKing()
	{
        // Compares the local role ID, as a decimal string, with the king ID string, and returns
        // false when no king ID is specified. mMsg must already be set.
        return mMsg.nKingRoleIDSpecified && Global.mInterClient.mMainCharacter.roleID.ToString() == mMsg.nKingRoleID;
	}

    private void QueDingButtonClick(object param)
    {
        // Only a string parameter is sent; anything else is ignored. This path sends code 200,
        // while OnEditOver sends edited text with 600.
        string dd = param as string;
        if (dd != null)
        {
            FuBenDisplayInfo.C2S_Edit_Notice c2S_Edit_Notice = new FuBenDisplayInfo.C2S_Edit_Notice();
            c2S_Edit_Notice.strNotice = dd;
            Global.SendLuaMsg<FuBenDisplayInfo.C2S_Edit_Notice>("crossfightwar", 200,
                c2S_Edit_Notice);
        }
    }

    public void ClosePanel()
    {
        UIManager.GetInstance().Close("shenyumobaipanel");
        Global.OpenCloseSound();
    }

    public void OnHelp()
    {
        MsgDispatch.SendMsg("PubHelp_ShowHelp", 106, true);
    }

	//打开编辑界面
	public void EditContent()
	{
		// Non-kings get an alert, and the editor never opens.
		if(!IsKing())
		{
            Global.Alert(Global.GetTip("ALERT_ONLY_KINGCANEDIT"));
			return;
		}

		InputNoticeLogic.InitParam param = new InputNoticeLogic.InitParam();
		param.type = 2;
		param.defaultText = "";
		// The editor calls OnEditOver when it finishes.
		param.saveCallBack = OnEditOver;		
		UIManager.GetInstance().Open("unioneditnotice", param);
	}

	//编辑公告回调
	void OnEditOver(bool ok, string content)
	{
		// A cancelled edit (ok false) sends nothing.
		if(ok)
		{
            FuBenDisplayInfo.C2S_Edit_Notice edit = new FuBenDisplayInfo.C2S_Edit_Notice();
            edit.strNotice = content;
            Global.SendLuaMsg<FuBenDisplayInfo.C2S_Edit_Notice>("crossfightwar", 600,
                edit);
        }
	}

    public void MianFeiButtonClick()
    {
        // Both buttons send code 700 and differ only in the argument: "1" here and "2" in
        // PaidButtonClick.
        Global.mInterClient.LuaMsg("crossfightwar", 700, "1");
    }
    public void PaidButtonClick()
    {
        Global.mInterClient.LuaMsg("crossfightwar", 700, "2");
    }
    private void UpdateTotalData(object param)
	{
		// The tip text is set even when param is not panel data.
		panel_tip.text = Global.GetTip("TIP_KINGWORSHIP_TIP");

        FuBenDisplayInfo.MoBaiPanel msg = param as FuBenDisplayInfo.MoBaiPanel;
        if (msg != null)
		{
            mMsg = msg;
			LoadTitleTexture();
			ChangeTitleTexPos();

			// A button is greyed once its remaining count is zero or below. For example,
			// nFreeRemainTms 0 greys mianFeiButton.
			Global.SetGreyRecursively(mianFeiButton.gameObject, mMsg.nFreeRemainTms <= 0);
			Global.SetGreyRecursively(PaidButton.gameObject, mMsg.nDiamRemainTms <= 0);

            // An empty or null king name means no king: the placeholder is shown, the name and
            // guild are hidden, and the default announcement tip is used.
            if (string.IsNullOrEmpty(mMsg.strName))
            {
                isWanShenZhiWang = false;

                GameObjectExpand.AFShow(xuWeiYiDai_go.gameObject);
                GameObjectExpand.AFHide(label_guildName.gameObject);
                label_EditTip.text = Global.GetTip("DEFAULT_KINGANNOUNCE_TIP");
                GameObjectExpand.AFHide(label_name.gameObject);
            }
            else
            {
                isWanShenZhiWang = true;
                
                GameObjectExpand.AFHide(xuWeiYiDai_go.gameObject);
                label_name.text = StringHelper.GetShortName(mMsg.strName);
                GameObjectExpand.AFShow(label_name.gameObject);
                // Only an exactly empty guild name clears the line; any other value gets the tip
                // prefix plus the shortened name.
                if (mMsg.strGuildName != "")
                {
                    label_guildName.text = Global.GetTip("K_W_L_10815") + StringHelper.GetShortName(mMsg.strGuildName);
                }
                else
                {
                    label_guildName.text = "";
                }

                if (!string.IsNullOrEmpty(mMsg.strNotice.strNotice))
                {
                    // The bracketed hex prefix is an NGUI color tag applied to the notice text.
                    label_EditTip.text = "[fef4e0]" + mMsg.strNotice.strNotice;
                }
                else
                {
                    label_EditTip.text = Global.GetTip("DEFAULT_KINGANNOUNCE_TIP");
                }

                // long.Parse throws FormatException for a non-numeric ID. ShowModel runs only from
                // OnResChartPlayerFacade, so without a king ID no model is loaded.
                if (mMsg.nKingRoleIDSpecified)
                {
                    long roleId = long.Parse(mMsg.nKingRoleID);
                    Global.mInterClient.GetChartPlayerFacade(roleId);
                }
            }

            // Award text and price are filled whether or not a king exists.
            SetAwardDes(mMsg.listAwardDes);
            label_PaidBtn.text = mMsg.nNeedMoney.ToString();
        }
    }

    /// <summary>
    /// 更新公告数据
    /// </summary>
    /// <param name="param"></param>
    private void UpdateAnnouncementData(object param)
	{
        // Updates only the announcement label, using the same color-tag and default-tip rules as
        // UpdateTotalData.
        FuBenDisplayInfo.NoticeInfo info = param as FuBenDisplayInfo.NoticeInfo;
        if (info != null)
        {
            if (!string.IsNullOrEmpty(info.strNotice))
            {
                label_EditTip.text = "[fef4e0]" + info.strNotice;
            }
            else
            {
                label_EditTip.text = Global.GetTip("DEFAULT_KINGANNOUNCE_TIP");
            }
        }
    }

    void OnResChartPlayerFacade(object param)
    {
        Dictionary<string, object> data = param as Dictionary<string, object>;
        if (data == null)
            return;

        // Each key must be present and hold a boxed int. A missing key throws
        // KeyNotFoundException, and a value of any other boxed type throws InvalidCastException.
        int clothId = (int)data["cloth"];
        int weaponId = (int)data["weapon"];
        int wingId = (int)data["wing"];
        int gender = (int)data["gender"];
        int hardenEffectId = (int)data["hardenEffecdId"];

        // Only gender and the harden effect ID are passed on; ShowModel takes the job from mMsg
        // and the dress and weapon from the king panel table.
        ShowModel(gender, hardenEffectId);
    }

    /// <summary>
    /// 加载称号
    /// </summary>
    private void LoadTitleTexture()
    {
        GameObjectExpand.AFShow(texture_title.gameObject);
        UITextureParam texParam = new UITextureParam(texture_title.gameObject);
        // The title ID is appended to the base path as text, so title 12 loads the path that ends
        // in 12.
        texParam.texturePath = AssetsManager.data_TitleTexturePath + mMsg.nTitleID;
        texParam.texture = texture_title;
        texParam.isMakePixelPerfect = true;
        UITextureManager.Instance.LoadTexture(texParam, true);
    }

    /// <summary>
    /// 改变称号位置
    /// </summary>
    private void ChangeTitleTexPos()
    {
        // A fixed local position, set again after every title load.
        texture_title.gameObject.transform.localPosition = new Vector3(0, 178, 0);
    }

    private void SetAwardDes(List<FuBenDisplayInfo.AwardDes> listAwardDes)
    {
        // Entry 0 fills the left label and entry 1 the right, both from strFreeAwardDes. A missing
        // entry leaves that label's current text, and entries beyond two are ignored.
        if (listAwardDes.Count > 0) label_effect_left.text=listAwardDes[0].strFreeAwardDes;
        if (listAwardDes.Count > 1) label_effect_right.text = listAwardDes[1].strFreeAwardDes;

    }

    private void ShowModel(int gender, int hardenEffectId)
    {
        if (mMsg != null)
        {
            // Gender 0 skips loading. The model also needs mMsg and a king panel row for nJob.
            if (gender != 0)
            {
                cross_fightwar_king_panelDB cbDB = JsonDB.Get_cross_fightwar_king_panelDB(mMsg.nJob);
                if (cbDB != null)
                {
                    // Dress and weapon come from the table row for the job, not from the facade
                    // data.
                    int code_dress = cbDB._dress;
                    int wepon_1h = cbDB._weapon;
                    if (ui3DModel != null)
                    {
                        PlayerSculptParam roleModelData = new PlayerSculptParam();
						roleModelData.job = mMsg.nJob;
						roleModelData.gender = gender;
						roleModelData.clothID = code_dress;
						roleModelData.lWeaponID = wepon_1h;
						roleModelData.scale = 0.8f;
                        roleModelData.hardenSuitEffectId = hardenEffectId;
						roleModelData.systemUId = 1162;

                        // The UISprite on ModelParent is passed as the model's centerSprite.
                        roleModelData.centerSprite = ModelParent.GetComponent<UISprite>()
                            ;
                        ui3DModel.LoadClothModel(roleModelData);
                    }
                }
            }
        }
    }
}
