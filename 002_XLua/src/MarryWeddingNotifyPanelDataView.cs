/*
 * Shows a wedding invitation panel. Awake registers the update handler, blanks the labels and
 * sends a request to the Lua side. When a S_C_WeddingCardPanel payload arrives, the handler looks
 * up the booking config by wedding type, fills both partners' names, lays out reward items along
 * the grid, writes the date and time, and starts a countdown that refreshes every second. Start
 * takes two 3D model slots from the pool with rotation turned off. OnDestroy removes the message
 * listener.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public class MarryWeddingNotifyPanelDataView : CustomBehavior
{
	public UIButton mask_btn;

	public UIButton close_btn;

	public UIButton help_btn;

	public UILabel time_lbl;

	public GameObject husbandModel_go;

	public UITexture husbandTitle_tex;

	public UILabel husbandNickName_lbl;

	public UILabel husbandName_lbl;

	public GameObject wifeModel_go;

	public UITexture wifeTitle_tex;

	public UILabel wifeNickName_lbl;

	public UILabel wifeName_lbl;

	public UIGrid rewardItem_grid;

	public UILabel countdown_lbl;

	public UIButton goto_btn;

	private UI3DModel ui3DHusbandModel;

	private UI3DModel ui3DWifeModel;

	private void Awake()
	{
		AddUIListeners();
		AddListeners();
		Reset();
		// The listener is already registered at this point, so a reply dispatched in answer to
		// this request can reach UpdateWeddingNotifyData.
		Global.SendLuaMsg("marrySystem", 107, "");
	}

	private void OnDestroy()
	{
		RemoveListeners();
	}

	private void Start()
	{
		// Start runs after Awake, so the models are pooled after the data request has gone out.
		ui3DHusbandModel = UI3DModelMgr.Pool(husbandModel_go);
		ui3DHusbandModel.SetRotateStatus(false);
		ui3DWifeModel = UI3DModelMgr.Pool(wifeModel_go);
		ui3DWifeModel.SetRotateStatus(false);
	}

	private void Reset()
	{
		time_lbl.text = "";
		husbandNickName_lbl.text = "";
		husbandName_lbl.text = "";
		wifeNickName_lbl.text = "";
		wifeName_lbl.text = "";
		countdown_lbl.text = "";
	}

	private void AddUIListeners()
	{
	}

	private void AddListeners()
	{
		MsgDispatch.AddListener("MarrySystemLogic_UPDATE_WEDDING_NOTIFY_DATA", UpdateWeddingNotifyData);
	}

	private void RemoveListeners()
	{
		MsgDispatch.RemoveListener("MarrySystemLogic_UPDATE_WEDDING_NOTIFY_DATA", UpdateWeddingNotifyData);
	}

	private void UpdateWeddingNotifyData(object cmd)
	{
		// The cast uses `as`, so any other payload type becomes null and is ignored.
		MarrySystem.S_C_WeddingCardPanel s_C_WeddingCardPanel = cmd as MarrySystem.S_C_WeddingCardPanel;
		if (s_C_WeddingCardPanel == null)
		{
			return;
		}
		wedding_bookDB wedding_bookDB = JsonDB.Get_wedding_bookDB(s_C_WeddingCardPanel.nWeddingType);
		// If the config is missing, the handler returns and the labels keep the empty text set by
		// Reset.
		if (wedding_bookDB == null)
		{
			LoggerHelper.Debug("MarryWeddingNotifyPanelData.UpdateWeddingNotifyData，预定婚礼表配置找不到，nWeddingType:" + s_C_WeddingCardPanel.nWeddingType);
			return;
		}
		// Each side's nickname line is built from the other partner's short name. The husband line
		// uses strWife, and the wife line uses strHusband.
		husbandNickName_lbl.text = Global.GetTip("M_W_N_P_D_11538", ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.yellow_light_7), StringHelper.GetShortName(s_C_WeddingCardPanel.strWife));
		husbandName_lbl.text = StringHelper.GetShortName(s_C_WeddingCardPanel.strHusband);
		wifeNickName_lbl.text = Global.GetTip("M_W_N_P_D_11538", ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.yellow_light_7), StringHelper.GetShortName(s_C_WeddingCardPanel.strHusband));
		wifeName_lbl.text = StringHelper.GetShortName(s_C_WeddingCardPanel.strWife);
		List<CommonAwardInfo> list = Global.ParseAwardMsg(wedding_bookDB._client_notify_award);
		for (int i = 0; i < list.Count; i++)
		{
			UtilItemParam utilItemParam = new UtilItemParam();
			utilItemParam.mParent = rewardItem_grid.transform;
			// Items are positioned by hand rather than by the grid. For example, with cellWidth
			// 100, item i=2 is placed at x=200.
			utilItemParam.mLocalPos = new Vector3((float)i * rewardItem_grid.cellWidth, 0f, 0f);
			utilItemParam.mTypeID = list[i].typeId;
			utilItemParam.mZipNum = list[i].num;
			UIMsgReceive.instance.CreatPubItem(utilItemParam);
		}
		string tip = Global.GetTip("u_12");
		// The text is the config name, then the tip followed by a full-width colon and the date,
		// then a newline and the time.
		time_lbl.text = StringHelper.BuildString(wedding_bookDB._name, tip + "：", s_C_WeddingCardPanel.strDate, "\n", s_C_WeddingCardPanel.strTime);
		StartCoroutine(TimeCountdown(s_C_WeddingCardPanel.nCountDown));
	}

	/// <summary>
	/// Each real-time second, the label shows the remaining seconds and time drops by one. Starting
	/// from 2, it shows 2, then 1, then the end tip. A start value of 0 or less shows the end tip
	/// at once. WaitForSecondsRealtime ignores Time.timeScale.
	/// </summary>
	private IEnumerator TimeCountdown(int time)
	{
		while (true)
		{
			if (time <= 0)
			{
				countdown_lbl.text = Global.GetTip("M_W_N_P_D_11540");
				break;
			}
			string str = TimeFormatHelper.Second2Display(time, true, true, true);
			countdown_lbl.text = Global.GetTip("M_W_N_P_D_11541", str);
			yield return new WaitForSecondsRealtime(1f);
			time--;
		}
	}

	private void ShowModel(UI3DModel ui3DModel, int clothID, int job, int gender)
	{
		// A null model is skipped without loading anything.
		if (ui3DModel != null)
		{
			PlayerSculptParam playerSculptParam = new PlayerSculptParam();
			playerSculptParam.systemUId = 1209;
			playerSculptParam.clothID = clothID;
			playerSculptParam.job = job;
			playerSculptParam.gender = gender;
			ui3DModel.LoadClothModel(playerSculptParam);
		}
	}

	private void ShowTitleData(int titleID, UITexture titleTex)
	{
		titleDB titleDB = JsonDB.Get_titleDB(titleID);
		if (titleDB == null)
		{
			LoggerHelper.Debug("MarryWeddingNotifyPanelData.ShowTitleData，称号表key找不到，titleID:" + titleID);
			return;
		}
		UITextureParam uITextureParam = new UITextureParam(titleTex.gameObject);
		// The texture path is the shared title texture directory with the config's _t_id appended.
		uITextureParam.texturePath = AssetsManager.data_TitleTexturePath + titleDB._t_id;
		uITextureParam.texture = titleTex;
		uITextureParam.isMakePixelPerfect = true;
		UITextureManager.Instance.LoadTexture(uITextureParam);
	}

	private void Close()
	{
		UIManager.GetInstance().Close("marryweddingnotifypanel");
	}

	public void MaskClick()
	{
		Close();
	}

	public void CloseClick()
	{
		Close();
	}

	public void HelpClick()
	{
		Global.ShowHelp(136);
	}

	public void GotoClick()
	{
		// Sends a message to the Lua side only. The panel stays open.
		Global.SendLuaMsg("WeddingParty", 100, "");
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
