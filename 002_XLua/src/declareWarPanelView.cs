/*
 * Shows a panel where the player's guild enters a bid to declare war on a selected city, and sends
 * that bid to the server. Awake builds the shared background, wires the buttons and subscribes to
 * the "Guild_DeclareWarInfo" message. Init takes the chosen cityItemView, pre-fills the input with
 * the city's minimum bid and requests the panel data. The server reply lands in Result_PriceInfo,
 * which stores Info and fills the guild and price labels. mPrice is shared by the text filter, the
 * plus/minus buttons and the final check in OnClickSure.
 */
using DataLibrary;
using System;
using UnityEngine;
using AllaNor;
using GuildDomainWar;

public class declareWarPanelView : CustomBehavior
{
	public GameObject input_go;
	public UILabel lowPrice_lbl;
	public Transform bg_tf;
	public GameObject help_go;
	public UILabel guild2_lbl;
	public UILabel guild1_lbl;
	public UILabel value_lbl;
	public GameObject minus_go;
	public GameObject add_go;
	public UILabel time_lbl;
	public UILabel cityName_lbl;
	public GameObject apply_go;
	public UILabel apply_lbl;
	/// <summary>
	/// Bid amount; OnClickSure rejects it unless it is positive and at least the selected city's
	/// _minBid.
	/// </summary>
	private int mPrice;
	private string mCityName = "";
	/// <summary>
	/// Null until the first server reply reaches Result_PriceInfo; SetUI and ApplyClick read it.
	/// </summary>
	private S_C_DeclareWarPanel Info;
	private UIInput mInput;
	/// <summary>
	/// City passed to Init; supplies the minimum bid, the name and the id for the request.
	/// </summary>
	private cityItemView selectItem;

	private void SetBg()
	{
		// The background's close callback goes through OnClickClose, so closing this way also
		// refreshes domain info.
		PubBgPrefabParam param_ = PubBgPrefabView.BuildPubBgPrefabParam(
			Global.GetTip("D_W_T"), 
			bg_tf, 
			delegate()
			{
				OnClickClose();
			}, 
			PubBgPrefabType.BgType1, 
			756, 
			515);
		MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param_, true);
	}

	private void OnClickClose()
	{
		// Every close path, including the one after a submitted bid, asks for domain info again
		// before the panel closes.
		ModelManager.Instance.Get<BangPaiDuiZhanViewData>().Send_DomainInfo();
		UIManager.GetInstance().Close("declarewarpanel");
	}

	private void SetUI()
	{
		string changeName;
		string declareName = Global.GetTip("NONE_TEXT");
		// No bids: both labels show the NONE text. A holding guild: it goes to guild1 and the
		// first bidder to guild2. Otherwise: the first two bidders fill guild1 and guild2, and
		// guild2 stays NONE if only one bidder exists.
		if (Info.sBidGuildName.Count == 0)
		{
			changeName = declareName = Global.GetTip("NONE_TEXT");
		}
		else
		{
			if (string.IsNullOrEmpty(Info.sCaptureDomainGuildName))
			{
				if (Info.sBidGuildName.Count == 1)
				{
					changeName = Info.sBidGuildName[0];
				}
				else
				{
					changeName = Info.sBidGuildName[0];
					declareName = Info.sBidGuildName[1];
				}
			}
			else
			{
				changeName = Info.sCaptureDomainGuildName;
				declareName = Info.sBidGuildName[0];
			}
		}
		lowPrice_lbl.text = Global.GetTip("P&D_W_P&5", Info.nMinMoney);
		guild1_lbl.text = StringHelper.GetShortName(changeName);
		guild2_lbl.text = StringHelper.GetShortName(declareName);
	}

	public void InputChange()
	{
		string changeValue = "";
		// Input equal to the W_P_D_TIP tip text is not filtered, and mPrice keeps its value.
		if (!mInput.value.Equals(Global.GetTip("W_P_D_TIP")))
		{
			string value = mInput.value;
			// Keeps the leading digits up to the first non-digit and alerts once. For example,
			// "12a3" becomes "12".
			for (int i = 0; i < value.Length; i++)
			{
				char c = value[i];
				if (!char.IsNumber(c))
				{
					Global.Alert(Global.GetTip("INPUT_TIP"), false, new object[0]);
					break;
				}
				changeValue = StringHelper.BuildString(changeValue, c);
			}
			value_lbl.text = (mInput.value = value = changeValue);
			// An empty result leaves mPrice at its previous value.
			if (!string.IsNullOrEmpty(changeValue))
			{
				// Digit strings above int.MaxValue are clamped to it.
				int parsed;
				mPrice = int.TryParse(changeValue, out parsed) ? parsed : int.MaxValue;
			}
		}
	}

	private void OnClickApply()
	{
		TipParam param_ = new TipParam();
		param_.Text = Global.GetTip("D_W_TIP", NationSystemPanelViewData.mDomainName, mCityName);
		param_.TextPivot = UIWidget.Pivot.Center;
		param_.isOneButton = true;
		param_.MButtonFont = Global.GetTip("Sure_tip2");
		param_.MCallBack = delegate()
		{
			OnClickSure();
		};
		MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param_, false);
	}

	private void OnClickSure()
	{
		// Two checks run before the bid is sent: the price must be positive, and it must not be
		// below the city's _minBid.
		if (mPrice <= 0)
		{
			Global.Alert(Global.GetTip("W_P_D_TIP"), false, new object[0]);
			return;
		}
		int lowPrice = selectItem.GetDB()._minBid;
		if (mPrice < lowPrice)
		{
			Global.Alert(Global.GetTip("LOW_P_T", mCityName, selectItem.GetDB()._minBid), false, new object[0]);
			return;
		}
		// The domain id comes from the server reply, not from the selected city.
		ModelManager.Instance.Get<BangPaiDuiZhanViewData>().Send_DeclarWarPrice(Info.sDomainId, mPrice);
		OnClickClose();
	}

	private void Result_PriceInfo(object param)
	{
		if (param != null)
		{
			// Each reply replaces Info and redraws the labels.
			Info = (param as S_C_DeclareWarPanel);
			SetUI();
		}
	}

	public override void Init(object param)
	{
		if (param != null)
		{
			mInput = input_go.GetComponent<UIInput>();
			selectItem = (param as cityItemView);
			string minBid;
			UILabel value_lbl = this.value_lbl;
			// The input and the label start at the city's minimum bid. mPrice itself is not
			// assigned here.
			mInput.value = (minBid = selectItem.GetDB()._minBid.ToString());
			value_lbl.text = minBid;
			mCityName = selectItem.GetDB()._name;
			cityName_lbl.text = Global.GetTip("G_N_T", mCityName);
			// The reply arrives as "Guild_DeclareWarInfo" and is handled by Result_PriceInfo.
			ModelManager.Instance.Get<BangPaiDuiZhanViewData>().Send_DeclarWar(selectItem.GetId());
		}
	}

	private void AddUIListeners()
	{
		UIEventListener.Get(help_go).onClick = HelpClick;
		UIEventListener.Get(minus_go).onClick = MinusClick;
		UIEventListener.Get(add_go).onClick = AddClick;
		UIEventListener.Get(apply_go).onClick = ApplyClick;
	}

	private void AddListeners()
	{
		MsgDispatch.AddListener("Guild_DeclareWarInfo", new Action<object>(Result_PriceInfo));
	}

	private void RemoveListeners()
	{
		MsgDispatch.RemoveListener("Guild_DeclareWarInfo", new Action<object>(Result_PriceInfo));
	}

	private void Awake()
	{
		SetBg();
		AddUIListeners();
		AddListeners();
	}

	private void OnDestroy()
	{
		RemoveListeners();
	}

	public void InputClick(GameObject go)
	{
	}

	public void HelpClick(GameObject go)
	{
		PlaySound();
		Global.ShowHelp(235);
	}

	public void MinusClick(GameObject go)
	{
		PlaySound();
		// Steps down by 1000 with a floor of 0. For example, 2500 becomes 1500 and 800 becomes 0.
		if (mPrice <= 1000)
		{
			mPrice = 0;
		}
		else
		{
			mPrice -= 1000;
		}
		value_lbl.text = mPrice.ToString();
	}

	public void AddClick(GameObject go)
	{
		PlaySound();
		if (mPrice < 1000 && mPrice > 0)
		{
			mPrice = 1000;
		}
		// Clamps instead of overflowing. For example, int.MaxValue - 500 becomes int.MaxValue.
		if (mPrice > int.MaxValue - 1000)
		{
			mPrice = int.MaxValue;
		}
		else
		{
			mPrice += 1000;
		}
		value_lbl.text = mPrice.ToString();
	}

	public void ApplyClick(GameObject go)
	{
		PlaySound();
		// Without a domain of its own, the guild submits directly. Otherwise a confirmation naming
		// its current domain and the target city comes first.
		if (string.IsNullOrEmpty(Info.sMyGuildDomainId))
		{
			OnClickSure();
		}
		else
		{
			OnClickApply();
		}
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
