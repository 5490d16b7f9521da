/*
 * Drives a pop-up panel of actions on another player: it binds to a FriendAttributePanelData view,
 * fills it from a dictionary, and turns button messages into client requests. The constructor
 * subscribes every handler to MsgDispatch; "FriendAttributePanelData_Awake" must arrive first,
 * because each handler except Info_Player does nothing while m_data is null. GetData stores the
 * target's role id, name and relation code, then asks the client for player info. Info_Player
 * later refines the same view, but only for replies whose role_id matches the stored id. Most
 * actions hide the panel once their request is sent.
 */
using System.Collections;
using System.Collections.Generic;
using InterMsg;
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
	internal class FriendAttributePanelLogic
	{
		/// <summary>
		/// The view this logic drives; set once by Awake and used as the coroutine host.
		/// </summary>
		public FriendAttributePanelData m_data;
		/// <summary>
		/// Relation code from the "title" key: 0, 100, 50 and 20 have their own layouts, and the
		/// add-friend, enemy and blacklist buttons toggle against 100, 50 and 20.
		/// </summary>
		private int m_type;
		private long m_roleId;
		public string m_Name;
		/// <summary>
		/// Set only by GetData, from the optional "isNear" key; CloseIfNear hides the panel only
		/// when this is true.
		/// </summary>
		private bool m_IsNear;
		/// <summary>
		/// Empty unless the data carried "igId"; ReqDoubleMount_Button alerts instead of sending
		/// while it is empty.
		/// </summary>
		private string m_igId;
		/// <summary>
		/// Handle of the CheckIfOutLine loop, kept so a new GetData can stop the previous loop
		/// before starting another.
		/// </summary>
		private Coroutine mCheckCloseCor;
		/// <summary>
		/// The whole dictionary from the latest GetData, passed unchanged to the private chat
		/// panel.
		/// </summary>
		private Dictionary<object, object> mDataparam;

		public FriendAttributePanelLogic()
		{
			// Numeric message 118 is routed to Info_Player alongside the string-keyed panel and
			// button messages.
			MsgDispatch.AddListener("FriendAttributePanelData_Awake", Awake);
			MsgDispatch.AddListener("FriendAttributePanelData_OnDestroy", OnDestroy);
			MsgDispatch.AddListener("FriendAttributePanelData_GetData", GetData);
			MsgDispatch.AddListener("FriendAttributePanelData_ChaKan_Button", ChaKan_Button);
			MsgDispatch.AddListener("FriendAttributePanelData_SiLiao_Button", SiLiao_Button);
			MsgDispatch.AddListener("FriendAttributePanelData_ZuDui_Button", ZuDui_Button);
			MsgDispatch.AddListener("FriendAttributePanelData_AddFriend_Button", AddFriend_Button);
			MsgDispatch.AddListener("FriendAttributePanelData_DeleteEnemy_Button", DeleteEnemy_Button);
			MsgDispatch.AddListener("FriendAttributePanelData_AddBlackList_Button", AddBlackList_Button);
			MsgDispatch.AddListener("FriendAttributePanelData_QiuHun_Button", QiuHun_Button);
			MsgDispatch.AddListener("FriendAttributePanelData_Songhua_Button", Songhua_Button);
			MsgDispatch.AddListener("FriendAttributePanelData_KickGuild_Button", KickGuild_Button);
			MsgDispatch.AddListener("ReqDoubleMount_Button", ReqDoubleMount_Button);
			MsgDispatch.AddListener("ClosePanel", ClosePanel);
			MsgDispatch.AddListener("CloseIfNear", CloseIfNear);
			MsgDispatch.AddListener(118, Info_Player);
		}

		private void OnDestroy(object param)
		{
			// Listeners are removed only when a view was bound; without one, this returns and
			// every subscription stays in place.
			if (m_data == null)
			{
				return;
			}
			MsgDispatch.RemoveListener("FriendAttributePanelData_Awake", Awake);
			MsgDispatch.RemoveListener("FriendAttributePanelData_OnDestroy", OnDestroy);
			MsgDispatch.RemoveListener("FriendAttributePanelData_GetData", GetData);
			MsgDispatch.RemoveListener("FriendAttributePanelData_ChaKan_Button", ChaKan_Button);
			MsgDispatch.RemoveListener("FriendAttributePanelData_SiLiao_Button", SiLiao_Button);
			MsgDispatch.RemoveListener("FriendAttributePanelData_ZuDui_Button", ZuDui_Button);
			MsgDispatch.RemoveListener("FriendAttributePanelData_AddFriend_Button", AddFriend_Button);
			MsgDispatch.RemoveListener("FriendAttributePanelData_DeleteEnemy_Button", DeleteEnemy_Button);
			MsgDispatch.RemoveListener("FriendAttributePanelData_AddBlackList_Button", AddBlackList_Button);
			MsgDispatch.RemoveListener("FriendAttributePanelData_QiuHun_Button", QiuHun_Button);
			MsgDispatch.RemoveListener("FriendAttributePanelData_Songhua_Button", Songhua_Button);
			MsgDispatch.RemoveListener("FriendAttributePanelData_KickGuild_Button", KickGuild_Button);
			MsgDispatch.RemoveListener("ReqDoubleMount_Button", ReqDoubleMount_Button);
			MsgDispatch.RemoveListener("ClosePanel", ClosePanel);
			MsgDispatch.RemoveListener("CloseIfNear", CloseIfNear);
			MsgDispatch.RemoveListener(118, Info_Player);
		}

		private void Awake(object param)
		{
			// Only the first Awake binds a view; later Awake messages are ignored while m_data is
			// set.
			if (m_data == null)
			{
				m_data = (FriendAttributePanelData)param;
			}
		}

		private void GetData(object param)
		{
			if (m_data == null)
			{
				return;
			}
			if (mCheckCloseCor != null)
			{
				// Restarting the watcher means each open panel has only one offline check running.
				m_data.StopCoroutine(mCheckCloseCor);
			}
			mCheckCloseCor = m_data.StartCoroutine(CheckIfOutLine());
			m_IsNear = false;
			mDataparam = (Dictionary<object, object>)param;
			// "level", "name" and "title" are read with direct indexing and casts, so they must be
			// present with int, object and int values; the other keys are optional.
			Dictionary<object, object> dictionary = (Dictionary<object, object>)param;
			string tip = Global.GetTip("G_10437");
			m_data.mLevel.text = Global.GetTotalLevelString((int)dictionary["level"]).Replace(tip, "");
			m_Name = dictionary["name"].ToString();
			string shortName = StringHelper.GetShortName(m_Name);
			m_type = (int)dictionary["title"];
			if (dictionary.ContainsKey("isNear"))
			{
				m_IsNear = (bool)dictionary["isNear"];
			}
			// Without "ullRoleID" the role id becomes 0, and every later request and the
			// Info_Player match use that 0.
			if (dictionary.ContainsKey("ullRoleID"))
			{
				m_roleId = (long)dictionary["ullRoleID"];
			}
			else
			{
				m_roleId = 0L;
			}
			if (dictionary.ContainsKey("head_icon") && dictionary.ContainsKey("gender") && dictionary.ContainsKey("job"))
			{
				m_data.mTouXiang.spriteName = Global.GetPlayerHeadIconName((int)dictionary["head_icon"], (int)dictionary["gender"], (int)dictionary["job"]);
			}
			if (dictionary.ContainsKey("head_bg_id"))
			{
				m_data.mTouXiangBg.spriteName = Global.GetPlayerHeadIconBgName((int)dictionary["head_bg_id"]);
			}
			// The background is reset to its base height of 270 on every call, before the extra
			// button rows are added below.
			m_data.mBg.pivot = UIWidget.Pivot.Top;
			m_data.mBg.height = 270;
			switch (m_type)
			{
			// Code 0 shows the name in the first colour tag; 100, 50 and 20 use the second tag and
			// put a coloured relation label into the tip text. Any other code only clears the
			// relation label and leaves the name and button texts as they were.
			case 0:
				m_data.mName.text = StringHelper.BuildString("[FF0D07]", shortName);
				m_data.mRelation.text = ColorFormatHelper.GetDefaultColorHex() + Global.GetTip("F_A_P_L_10948");
				m_data.mfriend.text = Global.GetTip("F_add_friend");
				m_data.mEnemy.text = Global.GetTip("F_A_P_L_10949");
				m_data.BlackList.text = Global.GetTip("F_A_P_L_10950");
				break;
			case 100:
				m_data.mName.text = StringHelper.BuildString("[FFCC00]", shortName);
				m_data.mRelation.text = Global.GetTip("F_A_P_L_10951", ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.green_lihgt_6, false));
				m_data.mfriend.text = Global.GetTip("F_A_P_L_10952");
				m_data.mEnemy.text = Global.GetTip("F_A_P_L_10949");
				m_data.BlackList.text = Global.GetTip("F_A_P_L_10950");
				break;
			case 50:
				m_data.mName.text = StringHelper.BuildString("[FFCC00]", shortName);
				m_data.mRelation.text = Global.GetTip("F_A_P_L_10953", ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.red_light_4, false));
				m_data.mfriend.text = Global.GetTip("F_add_friend");
				m_data.mEnemy.text = Global.GetTip("F_A_P_L_10954");
				m_data.BlackList.text = Global.GetTip("F_A_P_L_10950");
				break;
			case 20:
				m_data.mName.text = StringHelper.BuildString("[FFCC00]", shortName);
				m_data.mRelation.text = Global.GetTip("F_A_P_L_10955", ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.red_light_4, false));
				m_data.mfriend.text = Global.GetTip("F_add_friend");
				m_data.mEnemy.text = Global.GetTip("F_A_P_L_10949");
				m_data.BlackList.text = Global.GetTip("F_A_P_L_10956");
				break;
			default:
				m_data.mRelation.text = "";
				break;
			}
			m_igId = "";
			if (dictionary.ContainsKey("igId"))
			{
				m_igId = dictionary["igId"].ToString();
			}
			// The double-mount button shows only when an igId was given and the ghost found under
			// the current map target's parameter has a double-mount appearance in slot 200; every
			// other path hides it.
			if (!string.IsNullOrEmpty(m_igId))
			{
				InterGhost ghost = null;
				if (Global.mInterClient.mMap.mGhosts.TryGetValue(DisplayMap.mTarget.mParam.ToString(), out ghost))
				{
					if (Global.IsDoubleMount(ghost.GetAppearanceID(200)))
					{
						m_data.mDoubleMount_Button.AFShow();
					}
					else
					{
						m_data.mDoubleMount_Button.AFHide();
					}
				}
				else
				{
					m_data.mDoubleMount_Button.AFHide();
				}
			}
			else
			{
				m_data.mDoubleMount_Button.AFHide();
			}
			// Counts the optional action buttons that are active. mTiChu_Button is shown or hidden
			// only further down, so this count uses its state from before this call.
			int rowCount = 0;
			if (m_data.mQiuHun_Button.activeSelf)
			{
				rowCount++;
			}
			if (m_data.mSongHua_Button.activeSelf)
			{
				rowCount++;
			}
			if (m_data.mTiChu_Button.activeSelf)
			{
				rowCount++;
			}
			if (m_data.mDoubleMount_Button.activeSelf)
			{
				rowCount++;
			}
			// Buttons sit two per row, so (rowCount + 1) / 2 rounds up. For example, 3 active
			// buttons give 2 rows, and 270 + 92 = 362.
			m_data.mBg.height += 46 * ((rowCount + 1) / 2);
			if (dictionary.ContainsKey("guildName"))
			{
				// A "guildName" key with a null value changes nothing, so the label and its
				// position keep their previous state. An empty name shows the default tip text.
				if (dictionary["guildName"] != null)
				{
					m_data.mGongHuiName.gameObject.SetActive(true);
					m_data.mMarryState.transform.AFSetY(85f);
					if (dictionary["guildName"].ToString() != null && dictionary["guildName"].ToString() != "")
					{
						m_data.mGongHuiName.text = StringHelper.GetShortName(dictionary["guildName"].ToString());
					}
					else
					{
						m_data.mGongHuiName.text = Global.GetTip("F_Z_S_P_3");
					}
				}
			}
			else if (dictionary.ContainsKey("isChat") && (bool)dictionary["isChat"])
			{
				m_data.mGongHuiName.gameObject.SetActive(false);
				m_data.mMarryState.transform.AFSetY(109f);
			}
			else
			{
				m_data.mGongHuiName.gameObject.SetActive(true);
				m_data.mGongHuiName.text = Global.GetTip("F_Z_S_P_3");
				m_data.mMarryState.transform.AFSetY(85f);
			}
			if (dictionary.ContainsKey("guild") && (bool)dictionary["guild"])
			{
				// The kick button shows only for a guild member, and only when the local
				// character's guild title allows kicking.
				m_data.mTiChu_Button.SetActive(hasPermission());
			}
			else
			{
				m_data.mTiChu_Button.AFHide();
			}
			m_data.mButtonGrid.repositionNow = true;
			int maxPerLine = m_data.mButtons.maxPerLine;
			// Asks the client for the target's details; Info_Player applies only replies carrying
			// this same role id.
			Global.mInterClient.InfoPlayer(m_roleId, m_Name);
		}

		private bool hasPermission()
		{
			// Returns false when there is no client or main character, and also when no title
			// record exists for the character's guild title.
			if (Global.mInterClient == null || Global.mInterClient.mMainCharacter == null)
			{
				return false;
			}
			GuildTitleDB guildTitleDB = JsonDB.Get_GuildTitleDB(Global.mInterClient.mMainCharacter.mGuildTitle);
			if (guildTitleDB != null && guildTitleDB._canKickGuild == 1)
			{
				return true;
			}
			return false;
		}

		private void ChaKan_Button(object param)
		{
			if (m_data == null)
			{
				return;
			}
			LoggerHelper.Debug("查看:" + m_Name);
			Ranking3DDetailData.OpenParam openParam = new Ranking3DDetailData.OpenParam();
			openParam.type = 0;
			openParam.roleid = m_roleId;
			openParam.playerName = m_Name;
			openParam.rank = -1;
			// Opens system panel 1233 with rank -1 and type 0. Songhua_Button sends the same
			// parameters to panel 1204.
			SystemOpenUtil.OpenPanel(1233, openParam);
			m_data.gameObject.AFHide();
		}

		private void SiLiao_Button(object param)
		{
			if (m_data == null)
			{
				return;
			}
			// The main chat panel is closed first, then the private chat opens with the stored
			// GetData dictionary.
			UIManager.GetInstance().Close("chatpanel");
			ChatMessage.OpenPrivatePanel(mDataparam);
			ClosePanel(null);
		}

		private void ZuDui_Button(object param)
		{
			if (m_data == null)
			{
				return;
			}
			Global.mInterClient.InviteGroup(m_roleId);
			m_data.gameObject.AFHide();
		}

		private void AddFriend_Button(object param)
		{
			if (m_data == null)
			{
				return;
			}
			// Toggles the relation: if the target already has this code (100 here), -1 is sent;
			// otherwise the code itself is sent. DeleteEnemy_Button uses 50 and
			// AddBlackList_Button uses 20 the same way.
			if (m_type == 100)
			{
				Global.mInterClient.FriendChange(m_roleId, -1);
			}
			else
			{
				Global.mInterClient.FriendChange(m_roleId, 100);
			}
			m_data.gameObject.AFHide();
		}

		private void DeleteEnemy_Button(object param)
		{
			if (m_data == null)
			{
				return;
			}
			if (m_type == 50)
			{
				Global.mInterClient.FriendChange(m_roleId, -1);
			}
			else
			{
				Global.mInterClient.FriendChange(m_roleId, 50);
			}
			m_data.gameObject.AFHide();
		}

		private void AddBlackList_Button(object param)
		{
			if (m_data == null)
			{
				return;
			}
			if (m_type == 20)
			{
				Global.mInterClient.FriendChange(m_roleId, -1);
			}
			else
			{
				Global.mInterClient.FriendChange(m_roleId, 20);
			}
			m_data.gameObject.AFHide();
		}

		private void QiuHun_Button(object param)
		{
			if (m_data == null)
			{
				return;
			}
			string globalConfig = Global.GetGlobalConfig("MARRIED_SET");
			// When the MARRIED_SET config is "1", only a target with friend code 100 can be
			// proposed to. Any other code shows an alert and leaves the panel open.
			if (!string.IsNullOrEmpty(globalConfig) && globalConfig == "1" && m_type != 100)
			{
				Global.Alert(Global.GetTip("MARRIED_NEED_FRIENDTIP"));
				return;
			}
			MarryProposeParam marryProposeParam = new MarryProposeParam();
			marryProposeParam.rollID = m_roleId;
			marryProposeParam.name = m_Name;
			UIManager.GetInstance().Open("marryproposepanel", marryProposeParam);
			m_data.gameObject.AFHide();
		}

		private void Songhua_Button(object param)
		{
			if (m_data == null)
			{
				return;
			}
			Ranking3DDetailData.OpenParam openParam = new Ranking3DDetailData.OpenParam();
			openParam.type = 0;
			openParam.roleid = m_roleId;
			openParam.playerName = m_Name;
			openParam.rank = -1;
			SystemOpenUtil.OpenPanel(1204, openParam);
			m_data.gameObject.AFHide();
		}

		private void KickGuild_Button(object param)
		{
			if (!(m_data == null))
			{
				TipParam tipParam = new TipParam();
				tipParam.Width = 468;
				tipParam.Height = 330;
				tipParam.TextPivot = UIWidget.Pivot.Center;
				tipParam.Title = Global.GetTip("A_U_G_P_L_10119");
				tipParam.Text = Global.GetTip("F_A_P_L_10958");
				tipParam.LButtonFont = Global.GetTip("C_cancel2");
				tipParam.RButtonFont = Global.GetTip("Sure_tip2");
				// Nothing is sent here; the kick runs only through KickGuild when the confirm
				// dialog's right button is pressed.
				tipParam.RCallBack = KickGuild;
				MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam);
			}
		}

		private void KickGuild()
		{
			try
			{
				ClosePanel(null);
				// Sends the target's new guild title as 0, with 200, in the local character's
				// guild, then refreshes the member list. Any exception is swallowed, and a throw
				// here skips the refresh.
				Global.mInterClient.ChangeGuildMemberTitle(Global.mInterClient.mMainCharacter.mGuildName, m_roleId, 0, 200);
				FreshGuildMember();
			}
			catch
			{
			}
		}

		private void FreshGuildMember()
		{
			try
			{
				// Requests the guild member list with 101; a failure is swallowed, so the list
				// simply stays as it was.
				Global.mInterClient.ListGuildMember(Global.mInterClient.mMainCharacter.mGuildName, 101);
			}
			catch
			{
			}
		}

		private void ReqDoubleMount_Button(object param)
		{
			if (!(m_data == null))
			{
				if (!string.IsNullOrEmpty(m_igId))
				{
					// The igId must be a key of the map's ghosts. The mount check itself uses the
					// ghost under the current map target, as in GetData, and sends nothing when
					// that lookup or the double-mount test fails.
					if (Global.mInterClient.mMap.mGhosts.ContainsKey(m_igId))
					{
						InterGhost ghost = null;
						if (Global.mInterClient.mMap.mGhosts.TryGetValue(DisplayMap.mTarget.mParam.ToString(), out ghost) && Global.IsDoubleMount(ghost.GetAppearanceID(200)))
						{
							Mount.Msg_C2S_Mount_Notify_Love msg_C2LTarget = new Mount.Msg_C2S_Mount_Notify_Love
							{
								strTargetRoleID = m_roleId.ToString()
							};
							// Sends the role id as a string in message 200 on the "mount" channel.
							Global.SendLuaMsg("mount", 200, msg_C2LTarget);
						}
					}
					else
					{
						Global.Alert(Global.GetTip("F_A_P_L_10959"));
					}
				}
				else
				{
					Global.Alert(Global.GetTip("F_A_P_L_10960"));
				}
				// Runs on every path that has a view, so the panel closes whether or not a request
				// was sent.
				ClosePanel(null);
			}
		}

		private void ClosePanel(object param)
		{
			if (!(m_data == null))
			{
				m_data.gameObject.AFHide();
				// Besides hiding the panel, this removes its extra UI layer; the other buttons
				// only hide it.
				UIManager.GetInstance().RemoveOtherPanelLayer(m_data.gameObject.gameObject);
			}
		}

		private void CloseIfNear(object param)
		{
			if (!(m_data == null) && m_IsNear)
			{
				m_data.gameObject.AFHide();
			}
		}

		private void Info_Player(object param)
		{
			if (!(param is Dictionary<object, object>))
			{
				return;
			}
			Dictionary<object, object> dictionary = param as Dictionary<object, object>;
			// Replies for any other role id are ignored, so the panel only changes for the player
			// it is showing.
			if (dictionary == null || !dictionary.ContainsKey("role_id") || m_roleId != (long)dictionary["role_id"])
			{
				return;
			}
			if (dictionary.ContainsKey("gender"))
			{
				// The propose button shows when there is no positive mate id, and the marriage
				// label uses the same test. With a mate id of 0 or less, both read as unmarried.
				if (!dictionary.ContainsKey("ullMateRoleId") || (long)dictionary["ullMateRoleId"] <= 0)
				{
					m_data.mQiuHun_Button.AFShow();
				}
				else
				{
					m_data.mQiuHun_Button.AFHide();
				}
				if (dictionary.ContainsKey("ullMateRoleId") && (long)dictionary["ullMateRoleId"] > 0)
				{
					m_data.mMarryState.text = Global.GetTip("F_A_P_L_10961");
				}
				else
				{
					m_data.mMarryState.text = Global.GetTip("F_A_P_L_10962");
				}
				int baseHeight = 270;
				int rowCount = 0;
				if (m_data.mQiuHun_Button.activeSelf)
				{
					rowCount++;
				}
				if (m_data.mSongHua_Button.activeSelf)
				{
					rowCount++;
				}
				if (m_data.mTiChu_Button.activeSelf)
				{
					rowCount++;
				}
				if (m_data.mDoubleMount_Button.activeSelf)
				{
					rowCount++;
				}
				// The height is rebuilt from the base of 270, not added to, so repeated replies do
				// not pile up. mTiChu_Button is set by now, so this count includes it.
				m_data.mBg.height = baseHeight + 46 * ((rowCount + 1) / 2);
				m_data.mButtonGrid.repositionNow = true;
				if (dictionary.ContainsKey("head_icon_id") && dictionary.ContainsKey("job"))
				{
					// Unlike GetData, the reply uses the keys "head_icon_id" and
					// "head_background_id", and "gender" is needed here through the enclosing
					// check.
					m_data.mTouXiang.spriteName = Global.GetPlayerHeadIconName((int)dictionary["head_icon_id"], (int)dictionary["gender"], (int)dictionary["job"]);
				}
			}
			if (dictionary.ContainsKey("head_background_id"))
			{
				m_data.mTouXiangBg.spriteName = Global.GetPlayerHeadIconBgName((int)dictionary["head_background_id"]);
			}
			if (dictionary.ContainsKey("level"))
			{
				string tip = Global.GetTip("G_10437");
				m_data.mLevel.text = Global.GetTotalLevelString((int)dictionary["level"]).Replace(tip, "");
			}
		}

		private IEnumerator CheckIfOutLine()
		{
			while (true)
			{
				// Checks once per real second, so game time scale does not affect it. When the
				// client is gone, the panel hides and the loop ends; otherwise it runs until
				// GetData stops it.
				yield return new WaitForSecondsRealtime(1f);
				if (Global.mInterClient == null)
				{
					m_data.gameObject.AFHide();
					yield break;
				}
			}
		}
	}
}
