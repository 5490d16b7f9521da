/*
 * Drives the couple panel of the marriage UI. When the main character's marriage status is 3, it
 * shows the couple view and sends message 100 to the marrySystem Lua side; otherwise it shows a
 * requirement hint. Marriage data from the UPDATE_MARRIAGE_DATA message fills the date, love value
 * and ring labels, spawns the ring item, starts a coroutine that lists love-value thresholds, and
 * requests the mate's player info. The reply on message 118 is matched against the stored role id,
 * then the main character and the mate are placed in the husband and wife slots by the mate's
 * gender value. Button handlers open related panels or a private chat from the cached mate data,
 * and every method first defers to an assigned static XLua delegate.
 */
using DG.Tweening;
using MarrySystem;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

public class MarryCouplePanelDataView : CustomBehavior
{
	public GameObject hall_go;

	public UILabel husbandPower_lbl;

	public UILabel husbandOnline_lbl;

	public UISprite countryIconHusband_spr;

	public UILabel wifePower_lbl;

	public UILabel wifeOnline_lbl;

	public UISprite countryIconWife_spr;

	public GameObject getLove_go;

	public GameObject divorce_go;

	public GameObject contact_go;

	public GameObject flower_go;

	public GameObject fuben_go;

	public UISprite nullEffect_spr;

	public UISprite effect_spr;

	/// <summary>
	/// Root shown when the main character has no marriage (status other than 3); it shares the
	/// screen with couple_go, and ShowMarriageData keeps exactly one of the two visible.
	/// </summary>
	public GameObject nullCouple_go;

	public UILabel condition_lbl;

	public GameObject couple_go;

	public GameObject pubPower_pref;

	public GameObject husbandModel_go;

	public UITexture husbandTitle_tex;

	public GameObject husbandOnline_go;

	public UILabel husbandNickName_lbl;

	public UILabel husbandName_lbl;

	public Transform husbandPower_tf;

	public GameObject wifeModel_go;

	public UITexture wifeTitle_tex;

	public GameObject wifeOnline_go;

	public UILabel wifeNickName_lbl;

	public UILabel wifeName_lbl;

	public Transform wifePower_tf;

	public UILabel time_lbl;

	public Transform ring_tf;

	public UILabel myRingLevel_lbl;

	public UILabel coupleRingLevel_lbl;

	public UILabel loveValue_lbl;

	/// <summary>
	/// Serves as the template that CreatItemRoutine clones under attriGrid, one copy per love-value
	/// table entry, and its first child must carry a UILabel for the ring bonus text.
	/// </summary>
	public UILabel loveEvent_lbl;

	public UILabel husbandTitleName_lbl;

	public UILabel wifeTitleName_lbl;

	/// <summary>
	/// Created in Start from husbandModel_go; it stays null until then, and both model loaders skip
	/// a null model.
	/// </summary>
	private UI3DModel ui3DHusbandModel;

	private PubPowerData husbandPubPowerData;

	private UI3DModel ui3DWifeModel;

	private PubPowerData wifePubPowerData;

	/// <summary>
	/// Role id of the mate requested in UpdateMarriageData; cResInfoPlayer ignores any player-info
	/// reply whose role_id differs, and it stays 0 until marriage data arrives.
	/// </summary>
	private long reqRoleID;

	/// <summary>
	/// Mate data cached by cResInfoPlayer and read by ShowCoupleModel, ContactClick and
	/// FlowerClick; the click handlers return early while it is null.
	/// </summary>
	private InterMsg.InterGhost coupleInterGhost;

	/// <summary>
	/// Last marriage panel message received, kept so cResInfoPlayer can read the mate's online
	/// state when the later player-info reply arrives.
	/// </summary>
	private MarrySystem.S_C_MarriagePanel S_C_MarriagePanel;

	public UISprite dateTitle;

	public UILabel loveDates;

	public UIGrid attriGrid;

	/// <summary>
	/// Running love-list coroutine, kept so InitLoveFunction can stop it before starting a new one.
	/// </summary>
	private Coroutine co;

	/// <summary>
	/// Love value from the last marriage data; CreatItemRoutine compares it against each table
	/// entry's _min to pick colours and greying.
	/// </summary>
	private int loveNum;

	/// <summary>
	/// Pooled threshold labels reused across refreshes; the list only grows, and surplus entries
	/// are hidden rather than destroyed.
	/// </summary>
	private List<UILabel> loveEventLabList;
	/// <summary>
	/// Each static delegate below, when assigned from Lua, replaces the body of the method it
	/// matches; while null, the C# body runs.
	/// </summary>
	private static __XLua_Gen_Delegate0 __Hotfix0_Awake;

	private static __XLua_Gen_Delegate0 __Hotfix0_OnDestroy;

	private static __XLua_Gen_Delegate0 __Hotfix0_Start;

	private static __XLua_Gen_Delegate0 __Hotfix0_Reset;

	private static __XLua_Gen_Delegate5 __Hotfix0_Init;

	private static __XLua_Gen_Delegate0 __Hotfix0_AddUIListeners;

	private static __XLua_Gen_Delegate0 __Hotfix0_AddListeners;

	private static __XLua_Gen_Delegate0 __Hotfix0_RemoveListeners;

	private static __XLua_Gen_Delegate0 __Hotfix0_LoadEffect;

	private static __XLua_Gen_Delegate0 __Hotfix0_InitLoveFunction;

	private static __XLua_Gen_Delegate11 __Hotfix0_CreatItem;

	private static __XLua_Gen_Delegate5 __Hotfix0_UpdateMarriageData;

	private static __XLua_Gen_Delegate5 __Hotfix0_UpdateMarriageStatus;

	private static __XLua_Gen_Delegate5 __Hotfix0_cResInfoPlayer;

	private static __XLua_Gen_Delegate0 __Hotfix0_ShowMarriageData;

	private static __XLua_Gen_Delegate4 __Hotfix0_CreateRingItem;

	private static __XLua_Gen_Delegate392 __Hotfix0_ShowTitleData;

	private static __XLua_Gen_Delegate56 __Hotfix0_ShowMainUserModel;

	private static __XLua_Gen_Delegate56 __Hotfix0_ShowCoupleModel;

	private static __XLua_Gen_Delegate0 __Hotfix0_HallClick;

	private static __XLua_Gen_Delegate0 __Hotfix0_GetLoveClick;

	private static __XLua_Gen_Delegate0 __Hotfix0_DivorceClick;

	private static __XLua_Gen_Delegate0 __Hotfix0_ContactClick;

	private static __XLua_Gen_Delegate0 __Hotfix0_FlowerClick;

	private static __XLua_Gen_Delegate0 __Hotfix0_FubenClick;

	private static __XLua_Gen_Delegate0 __Hotfix0_PlaySound;

	private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	public MarryCouplePanelDataView()
	{
		loveEventLabList = new List<UILabel>();
		__XLua_Gen_Delegate0 dotifix0_ctor = _c__Hotfix0_ctor;
		if (dotifix0_ctor != null)
		{
			dotifix0_ctor.Invoke(this);
		}
	}

	private void Awake()
	{
		__XLua_Gen_Delegate0 awake = __Hotfix0_Awake;
		if (awake != null)
		{
			awake.Invoke(this);
			return;
		}
		// Listeners are registered before Reset so the panel can react to messages sent once it is
		// awake, and Reset hides both roots until Init decides which to show.
		AddUIListeners();
		AddListeners();
		Reset();
	}

	private void OnDestroy()
	{
		__XLua_Gen_Delegate0 dotifix0_OnDestroy = __Hotfix0_OnDestroy;
		if (dotifix0_OnDestroy != null)
		{
			dotifix0_OnDestroy.Invoke(this);
		}
		else
		{
			RemoveListeners();
		}
	}

	private void Start()
	{
		__XLua_Gen_Delegate0 dotifix0_Start = __Hotfix0_Start;
		if (dotifix0_Start != null)
		{
			dotifix0_Start.Invoke(this);
			return;
		}
		// Pooled 3D models are made here rather than in Awake, so a player-info reply handled
		// before Start finds null models and skips loading them.
		ui3DHusbandModel = UI3DModelMgr.Pool(husbandModel_go);
		ui3DHusbandModel.SetRotateStatus(false);
		ui3DWifeModel = UI3DModelMgr.Pool(wifeModel_go);
		ui3DWifeModel.SetRotateStatus(false);
		LoadEffect();
	}

	private void Reset()
	{
		__XLua_Gen_Delegate0 dotifix0_Reset = __Hotfix0_Reset;
		if (dotifix0_Reset != null)
		{
			dotifix0_Reset.Invoke(this);
			return;
		}
		loveDates.gameObject.SetActive(false);
		// Both online markers start hidden; only cResInfoPlayer shows the mate's marker, and only
		// when the online state is 0.
		GameObjectExpand.AFHide(husbandOnline_go);
		GameObjectExpand.AFHide(wifeOnline_go);
		loveEvent_lbl.text = "";
		condition_lbl.text = "";
		time_lbl.text = "";
		husbandNickName_lbl.text = "";
		husbandName_lbl.text = "";
		wifeNickName_lbl.text = "";
		wifeName_lbl.text = "";
		GameObjectExpand.AFHide(nullCouple_go);
		GameObjectExpand.AFHide(couple_go);
	}

	public override void Init(object param)
	{
		__XLua_Gen_Delegate5 dotifix0_Init = __Hotfix0_Init;
		if (dotifix0_Init != null)
		{
			dotifix0_Init.Invoke(this, param);
		}
		else
		{
			// Opening the panel only chooses between the couple and no-couple views; the detailed
			// data comes later through the message listeners.
			ShowMarriageData();
		}
	}

	private void AddUIListeners()
	{
		__XLua_Gen_Delegate0 dotifix0_AddUIListeners = __Hotfix0_AddUIListeners;
		if (dotifix0_AddUIListeners != null)
		{
			dotifix0_AddUIListeners.Invoke(this);
		}
	}

	private void AddListeners()
	{
		__XLua_Gen_Delegate0 dotifix0_AddListeners = __Hotfix0_AddListeners;
		if (dotifix0_AddListeners != null)
		{
			dotifix0_AddListeners.Invoke(this);
			return;
		}
		MsgDispatch.AddListener("MarrySystemLogic_UPDATE_MARRIAGE_DATA", UpdateMarriageData);
		MsgDispatch.AddListener("MarrySystemLogic_SET_MARRIAGE_STATUS", UpdateMarriageStatus);
		// Message 118 carries the player-info replies that cResInfoPlayer filters by reqRoleID.
		MsgDispatch.AddListener(118, cResInfoPlayer);
	}

	private void RemoveListeners()
	{
		__XLua_Gen_Delegate0 dotifix0_RemoveListeners = __Hotfix0_RemoveListeners;
		if (dotifix0_RemoveListeners != null)
		{
			dotifix0_RemoveListeners.Invoke(this);
			return;
		}
		// Removal mirrors AddListeners exactly, with the same keys and handlers, so a destroyed
		// panel receives no further callbacks.
		MsgDispatch.RemoveListener("MarrySystemLogic_UPDATE_MARRIAGE_DATA", UpdateMarriageData);
		MsgDispatch.RemoveListener("MarrySystemLogic_SET_MARRIAGE_STATUS", UpdateMarriageStatus);
		MsgDispatch.RemoveListener(118, cResInfoPlayer);
	}

	private void LoadEffect()
	{
		__XLua_Gen_Delegate0 dotifix0_LoadEffect = __Hotfix0_LoadEffect;
		if (dotifix0_LoadEffect != null)
		{
			dotifix0_LoadEffect.Invoke(this);
		}
		else
		{
			Global.LoadEffect("zhenghun_huayu_effect", effect_spr, null, true);
			Global.LoadEffect("xunzhaojiayuan_effect", nullEffect_spr, null, true);
		}
	}

	private void InitLoveFunction()
	{
		__XLua_Gen_Delegate0 dotifix0_InitLoveFunction = __Hotfix0_InitLoveFunction;
		if (dotifix0_InitLoveFunction != null)
		{
			dotifix0_InitLoveFunction.Invoke(this);
			return;
		}
		// Stopping the previous run keeps two coroutines from writing into the same pooled labels
		// when marriage data arrives twice in quick succession.
		if (co != null)
		{
			StopCoroutine(co);
		}
		co = StartCoroutine(CreatItem());
	}

	/// <summary>
	/// Returns the enumerator from a Lua delegate when one is assigned, otherwise the C# routine,
	/// so StartCoroutine runs whichever was chosen.
	/// </summary>
	private IEnumerator CreatItem()
	{
		__XLua_Gen_Delegate11 dotifix0_CreatItem = __Hotfix0_CreatItem;
		if (dotifix0_CreatItem != null)
		{
			return dotifix0_CreatItem.Invoke(this);
		}
		return CreatItemRoutine();
	}

	private IEnumerator CreatItemRoutine()
	{
		// Rows follow the enumeration order of love_value_addDBDict.Values, and a copy is taken so
		// the loop indexes a stable list.
		List<love_value_addDB> valueList = new List<love_value_addDB>(JsonDB.love_value_addDBDict.Values);
		for (int i = 0; i < valueList.Count; i++)
		{
			love_value_addDB value = valueList[i];
			// Reuses existing labels by index and clones a new one only past the pool's end; for
			// example, with 2 pooled labels and 4 entries, entries 0 and 1 reuse labels and
			// entries 2 and 3 add new ones.
			if (i >= loveEventLabList.Count)
			{
				UILabel obj = Global.AddWidget<UILabel>(attriGrid.transform, loveEvent_lbl.gameObject);
				loveEventLabList.Add(obj);
			}
			else
			{
				GameObjectExpand.AFShow(loveEventLabList[i].gameObject);
			}
			if (loveNum < value._min)
			{

				if (value._min / 1000 <= 0)
				{
                    loveEventLabList[i].text = StringHelper.BuildString("[DECEB4]", Global.GetTip("F_S_P_11"),value._min);

                }
				else
				{
					loveEventLabList[i].text = StringHelper.BuildString("[DECEB4]", Global.GetTip("F_S_P_11"), value._min);
                }
			}
			else
			{
				loveEventLabList[i].text = StringHelper.BuildString("[DECEB4]", Global.GetTip("F_S_P_11"), value._min);
			}

			string str = "";
			// The colour tag is passed as the format argument of _client_ring_add: unreached
			// thresholds (loveNum below _min) get [DECEB4] and reached ones get [078707].
			if (loveNum < value._min)
			{
				str = string.Format(value._client_ring_add, "[DECEB4]");
			}
			else
			{
				str = string.Format(value._client_ring_add, "[078707]");
			}
			loveEventLabList[i].transform.GetChild(0).transform.GetComponent<UILabel>().text = StringHelper.BuildString("[DECEB4]", str);
			// Greys the whole row when the threshold is not yet reached; for example, loveNum 300
			// against _min 500 greys the row, while _min 200 leaves it normal.
			Global.SetGreyRecursively(loveEventLabList[i].gameObject, loveNum < value._min);
			// Repositions after every row and then waits the cached delay, so rows appear one at a
			// time and the grid stays laid out as it grows.
			attriGrid.Reposition();
			yield return WaitForSecondsCache.WaitForSeconds_01;
		}
		// Hides pooled labels left over from an earlier, longer list; for example, 5 pooled labels
		// and 3 entries hide indices 3 and 4.
		int k = valueList.Count;
		while (k < loveEventLabList.Count)
		{
			GameObjectExpand.AFHide(loveEventLabList[k].gameObject);
			k++;
		}
	}

	private void UpdateMarriageData(object cmd)
	{
		__XLua_Gen_Delegate5 dotifix0_UpdateMarriageData = __Hotfix0_UpdateMarriageData;
		if (dotifix0_UpdateMarriageData != null)
		{
			dotifix0_UpdateMarriageData.Invoke(this, cmd);
			return;
		}
		// Any payload that is not an S_C_MarriagePanel is ignored, and the previous data stays
		// shown.
		S_C_MarriagePanel S_C_MarriagePanel = cmd as S_C_MarriagePanel;
		if (S_C_MarriagePanel != null)
		{
			this.S_C_MarriagePanel = S_C_MarriagePanel;
			// The parsed target id is stored before the info request goes out, so cResInfoPlayer
			// can match the reply to this request.
			reqRoleID = StringExpand.AFToInt64(S_C_MarriagePanel.strTargetRoleId, 0L);
			Global.mInterClient.InfoPlayer(StringExpand.AFToInt64(S_C_MarriagePanel.strTargetRoleId, 0L), "");
			long nMarryDay = (long)S_C_MarriagePanel.nMarryDay;
			// A marry time of 0 means no date to show, so the day counter is hidden and a fixed
			// tip replaces the date.
			if (nMarryDay == 0L)
			{
				loveDates.gameObject.SetActive(false);
				time_lbl.text = Global.GetTip("M_C_P_D_11514");
			}
			else
			{
				loveDates.gameObject.SetActive(true);
				// Converts the stored time with the 1970-based helper, then counts whole days up
				// to local now; for example, a date 10 days and 5 hours ago gives 10.
				DateTime dateTimeFrom1970Ticks = TimeFormatHelper.GetDateTimeFrom1970Ticks(nMarryDay);
				string marryDate = dateTimeFrom1970Ticks.ToString("yyyy-MM-dd");
				TimeSpan timeSpan = DateTime.Now - dateTimeFrom1970Ticks;
				int days = timeSpan.Days;
				string daysText = days.ToString();
				loveDates.text = Global.GetTip("M_C_P_D_11515", daysText);
				time_lbl.text = marryDate;
			}
			loveNum = S_C_MarriagePanel.nLoveValue;
			loveValue_lbl.text = Global.GetTip("M_C_P_D_11516", S_C_MarriagePanel.nLoveValue);
			myRingLevel_lbl.text = Global.GetTip("M_C_P_D_11517", "[E58B11]", S_C_MarriagePanel.nMyRingLevel);
			coupleRingLevel_lbl.text = Global.GetTip("M_C_P_D_11518", "[E58B11]", S_C_MarriagePanel.nMateRingLevel);
			CreateRingItem(S_C_MarriagePanel.nWingId);
			// Restarts the threshold list, which needs loveNum to be set first, as the line just
			// above does.
			InitLoveFunction();
		}
	}

	private void UpdateMarriageStatus(object cmd)
	{
		__XLua_Gen_Delegate5 dotifix0_UpdateMarriageStatus = __Hotfix0_UpdateMarriageStatus;
		if (dotifix0_UpdateMarriageStatus != null)
		{
			dotifix0_UpdateMarriageStatus.Invoke(this, cmd);
			return;
		}
		ShowMarriageData();
	}

	private void cResInfoPlayer(object param)
	{
		__XLua_Gen_Delegate5 dotifix0_cResInfoPlayer = __Hotfix0_cResInfoPlayer;
		if (dotifix0_cResInfoPlayer != null)
		{
			dotifix0_cResInfoPlayer.Invoke(this, param);
			return;
		}
		// Replies that are not a Dictionary<object, object> are dropped.
		Dictionary<object, object> dictionary = param as Dictionary<object, object>;
		if (dictionary == null)
		{
			return;
		}
		InterMsg.InterGhost miniPlayer = Global.GetMiniPlayer((uint)dictionary["player_id"]);
		// Drops replies for other roles or players not found in the mini-player cache, so only the
		// mate requested in UpdateMarriageData fills the panel.
		if (reqRoleID != (long)dictionary["role_id"] || miniPlayer == null)
		{
			return;
		}
		coupleInterGhost = miniPlayer;
		InterMsg.InterCharacter mMainCharacter = Global.mInterClient.mMainCharacter;
		// Mate gender value 200 puts the main character in the wife slot and the mate in the
		// husband slot; value 201 does the reverse, and any other value leaves the slots
		// unchanged.
		if (miniPlayer.mGhostGender == 200)
		{
			ShowMainUserModel(ui3DWifeModel, wifeModel_go);
			string colorTxt = Global.GetTip("M_C_P_D_11519", StringHelper.GetShortName(miniPlayer.mName));
			wifeNickName_lbl.text = StringHelper.BuildString(ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.yellow_light_7, true), colorTxt, "[-]");
			wifeName_lbl.text = StringHelper.GetShortName(mMainCharacter.mName);
			countryIconWife_spr.spriteName = Global.GetCountryIconName(mMainCharacter.mNation);
			wifePower_lbl.text = mMainCharacter.mAllce + "";
			ShowTitleData(mMainCharacter.mUsedTitles[0], wifeTitle_tex, wifeTitleName_lbl);
			ShowCoupleModel(ui3DHusbandModel, husbandModel_go);
			string colorTxt1 = Global.GetTip("M_C_P_D_11519", StringHelper.GetShortName(mMainCharacter.mName));
			husbandNickName_lbl.text = StringHelper.BuildString(ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.yellow_light_7, true), colorTxt1, "[-]");
			husbandName_lbl.text = StringHelper.GetShortName(miniPlayer.mName);
			countryIconHusband_spr.spriteName = Global.GetCountryIconName(miniPlayer.mNation);
			husbandPower_lbl.text = miniPlayer.mAllce + "";
			ShowTitleData(miniPlayer.mUsedTitles[0], husbandTitle_tex, husbandTitleName_lbl);
			// Online state 0 shows the mate's online marker, and any other value hides it; this
			// reads the panel message stored by UpdateMarriageData.
			if (S_C_MarriagePanel.nMateOnlineState == 0)
			{
				GameObjectExpand.AFShow(husbandOnline_go);
			}
			else
			{
				GameObjectExpand.AFHide(husbandOnline_go);
			}
		}
		else if (miniPlayer.mGhostGender == 201)
		{
			ShowMainUserModel(ui3DHusbandModel, husbandModel_go);
			husbandNickName_lbl.text = Global.GetTip("M_C_P_D_11519", StringHelper.GetShortName(miniPlayer.mName));
			countryIconHusband_spr.spriteName = Global.GetCountryIconName(Global.mInterClient.mMainCharacter.mNation);
			husbandName_lbl.text = StringHelper.GetShortName(mMainCharacter.mName);
			husbandPower_lbl.text = mMainCharacter.mAllce + "";
			ShowTitleData(mMainCharacter.mUsedTitles[0], husbandTitle_tex, husbandTitleName_lbl);
			ShowCoupleModel(ui3DWifeModel, wifeModel_go);
			wifeNickName_lbl.text = Global.GetTip("M_C_P_D_11519", StringHelper.GetShortName(mMainCharacter.mName));
			wifeName_lbl.text = StringHelper.GetShortName(miniPlayer.mName);
			countryIconWife_spr.spriteName = Global.GetCountryIconName(miniPlayer.mNation);
			wifePower_lbl.text = miniPlayer.mAllce + "";
			ShowTitleData(miniPlayer.mUsedTitles[0], wifeTitle_tex, wifeTitleName_lbl);
			if (S_C_MarriagePanel.nMateOnlineState == 0)
			{
				GameObjectExpand.AFShow(wifeOnline_go);
			}
			else
			{
				GameObjectExpand.AFHide(wifeOnline_go);
			}
		}
	}

	private void ShowMarriageData()
	{
		__XLua_Gen_Delegate0 dotifix0_ShowMarriageData = __Hotfix0_ShowMarriageData;
		if (dotifix0_ShowMarriageData != null)
		{
			dotifix0_ShowMarriageData.Invoke(this);
			return;
		}
		// Only status 3 shows the couple view; every other status shows the no-couple view with
		// the requirement tip.
		if (Global.mInterClient.mMainCharacter.GetMarriageStatus() == 3)
		{
			GameObjectExpand.AFHide(nullCouple_go);
			GameObjectExpand.AFShow(couple_go);
			// Message 100 to marrySystem is sent with an empty payload each time the couple view
			// is chosen, including on every SET_MARRIAGE_STATUS message.
			Global.SendLuaMsg("marrySystem", 100, "");
		}
		else
		{
			GameObjectExpand.AFShow(nullCouple_go);
			GameObjectExpand.AFHide(couple_go);
			condition_lbl.text = Global.GetTip("TIP_MARRY_COUPLE_PREMISE");
		}
	}

	private void CreateRingItem(int itemID)
	{
		__XLua_Gen_Delegate4 dotifix0_CreateRingItem = __Hotfix0_CreateRingItem;
		if (dotifix0_CreateRingItem != null)
		{
			dotifix0_CreateRingItem.Invoke(this, itemID);
			return;
		}
		UtilItemParam utilItemParam = new UtilItemParam();
		utilItemParam.mParent = ring_tf;
		utilItemParam.mTypeID = itemID;
		// Spawns the ring item under ring_tf through the shared item factory each time marriage
		// data arrives.
		UIMsgReceive.instance.CreatPubItem(utilItemParam);
	}

	private void ShowTitleData(int titleID, UITexture titleTex, UILabel uILabel)
	{
		__XLua_Gen_Delegate392 dotifix0_ShowTitleData = __Hotfix0_ShowTitleData;
		if (dotifix0_ShowTitleData != null)
		{
			dotifix0_ShowTitleData.Invoke(this, titleID, titleTex, uILabel);
			return;
		}
		LoggerHelper.Info("称号id==" + titleID.ToString(), null, true);
		titleDB tDB = JsonDB.Get_titleDB(titleID);
		if (tDB == null)
		{
			LoggerHelper.Debug("MarryWeddingNotifyPanelData.ShowTitleData，称号表key找不到，titleID:" + titleID.ToString(), null, false);
			return;
		}
		// A positive _ty_pic switches the texture to that picture id and shows the title text on
		// the label; otherwise the label is hidden and _t_id names the texture. For example,
		// _ty_pic 5 loads data_TitleTexturePath + "5".
		if (tDB._ty_pic > 0)
		{
			titleID = tDB._ty_pic;
			GameObjectExpand.AFShow(uILabel.gameObject);
			uILabel.text = tDB._t_title;
		}
		else
		{
			GameObjectExpand.AFHide(uILabel.gameObject);
			titleID = tDB._t_id;
		}
		UITextureParam uITextureParam = new UITextureParam(titleTex.gameObject);
		// The texture path is the title folder path with the chosen numeric id appended.
		uITextureParam.texturePath = AssetsManager.data_TitleTexturePath + titleID;
		uITextureParam.texture = titleTex;
		uITextureParam.isMakePixelPerfect = true;
		UITextureManager.Instance.LoadTexture(uITextureParam, true);
	}

	/// <summary>
	/// Builds the model from the main character's own job, gender and cloth, centred on the node's
	/// UISprite; a null model is skipped.
	/// </summary>
	private void ShowMainUserModel(UI3DModel ui3DModel, GameObject node)
	{
		__XLua_Gen_Delegate56 dotifix0_ShowMainUserModel = __Hotfix0_ShowMainUserModel;
		if (dotifix0_ShowMainUserModel != null)
		{
			dotifix0_ShowMainUserModel.Invoke(this, ui3DModel, node);
			return;
		}
		if (ui3DModel != null)
		{
			PlayerSculptParam playerSculptParam = new PlayerSculptParam();
			InterMsg.InterCharacter mMainCharacter = Global.mInterClient.mMainCharacter;
			playerSculptParam.job = mMainCharacter.mJob;
			playerSculptParam.gender = mMainCharacter.mGender;
			playerSculptParam.clothID = mMainCharacter.mCloth;
			playerSculptParam.systemUId = 1207;
			playerSculptParam.centerSprite = node.GetComponent<UISprite>();
			ui3DModel.LoadClothModel(playerSculptParam);
		}
	}

	private void ShowCoupleModel(UI3DModel ui3DModel, GameObject node)
	{
		__XLua_Gen_Delegate56 dotifix0_ShowCoupleModel = __Hotfix0_ShowCoupleModel;
		if (dotifix0_ShowCoupleModel != null)
		{
			dotifix0_ShowCoupleModel.Invoke(this, ui3DModel, node);
			return;
		}
		if (ui3DModel != null)
		{
			PlayerSculptParam playerSculptParam = new PlayerSculptParam();
			// Reads the cached mate data, so it must run after coupleInterGhost is set, which
			// cResInfoPlayer does before calling it.
			playerSculptParam.job = coupleInterGhost.mGhostJob;
			playerSculptParam.gender = coupleInterGhost.mGhostGender;
			playerSculptParam.clothID = coupleInterGhost.mCloth;
			playerSculptParam.systemUId = 1207;
			playerSculptParam.centerSprite = node.GetComponent<UISprite>();
			ui3DModel.LoadClothModel(playerSculptParam);
		}
	}

	public void HallClick()
	{
		__XLua_Gen_Delegate0 dotifix0_HallClick = __Hotfix0_HallClick;
		if (dotifix0_HallClick != null)
		{
			dotifix0_HallClick.Invoke(this);
		}
		else
		{
			SystemOpenUtil.OpenPanel(1208);
		}
	}

	public void GetLoveClick()
	{
		__XLua_Gen_Delegate0 dotifix0_GetLoveClick = __Hotfix0_GetLoveClick;
		if (dotifix0_GetLoveClick != null)
		{
			dotifix0_GetLoveClick.Invoke(this);
		}
		else
		{
			SystemOpenUtil.OpenPanel(1204, null);
		}
	}

	public void DivorceClick()
	{
		__XLua_Gen_Delegate0 dotifix0_DivorceClick = __Hotfix0_DivorceClick;
		if (dotifix0_DivorceClick != null)
		{
			dotifix0_DivorceClick.Invoke(this);
		}
		else
		{
			UIManager.GetInstance().Open("marrydivorcepanel");
		}
	}

	public void ContactClick()
	{
		__XLua_Gen_Delegate0 dotifix0_ContactClick = __Hotfix0_ContactClick;
		if (dotifix0_ContactClick != null)
		{
			dotifix0_ContactClick.Invoke(this);
		}
		else
		{
			if (coupleInterGhost == null)
			{
				return;
			}
			Dictionary<object, object> dictionary = new Dictionary<object, object>();
			object value;
			// The friend entry's "title" is used when the mate is in the friends list, and 0
			// otherwise.
			int title = (!Global.mInterClient.mMainCharacter.mFriends.TryGetValue(coupleInterGhost.roleID, out value)) ? 0 : ((int)(value as Dictionary<object, object>)["title"]);
			dictionary["title"] = title;
			dictionary["level"] = coupleInterGhost.mLevel;
			dictionary["name"] = coupleInterGhost.mName;
			dictionary["ullRoleID"] = coupleInterGhost.roleID;
			dictionary["headIconID"] = coupleInterGhost.GetAppearanceID(2200);
			dictionary["gender"] = coupleInterGhost.mGhostGender;
			dictionary["job"] = coupleInterGhost.mGhostJob;
			// The head background id is added only when the mate's system table has key 2000, so
			// the chat panel may receive the dictionary without it.
			if (coupleInterGhost.mPlayerSystem.ContainsKey(2000))
			{
				dictionary["head_bg_id"] = coupleInterGhost.mPlayerSystem[2000];
			}
			ChatMessage.OpenPrivatePanel(dictionary);
		}
	}

	public void FlowerClick()
	{
		__XLua_Gen_Delegate0 dotifix0_FlowerClick = __Hotfix0_FlowerClick;
		if (dotifix0_FlowerClick != null)
		{
			dotifix0_FlowerClick.Invoke(this);
		}
		else
		{
			if (coupleInterGhost == null)
			{
				return;
			}
			// Opens panel 1204 for the cached mate with rank -1, whereas GetLoveClick opens the
			// same panel with no parameter.
			Ranking3DDetailData.OpenParam openParam = new Ranking3DDetailData.OpenParam();
			openParam.type = 0;
			openParam.roleid = coupleInterGhost.roleID;
			openParam.playerName = coupleInterGhost.mName;
			openParam.rank = -1;
			SystemOpenUtil.OpenPanel(1204, openParam);
		}
	}

	public void FubenClick()
	{
		__XLua_Gen_Delegate0 dotifix0_FubenClick = __Hotfix0_FubenClick;
		if (dotifix0_FubenClick != null)
		{
			dotifix0_FubenClick.Invoke(this);
		}
		else
		{
			// The target panel id comes from the GOTO_CouplesFuBen global config, converted with 0
			// as the fallback argument.
			SystemOpenUtil.OpenPanel(StringExpand.AFToInt(Global.GetGlobalConfig("GOTO_CouplesFuBen"), 0));
		}
	}

	public void PlaySound()
	{
		__XLua_Gen_Delegate0 dotifix0_PlaySound = __Hotfix0_PlaySound;
		if (dotifix0_PlaySound != null)
		{
			dotifix0_PlaySound.Invoke(this);
		}
		else
		{
			Global.OpenCloseSound();
		}
	}
}
