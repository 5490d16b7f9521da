/*
 * Runs a gift-sending panel for the anchor currently on mic. Awake clears the shared static fields
 * on DataLibrary.AnchorSystemViewData, fetches the anchor's game ID and nickname asynchronously,
 * caches widgets and registers listeners. Start builds one label per AnchorGiftDB row and selects
 * the first one. Selecting a gift records its index, DB row and item type, redraws the item icon
 * and enables or disables the note input. Sending goes through ShowSurePanel, which may show a
 * confirm dialog before SendGift issues the request. The "SendGiftToAnchor" reply then posts chat
 * messages, notifies the voice SDK and closes the panel.
 */
using System;
using UnityEngine;
using YIMEngine;

public class SendGiftsPanelView : MonoBehaviour
{
	private AnchorGiftDB giftDB;

	private BoxCollider box;

	private UIGrid item_grid;

	private UIInput input;

	private string gameID;

	/// <summary>
	/// Set in SendGift to a fixed value per mIndex (1 to 4), and read in Result_SendGiftSucc for
	/// the SDK gift call.
	/// </summary>
	private int typeId;

	/// <summary>
	/// Upper limit on the note length, enforced by OnChange; the constructor sets it to 15.
	/// </summary>
	private int maxInputNum;

	private int itemTypeId;

	/// <summary>
	/// Quantity to send: loaded from the bag count, but forced to 1 on some confirm paths.
	/// </summary>
	private int haveNum;

	/// <summary>
	/// 1-based gift index, parsed back from the clicked label's name.
	/// </summary>
	private int mIndex;

	public GameObject dragbox_go;

	public UIScrollView text_sv;

	public GameObject showMask_go;

	public GameObject rank_go;

	public GameObject showNum_go;

	public UILabel item_lbl;

	public Transform select_tf;

	public UISprite bg_spr;

	public Transform item_tf;

	public GameObject num_go;

	public UISprite arrow_spr;

	public UILabel num_lbl;

	public UILabel note_lbl;

	public Transform gift_tf;

	public UILabel name_lbl;

	public GameObject send_go;

	public GameObject zhezhaohei_go;

	public UISprite eff_spr;

    public SendGiftsPanelView()
    {
        this.maxInputNum = 15;
    }

	private void CreateGiftItem()
	{
		// Rows are fetched by ids 1 through Count, so the ids are expected to run without gaps;
		// each label is named with its id.
		for (int i = 1; i <= JsonDB.AnchorGiftDBDict.Count; i++)
		{
			AnchorGiftDB anchorGiftDB = JsonDB.Get_AnchorGiftDB(i);
			UILabel uILabel = Global.AddWidget<UILabel>(this.item_tf, this.item_lbl.gameObject);
			uILabel.name = i.ToString();
			itemdefDB itemdefDB = JsonDB.Get_itemdefDB(anchorGiftDB._nGiftId);
			if (itemdefDB != null)
			{
				uILabel.text = itemdefDB._name;
			}
			UIEventListener.Get(uILabel.gameObject).onClick = OnClickItem;
		}
		item_grid.Reposition();
		// itemTypeId stays 0 until a gift has been chosen, so the first build selects the first
		// child by default.
		if (itemTypeId == 0)
		{
			OnClickItem(this.item_tf.GetChild(0).gameObject);
		}
	}

	private void OnClickItem(GameObject go)
	{
		if (this.num_lbl.text.Equals(go.name))
		{
			return;
		}
		this.mIndex = Convert.ToInt32(go.name);
		this.giftDB = JsonDB.Get_AnchorGiftDB(this.mIndex);
		this.arrow_spr.flip = UIBasicSprite.Flip.Nothing;
		// Moves the selection marker under the clicked label, then offsets it within that label.
		this.select_tf.SetParent(go.transform);
		this.select_tf.AFSetXY(43.5f, 0f);
		this.num_lbl.text = go.GetComponent<UILabel>().text;
		this.showNum_go.AFHide();
		this.itemTypeId = this.giftDB._nGiftId;
		this.CreateAwardItem(this.itemTypeId, 1);
		// For gifts 1 and 2, disabling the collider and clearing the input stops a note from being
		// typed; OnChange also returns early for them.
		if (this.mIndex == 1 || this.mIndex == 2)
		{
			this.box.enabled = false;
			this.input.value = "";
		}
		else
		{
			this.box.enabled = true;
		}
	}

	public void OnChange()
	{
		if (this.mIndex == 1 || this.mIndex == 2)
		{
			return;
		}
		// A 20-character entry, for example, is cut to 15 characters, and a tip showing the limit
		// of 15 is raised.
		if (this.input.value.Length > this.maxInputNum)
		{
			this.input.value = this.input.value.Substring(0, this.maxInputNum);
			Global.Alert(Global.GetTip("I_N_L_11080", new object[] { this.maxInputNum }), false, new object[0]);
		}
		// The note is read from note_lbl, not from input.value, and stored in the shared msg that
		// ShowSurePanel formats.
		DataLibrary.AnchorSystemViewData.msg = this.note_lbl.text;
	}

	private void CreateAwardItem(int typeID, int num)
	{
		UtilItemParam utilItemParam = new UtilItemParam();
		utilItemParam.mTypeID = typeID;
		utilItemParam.mZipNum = num;
		utilItemParam.ShowNumInBag = true;
		utilItemParam.freshNum = true;
		utilItemParam.mParent = this.gift_tf;
		// Reuses the PubItemView already under gift_tf; only the first call creates one, with
		// gift_tf as its parent.
		if (gift_tf.childCount > 0)
		{
			this.gift_tf.GetChild(0).GetComponent<PubItemView>().Create(utilItemParam);
		}
		else
		{
			Global.uiMsgReceive.CreatPubItem(utilItemParam);
		}
	}

	private void Result_SendGiftSucc(object param)
	{
		if ((param as Misc.S_C_SendGift).bSuccess)
		{
			int appearanceID = global::Global.mInterClient.mMainCharacter.GetAppearanceID(2000);
			int appearanceID2 = global::Global.mInterClient.mMainCharacter.GetAppearanceID(2100);
			int appearanceID3 = global::Global.mInterClient.mMainCharacter.GetAppearanceID(2200);
			// Builds the anchor payload from the main character's identity and three appearance
			// ids.
			string sendAnchorMsg = Global.GetSendAnchorMsg(1, global::Global.mInterClient.mMainCharacter.roleID, global::Global.mInterClient.mMainCharacter.mName, global::Global.mInterClient.mMainCharacter.mGender, global::Global.mInterClient.mMainCharacter.mJob, appearanceID, appearanceID2, appearanceID3, global::Global.mInterClient.mMainCharacter.mFromServerID);
			// The payload becomes "<anchorMsg>|0" and is used both as the room-chat attachment and
			// as the local TextMessage's AttachParam.
			string param2 = StringHelper.BuildString(new object[]
			{
				sendAnchorMsg,
				"|",
				0
			});
			ModelManager.Instance.Get<DataLibrary.AnchorSystemViewData>().Send_Msg((DataLibrary.AnchorSystemViewData.sendText),param2,ChatType.RoomChat);
			// typeId and haveNum here are the values SendGift left before the request went out.
			GameYimManager._instance.SendGift(DataLibrary.AnchorSystemViewData.anchorId, GameYoumesdkConfig.mIMChannelID, this.typeId, this.haveNum);
			TextMessage textMessage = new TextMessage();
			textMessage.RecvID = GameYoumesdkConfig.mIMChannelID;
			textMessage.Content = DataLibrary.AnchorSystemViewData.sendText;
			textMessage.AttachParam = param2;
			// The local RECV_YM_MESSAGE echo is dispatched only when CheckMessagesCanBeSent(false)
			// allows it.
			if (UtilGameHelper.CheckMessagesCanBeSent(false))
			{
				AllaNor.MsgDispatch.SendMsg(LocalMsgType.RECV_YM_MESSAGE, textMessage, false);
			}
			this.haveNum = InterMsg.InterItemDef.GetItemNumInBag(this.itemTypeId);
			UIManager.GetInstance().Close("sendgiftspanel");
		}
	}

	private void ShowSurePanel()
	{
		// Nothing happens until Awake's async callback has stored an anchor nickname.
		if (string.IsNullOrEmpty(DataLibrary.AnchorSystemViewData.anchorName))
		{
			return;
		}
		if (string.IsNullOrEmpty(DataLibrary.AnchorSystemViewData.msg))
		{
			DataLibrary.AnchorSystemViewData.msg = Global.GetTip("P&S_G_P&5", new object[0]);
		}
		this.haveNum = InterMsg.InterItemDef.GetItemNumInBag(this.itemTypeId);
		string arg = this.giftDB._anchorGetGiftValue.ToString();
		itemdefDB itemdefDB = JsonDB.Get_itemdefDB(this.itemTypeId);
		if (itemdefDB != null)
		{
			// sendText shows a count of 1 when the bag holds 0, matching the forced haveNum
			// further down.
			DataLibrary.AnchorSystemViewData.sendText = Global.GetTip("ANCHOR_MSG", new object[]
			{
				StringHelper.GetShortName(global::Global.mInterClient.mMainCharacter.mName),
				(this.haveNum == 0) ? 1 : this.haveNum,
				itemdefDB._name,
				DataLibrary.AnchorSystemViewData.msg
			});
			// With exactly one in the bag, the gift is sent with no dialog.
			if (this.haveNum == 1)
			{
				this.SendGift();
				return;
			}
			string text = StringHelper.BuildString(new object[]
			{
				ColorFormatHelper.GetHexColorByQuality(itemdefDB._quality, false, false),
				itemdefDB._name,
				"[-]"
			});
			TipParam tipParam = new TipParam();
			// With more than one, the left button sends the whole stack; the right one sets
			// haveNum to 1 and rebuilds sendText first.
			if (this.haveNum > 0)
			{
				tipParam.Text = Global.GetTip("S_G_T1", new object[]
				{
					this.haveNum,
					text
				});
				tipParam.LButtonFont = Global.GetTip("ZZDA_P_1", new object[0]);
				tipParam.RButtonFont = Global.GetTip("SongHua_UseOne", new object[0]);
				tipParam.LCallBack = delegate()
				{
					this.SendGift();
				};
				tipParam.RCallBack = delegate()
				{
					this.haveNum = 1;
					DataLibrary.AnchorSystemViewData.sendText = Global.GetTip("ANCHOR_MSG", new object[]
					{
						StringHelper.GetShortName(global::Global.mInterClient.mMainCharacter.mName),
						(this.haveNum == 0) ? 1 : this.haveNum,
						itemdefDB._name,
						DataLibrary.AnchorSystemViewData.msg
					});
					this.SendGift();
				};
				AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam, false);
				return;
			}
			// From here the bag is empty: the tip text depends on mIndex and shows the anchor's
			// gift value.
			tipParam.GouFont = Global.GetTip("TIP_COMMON_NOT_LOGIN_SHOW", new object[0]);
			if (this.mIndex == 1)
			{
				tipParam.Text = Global.GetTip("S_G_T2", new object[]
				{
					arg,
					text
				});
			}
			else
			{
				tipParam.Text = Global.GetTip("S_G_T3", new object[]
				{
					arg,
					text
				});
			}
			// Ticking the "don't show" box clears todayShowTip, and the next empty-bag send then
			// skips the dialog.
			tipParam.GCallBack = delegate(bool show)
			{
				DataLibrary.AnchorSystemViewData.todayShowTip = !show;
			};
			// Set before either path so that both the dialog and the direct send ask for one unit.
			this.haveNum = 1;
			tipParam.RCallBack = delegate()
			{
				this.SendGift();
			};
			if (!DataLibrary.AnchorSystemViewData.todayShowTip)
			{
				this.SendGift();
				return;
			}
			AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam, false);
		}
	}

	private void SendGift()
	{
		// Maps mIndex 1 to 4 onto typeId; any other index leaves the previous typeId.
		int num = this.mIndex;
		if (num != 1)
		{
			if (num != 2)
			{
				if (num != 3)
				{
					if (num == 4)
					{
						this.typeId = 1456;
					}
				}
				else
				{
					this.typeId = 1455;
				}
			}
			else
			{
				this.typeId = 1454;
			}
		}
		else
		{
			this.typeId = 1453;
		}
		// The outcome arrives later through the "SendGiftToAnchor" listener, i.e.
		// Result_SendGiftSucc.
		ModelManager.Instance.Get<DataLibrary.AnchorSystemViewData>().Send_Gift(this.itemTypeId, this.haveNum);
	}

	private void AddUIListeners()
	{
		UIEventListener.Get(this.num_go).onClick = this.NumClick;
		UIEventListener.Get(this.send_go).onClick = this.SendClick;
		UIEventListener.Get(this.zhezhaohei_go).onClick = this.ZhezhaoheiClick;
		UIEventListener.Get(this.rank_go).onClick = this.RankClick;
		UIEventListener.Get(this.showMask_go).onClick = this.ShowMaskClick;
	}

	private void AddListeners()
	{
		AllaNor.MsgDispatch.AddListener("SendGiftToAnchor", new Action<object>(this.Result_SendGiftSucc));
	}

	private void RemoveListeners()
	{
		// A new delegate over the same target and method compares equal, so this removes the one
		// added in AddListeners.
		AllaNor.MsgDispatch.RemoveListener("SendGiftToAnchor", new Action<object>(this.Result_SendGiftSucc));
	}

	private void Awake()
	{
		this.box = this.dragbox_go.GetComponent<BoxCollider>();
		// Stays disabled until a gift other than 1 or 2 is selected.
		this.box.enabled = false;
		this.name_lbl.text = "";
		DataLibrary.AnchorSystemViewData.msg = "";
		DataLibrary.AnchorSystemViewData.sendText = "";
		DataLibrary.AnchorSystemViewData.anchorName = "";
		// Asynchronous; the nickname appears only after both GetAnchor and GetAnchorInfo have
		// called back.
		GameYTalkManager._instance.GetAnchor(delegate (YmAnchorScheInfo data)
		{
			if (data != null)
			{
				this.gameID = data.GameID;
				Debug.Log("当前上麦主播GameID-->" + data.GameID);
				DataLibrary.AnchorSystemViewData.anchorId = data.GameID;
				GameYTalkManager._instance.GetAnchorInfo(data.GameID, data.AnchorID, delegate (YmAnchorBaseInfo info)
				{
					Debug.Log("当前上麦主播name-->" + info.Nickname);
					DataLibrary.AnchorSystemViewData.anchorName = info.Nickname;
					this.name_lbl.text = DataLibrary.AnchorSystemViewData.anchorName;
				});
			}
			else
			{
				Debug.Log("当前没有上麦主播");
				this.name_lbl.text = "";
			}
		});
		// Moves the template label to y 5120; CreateGiftItem clones it for each gift.
		this.item_lbl.transform.AFSetY(5120f);
		this.item_grid = this.item_tf.GetComponent<UIGrid>();
		this.input = this.dragbox_go.GetComponent<UIInput>();
		this.AddUIListeners();
		this.AddListeners();
	}

	private void OnDestroy()
	{
		this.RemoveListeners();
	}

	private void Start()
	{
		// Runs after Awake has set box, input and item_grid, which OnClickItem and CreateGiftItem
		// depend on.
		this.CreateGiftItem();
		this.dragbox_go.GetComponent<UIDragScrollView>().scrollView = this.text_sv;
	}

	public void ShowMaskClick(GameObject go)
	{
		this.showNum_go.AFHide();
		this.arrow_spr.flip = UIBasicSprite.Flip.Nothing;
	}

	public void RankClick(GameObject go)
	{
		this.PlaySound();
		SystemOpenUtil.OpenPanel(105902, null, false, null, 0);
	}

	public void NumClick(GameObject go)
	{
		// Toggles the quantity list and flips the arrow vertically while the list is open.
		bool show = !this.showNum_go.activeSelf;
		this.showNum_go.SetActive(show);
		if (show)
		{
			this.arrow_spr.flip = UIBasicSprite.Flip.Vertically;
		}
		else
		{
			this.arrow_spr.flip = UIBasicSprite.Flip.Nothing;
		}
		this.PlaySound();
	}

	public void SendClick(GameObject go)
	{
		this.ShowSurePanel();
		this.PlaySound();
	}

	public void ZhezhaoheiClick(GameObject go)
	{
		UIManager.GetInstance().Close("sendgiftspanel");
		this.PlaySound();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
