/*
 * Fills one row of the marriage hall list from a SeekingInfo record and handles that row's
 * buttons. SetData clears the row with Reset, copies the player's name, level, charm, notice, head
 * icon and country into the widgets, then shows one of three action buttons based on the friend
 * status. The stored record and countryId are what the click handlers later read, so the row needs
 * SetData before its buttons are used.
 */
using LogicLibrary;
using System.Collections.Generic;
using MarrySystem;
using UnityEngine;

public class MarryHallItemDataView : MonoBehaviour
{
	public GameObject online_go;

	public UIButton addFriend_btn;

	public UIButton propose_btn;

	public UIButton concern_btn;

	public UIButton icon_btn;

	public UISprite iconQuality_spr;

	public UISprite icon_spr;

	public UILabel level_lbl;

	public UILabel name_lbl;

	public UILabel charm_lbl;

	public UILabel notice_lbl;

	public UIButton flower_btn;

	public UIPanel lbl_panel;

	public UISprite country_spr;

	/// <summary>
	/// Country of the shown player, copied in SetData and passed on by IconClick; it stays -1 until
	/// a record arrives.
	/// </summary>
	public int countryId = -1;

	private SeekingInfo seekingInfo;

	private void Awake()
	{
		AddUIListeners();
		AddListeners();
		Reset();
	}

	private void OnDestroy()
	{
		RemoveListeners();
	}

	/// <summary>
	/// Returns the row to a blank state: labels emptied, default quality frame, online marker and
	/// all three action buttons hidden, so a reused row keeps nothing from its previous player.
	/// </summary>
	private void Reset()
	{
		GameObjectExpand.AFHide(online_go);
		level_lbl.text = "";
		name_lbl.text = "";
		charm_lbl.text = "";
		notice_lbl.text = "";
		iconQuality_spr.spriteName = EquipUtil.GetQualityBgSprName(0);
		icon_spr.spriteName = "null";
		GameObjectExpand.AFHide(addFriend_btn.gameObject);
		GameObjectExpand.AFHide(concern_btn.gameObject);
		GameObjectExpand.AFHide(propose_btn.gameObject);
	}

	private void AddUIListeners()
	{
	}

	private void AddListeners()
	{
	}

	private void RemoveListeners()
	{
	}

	public void SetData(SeekingInfo seekingInfo, int depth = 0)
	{
		Reset();
		// The label panel sits one level above the depth the caller passes, so the text draws over
		// the parent panel; for example, a parent depth of 5 gives the labels depth 6.
		lbl_panel.depth = depth + 1;
		this.seekingInfo = seekingInfo;
		// Reset and the depth change above still run for a null record, leaving an empty row and a
		// null stored record.
		if (seekingInfo == null)
		{
			LoggerHelper.Debug("MarryHallItemData.SetData，seekingInfo为空");
			return;
		}
		name_lbl.text = StringHelper.GetShortName(seekingInfo.PlayerInfo.strRoleName);
		level_lbl.text = "等级：" + Global.GetTotalLevelString(seekingInfo.PlayerInfo.nLevel);
		charm_lbl.text = Global.GetTip("M_H_I_D_11530", seekingInfo.PlayerInfo.nWeekCharm);
		notice_lbl.text = seekingInfo.strNotice;
		iconQuality_spr.spriteName = Global.GetPlayerHeadIconBgName(seekingInfo.PlayerInfo.nHeadBgId);
		icon_spr.spriteName = Global.GetPlayerHeadIconName(seekingInfo.PlayerInfo.nHeadId, seekingInfo.PlayerInfo.nGender, seekingInfo.PlayerInfo.nJob);
		// Resizes the head icon to the native size of the sprite just set.
		icon_spr.MakePixelPerfect();
		country_spr.spriteName = Global.SetCardNationIcon(seekingInfo.PlayerInfo.nCountry);
		countryId = seekingInfo.PlayerInfo.nCountry;
		// online_go is hidden when the player is online and shown otherwise.
		if (seekingInfo.sOnlineState.bOnline)
		{
			GameObjectExpand.AFHide(online_go);
		}
		else
		{
			GameObjectExpand.AFShow(online_go);
		}
		SetButtonStatus(seekingInfo.nIsFriend);
	}


	/// <summary>
	/// Shows exactly one action button: status 0 shows concern, 1 shows add friend and 2 shows
	/// propose. For example, status 1 hides concern and propose. Any other value changes nothing,
	/// so after SetData's Reset all three stay hidden. The panel also calls this directly when a
	/// concern reply updates one row.
	/// </summary>
	public void SetButtonStatus(int status)
	{
		switch (status)
		{
			case 0:
				GameObjectExpand.AFShow(concern_btn.gameObject);
				GameObjectExpand.AFHide(addFriend_btn.gameObject);
				GameObjectExpand.AFHide(propose_btn.gameObject);
				break;
			case 1:
				GameObjectExpand.AFHide(concern_btn.gameObject);
				GameObjectExpand.AFShow(addFriend_btn.gameObject);
				GameObjectExpand.AFHide(propose_btn.gameObject);
				break;
			case 2:
				GameObjectExpand.AFHide(concern_btn.gameObject);
				GameObjectExpand.AFHide(addFriend_btn.gameObject);
				GameObjectExpand.AFShow(propose_btn.gameObject);
				break;
		}
	}

	/// <summary>
	/// Statuses 0, 1 and 4 go on to CheckProposal. Status 3 only shows an alert: the cross-country
	/// tip when the nations differ, and the already-married tip otherwise. Other statuses do
	/// nothing.
	/// </summary>
	public void ProposeClick()
	{
		int marriageStatus = Global.mInterClient.mMainCharacter.GetMarriageStatus();
		switch (marriageStatus)
		{
			case 0:
			case 1:
			case 4:
				CheckProposal();
				break;
			case 3:
				if (seekingInfo.PlayerInfo.nCountry != Global.mInterClient.mMainCharacter.mNation)
				{
					Global.Alert(Global.GetTip("NoJieHun"));
				}
				else
				{
					Global.Alert(Global.GetTip("ALERT_MARRY_GET_MARRIED_ALREADY"));
				}
				break;
		}
	}

	/// <summary>
	/// The checks run in order: same nation as the main character, different gender, and a parent
	/// role id of "0". The propose panel opens only when all three pass; otherwise the first failed
	/// check picks the alert.
	/// </summary>
	private void CheckProposal()
	{
		if (seekingInfo.PlayerInfo.nCountry == Global.mInterClient.mMainCharacter.mNation)
		{
			if (seekingInfo.PlayerInfo.nGender != Global.mInterClient.mMainCharacter.mGender)
			{
				if (seekingInfo.PlayerInfo.strParentRoleID == "0")
				{
					MarryProposeParam param = new MarryProposeParam
					{
						rollID = seekingInfo.PlayerInfo.strRoleID.AFToInt64(0L),
						name = seekingInfo.PlayerInfo.strRoleName
					};
					UIManager.GetInstance().Open("marryproposepanel", param);
				}
				else
				{
					Global.Alert(Global.GetTip("TIP_MARRYHALLPANELDATA_CANNOTPROPOSE"));
				}
			}
			else
			{
				Global.Alert(Global.GetTip("NoJieHun_2"));
			}
		}
		else
		{
			Global.Alert(Global.GetTip("NoJieHun"));
		}
	}

	public void AddFriendClick()
	{
		Global.mInterClient.FriendChange(seekingInfo.PlayerInfo.strRoleID.AFToInt64(0L), 100);
	}

	public void ConcernClick()
	{
		C_S_Attention_Somebody cS_Attention_Somebody = new C_S_Attention_Somebody();
		cS_Attention_Somebody.strTargetRoleId = seekingInfo.PlayerInfo.strRoleID;
		Global.SendLuaMsg("marrySystem", 109, cS_Attention_Somebody);
	}

	public void IconClick()
	{
		if (seekingInfo != null)
		{
			// Role ids are compared as strings here, so the main character's numeric id is
			// converted first.
			if (seekingInfo.PlayerInfo.strRoleID == Global.mInterClient.mMainCharacter.roleID.ToString())
			{
				Global.Alert(Global.GetTip("M_H_I_D_1"));
				return;
			}

			Dictionary<object, object> param = new Dictionary<object, object>();
			int num = 0;
			// The title comes from the main character's friend entry for this role; a player who
			// is not a friend gets title 0.
			if (Global.mInterClient.mMainCharacter.mFriends.TryGetValue(seekingInfo.PlayerInfo.strRoleID.AFToInt64(0L), out var value))
			{
				num = (int)((Dictionary<object, object>)value)["title"];
			}
			param.Add("title", num);
			param.Add("job", seekingInfo.PlayerInfo.nJob);
			param.Add("level", seekingInfo.PlayerInfo.nLevel);
			param.Add("name", seekingInfo.PlayerInfo.strRoleName);
			param.Add("ullRoleID", seekingInfo.PlayerInfo.strRoleID.AFToInt64(0L));
			param.Add("headIconID", seekingInfo.PlayerInfo.nHeadId);
			param.Add("gender", seekingInfo.PlayerInfo.nGender);
			param.Add("head_bg_id", seekingInfo.PlayerInfo.nHeadBgId);
			param.Add("countryId", countryId);
			param.Add("online_state", seekingInfo.sOnlineState.bOnline ? 1 : 0);
			UIMsgReceive.instance.ShowPlayerAttribute(param);
		}
	}

	public void FlowerClick()
	{
		if (seekingInfo != null)
		{
			long num = seekingInfo.PlayerInfo.strRoleID.AFToInt64(0L);
			// This check compares the parsed numeric id with the main character's id, which stops
			// flowers being sent to oneself.
			if (num != Global.mInterClient.mMainCharacter.roleID)
			{
				Ranking3DDetailData.OpenParam param = new Ranking3DDetailData.OpenParam
				{
					type = 0,
					roleid = num,
					playerName = seekingInfo.PlayerInfo.strRoleName,
					rank = -1
				};
				SystemOpenUtil.OpenPanel(1204, param, false, null);
			}
			else
			{
				Global.Alert(Global.GetTip("ALERT_MARRY_SEND_FLOWER_TO_SELF"));
			}
		}
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
