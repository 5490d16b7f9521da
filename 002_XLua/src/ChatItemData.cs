/*
 * Binds one chat message to an NGUI row: GetData copies a ChatItemParam into fields, sets the
 * channel tag and the head icon and background, then ShowData builds the name line and message
 * text and starts the ChangePosition coroutine. ChangePosition lays out a text, voice or
 * red-packet bubble, yields one frame, then places widgets for the left or right side, sizes the
 * row's collider sprite and stacks the row using layout cursors stored on the owning
 * ChatPanelData. Voice playback runs through playSound, which records the play index in Global,
 * broadcasts MsgDispatch messages and animates the wave icons in PlaySoundEffect until
 * StopPlaySound or the timer ends. Red-packet data is parsed from an "event:redpacket_" link
 * inside the message text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// GetData must be called before any layout happens; if mTarget is still null, ChangePosition exits
/// before showing anything. Rows with isRight set are the local player's own messages, since
/// SetHeadIcon uses the main character's appearance for them.
/// </summary>
public class ChatItemData : MonoBehaviour {
	public UISprite bgBoxCollider_spr;
	public GameObject mContent;
	public Transform mIcon;

	public UISprite mMsg_Bg;
	public UISprite mType;

	public UILabel mTypteLabel;

	public UISprite mPost;

	public UILabel mPostLabel;

	public Transform mSoundIcon;

	/// <summary>
	/// During playback these icons are shown one after another, all hidden after the last one, and
	/// all shown again when playback stops or ends.
	/// </summary>
	public List<UISprite> mSoundEffect_Icons = new List<UISprite>();

	public UILabel mNameLabel;
	public GameObject titleLeft;
	public UISprite mTypeL;

	public UILabel mTypteLabelL;

	public UILabel mNameLabelL;
	public GameObject titleRight;
	public UISprite mTypeR;

	public UILabel mTypteLabelR;

	public UILabel mNameLabelR;

	public UILabel mMsg;


	public UISprite mTouXiang;
	public UISprite mHeadIconBg;
	public UITexture mHeadIconBgTex;

	public Transform mTitle_List;
	public UITable mTitleTable;
	public GameObject mRedPacket;
	public UILabel mRedLabel1;
	public UILabel mRedLabel2;
	public UILabel mRedLabel3;
	public UISprite mNewSoundRedpoint;
	public UISprite mVipIcon;
	public UILabel mVipLabel;
	public UILabel mSoundTimeLab;
	public UISprite mSoundTimeBg;
	public UISprite mRedpacketStateIcon;
	public GameObject playerIcon;
	public GameObject systemIcon;
	public UISprite systemBgSpr;
	public UILabel systemTypeLabel;
	/// <summary>
	/// Copied into colorReplace in Awake. When two entries share an oldColor, only the first is
	/// kept.
	/// </summary>
	public List<ColorReplace> colorReplacesList;
	/// <summary>
	/// Owning panel, which holds the shared layout cursors (mFirstItem, mNowTopItemPositionY,
	/// mNowItemPositionY) that every row reads and advances.
	/// </summary>
	private ChatPanelData mTarget;

	private ChatItemParam mCurChatParam;

	private string mName;


	private long RoleID;

	/// <summary>
	/// Raw message text. ShowData shortens it and rewrites its link markers, and layout repeatedly
	/// tests it for "event:redpacket_".
	/// </summary>
	private string msg;

	private int nowType = 1;

	private int itemType;

	private int job;

	private int title;

	private bool isSoundMsg;

	private string soundKey;

	private int level;

	private bool isRight;

	private int playSoundTime;

	/// <summary>
	/// Stays at -1 until GetData copies the sender's country id.
	/// </summary>
	public int mCountryId = -1;


	public int mCountryOfficeId;
	public int bangPaiOfficeId ;
	public string bangPaiName ;
	/// <summary>
	/// A value of 1 marks the packet as taken; such a row shows the second red-packet bubble sprite
	/// and the empty tip.
	/// </summary>
	public int redPacketState ;

	[HideInInspector]
	public int redPacketId;

	/// <summary>
	/// Set true by PlaySoundEffect and cleared when it finishes or by StopPlaySound. A second click
	/// while it is true stops playback.
	/// </summary>
	private bool mPlayingSound;

	/// <summary>
	/// True when the row is inserted above the current top row instead of below the last one.
	/// </summary>
	private bool mUp;

	private int mVipLv;

	private Dictionary<string, string> colorReplace = new Dictionary<string, string>();

	private int sex;

	private int headBackgroundID;

	private int chatBubbleID;

	private int headIconID;

	private bool redPacketIsCanRob = true;

	private float curDownValue;

	/// <summary>
	/// Fallback bubble sprites for when the player's chosen bubble is not in the atlas. Both sides
	/// use the same sprite name.
	/// </summary>
	public const string liaoTianKuangDefaultName1 = "img_liaotkuang_default";

	public const string liaoTianKuangDefaultName2 = "img_liaotkuang_default";

	/// <summary>
	/// _1 is used for packets that can still be grabbed, and _2 after ChangeRedPacketState.
	/// </summary>
	public const string liaoTianKuangRedpacket_1 = "img_lt_hbd1";

	public const string liaoTianKuangRedpacket_2 = "img_lt_hbd2";

	/// <summary>
	/// Layout constants in NGUI pixels. Each Left variant is used for other players' rows and each
	/// Right variant for the local player's rows.
	/// </summary>
	private int mMsg_BgDefaultWidth = 54;

	private int mMsg_BgDefaultHeight = 64;

	private int mMsg_BgDefaultHeightAdd = 35;

	private int mMsg_BgDefaultWidthAdd = 10;

	private float mMsg_BgDefaultOffsetY  = -49;

	private float mMsg_BgDefaultLeftOffsetX = -442;

	private float mMsg_BgDefaultRightOffsetX = -190;

	private int mMsg_BgSoundWidthAdd = 108;

	private int mMsg_BgRedPackageHeight = 118;

	private int mMsg_BgRedPackageWidth = 286;

	private float mMsg_BgRedPackageOffsetY  = -63;

	private float mMsg_BgRedPackageLeftOffsetX = -438;

	private float mMsg_BgRedPackageRightOffsetX = -475;

	private float mMsgSystemRedPackageOffsetAddY = 37;

	private float mTitleTableDefaultOffsetY = -59;

	private float mTitleTableDefaultLeftOffsetX = -427f;

	private float mTitleTableDefaultRightOffsetX = -202;

	private float mIconDefaultOffsetY = -73;

	private float mIconDefaultLeftOffsetX = -487f;

	private float mIconDefaultRightOffsetX = -143;

	private float mMsgDefaultOffsetY = -70;

	private float mMsgDefaultLeftOffsetX = -408f;

	private float mMsgDefaultRightOffsetX = -225;

	private int mMsgWidthSystem = 410;

	private int mMsgWidthOther = 242;

	private int mMsgDefaultFontSize = 20;

	private int mMsgSystemFontSize = 20;

	private float mMsgSystemOffsetXAdd = -30;

	private float mMsgSystemOffsetYAdd = 30;

	private int mMsgSystemFontSpaceYAdd = 2;

	/// <summary>
	/// Captured in Awake before any system-message spacing change, so later changes start from the
	/// prefab value.
	/// </summary>
	private int mMsgBaseSpacingY;

	private float mRedPacketDefaultLeftOffsetX = -460;

	private float mRedPacketDefaultRightOffsetX = -490;

	private float mRedPacketDefaultOffsetY = -74;

	private int systemTextBg_sprWidthAdd = 6;

	private int systemTextBg_sprHeightLineAdd = 5;

	private int bgBoxCollider_sprWidth = 440;

	private int bgBoxCollider_sprOtherBaseHeight = 43;

	private int bgBoxCollider_sprSystemBaseHeight = 28;

	private int bgBoxCollider_sprSystemRedPackageBaseHeight = 10;

	private float mSoundIconDefaultOffsetY = -75;

	private float mSoundIconDefaultLeftOffsetX = -402;

	private float mSoundIconDefaultRightOffsetX = -230;

	private int mSoundTimeBgWidthMin = 40;

	private int mSoundTimeBgWidthMax = 250;

	private int mSoundTimeBgTimes = 20;

	/// <summary>
	/// Y of the new-voice red point, placed next to the bubble edge in ChangePosition.
	/// </summary>
	public const float mRedPointDefaultOffsetY = -65;

	private int systemBgSprPosX = -6;

	private int systemBgSprPosY_1 = -6;

	private int systemBgSprPosY_2 = -3;

	private int systemMsgPosY = -32;

	private int systemMsgPosX = -448;
	/// <summary>
	/// Row x positions for non-system rows: _1 for right-side rows and _2 for left-side rows.
	/// System rows keep their x.
	/// </summary>
	private int selfOffsetX_1 = 75;
	private int selfOffsetX_2 = -6;

	/// <summary>
	/// Handle to the running layout coroutine, so that binding a reused row again can stop a layout
	/// that is still pending.
	/// </summary>
	private Coroutine changePositionCor;

	private void AddUIListeners() {
	}

	private void AddListeners() {
	}

	private void RemoveListeners() {
	}

	private void Awake() {
		// Builds the lookup used by AddMsgLabelColor. ContainsKey prevents Add from throwing on a
		// duplicate oldColor.
		if (colorReplacesList != null) {
			for (int i = 0; i < colorReplacesList.Count; i++) {
				if (!colorReplace.ContainsKey(colorReplacesList[i].oldColor))
					colorReplace.Add(colorReplacesList[i].oldColor, colorReplacesList[i].targetColor);
			}
		}

		// Gives a prefab label with no bitmap font the shared font from Global.FontDic and the
		// default size of 20.
		if (null == mMsg.bitmapFont) {
			mMsg.bitmapFont = Global.FontDic["A750-14"];
			mMsg.fontSize = mMsgDefaultFontSize;
		}

		// NGUIText.dynamicFont is static, so setting it here affects all NGUI text, not only this
		// row.
		if (null == NGUIText.dynamicFont) {
			NGUIText.dynamicFont = Global.FontDic["A750-14"].dynamicFont;
		}

		// Stores the prefab spacing before ChangePosition adds the system-message spacing to it.
		mMsgBaseSpacingY = mMsg.spacingY;
		mSoundTimeLab.color = ColorFormatHelper.NewGetPanelColor(NewPanelColor.brown_dark_11);
	}

	private void OnDestroy() {
		// Stops both the layout coroutine and the voice animation when the row goes away.
		StopAllCoroutines();
	}

	/// <summary>
	/// Entry point for each (re)binding. All fields are copied before SetTouXiang runs, because it
	/// reads nowType, msg and RoleID. Passing up as true stacks the row above the current top row.
	/// </summary>
	public void GetData(ChatPanelData target, ChatItemParam param, bool up = false) {
		this.mCurChatParam = param;
		this.mUp = up;
		this.mTarget = target;
		this.mName = this.mCurChatParam.name;
		this.RoleID = this.mCurChatParam.roleid;
		this.level = this.mCurChatParam.level;
		this.isRight = this.mCurChatParam.isRight;
		this.redPacketState = this.mCurChatParam.redPacketState;
		this.mCountryId = param.countryId;
		this.mCountryOfficeId = param.country_officeId;
		if (GameConfigManager.IS_AF_DEMO())
		{
			LoggerHelper.Debug("主界面聊天==名称=="+this.mCurChatParam.name);
			LoggerHelper.Debug("主界面聊天==ID=="+this.mCurChatParam.roleid);
			LoggerHelper.Debug("主界面聊天==国家ID=="+param.countryId+"==="+param.country_officeId);
		}

		this.bangPaiOfficeId = param.bangPai_officeId;
		// A message counts as voice only if it contains "soundKey" and splits into more than two
		// '#' parts; anything else falls to the plain-text branch.
		if (this.mCurChatParam.msg.Contains("soundKey") && this.mCurChatParam.msg.Split('#').Length > 2) {
			if (GameConfigManager.IS_AF_DEMO())
			{
				LoggerHelper.Debug("主界面聊天==语音消息内容=="+this.mCurChatParam.msg);
			}
			if (this.isRight) {
				// Right-side rows anchor the duration label at its right edge so it grows
				// leftward.
				this.mSoundTimeLab.pivot = UIWidget.Pivot.Right;
			}

			// A voice message is '#'-separated, with the duration at index 1, the sound key at
			// index 2 and optional text at index 3. Messages with fewer than three parts are
			// handled as plain text.
			var tempArray = this.mCurChatParam.msg.Split('#');
			// For "a#12#k1", ParseInt gives 12 (0 if the part is not a number), the label shows
			// 12" and soundKey becomes "k1".
			this.playSoundTime = AFUtil.ParseInt(tempArray[1], 0);
			this.mSoundTimeLab.text = tempArray[1] + "\"";
			this.isSoundMsg = true;
			this.soundKey = tempArray[2];
			this.msg = "";
		} else {

			this.isSoundMsg = false;
			this.msg = this.mCurChatParam.msg;
		}

		// msg ends up holding the full raw message for both kinds; ChangePosition splits voice
		// messages again to get the optional text at index 3.
		this.msg = this.mCurChatParam.msg;
		// Shows the red point for voice messages that have not been played yet; playSound clears
		// it.
		this.mNewSoundRedpoint.enabled = this.mCurChatParam.isNewSound;
		this.nowType = this.mCurChatParam.type;
		this.itemType = this.mCurChatParam.itemType;
		this.job = this.mCurChatParam.job;
		this.title = this.mCurChatParam.title;
		this.mVipLv = this.mCurChatParam.vipLv;
		this.sex = this.mCurChatParam.sex;
		this.headIconID = this.mCurChatParam.headIconID;
		this.headBackgroundID = this.mCurChatParam.headBackgroundID;
		this.chatBubbleID = this.mCurChatParam.chatBubbleID;
		this.SetTouXiang();
		this.SetHeadBackground();
		this.ShowData(this.isRight);
		// Asks the UITable to re-lay out the title cells on its next update.
		this.mTitleTable.repositionNow = true;
	}

	private void ResetScrollBar() {
		mTarget.mScrollBar.value = 1f;
	}

	private bool IsSystemMsg() {
		// For example, a row with RoleID 0 is treated as system even when itemType is not 6.
		return itemType == 6 || RoleID <= 0;
	}

	public void Label_Event() {
		// Looks up the link under the last UICamera hit on the message label. Clicks that are not
		// on a link do nothing.
		var url = this.mMsg.GetUrlAtPosition(UICamera.lastHit.point);
		if (!string.IsNullOrEmpty(url)) {
			LoggerHelper.Debug("消息寻路==主界面聊天-->" + url);
			XmlDataParse.mInstance.ParseLinkText(url);
			// Only the local goods-tips link leaves the chat panel open; every other link closes
			// it.
			if (!url.Contains("event:local_goodsTips")) {
				mTarget.ClosePanel();
			}
		}
	}

	public void playSound() {
		// Clears the new-sound mark on both the widget and the param, so a later rebinding of the
		// same param does not show it again.
		if (this.mNewSoundRedpoint.enabled) {
			this.mNewSoundRedpoint.enabled = false;
		}

		this.mCurChatParam.isNewSound = false;
		if (this.isSoundMsg) {
			if (this.mPlayingSound) {
				this.StopPlaySound();
				return;
			}

			// Records this message's position in the channel list that matches nowType. IndexOf
			// gives -1 if the param is not in that list, and channels not listed here use 0.
			switch (nowType) {
				case (int)NewChatType.Normal:
					Global.mAutoSoundChatIndex = Global.ZongHeChatList.IndexOf(mCurChatParam);
					break;
				case (int)NewChatType.WORLD:
					Global.mAutoSoundChatIndex = Global.ShiJieChatList.IndexOf(mCurChatParam);
					break;
				case (int)NewChatType.GUILD:
					Global.mAutoSoundChatIndex = Global.GongHuiChatList.IndexOf(mCurChatParam);
					break;
				case (int)NewChatType.TEAM:
					Global.mAutoSoundChatIndex = Global.DuiWuChatList.IndexOf(mCurChatParam);
					break;
				case (int)NewChatType.FUJIN:
					Global.mAutoSoundChatIndex = Global.FuJinChatList.IndexOf(mCurChatParam);
					break;
				case (int)NewChatType.ZHUBO:
					Global.mAutoSoundChatIndex = Global.ZhuBoChatList.IndexOf(mCurChatParam);
					break;
				default:
					Global.mAutoSoundChatIndex = 0;
					break;
			}

			// Any audio already playing is stopped before this message starts.
			VoiceController.StopAudioPlayer();

			// If auto-play is not running for this channel, this message is played directly
			// through the messages below. Otherwise the auto-play chain is asked to start from the
			// index recorded above.
			if ((int)Global.mAutoChatSoundType != nowType) {
				AllaNor.MsgDispatch.SendMsg("ChatPanel_SetNowPlayingSoundChat", this);
				AllaNor.MsgDispatch.SendMsg("ChatText_SetPlaySoundItem", this.soundKey);
				// Handlers of "GetSoundMsg_Key" receive these exact keys and payload types, so the
				// spelling of "sounekey" is part of the message content.
				Dictionary<string, object> tempDic = new Dictionary<string, object>();
				tempDic["sounekey"] = this.soundKey;
				tempDic["time"] = this.playSoundTime;
				AllaNor.MsgDispatch.SendMsg("GetSoundMsg_Key", tempDic);
				AllaNor.MsgDispatch.SendMsg("ChatMessage_DownBgSound");
				AllaNor.MsgDispatch.SendMsg("ChatMessage_UpBgSound", (float)this.playSoundTime);
				// Runs the wave animation for playSoundTime seconds.
				StartCoroutine(this.PlaySoundEffect());
			} else {
				AllaNor.MsgDispatch.SendMsg("ChatMessage_StartAutoPlaySoundChat", null,true);
			}
		}
	}

	public void GrabRedPacket()
	{
		// Voice rows never grab packets.
		if (this.isSoundMsg) {
			return;
		}

		// Sends the grab request for the id parsed from the link. When the param state is already
		// 1, the red packet window for that id is also opened.
		Global.mInterClient.GrabRedPacket(this.redPacketId);

		RedPacket.Msg_C2S_RedPacket_Notify_History messageBox = new RedPacket.Msg_C2S_RedPacket_Notify_History ();
		messageBox .nPacketID =this.redPacketId;
		if (this.mCurChatParam.redPacketState == 1) {
			ModelManager.Instance.Get<LogicLibrary.SendRedPacketPanelLogic>().SendMsg((int)LogicLibrary.SendRedPacketPanelMsg.SHOW_REDPACKET_WINDOW,new Dictionary<string, object>(){{"RedPacketID",this.redPacketId}},null);

		}
	}

	public void StopPlaySound() {
		this.mPlayingSound = false;
		// StopAllCoroutines also stops a pending ChangePosition on this row, not just the sound
		// animation.
		this.StopAllCoroutines();
		VoiceController.StopAudioPlayer();
		// Showing every wave icon restores the resting look.
		for (int i = 0; i < this.mSoundEffect_Icons.Count; i++) {
			mSoundEffect_Icons[i].gameObject.AFShow();
		}
	}

	public void ClickPlayerIcon() {
		// Clicks are ignored on rows with no name or with the local player's own name.
		if (string.IsNullOrEmpty(mName) || mName.Equals(Global.mInterClient.mMainCharacter.mName))
			return;
		// A click while the attribute panel is open only closes it, so the head icon works as a
		// toggle.
		if (Global.uiMsgReceive._PlayerAttributePanel.gameObject.activeSelf) {
			Global.uiMsgReceive._PlayerAttributePanel.gameObject.AFHide();
			return;
		}

		LoggerHelper.Debug("头像位置=="+this.mTouXiang.transform.position.x);
		// For a friend, the friend's own data dictionary is shown. "isChat" is added only for the
		// ShowPlayerAttribute call and removed afterwards if it was not present before; if it was
		// present, it stays set to true. "countryId" is added permanently when missing.
		foreach (var item in Global.mInterClient.mMainCharacter.mFriends.Values) {
			Dictionary<object, object> value = (Dictionary<object, object>)item;
			if (RoleID == (long)value["ullRoleID"]) {
				bool addField = false;
				if (value.ContainsKey("isChat")) {
					value["isChat"] = true;
				} else {
					value.Add("isChat", true);
					addField = true;
				}
				if (!value.ContainsKey("countryId")) value.Add("countryId", this.mCountryId);
				
				UIMsgReceive.instance.ShowPlayerAttribute(value);
				
				if (addField) {
					addField = false;
					value.Remove("isChat");
				}
				
				return;
			}
			
		}
		
		// For a non-friend, a dictionary is built from this row's fields, with title fixed at 0
		// and isNear false.
		Dictionary<object, object> data = new Dictionary<object, object>();
		data.Add("job", this.job);
		data.Add("level", this.level);
		data.Add("name", this.mName);
		data.Add("ullRoleID", this.RoleID);
		data.Add("title", 0);
		data.Add("isNear", false);
		data.Add("isChat", true);
		data.Add("head_icon", this.headIconID);
		data.Add("gender", this.sex);
		data.Add("countryId", this.mCountryId);
		data.Add("head_bg_id", this.headBackgroundID);
		UIMsgReceive.instance.ShowPlayerAttribute(data);
	}

	/// <summary>
	/// Switches the row to the taken look. Setting the param state to 1 makes any later rebinding
	/// of the same param show it as taken too.
	/// </summary>
	public void ChangeRedPacketState() {
		mRedpacketStateIcon.spriteName = "img_lt_hbck";
		SetMsgBgName(liaoTianKuangRedpacket_2);

		mRedpacketStateIcon.MakePixelPerfect();
		this.mRedLabel2.text = Global.GetTip ("TIP_REDPACKAGE_EMPTY");
		this.redPacketIsCanRob = false;
		this.mCurChatParam.redPacketState = 1;
	}

	public void SetMsgBgName(string msgBgName) {
		mMsg_Bg.spriteName = msgBgName;
	}

	/// <summary>
	/// Lays out the row in three stages: bubble content, then (after one frame) widget positions,
	/// then row stacking. The final AutoMoveDown message reports whether the row ended below
	/// ChatPanelData.curDownValue.
	/// </summary>
	IEnumerator ChangePosition(bool right) {
		if (mTarget == null)
			yield break;
		mContent.gameObject.AFShow();
		this.mMsg.pivot= right?UIWidget.Pivot.Right:UIWidget.Pivot.Left;

		if (this.msg.Contains("event:redpacket_")) {
			// The pattern needs four digit groups after "redpacket_". For
			// "url=event:redpacket_15_2_0_7", splitting on '_' gives five parts: id 15, type "2",
			// state "0" and config "7". That is why every Length check below passes whenever the
			// pattern matches.
			System.Text.RegularExpressions.Regex rg = new System.Text.RegularExpressions.Regex (@"url=event:redpacket_\d{1,}_\d{1,}_\d{1,}_\d{1,}");
			var tem = rg.Match (this.msg);
			// Match returns an empty match rather than null when nothing is found. In that case
			// the row is still sized as a red packet, but no id, labels or bubble sprite are set
			// here.
			if (tem != null && !string.IsNullOrEmpty (tem.Value)) {
				LogicLibrary.SendRedPacketPanelLogic redPacketDataLogic = ModelManager.Instance.Get<LogicLibrary.SendRedPacketPanelLogic> ();
				var ary = tem.Value.Split ('_');
				if (ary.Length > 1) {
					this.redPacketId = AFUtil.ParseInt (ary [1], 0);
					// A packet id already recorded as grabbed marks this row as taken, even if the
					// link says otherwise.
					if (redPacketDataLogic.allRobRedPacketIds.ContainsKey (this.redPacketId)) {
						this.mCurChatParam.redPacketState = 1;
						this.redPacketState = this.mCurChatParam.redPacketState;
					}
				}

				if (ary.Length > 2) {
					this.mRedLabel1.text = Global.GetTip ("TIP_REDPACKAGE_DESP");
					this.mRedLabel2.text = "";
					if (ary.Length > 4) {
						// The packet name is shown only while the packet has not been taken;
						// otherwise mRedLabel2 stays empty until ChangeRedPacketState sets the
						// empty tip.
						if (this.mCurChatParam.redPacketState == 0) {
							string redPacketType = ary [2];

							if (GameConfigManager.IS_AF_DEMO()) {
								LoggerHelper.Debug("主界面聊天==红包系统==聊天消息红包==红包ID=="+redPacketId+"==红包类型=="+redPacketType+"==红包配置ID=="+ary [4]+"==状态=="+ary [3]);
							}
							mRedLabel2.text = redPacketDataLogic.GetChatRedPacketName (ary [4], redPacketType);

						}
					}
				}

				// && binds tighter than ||, so this reads as (link state is "1") or (param state
				// is 1). In the example link, state "0" with param state 0 gives the grabbable
				// sprite.
				if (ary.Length > 3 && ary [3].Equals ("1") || this.mCurChatParam.redPacketState == 1) {
				
					this.ChangeRedPacketState ();

				} else {
					SetMsgBgName (liaoTianKuangRedpacket_1);
				}

			}
			// Red-packet rows show no message text; the bubble has a fixed size of 286 by 118.
			this.mMsg.text = "";


			mMsg_Bg.width = mMsg_BgRedPackageWidth;
			mMsg_Bg.height = mMsg_BgRedPackageHeight;

			mMsg_Bg.GetComponent<BoxCollider>().enabled = true;
			mMsg_Bg.gameObject.AFShow();
			this.mRedPacket.AFShow();
		} else {
			if (this.isSoundMsg) {
				// For voice messages, only the optional text part at index 3 is shown, or nothing
				// if it is absent.
				string[] tempMsgInfo = this.msg.Split('#');
				if (tempMsgInfo.Length > 3) {
					this.mMsg.text = tempMsgInfo[3];
				} else {
					this.mMsg.text = "";
				}
			}

			// Emotion codes are stripped while the overflow mode is chosen, then the original text
			// is restored and rendered with emotions. System text always wraps at 410. Other text
			// wraps at 242 only when the stripped label is wider than that; otherwise it resizes
			// freely.
			var str = mMsg.text;
			mMsg.text = mMsg.GetTextOutEmotion(mMsg.text, 40);
			if (IsSystemMsg()) {
				mMsg.overflowMethod = UILabel.Overflow.ResizeHeight;
				mMsg.width = mMsgWidthSystem;
			} else {
				if (mMsg.width > mMsgWidthOther) {
					mMsg.overflowMethod = UILabel.Overflow.ResizeHeight;
					mMsg.width = mMsgWidthOther;
				} else {
					mMsg.overflowMethod = UILabel.Overflow.ResizeFreely;
				}
			}

			mMsg.text = str;
			mMsg.ShowEmotionLabel(mMsg, right, 0);
			mMsg.text = AddMsgLabelColor(mMsg.text);
		}


		// Waits one frame; the rest of the method reads label and bubble sizes set by the text
		// above.
		yield return null;
		if (right) {
			mIcon.localPosition = new Vector3(mIconDefaultRightOffsetX, mIconDefaultOffsetY);
			mTitleTable.transform.localPosition =
				new Vector3(mTitleTableDefaultRightOffsetX, this.mTitleTableDefaultOffsetY);
			mTitleTable.pivot = UIWidget.Pivot.BottomRight;
			mTitleTable.cellAlignment = UIWidget.Pivot.BottomRight;
			// Right-side bubbles are mirrored around y so the sprite's tail points the other way.
			mMsg_Bg.transform.localEulerAngles = new Vector3(0, 180f, 0f);
			if (this.msg.Contains("event:redpacket_")) {
				//红包系统

				LoggerHelper.Debug("红包系统==主界面聊天消息==系统红包==右");

				// Red-packet bubbles are not mirrored, so the flip set just above is undone while
				// the pivot is temporarily Center.
				var tempPivot = this.mMsg_Bg.pivot;
				this.mMsg_Bg.pivot = UIWidget.Pivot.Center;
				mMsg_Bg.transform.localEulerAngles = new Vector3(0, 0, 0f);
				this.mMsg_Bg.pivot = tempPivot;
				mMsg_Bg.transform.localPosition = new Vector3(mMsg_BgRedPackageRightOffsetX,
					mMsg_BgRedPackageOffsetY + (this.itemType == 6 ? this.mMsgSystemRedPackageOffsetAddY : 0));
				mRedPacket.transform.localPosition = new Vector3(this.mRedPacketDefaultRightOffsetX,
					mRedPacketDefaultOffsetY + (this.itemType == 6 ? this.mMsgSystemRedPackageOffsetAddY : 0));
			} else {
				//正常文本
				mMsg_Bg.pivot = UIWidget.Pivot.TopLeft;
				mMsg_Bg.transform.localPosition = new Vector3(mMsg_BgDefaultRightOffsetX, mMsg_BgDefaultOffsetY);
				if (this.isSoundMsg) {
					mMsg_Bg.pivot = UIWidget.Pivot.TopRight;
					// Voice bubble width = 10 + duration width + 20 + (text width - 10) + 54. For
					// example, 30 and 100 give 10 + 30 + 20 + 90 + 54 = 204.
					mMsg_Bg.width = mMsg_BgDefaultWidthAdd + this.mSoundTimeLab.width + 20 + (mMsg.width - 10) +
					                mMsg_BgDefaultWidth;
					mMsg_Bg.pivot = UIWidget.Pivot.TopLeft;
					mMsg_Bg.transform.localPosition = new Vector3(mMsg_BgDefaultRightOffsetX, mMsg_BgDefaultOffsetY);

					mSoundTimeLab.pivot= UIWidget.Pivot.Right;
					// The mirrored bubble extends leftward from x -190, so the red point sits 5
					// inside its far edge: -190 - 204 + 5 = -389 for the example above.
					mNewSoundRedpoint.transform.localPosition =
						new Vector3(mMsg_Bg.transform.localPosition.x - mMsg_Bg.width+5, mRedPointDefaultOffsetY);

					mMsg_Bg.height = mMsg_BgDefaultHeight;
					mSoundIcon.gameObject.AFShow();
					mSoundIcon.transform.localEulerAngles = Vector3.zero;
					mSoundTimeLab.transform.localEulerAngles = Vector3.zero;
					mSoundTimeLab.transform.localPosition=new Vector3(-15,-4);
					// With no text the wave icon takes the default spot; otherwise it moves past
					// the text by the label width (leftward here, rightward for left rows).
					if (string.IsNullOrEmpty(mMsg.text)) {
						mSoundIcon.transform.localPosition =
							new Vector3(mSoundIconDefaultRightOffsetX, mSoundIconDefaultOffsetY);
					} else {
						mSoundIcon.localPosition = new Vector3(mSoundIconDefaultRightOffsetX - mMsg.width,
							mSoundIconDefaultOffsetY);
					}

					mMsg_Bg.GetComponent<BoxCollider>().enabled = true;
					mMsg.transform.localPosition = new Vector3(mMsgDefaultRightOffsetX, mMsgDefaultOffsetY);
					// Final bubble height is label height + 35, e.g. 24 gives 59.
					mMsg_Bg.height = mMsg.height + mMsg_BgDefaultHeightAdd;
				} else {
					mMsg.transform.localPosition = new Vector3(mMsgDefaultRightOffsetX, mMsgDefaultOffsetY);
					// Text bubble width reduces to 54 + label width, e.g. 120 gives 174.
					mMsg_Bg.width = mMsg_BgDefaultWidth + mMsg.width + mMsg_BgDefaultWidthAdd - 10;
					mMsg_Bg.height = mMsg.height + mMsg_BgDefaultHeightAdd;
					LoggerHelper.Debug("主界面聊天==背景高度=="+mMsg.height);
					
				}
			}
		} else {
			mIcon.localPosition = new Vector3(mIconDefaultLeftOffsetX, mIconDefaultOffsetY);
			mTitleTable.transform.localPosition =
				new Vector3(mTitleTableDefaultLeftOffsetX, this.mTitleTableDefaultOffsetY);
			mTitleTable.pivot = UIWidget.Pivot.BottomLeft;
			mTitleTable.cellAlignment = UIWidget.Pivot.BottomLeft;
			if (this.msg.Contains("event:redpacket_")) {
				mMsg_Bg.transform.localPosition = new Vector3(mMsg_BgRedPackageLeftOffsetX,
					mMsg_BgRedPackageOffsetY + (this.itemType == 6 ? this.mMsgSystemRedPackageOffsetAddY : 0));
				mRedPacket.transform.localPosition = new Vector3(this.mRedPacketDefaultLeftOffsetX,
					mRedPacketDefaultOffsetY + (this.itemType == 6 ? this.mMsgSystemRedPackageOffsetAddY : 0));
			} else {
				mMsg_Bg.pivot = UIWidget.Pivot.TopLeft;
				mMsg_Bg.transform.localPosition = new Vector3(mMsg_BgDefaultLeftOffsetX, mMsg_BgDefaultOffsetY);
				if (this.isSoundMsg) {
					mSoundTimeLab.transform.localPosition=new Vector3(-15,-4);
					mMsg_Bg.width = mMsg_BgDefaultWidthAdd + mSoundTimeLab.width + 20 + (mMsg.width - 10) + mMsg_BgDefaultWidth;
					mNewSoundRedpoint.transform.localPosition = new Vector3(
						mMsg_Bg.transform.localPosition.x + mMsg_Bg.width - 5, mRedPointDefaultOffsetY);

					mMsg_Bg.height = mMsg.height + mMsg_BgDefaultHeightAdd;
					mSoundIcon.gameObject.AFShow();
					if (string.IsNullOrEmpty(mMsg.text)) {
						mSoundIcon.localPosition =
							new Vector3(mSoundIconDefaultLeftOffsetX, mSoundIconDefaultOffsetY);
					} else {
						mSoundIcon.localPosition = new Vector3(mSoundIconDefaultLeftOffsetX + mMsg.width,
							mSoundIconDefaultOffsetY);
					}

					mMsg_Bg.GetComponent<BoxCollider>().enabled = true;
					mMsg.transform.localPosition = new Vector3(mMsgDefaultLeftOffsetX, mMsgDefaultOffsetY);
					mMsg_Bg.height = mMsg.height + mMsg_BgDefaultHeightAdd;
				} else {
					mMsg.transform.localPosition = new Vector3(mMsgDefaultLeftOffsetX, mMsgDefaultOffsetY);
					mMsg_Bg.width = mMsg_BgDefaultWidth + mMsg.width + mMsg_BgDefaultWidthAdd - 10;
					mMsg_Bg.height = mMsg.height + mMsg_BgDefaultHeightAdd;
					
				}
			}
		}

		mTitleTable.repositionNow = true;

		// Plain system text drops its bubble, title and name, uses the system font size and
		// spacing, and sets the text y to -32; its x is set to systemMsgPosX at the end of the
		// method.
		if (IsSystemMsg()) {
			mTitle_List.gameObject.AFHide();
			this.mNameLabel.gameObject.AFHide();
			if (!this.msg.Contains("event:redpacket_")) {
				mMsg_Bg.gameObject.AFHide();
				mMsg.fontSize = mMsgSystemFontSize;
				// This sets spacingY from the label's original spacing, so repeated layout passes
				// on the same label keep the same spacing.
				mMsg.spacingY = mMsgBaseSpacingY + mMsgSystemFontSpaceYAdd;
				mMsg.transform.localPosition += new Vector3(mMsgSystemOffsetXAdd, mMsgSystemOffsetYAdd);
				// Collider height for plain system text = 28 + label height.
				SetBgBoxCollider(1);
				mRedPacket.AFHide();
				var tempMsgPos= this.mMsg.transform.localPosition;
				tempMsgPos.y = systemMsgPosY;
				this.mMsg.transform.localPosition = tempMsgPos;
				this.systemBgSpr.transform.localPosition = new Vector3(this.systemBgSprPosX,this.systemBgSprPosY_1);

			} else {
				//红包

				LoggerHelper.Debug("红包系统==主界面聊天消息==系统红包");

				mMsg_Bg.gameObject.AFShow();
				// System red packets get a collider height of 10 + bubble height, i.e. 128 for the
				// 118 bubble.
				SetBgBoxCollider(2);
				this.systemBgSpr.spriteName = this.mTypeL.spriteName;
				this.systemBgSpr.transform.localPosition= new Vector3(this.systemBgSprPosX, this.systemBgSprPosY_2);
				this.systemTypeLabel.text = mTypteLabelL.text;
				mRedPacket.AFShow();
			}
		} else {
			mTitle_List.gameObject.AFShow();
			this.mNameLabel.gameObject.AFShow();
			mMsg_Bg.gameObject.AFShow();
			if (!this.msg.Contains("event:redpacket_")) {
				this.SetChatBubble();
				mRedPacket.AFHide();
			}
			// Player rows get a collider height of 43 + bubble height.
			SetBgBoxCollider(0);
		}

		SetMsg_Coller();
		// The first row placed after the panel sets mFirstItem consumes that flag and starts at y
		// 600, or 560 when mTitleParentState is set. Both cursors start from that row: with a
		// collider height of 102, the next row below goes at 498.
		if (mTarget.mFirstItem) {
			mTarget.mFirstItem = !mTarget.mFirstItem;
			if (!mTarget.mTitleParentState) {
				transform.localPosition = new Vector3(0, 600f);
				mTarget.mNowTopItemPositionY = 600f;
			} else {
				transform.localPosition = new Vector3(0, 560f);
				mTarget.mNowTopItemPositionY = 560f;
			}

			if (!IsSystemMsg()) {
				if (isRight) {
					transform.localPosition = new Vector3(selfOffsetX_1, transform.localPosition.y, 0f);
					LoggerHelper.Debug("聊天==消息==Right");
				} else {
					transform.localPosition = new Vector3(selfOffsetX_2, transform.localPosition.y, 0f);
				}
			}

			mTarget.mNowItemPositionY = transform.localPosition.y - bgBoxCollider_spr.height;
			mTarget.ChangePanelPosition(transform.localPosition.y - bgBoxCollider_spr.height);
		} else {
			// A row added above goes at top + its own height and becomes the new top, e.g. 600 +
			// 80 = 680. A row added below goes at the bottom cursor, which then moves down by its
			// height.
			if (mUp) {
				transform.localPosition = new Vector3(transform.localPosition.x, mTarget.mNowTopItemPositionY + bgBoxCollider_spr.height, transform.localPosition.z);
				mTarget.mNowTopItemPositionY = transform.localPosition.y;
			} else {
				transform.localPosition = new Vector3(transform.localPosition.x, mTarget.mNowItemPositionY, transform.localPosition.z);
				mTarget.mNowItemPositionY = transform.localPosition.y - bgBoxCollider_spr.height;
				mTarget.ChangePanelPosition(transform.localPosition.y - bgBoxCollider_spr.height);
			}

			if (!IsSystemMsg()) {
				if (isRight) {
					transform.localPosition = new Vector3(selfOffsetX_1, transform.localPosition.y, 0f);
					LoggerHelper.Debug("聊天==消息==Right");
				} else {
					transform.localPosition = new Vector3(selfOffsetX_2, transform.localPosition.y, 0f);
				}
			}
		}

		// Resets the bubble sprite to the default before SetChatBubble below may replace it. For
		// right rows it also mirrors the bubble again and shows only the right-hand title.
		if (isRight) {
			if (!this.msg.Contains("event:redpacket_")) {
				this.SetMsgBgName(ChatItemData.liaoTianKuangDefaultName1);
			}
			var tempPivot = this.mMsg_Bg.pivot;
			this.mMsg_Bg.pivot = UIWidget.Pivot.Center;
			mMsg_Bg.transform.localEulerAngles = new Vector3(0, 180, 0);
			this.mMsg_Bg.pivot = tempPivot;
			titleLeft.gameObject.AFHide();
			titleRight.gameObject.AFShow();
		} else {
			if (!this.msg.Contains("event:redpacket_")) {
				this.SetMsgBgName(ChatItemData.liaoTianKuangDefaultName1);
			}

			titleLeft.gameObject.AFShow();
			titleRight.gameObject.AFHide();
		}

		if (!this.msg.Contains("event:redpacket_")) {
			this.SetChatBubble();
		}

		// System rows show no title on either side, and their text x is fixed at -448.
		if (IsSystemMsg()) {
			this.titleLeft.gameObject.AFHide();
			this.titleRight.gameObject.AFHide();
			var tempMsgPos = this.mMsg.transform.localPosition;
			tempMsgPos.x = this.systemMsgPosX;
			this.mMsg.transform.localPosition = tempMsgPos;
		}

		// Tells listeners whether this row ended below ChatPanelData.curDownValue ("2") or not
		// ("1").
		if (transform.localPosition.y < ChatPanelData.curDownValue) {
			AllaNor.MsgDispatch.SendMsg("AutoMoveDown", "2");
		} else {
			AllaNor.MsgDispatch.SendMsg("AutoMoveDown", "1");
		}
	}

	private string AddMsgLabelColor(string str) {
		// Empty or null text returns "" without the color wrapper.
		if (string.IsNullOrEmpty(str)) {
			return "";
		}

		// Each configured color string is swapped, then the whole text is wrapped in an NGUI color
		// tag. With "[ff0000]" mapped to "[aa0000]", "hi [ff0000]x" becomes "[381414]hi
		// [aa0000]x[-]".
		foreach (var item in colorReplace) {
			if (str.Contains(item.Key)) {
				str = str.Replace(item.Key, item.Value);
			}
		}

		return "[381414]" + str+"[-]";
	}

	private void VoiceTestFunction() {
		if (IsSystemMsg())
			return;
		if (isRight) {
			mSoundTimeLab.pivot = UIWidget.Pivot.Right;
			mSoundTimeLab.text = "30秒";
			var tempWidth = mMsg_BgDefaultWidthAdd + this.mSoundTimeLab.width + 20 + (mMsg.width - 10) + mMsg_BgDefaultWidth;

			LoggerHelper.Debug("语音消息==右=="+tempWidth);

			mSoundIcon.transform.localEulerAngles = Vector3.zero;
			mSoundTimeLab.transform.localEulerAngles = Vector3.zero;
			mSoundTimeLab.transform.localPosition=new Vector3(-15,-4);
			if (string.IsNullOrEmpty(mMsg.text)) {
				mSoundIcon.transform.localPosition =
					new Vector3(mSoundIconDefaultRightOffsetX, mSoundIconDefaultOffsetY);
			} else {
				mSoundIcon.localPosition = new Vector3(mSoundIconDefaultRightOffsetX - mMsg.width,
					mSoundIconDefaultOffsetY);
			}
		} else {
			mSoundTimeLab.text = "30秒";
			var tempWidth = mMsg_BgDefaultWidthAdd + this.mSoundTimeLab.width + 20 + (mMsg.width - 10) + mMsg_BgDefaultWidth;
			mSoundTimeLab.transform.localPosition=new Vector3(-15,-4);
			LoggerHelper.Debug("语音消息==左=="+tempWidth);

			if (string.IsNullOrEmpty(mMsg.text)) {
				mSoundIcon.localPosition =
					new Vector3(mSoundIconDefaultLeftOffsetX, mSoundIconDefaultOffsetY);
			} else {
				mSoundIcon.localPosition = new Vector3(mSoundIconDefaultLeftOffsetX + mMsg.width,
					mSoundIconDefaultOffsetY);
			}
		}
	}

	/// <summary>
	/// Sizes the row's collider sprite, whose height ChangePosition uses to stack rows. Width is
	/// always 440. Type 1 is plain system text, type 2 is a system red packet, and any other type
	/// is a player row.
	/// </summary>
	private void SetBgBoxCollider(int type) {
		switch (type) {
			case 1:
				
				this.bgBoxCollider_spr.SetDimensions(this.bgBoxCollider_sprWidth,
					bgBoxCollider_sprSystemBaseHeight + this.mMsg.height);
				break;
			case 2:
				this.bgBoxCollider_spr.SetDimensions(this.bgBoxCollider_sprWidth,
					bgBoxCollider_sprSystemRedPackageBaseHeight + this.mMsg_Bg.height);
				break;
			default:
				this.bgBoxCollider_spr.SetDimensions(this.bgBoxCollider_sprWidth,
					bgBoxCollider_sprOtherBaseHeight + this.mMsg_Bg.height);
				break;
		}
	}

	private void SetMsg_Coller() {
		var temBarCollider = mMsg.GetComponent<BoxCollider>();
		if (this.isRight) {
			// Centers the collider on the label. Right-side labels use a right pivot and extend
			// leftward, hence the negative x. Integer division means a width of 101 gives a center
			// x of 50.
			temBarCollider.center = new Vector3(-this.mMsg.width / 2, -this.mMsg.height / 2);
			temBarCollider.size = new Vector3(this.mMsg.width, this.mMsg.height);
		} else {
			temBarCollider.center = new Vector3(this.mMsg.width / 2, -this.mMsg.height / 2);
			temBarCollider.size = new Vector3(this.mMsg.width, this.mMsg.height);
		}
	}

	private void ShowData(bool right) {
		// Builds the name label and the side name lines before the message text is touched.
		this.mNameLabel.text = StringHelper.GetShortName(this.mName);
		SettingNameShow();
		this.msg = StringHelper.GetShortName(this.msg);
		if (right) {
			this.mNameLabel.pivot = UIWidget.Pivot.Right;
		}

		// The label collider is enabled only for messages with an "event:" link that is not a red
		// packet, so that only those rows receive clicks through Label_Event.
		if (!this.msg.Contains("event:") || this.msg.Contains("event:redpacket_")) {
			var tempCollider = this.mMsg.GetComponent<BoxCollider>();
			tempCollider.enabled = false;
		} else {
			this.mMsg.GetComponent<BoxCollider>().enabled = true;
		}


		this.msg = this.msg.Replace("[***", "[url").Replace("***]", "url]");
		if (null == mMsg.bitmapFont) {
			mMsg.bitmapFont = Global.FontDic["A750-14"];
		}

		mMsg.text = msg;


		// A reused row may still have a layout pending from its previous message; it is stopped so
		// that only one layout runs.
		if (changePositionCor != null) {
			StopCoroutine(changePositionCor);
			changePositionCor = null;
		}

		changePositionCor = StartCoroutine(ChangePosition(right));
	}

	private void SetChengHao() {
		this.mVipIcon.gameObject.SetActive(this.mVipLv > 0);
		this.mVipIcon.spriteName = "img_hhslVIP" + this.mVipLv.ToString();
	}

	private void SetTouXiang() {
		// All tag widgets are shown first, because a previous binding to an unknown channel may
		// have hidden them.
		this.mType.gameObject.AFShow();
		this.mTypeL.gameObject.AFShow();
		this.mTypeR.gameObject.AFShow();
		this.playerIcon.AFShow();
		this.systemIcon.AFHide();

		switch ((NewChatType) this.nowType) {
			case NewChatType.SYSTEM:
				this.mTypeL.spriteName = "img_xtbiaoqiandi";
				this.mTypteLabelL.text = Global.GetTip("C_system");
				this.mTypeR.spriteName = "img_xtbiaoqiandi";
				this.mTypteLabelR.text = Global.GetTip("C_system");
				break;
			case NewChatType.WORLD:
				this.mTypeL.spriteName = "img_pindaobiaoqian7";
				this.mTypteLabelL.text = Global.GetTip("C_word");
				this.mTypeR.spriteName = "img_pindaobiaoqian7";
				this.mTypteLabelR.text = Global.GetTip("C_word");
				break;
			case NewChatType.GUILD:
				this.mTypeL.spriteName = "img_pindaobiaoqian5";
				this.mTypteLabelL.text = Global.GetTip("C_union");
				this.mTypeR.spriteName = "img_pindaobiaoqian5";
				this.mTypteLabelR.text = Global.GetTip("C_union");
				break;
			case NewChatType.TEAM:
				this.mTypeL.spriteName = "img_pindaobiaoqian2";
				this.mTypteLabelL.text = Global.GetTip("C_troop");
				this.mTypeR.spriteName = "img_pindaobiaoqian2";
				this.mTypteLabelR.text = Global.GetTip("C_troop");
				break;
			case NewChatType.FUJIN:
				this.mTypeL.spriteName = "img_pindaobiaoqian3";
				this.mTypteLabelL.text = Global.GetTip("C_nearby");
				this.mTypeR.spriteName = "img_pindaobiaoqian3";
				this.mTypteLabelR.text = Global.GetTip("C_nearby");
				break;
			case NewChatType.ZHUBO:
				this.mTypeL.spriteName = "img_pindaobiaoqian1";
				this.mTypteLabelL.text = Global.GetTip("C_anchor");
				this.mTypeR.spriteName = "img_pindaobiaoqian1";
				this.mTypteLabelR.text = Global.GetTip("C_anchor");
				break;
			case NewChatType.HORN:
				this.mTypeL.spriteName = "img_pindaobiaoqian7";
				this.mTypteLabelL.text = Global.GetTip("P_S_10287");
				this.mTypeR.spriteName = "img_pindaobiaoqian7";
				this.mTypteLabelR.text = Global.GetTip("P_S_10287");
				break;
			case NewChatType.CountryAlly:
				this.mTypeL.spriteName = "img_pindaobiaoqian6";
				this.mTypteLabelL.text = Global.GetTip("Chat_MengGuo");
				this.mTypeR.spriteName = "img_pindaobiaoqian6";
				this.mTypteLabelR.text = Global.GetTip("Chat_MengGuo");
				break;
			case NewChatType.Country:
				this.mTypeL.spriteName = "img_pindaobiaoqian4";
				this.mTypteLabelL.text = Global.GetTip("Chat_GuoJia");
				this.mTypeR.spriteName = "img_pindaobiaoqian4";
				this.mTypteLabelR.text = Global.GetTip("Chat_GuoJia");
				break;
			// Unknown channel types hide every tag and show the system icon instead of the head.
			default:
				this.mType.gameObject.AFHide();
				this.mTypeL.gameObject.AFHide();
				this.mTypeR.gameObject.AFHide();
				this.playerIcon.AFHide();
				this.systemIcon.AFShow();
				break;
		}

		// System messages always show the system icon and reuse the left tag's sprite and text on
		// the system background. Only player rows get a head icon.
		if (IsSystemMsg()) {
			this.playerIcon.AFHide();
			this.systemIcon.AFShow();
			//红包系统
			if (this.msg.Contains("event:redpacket_")) {
				this.systemBgSpr.spriteName = this.mTypeL.spriteName;
				this.SetMsgBgName(ChatItemData.liaoTianKuangRedpacket_1);
				this.systemTypeLabel.text = this.mTypteLabelL.text;
			} else {
				this.systemBgSpr.spriteName = this.mTypeL.spriteName;
				systemTypeLabel.text = this.mTypteLabelL.text;
			}
		} else {
			SetHeadIcon();
		}
	}

	private void SetHeadIcon() {
		// The local player's own rows take the head from the main character's current appearance,
		// gender and job; other rows use the values carried in the param.
		if (isRight) {
			var mainHeadIcon = Global.mInterClient.mMainCharacter.GetAppearanceID(2200);
			this.mTouXiang.spriteName = Global.GetPlayerHeadIconName(mainHeadIcon, Global.mInterClient.mMainCharacter.mGender, Global.mInterClient.mMainCharacter.mJob, false);
		} else {
			this.mTouXiang.spriteName = Global.GetPlayerHeadIconName(this.headIconID, this.sex, this.job);
		}
	}

	private void SetHeadBackground() {
		var mainHeadIconBg = Global.GetPlayerHeadIconBgName(headBackgroundID);

		// Prefers the atlas sprite when the atlas has this background. Otherwise the background is
		// loaded as a texture from the goods icon path by the same name. Without a texture widget,
		// nothing changes on that path.
		if (this.mHeadIconBg.atlas != null && this.mHeadIconBg.atlas.GetSprite(mainHeadIconBg) != null) {
			this.mHeadIconBg.spriteName = mainHeadIconBg;
			this.mHeadIconBg.gameObject.AFShow();
			if (this.mHeadIconBgTex != null) {
				this.mHeadIconBgTex.gameObject.AFHide();
			}

			return;
		}

		if (this.mHeadIconBgTex != null) {
			UITextureParam uiTextureParam = new UITextureParam(mHeadIconBgTex.gameObject);
			uiTextureParam.texturePath = AssetsManager.data_GoodIconPath + mainHeadIconBg;
			uiTextureParam.texture = this.mHeadIconBgTex;
			UITextureManager.Instance.LoadTexture(uiTextureParam);
			this.mHeadIconBg.gameObject.AFHide();
			this.mHeadIconBgTex.gameObject.AFShow();
		}
	}

	private void SetChatBubble() {
		var mainHeadIconBg = Global.GetPlayerChatBubbleName(chatBubbleID);
		// Uses the player's chosen bubble only when the bubble's atlas contains it; otherwise the
		// side's default sprite is used.
		if (this.mMsg_Bg.atlas != null && this.mMsg_Bg.atlas.GetSprite(mainHeadIconBg) != null) {
			this.SetMsgBgName(Global.GetPlayerChatBubbleName(chatBubbleID));
		} else {
			if (isRight) {
				this.SetMsgBgName(ChatItemData.liaoTianKuangDefaultName1);
			} else {
				this.SetMsgBgName(ChatItemData.liaoTianKuangDefaultName2);
			}
		}
	}

	//设置玩家姓名的显示
	public void SettingNameShow() {
		string playerNameLeft;
		if (isRight) {
			playerNameLeft = Global.GetTip("Chat_Name_1", StringHelper.GetShortName(this.mName));
		} else {
			playerNameLeft = Global.GetTip("Chat_Name_1", StringHelper.GetShortName(this.mName));
		}

		LoggerHelper.Debug("玩家名字==="+playerNameLeft);

		// Reset on each call, so a rebound row does not keep the previous sender's guild name.
		this.bangPaiName = "";
		GuildTitleDB bangpaiTitle = JsonDB.Get_GuildTitleDB(bangPaiOfficeId);
		if (bangpaiTitle != null) {
			this.bangPaiName = bangpaiTitle._name;
		}

		var playerGuild = "";
		if (!string.IsNullOrEmpty(this.bangPaiName)) {
			playerGuild = Global.GetTip("Chat_GuidNameTip", bangPaiName);
		}

		country_baseDB countryTitle = JsonDB.Get_country_baseDB(mCountryId);
		var playerCountry = "";
		if (countryTitle != null) {
			// The country part is wrapped in the country's color and closed with "[-]".
			playerCountry = ColorFormatHelper.GetCountryNameColor(mCountryId.ToString()) + Global.GetTip("Chat_NameTip_1", countryTitle._name) + "[-]";
		}


		country_officeDB officeTitle = JsonDB.Get_country_officeDB(this.mCountryOfficeId);
		var playerCountryZhiGuan = "";
		if (officeTitle != null) {
			playerCountryZhiGuan = Global.GetTip("Chat_GuanZhiNameTip", officeTitle._name);

		}


		var playerNameLeftResult = "";
		var playerNameRightResult = "";

		// The right-hand string reverses the order of the left-hand one, e.g. world (1) gives name
		// + office + country on the left and country + office + name on the right. Channel types
		// not listed here, such as 6 or 8, leave both labels empty.
		switch (this.nowType) {
			//综合
			case 0:
				playerNameLeftResult = playerNameLeft;
				playerNameRightResult = playerNameLeft;
				break;
			//世界
			case 1:
				playerNameLeftResult = playerNameLeft + playerCountryZhiGuan + playerCountry;
				playerNameRightResult = playerCountry + playerCountryZhiGuan + playerNameLeft;
				break;
			//公会
			case 2:
				playerNameLeftResult = playerNameLeft + playerGuild;
				playerNameRightResult = playerGuild + playerNameLeft;
				break;
			//队伍
			case 3:

				playerNameLeftResult = playerNameLeft + playerCountryZhiGuan + playerCountry;
				playerNameRightResult = playerCountry + playerCountryZhiGuan + playerNameLeft;
				break;
			//附近
			case 4:

				playerNameLeftResult = playerNameLeft + playerCountryZhiGuan + playerCountry;
				playerNameRightResult = playerCountry + playerCountryZhiGuan + playerNameLeft;
				break;
			//主播
			case 5:
				playerNameLeftResult = playerNameLeft;
				playerNameRightResult = playerNameLeft;
				break;
			//盟国
			case 10:
				playerNameLeftResult = playerNameLeft + playerCountryZhiGuan + playerCountry;
				playerNameRightResult = playerCountry + playerCountryZhiGuan + playerNameLeft;
				break;
			//国家
			case 9:
				playerNameLeftResult = playerNameLeft + playerCountryZhiGuan;
				playerNameRightResult = playerCountryZhiGuan + playerNameLeft;
				break;
			case 7:
				playerNameLeftResult = playerNameLeft + playerCountryZhiGuan + playerCountry;
				playerNameRightResult = playerCountry + playerCountryZhiGuan + playerNameLeft;
				break;
		}


		mNameLabelL.text = playerNameLeftResult;
		mNameLabelR.text = playerNameRightResult;
	}

	//头像Y偏移控制
	private void SettingOffsetY() {
		LoggerHelper.Debug("主界面聊天==头像位置==频道类型=="+nowType);

		switch (this.nowType) {
			//综合
			case 0:
				LoggerHelper.Debug("主界面聊天==头像位置==综合");
				this.curDownValue = 85f;
				break;
			//世界
			case 1:
				LoggerHelper.Debug("主界面聊天==头像位置==世界");
				this.curDownValue = 148f;
				break;
			//公会
			case 2:
				LoggerHelper.Debug("主界面聊天==头像位置==公会(帮派)");
				this.curDownValue = 85f;
				break;
			//队伍
			case 3:
				LoggerHelper.Debug("主界面聊天==头像位置==队伍");
				this.curDownValue = 85f;
				break;
			//附近
			case 4:
				LoggerHelper.Debug("主界面聊天==头像位置==附近");
				this.curDownValue = 85f;
				break;
			//主播
			case 5:
				LoggerHelper.Debug("主界面聊天==头像位置==主播");
				this.curDownValue = 148f;
				break;
			//盟国
			case 10:
				LoggerHelper.Debug("主界面聊天==头像位置==盟国");
				this.curDownValue = 85f;
				break;
			//国家
			case 9:
				LoggerHelper.Debug("主界面聊天==头像位置==国家");
				this.curDownValue = 148f;
				break;
			case 7:
				break;
			
			default:
				this.curDownValue = 148f;
				break;

		}
	}

	/// <summary>
	/// Cycles the icons every 0.2 s, hiding all of them after the last, and always finishes a whole
	/// cycle before checking the time again. With 3 icons and playSoundTime 1, it runs 2 cycles
	/// (1.2 s). With playSoundTime 0, the icons are shown at once.
	/// </summary>
	IEnumerator PlaySoundEffect() {
		this.mPlayingSound = true;

		for (int i = 0; i < this.mSoundEffect_Icons.Count; i++) {
			mSoundEffect_Icons[i].gameObject.AFHide();
		}

		float allTime = playSoundTime;

		while (allTime > 0) {
			for (int j = 0; j < this.mSoundEffect_Icons.Count; j++) {
				mSoundEffect_Icons[j].gameObject.AFShow();
				yield return new WaitForSeconds(0.2f);
				allTime -= 0.2f;
				
					
				if (j == this.mSoundEffect_Icons.Count - 1) {
					for (int i = 0; i < this.mSoundEffect_Icons.Count; i++) {
						mSoundEffect_Icons[i].gameObject.AFHide();
					}
				}
			}
		}

		for (int i = 0; i < this.mSoundEffect_Icons.Count; i++) {
			mSoundEffect_Icons[i].gameObject.AFShow();
		}

		this.mPlayingSound = false;
	}

	public void DragEnd() {

		// Rows with no panel bound ignore drag ends; bound rows forward the event to the panel
		// with a null argument.
		if (mTarget == null)
			return;
		LoggerHelper.Debug("主界面聊天==拖拽结束");
		mTarget.LogicDragEnd.Invoke(null);
	}

	/// <summary>
	/// Not part of voice playback in playSound; it only calls Global.OpenCloseSound.
	/// </summary>
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
