/*
 * Runs a single-item purchase dialog. SetID parses an item type id, asks for the item widget and a
 * shop list, and starts loading the item name. SetData then takes the matching good's price,
 * currency, limit and position from the shop list. The quantity TotalNum is kept between 1 and
 * BuyLimitCount. The text input, slider, and plus and minus buttons all update it and keep the
 * total price in step. Buy_Click sends the purchase and closes the dialog.
 */
using System.Collections;
using System.Collections.Generic;




using UnityEngine;
using AllaNor;
using InterMsg;

public class BuyPlugs : MonoBehaviour
{
	public Transform ItemTran;

	public UILabel mNameLabel;

	public UILabel mPriceLabel;

	public UILabel mTotalPriceLabel;

	public UILabel TipsLabel;

	public UIInput CountInput;

	public UISlider mSlider;

	public UISprite mPriceTypeSprite;

	public GameObject LockSuo;

	/// <summary>
	/// Static, so it holds the last type id bought by any instance.
	/// </summary>
	public static int BuyItemID;

	public int mType_ID;

	public int mGood_ID;

	private uint ShopID;

	private int BuyLimitCount;

	private int mPriceType;

	private int mPrice;

	private int mPos;

	private int TotalNum;

	private List<InterGoods> GoodArr;

	public BuyPlugs()
	{
		// Default cap of 99 until SetData replaces it with the good's number.
		this.BuyLimitCount = 99;
		this.mPriceType = 2;
		this.TotalNum = 1;
		this.GoodArr = new List<InterGoods>();
	}

	private void Awake()
	{
	}

	private void OnDestroy()
	{
	}

	/// <summary>
	/// Only window 69 with talk id 0 loads an item; a missing key in the dictionary makes its
	/// indexer throw.
	/// </summary>
	private void OnNpcTalkWindow(object param)
	{
		Dictionary<object, object> dictionary = (Dictionary<object, object>)param;
		int windowId = (int)dictionary["windowid"];
		int talkId = (int)dictionary["talkid"];
		string msg = (string)dictionary["msg"];
		bool otherWindow = windowId != 69;
		if (!otherWindow)
		{
			bool otherTalk = talkId != 0;
			if (!otherTalk)
			{
				this.SetID(msg);
			}
		}
	}

	private void Update()
	{
		bool isSelected = this.CountInput.isSelected;
		if (isSelected)
		{
			// An empty label or one holding only "|" is reset to "1". A failed TryParse sets
			// TotalNum to 0, which is then clamped up to 1.
			bool isEmpty = this.CountInput.label.text == "" || this.CountInput.label.text == "|";
			if (isEmpty)
			{
				this.CountInput.label.text = "1";
			}
			int.TryParse(this.CountInput.label.text, out this.TotalNum);
			// For example, typing 150 with a limit of 99 clamps to 99 and moves the slider to 1.0.
			bool overLimit = this.TotalNum > this.BuyLimitCount;
			if (overLimit)
			{
				this.TotalNum = this.BuyLimitCount;
			}
			else
			{
				bool underOne = this.TotalNum < 1;
				if (underOne)
				{
					this.TotalNum = 1;
				}
			}
			this.CountInput.label.text = this.TotalNum.ToString();
			// A zero limit would make the slider ratio divide by zero, so the slider is pinned to
			// 0.
			bool noLimit = this.BuyLimitCount == 0;
			if (noLimit)
			{
				this.mSlider.value = 0f;
			}
			else
			{
				this.mSlider.value = (float)this.TotalNum / (float)this.BuyLimitCount;
			}
			this.mTotalPriceLabel.text = (this.mPrice * this.TotalNum).ToString();
		}
	}

	public void SetID(string msg)
	{
		// For "12,3?x", everything after '?' is dropped, then the part before the first ',' is
		// parsed, giving mType_ID 12; a parse failure leaves it 0.
		msg = msg.Split(new char[]
		{
			'?'
		})[0];
		int.TryParse(msg.Split(new char[]
		{
			','
		})[0], out this.mType_ID);
		UtilItemParam body = new UtilItemParam
		{
			mParent = this.ItemTran,
			mTypeID = this.mType_ID
		};
		MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, body, false);
		// Requests the shop list with kind 20, the same kind later passed to NpcBuy.
		Global.mInterClient.VcoinShopList(20, 0);
		base.StartCoroutine(this.SetName(0f));
	}

	/// <summary>
	/// The first good whose type_id matches wins. A null dictionary or no match shows a tip with
	/// the type id and destroys the dialog.
	/// </summary>
	public void SetData(object msg)
	{
		Dictionary<object, object> dictionary = (Dictionary<object, object>)msg;
		bool hasData = dictionary != null;
		if (hasData)
		{
			this.ShopID = (uint)dictionary["srcid"];
			this.GoodArr = (List<InterGoods>)dictionary["data"];
			foreach (InterGoods current in this.GoodArr)
			{
				bool isThisItem = current.type_id == this.mType_ID;
				if (isThisItem)
				{
					this.mPriceType = current.price_type;
					this.SetPriceType();
					this.mGood_ID = current.good_id;
					this.mPrice = current.price;
					this.BuyLimitCount = current.number;
					this.mPriceLabel.text = this.mPrice.ToString();
					this.mPos = current.pos;
					this.mSlider.value = 0f;
					this.TotalNum = 1;
					this.CountInput.label.text = this.TotalNum.ToString();
					this.mTotalPriceLabel.text = (this.mPrice * this.TotalNum).ToString();
					return;
				}
			}
		}
		Global.Alert(Global.GetTip("B_P_11414", new object[]
		{
			this.mType_ID
		}), false, new object[0]);
		this.Close_Click();
	}

	/// <summary>
	/// Retries every 0.5 s, fetching the description each time, until mItemDesp2 holds this type
	/// id. The shared dictionary is locked while it is read.
	/// </summary>
	private IEnumerator SetName(float waittime = 0f)
	{
		yield return new WaitForSeconds(waittime);
		lock (InterClient.mItemDesp2)
		{
			bool notLoaded = !InterClient.mItemDesp2.ContainsKey(this.mType_ID);
			if (notLoaded)
			{
				Global.mInterClient.GetItemDesp(this.mType_ID, "");
				base.StartCoroutine(this.SetName(0.5f));
			}
			else
			{
				this.mNameLabel.text = InterClient.mItemDesp2[this.mType_ID]._DB._name;
				this.TipsLabel.text = InterClient.mItemDesp2[this.mType_ID]._DB._name + Global.GetTip("B_P_11415", new object[0]);
				// Qualities 1 to 5 each get their own name colour; any other value gets white.
				switch (InterClient.mItemDesp2[this.mType_ID]._DB._quality)
				{
				case 1:
					this.mNameLabel.color = new Color(0f, 0.69411767f, 1f);
					break;
				case 2:
					this.mNameLabel.color = new Color(0.7529412f, 0f, 1f);
					break;
				case 3:
					this.mNameLabel.color = new Color(1f, 0.98039216f, 0f);
					break;
				case 4:
					this.mNameLabel.color = new Color(1f, 0.5176471f, 0f);
					break;
				case 5:
					this.mNameLabel.color = new Color(1f, 0f, 0f);
					break;
				default:
					this.mNameLabel.color = ColorFormatHelper.GetColor("white");
					break;
				}
			}
		}
	}

	public void OnSliderChange()
	{
		// The product is truncated, then rounded up only when the fraction exceeds 0.9. With a
		// limit of 10 and the slider at 0.395: 3.95 becomes 3, then 4, and the slider snaps to
		// 0.4.
		float exactCount = this.mSlider.value * (float)this.BuyLimitCount;
		this.TotalNum = (int)(this.mSlider.value * (float)this.BuyLimitCount);
		bool roundUp = exactCount - (float)this.TotalNum > 0.9f;
		if (roundUp)
		{
			this.TotalNum++;
		}
		bool underOne = this.TotalNum < 1;
		if (underOne)
		{
			this.TotalNum = 1;
		}
		else
		{
			bool overLimit = this.TotalNum > this.BuyLimitCount;
			if (overLimit)
			{
				this.TotalNum = this.BuyLimitCount;
			}
		}
		bool noLimit = this.BuyLimitCount == 0;
		if (noLimit)
		{
			this.mSlider.value = 0f;
		}
		else
		{
			this.mSlider.value = (float)this.TotalNum / (float)this.BuyLimitCount;
		}
		this.CountInput.label.text = this.TotalNum.ToString();
		this.mTotalPriceLabel.text = (this.mPrice * this.TotalNum).ToString();
	}

	/// <summary>
	/// Stops at BuyLimitCount; with a zero limit the quantity stays at 1.
	/// </summary>
	public void Jia_Click()
	{
		bool belowLimit = this.TotalNum < this.BuyLimitCount;
		if (belowLimit)
		{
			this.TotalNum++;
		}
		bool noLimit = this.BuyLimitCount == 0;
		if (noLimit)
		{
			this.mSlider.value = 0f;
		}
		else
		{
			this.mSlider.value = (float)this.TotalNum / (float)this.BuyLimitCount;
		}
		this.CountInput.label.text = this.TotalNum.ToString();
		this.mTotalPriceLabel.text = (this.mPrice * this.TotalNum).ToString();
	}

	/// <summary>
	/// Never goes below 1.
	/// </summary>
	public void Jian_Click()
	{
		bool aboveOne = this.TotalNum > 1;
		if (aboveOne)
		{
			this.TotalNum--;
		}
		bool noLimit = this.BuyLimitCount == 0;
		if (noLimit)
		{
			this.mSlider.value = 0f;
		}
		else
		{
			this.mSlider.value = (float)this.TotalNum / (float)this.BuyLimitCount;
		}
		this.CountInput.label.text = this.TotalNum.ToString();
		this.mTotalPriceLabel.text = (this.mPrice * this.TotalNum).ToString();
	}

	public void Buy_Click()
	{
		// Stored before the request is sent, so other code can read which item was just bought.
		BuyPlugs.BuyItemID = this.mType_ID;
		Global.mInterClient.NpcBuy(this.ShopID, 20, this.mPos, this.mGood_ID, this.mType_ID, this.TotalNum);
		this.Close_Click();
	}

	private void SetPriceType()
	{
		// Only the last two digits choose the currency. For example, 102 acts as 2 and shows the
		// lock. 0 and 3 use "jinbi", 1 and 2 use "yuanbao", and the lock shows for 2 and 3. Any
		// other value keeps the previous sprite but still shows it.
		int currencyKind = this.mPriceType % 100;
		if (currencyKind != 0)
		{
			if (currencyKind != 1)
			{
				if (currencyKind != 2)
				{
					if (currencyKind == 3)
					{
						this.mPriceTypeSprite.spriteName = "jinbi";
						GameObjectExpand.AFShow(this.LockSuo);
					}
				}
				else
				{
					this.mPriceTypeSprite.spriteName = "yuanbao";
					GameObjectExpand.AFShow(this.LockSuo);
				}
			}
			else
			{
				this.mPriceTypeSprite.spriteName = "yuanbao";
				GameObjectExpand.AFHide(this.LockSuo);
			}
		}
		else
		{
			this.mPriceTypeSprite.spriteName = "jinbi";
			GameObjectExpand.AFHide(this.LockSuo);
		}
		GameObjectExpand.AFShow(this.mPriceTypeSprite.gameObject);
		this.mPriceTypeSprite.MakePixelPerfect();
	}

	public void Close_Click()
	{
		UnityEngine.Object.Destroy(this.gameObject);
	}

	public void ButtonSound()
	{
		Global.OpenCloseSound();
	}
}
