/*
 * Fills a guild information panel from a server reply and sends the player on to other panels and
 * dialogs from its buttons. Awake hides the flag icon, takes a pooled 3D model and wires click
 * handlers and dispatcher listeners. It then sets the donate red dot, requests guild info and
 * shows the fund. The "Guild_OpenInfo" reply lands in Result_GuildInfo, which stores info and
 * domainDB; OnClickName and FlyClick read both later, so they rely on that reply having arrived.
 * OnDestroy removes the same five dispatcher listeners that Awake added.
 */
using System;
using System.Collections.Generic;
using CommonSpace;
using DataLibrary;
using guildpack;
using AllaNor;

public class GuildInfoPanelView : UnityEngine.MonoBehaviour
{
	public UILabel title_lbl;
	public UISprite icon_spr;
	public UILabel tip_lbl;

	public UnityEngine.GameObject name_go;
	public UILabel name_lbl;
	public UILabel guildId_lbl;

	public UnityEngine.GameObject guild_go;
	public UILabel guildName_lbl;

	public UnityEngine.GameObject up_go;
	public UnityEngine.GameObject upRp_go;
	public UILabel lv_lbl;

	public UnityEngine.GameObject fly_go;
	public UnityEngine.GameObject flyRp_go;
	public UILabel manor_lbl;

	public UnityEngine.GameObject donate_go;
	public UnityEngine.GameObject donateRp_go;
	public UILabel fund_lbl;
	public UILabel price_lbl;
	public UILabel mamber_lbl;

	public UnityEngine.GameObject bonus_go;
	public UILabel bonus_lbl;

	public UnityEngine.GameObject edit_go;
	public UILabel notic_lbl;

	public UILabel bossName_lbl;
	public UnityEngine.Transform model_tf;

	/// <summary>
	/// Taken from the pool in Awake and set to rotate; ShowModel loads clothing into it only when
	/// both it and the admin facade are non-null.
	/// </summary>
	UI3DModel ui3DModel;

	string mUnionName;
	GuildMember leaderMember;
	GuildMember secLeaderMember1;
	GuildMember secLeaderMember2;
	Guild_levelDB DB;
    GuildDomainWarCfgDB domainDB;
	donatePupupView donateView;
	/// <summary>
	/// Last guild info reply; it stays null until Result_GuildInfo runs.
	/// </summary>
	S_C_GuildInfo info;

	void OnClickDonateBtn()
	{
		// A cached popup is reused by moving it back to y 0; otherwise the popup opens under this
		// transform and the callback caches its view for later clicks.
		if (donateView != null)
		{
			donateView.transform.AFSetY(0);
		}
		else
		{
			UIManager.GetInstance().Open("donatepupup", 2, 0, transform, (UnityEngine.GameObject go, object param) =>
			{
				donateView = go.GetComponent<donatePupupView>();
			});
		}
	}

	void FRESH_RED_POINT(object param = null)
	{
		// The default parameter lets Awake call this directly while the dispatcher passes its
		// payload.
		donateRp_go.SetActive(RedPointTipsData.HasRedPoint(1133));
	}

	void Result_GuildInfo(object param)
	{
		info = param as S_C_GuildInfo;
		// Looked up before sDomain is checked; domainDB._name is read only below and in FlyClick,
		// both behind a non-empty sDomain check.
		domainDB = JsonDB.Get_GuildDomainWarCfgDB(info.sDomain);

		tip_lbl.text = info.nGuildFlag;
		name_lbl.text = StringHelper.GetShortName(info.sGuildName);
		guildId_lbl.text = info.sGuildID.ToString();
		guildName_lbl.text = StringHelper.GetShortName(info.nAdminName);
		lv_lbl.text = info.nGuildLevel.ToString();

		string maxStr = info.nMemberNum.ToString();
		// At or above the cap, the count is wrapped in a red colour tag closed by "[-]". For
		// example, 30 of 30 shows a red "30/30", while 29 of 30 stays plain.
		if (info.nMemberNum >= info.nMemberMaxNum)
		{
			maxStr = StringHelper.BuildString(ColorFormatHelper.GetUIColorStr(UtilUIColor.Red, true), maxStr, "[-]");
		}
		mamber_lbl.text = StringHelper.BuildString(maxStr, "/", info.nMemberMaxNum);

		DB = JsonDB.Get_Guild_levelDB(info.nGuildLevel);
		// The icon was hidden in Awake and is shown only when a level row exists, so a missing row
		// keeps the flag hidden.
		if (DB != null)
		{
			icon_spr.spriteName = DB._flag;
			icon_spr.gameObject.AFShow();
		}
		bossName_lbl.text = StringHelper.GetShortName(info.nAdminName);
		bonus_lbl.text = Global.GetTip("G_P_T" ,info.nBonus);
		price_lbl.text = Global.GetTip("G_P_T", info.nMaintainMoney);

		ShowModel(info.AdminInfo);

		if (string.IsNullOrEmpty(info.sGuildNotice))
		{
			notic_lbl.text = Global.GetTip("TIP_UNION_DEFAULT_NOTICE");
		}
		else
		{
			notic_lbl.text = info.sGuildNotice;
		}

        if (string.IsNullOrEmpty(info.sDomain))
        {
			manor_lbl.text = Global.GetTip("P&G_I_P&4");
        }
        else
        {
			manor_lbl.text = domainDB._name;
        }
    }

    void GameMoneyChange(object param = null)
    {
		// The guild fund comes from the main character's mGangMoney and is reformatted at Awake
		// and on message 175.
		fund_lbl.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mGangMoney);
	}

	void GetmUnionMember(object param = null)
	{
		// If the guild is not in the list, the method returns and the three member fields keep
		// their earlier values.
		if (!Global.mInterClient.mGuildList.TryGetValue(mUnionName, out InterMsg.InterGuild unionInfo))
		{
			LoggerHelper.Debug("UnionInfoData.GetmUnionMember，协议数据没有找到，mUnionName:" + mUnionName);
			return;
		}
		// These are cleared so that members from an earlier call cannot survive a rebuild.
		leaderMember = null;
		secLeaderMember1 = null;
		secLeaderMember2 = null;
		foreach (Dictionary<object, object> info in unionInfo.mRealMembers.Values)
		{
			GuildMember member = new GuildMember();
			// A missing key throws. The direct casts unbox and need that exact boxed type, while
			// Convert.ToInt16 accepts any convertible number.
			member.mRoldId = (long)info["rollid"];
			member.mName = (string)info["nick_name"];
			member.mShortName = StringHelper.GetShortName((string)info["nick_name"]);
			member.mTitle = Convert.ToInt16(info["title"]);
			member.mOnline = Convert.ToInt16(info["online"]);
			member.mSex = Convert.ToInt16(info["gender"]);
			member.mJob = Convert.ToInt16(info["job"]);
			member.mLevel = Convert.ToInt16(info["level"]);
			member.mLastTime = (int)info["lasttime"];
			member.mHeadId = (int)info["headIconID"];
			member.mHeadBgId = (int)info["frameID"];
			member.mHistoryDonation = (int)info["historyDonation"];
			member.weekDonation = (int)info["weekDonation"];
			member.surplusDonation = (int)info["surplusDonation"];
			member.mPower = (long)info["power"];
			member.mNation = (int)info["nation"];
			member.mJoinTime = (int)info["joinTime"];

			// Facades are keyed by nick name. With no entry, mFacade is left unset; a value of
			// another type becomes null through the as cast.
			if (unionInfo.mFacades.TryGetValue((string)info["nick_name"], out object facadeInfo))
			{
				member.mFacade = facadeInfo as Dictionary<string, int>;
			}

			// With several title 213 members, the last one wins. Title 212 fills secLeaderMember1
			// first and then secLeaderMember2, so a third 212 overwrites secLeaderMember2.
			if (member.mTitle == 213)
			{
				leaderMember = member;
			}
			else if (member.mTitle == 212)
			{
				if (secLeaderMember1 == null)
				{
					secLeaderMember1 = member;
				}
				else
				{
					secLeaderMember2 = member;
				}
			}
		}

		// OnItemSelect acts only on null, so panel 1077 opens just when no title 213 member was
		// found.
		OnItemSelect(leaderMember);
	}

	void Result_flag(object param)
	{
		S_C_ChangeGuildFlagResult msgrecv = param as S_C_ChangeGuildFlagResult;

		tip_lbl.text = msgrecv.sFlag;
		Global.Alert(Global.GetTip("C_F_S"));
	}

	bool hasPermission()
	{
		var data = JsonDB.Get_GuildTitleDB(Global.mInterClient.mMainCharacter.mGuildTitle);
		// A missing title row counts as no permission; only a row with _editNotice equal to 1
		// grants it.
		if (null != data && data._editNotice == 1)
			return true;
		return false;
	}

    void OnItemSelect(GuildMember unionMemberInfo)
    {
        if (unionMemberInfo == null)
        {
            SystemOpenUtil.OpenPanel(1077);
        }
    }

    void ShowModel(PlayerFacadeInfo adminInfo)
    {
        // A null model or null admin facade skips loading and leaves the model as it was.
        if (ui3DModel != null && adminInfo != null)
        {
            PlayerSculptParam param = new PlayerSculptParam();
            param.systemUId = 1058;
            param.clothID = adminInfo.nCloth;
            param.lWeaponID = adminInfo.nWeapon;
            param.wingID = adminInfo.nWing;
            param.job = adminInfo.nJob;
            param.gender = adminInfo.nGender;

            param.centerSprite = model_tf.GetComponent<UISprite>();
            ui3DModel.LoadClothModel(param);
        }
    }

    void OnClickName()
	{
		TipParam tipparam = new TipParam();
		tipparam.Title = name_lbl.text;
		// This reads info and info.AdminInfo, so it needs the guild info reply to have arrived.
		tipparam.Text = Global.GetTip("G_INFO_T", StringHelper.GetShortName(info.nAdminName) ,info.AdminInfo.strRoleID, StringHelper.GetShortName(info.sGuildName));
		tipparam.TextPivot = UIWidget.Pivot.Center;
		tipparam.TextAlignment = NGUIText.Alignment.Left;
		tipparam.TextOverFlow = UILabel.Overflow.ResizeFreely;
		tipparam.isOneButton = true;
		tipparam.MButtonFont = Global.GetTip("Sure_tip2");
		MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipparam);
	}

	void OnClickOfficeHelp()
	{
		Global.ShowHelp(225);
	}

	void OnClickBonus()
	{
		Global.ShowHelp(226);
	}

	void OnClickFlag()
	{
		// Level and flag are passed as one string joined by "|", such as "5|flag text".
		UIManager.GetInstance().Open("guildflag", StringHelper.BuildString(lv_lbl.text, "|", tip_lbl.text));
	}

	void OnClickNotic()
	{
		if (hasPermission())
		{
			UIManager.GetInstance().Open("unioneditnotice");
		}
		else
		{
			Global.Alert(Global.GetTip("mT_L_11047"));
		}
	}

	public void OnClickOut()
	{
		TipParam tipparam = new TipParam();
		tipparam.Title = Global.GetTip("G_O_T");
		tipparam.Text = Global.GetTip("G_O_TIP", "XXX");
		tipparam.TextPivot = UIWidget.Pivot.TopLeft;
		tipparam.RCallBack = delegate ()
		{
			Global.Alert("确认踢人");
		};
		MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipparam);
	}

	public void OnClickApplySet()
	{

	}

	void OnClickEvent()
	{
		TipParam param = new TipParam();
		param.Width = 701;
		param.Height = 501;
		param.TextPivot = UIWidget.Pivot.TopLeft;
		param.Title = Global.GetTip("G_EVENT_T");
		string content = "";
		param.Text = content;
		param.mIsNoButton = true;
		MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param);
	}

	void Awake()
	{
		icon_spr.gameObject.AFHide();

        // The model is pooled here, before any reply can reach ShowModel.
        ui3DModel = UI3DModelMgr.Pool(model_tf.gameObject);
        ui3DModel.SetRotateStatus(true);

        // Listeners are registered before Send_GuildInfo below, so the reply has a handler
        // waiting.
        AddUIListeners();
		AddListeners();

		FRESH_RED_POINT();
		ModelManager.Instance.Get<GuildSystemViewData>().Send_GuildInfo();
		GameMoneyChange();
	}

	void OnDestroy()
	{
		// Only dispatcher listeners need removing; the click handlers live on this panel's own
		// child objects.
		RemoveListeners();
	}

	void AddUIListeners()
	{
		UIEventListener.Get(name_go).onClick = this.NameClick;
		UIEventListener.Get(guild_go).onClick = this.GuildClick;
		UIEventListener.Get(up_go).onClick = this.UpClick;
		UIEventListener.Get(fly_go).onClick = this.FlyClick;
		UIEventListener.Get(donate_go).onClick = this.DonateClick;
		UIEventListener.Get(bonus_go).onClick = this.BonusClick;
		UIEventListener.Get(edit_go).onClick = this.EditClick;
		UIEventListener.Get(icon_spr.gameObject).onClick = this.FlagClick;
	}

	void AddListeners()
	{
		MsgDispatch.AddListener(789, GetmUnionMember);
		MsgDispatch.AddListener("Guild_OpenInfo", Result_GuildInfo);
		MsgDispatch.AddListener("Guild_ChangeFlag", Result_flag);
		MsgDispatch.AddListener(175, GameMoneyChange);
		MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, FRESH_RED_POINT);
	}

	void RemoveListeners()
	{
		MsgDispatch.RemoveListener(789, GetmUnionMember);
		MsgDispatch.RemoveListener("Guild_OpenInfo", Result_GuildInfo);
		MsgDispatch.RemoveListener("Guild_ChangeFlag", Result_flag);
		MsgDispatch.RemoveListener(175, GameMoneyChange);
		MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, FRESH_RED_POINT);
	}

	public void FlagClick(UnityEngine.GameObject go)
	{
		// Changing the flag needs _canChgGuildFlag equal to 1 on the player's title row; otherwise
		// the player gets an alert and no sound plays.
		if (JsonDB.Get_GuildTitleDB(Global.mInterClient.mMainCharacter.mGuildTitle)._canChgGuildFlag != 1)
		{
			Global.Alert(Global.GetTip("mT_L_11047"));
			return;
		}
		OnClickFlag();
		PlaySound();
	}

	public void NameClick(UnityEngine.GameObject go)
	{
		OnClickName();
		PlaySound();
	}

	public void GuildClick(UnityEngine.GameObject go)
	{
		PlaySound();
		OnClickOfficeHelp();
	}

	public void UpClick(UnityEngine.GameObject go)
	{
		PlaySound();
		SystemOpenUtil.OpenPanel(105801);
	}

	public void FlyClick(UnityEngine.GameObject go)
	{
		PlaySound();

        // With no domain, an alert replaces the dialog. Otherwise the right button sends a fly
        // request for sDomain and closes all UI.
        if (string.IsNullOrEmpty(info.sDomain))
        {
			Global.Alert(Global.GetTip("N_F_T"));
			return;
        }

        TipParam tipparam = new TipParam();
		tipparam.Text = Global.GetTip("S_F_C_T", domainDB._name);
		tipparam.TextPivot = UIWidget.Pivot.Center;
		tipparam.RButtonFont = Global.GetTip("Npc_M_teleporter");
		tipparam.MButtonFont = Global.GetTip("Sure_tip2");
		tipparam.RCallBack = delegate ()
		{
			ModelManager.Instance.Get<BangPaiDuiZhanViewData>().Send_FlyDomain(info.sDomain);
			UIManager.GetInstance().CloseAll("");
		};
		MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipparam);
	}

	public void DonateClick(UnityEngine.GameObject go)
	{
		PlaySound();
		SystemOpenUtil.OpenPanel(1133);
	}

	public void BonusClick(UnityEngine.GameObject go)
	{
		PlaySound();
		OnClickBonus();
	}

	public void EditClick(UnityEngine.GameObject go)
	{
		PlaySound();
		OnClickNotic();
	}

	/// <summary>
	/// Every click handler here plays this shared open/close sound.
	/// </summary>
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
