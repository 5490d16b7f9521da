/*
 * A shop buy/sell panel view that holds no logic of its own: every Unity callback and button
 * handler first checks its static hotfix delegate and, when one is set, hands the call to it and
 * skips the rest. Otherwise Awake initialises the object named "LogicLibrary.BuySellLogic", and
 * the lifecycle and click methods forward as "BuySell_..." messages through MsgDispatch, so
 * whatever listens to those messages drives the widgets. Apart from that InitObject call, only
 * Close_Click and InitGuide act directly: one closes the panel, the other hooks the buy button
 * into the shop guide.
 */
using LogicLibrary;
using UnityEngine;
using XLua;
using AllaNor;

public class BuySellData : CustomBehavior
{
	/// <summary>
	/// Of the public widget references, only BuyButton is read inside this class, in InitGuide; the
	/// rest are reachable through the instance that Awake sends with "BuySell_Awake".
	/// </summary>
	public Transform mBG;

	public UISprite mQua;

	public UITexture mICON;

	public UILabel mName;

	public UILabel mDesp;

	public UILabel mNumInput;

	public UISprite mPriceType;

	public UITexture mPriceTypeTex;

	public UILabel mPrice;

	public GameObject BuyButton;

	public GameObject SellButton;

	public GameObject ReChargeButton;

	public UIPanel mPanel;

	public GameObject TotalPrice1;

	public GameObject TotalPrice2;

	public UISprite mPriceType2_1;

	public UITexture mPriceTypeTex2_1;

	public UILabel mPrice2_1;

	public UISprite mPriceType2_2;

	public UITexture mPriceTypeTex2_2;

	public UILabel mPrice2_2;

	public UILabel mResolveTip;

	public UILabel mResolveNum;

	public UITexture mResolveIcon;

	public GameObject scalePrice1_2;

	public UILabel price1_2;

	/// <summary>
	/// Each static slot stays null unless it is assigned from outside this class; when it is
	/// non-null, the matching method invokes it with this (and any argument) instead of running its
	/// own body.
	/// </summary>
	private static __XLua_Gen_Delegate0 __Hotfix0_Awake;

	private static __XLua_Gen_Delegate0 __Hotfix0_Start;

	private static __XLua_Gen_Delegate0 __Hotfix0_OnDestroy;

	private static __XLua_Gen_Delegate5 __Hotfix0_Init;

	private static __XLua_Gen_Delegate0 __Hotfix0_Item_Click;

	private static __XLua_Gen_Delegate0 __Hotfix0_Reduce_Click;

	private static __XLua_Gen_Delegate0 __Hotfix0_Add_Click;

	private static __XLua_Gen_Delegate0 __Hotfix0_Max_Click;

	private static __XLua_Gen_Delegate0 __Hotfix0_numInput_Click;

	private static __XLua_Gen_Delegate0 __Hotfix0_Buy_Click;

	private static __XLua_Gen_Delegate0 __Hotfix0_Sell_Click;

	private static __XLua_Gen_Delegate0 __Hotfix0_ReCharge_Click;

	private static __XLua_Gen_Delegate0 __Hotfix0_Resource_Click;

	private static __XLua_Gen_Delegate0 __Hotfix0_Close_Click;

	private static __XLua_Gen_Delegate0 __Hotfix0_InitGuide;

	private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	private void Awake()
	{
		__XLua_Gen_Delegate0 __Hotfix0_Awake = BuySellData.__Hotfix0_Awake;
		if (__Hotfix0_Awake != null)
		{
			__Hotfix0_Awake.Invoke(this);
			return;
		}
		// The named logic object is initialised before the Awake message goes out. This is the
		// only message that passes the view itself; the others send null or Init's param.
		HotInterface.InitObject("LogicLibrary.BuySellLogic");
		MsgDispatch.SendMsg("BuySell_Awake", this);
	}

	private void Start()
	{
		__XLua_Gen_Delegate0 __Hotfix0_Start = BuySellData.__Hotfix0_Start;
		if (__Hotfix0_Start != null)
		{
			__Hotfix0_Start.Invoke(this);
		}
		else
		{
			// The Start message is sent before InitGuide, so its listeners run before any guide
			// button is registered.
			MsgDispatch.SendMsg("BuySell_Start", null);
			InitGuide();
		}
	}

	private void OnDestroy()
	{
		__XLua_Gen_Delegate0 __Hotfix0_OnDestroy = BuySellData.__Hotfix0_OnDestroy;
		if (__Hotfix0_OnDestroy != null)
		{
			__Hotfix0_OnDestroy.Invoke(this);
		}
		else
		{
			MsgDispatch.SendMsg("BuySell_OnDestroy", null);
		}
	}

	public override void Init(object param)
	{
		__XLua_Gen_Delegate5 __Hotfix0_Init = BuySellData.__Hotfix0_Init;
		if (__Hotfix0_Init != null)
		{
			__Hotfix0_Init.Invoke(this, param);
		}
		else
		{
			// Init's param is forwarded unchanged under "BuySell_AFUIInit"; this class never reads
			// it.
			MsgDispatch.SendMsg("BuySell_AFUIInit", param);
		}
	}

	public void Item_Click()
	{
		__XLua_Gen_Delegate0 __Hotfix0_Item_Click = BuySellData.__Hotfix0_Item_Click;
		if (__Hotfix0_Item_Click != null)
		{
			__Hotfix0_Item_Click.Invoke(this);
		}
		else
		{
			MsgDispatch.SendMsg("BuySell_Item_Click", null);
		}
	}

	public void Reduce_Click()
	{
		__XLua_Gen_Delegate0 __Hotfix0_Reduce_Click = BuySellData.__Hotfix0_Reduce_Click;
		if (__Hotfix0_Reduce_Click != null)
		{
			__Hotfix0_Reduce_Click.Invoke(this);
		}
		else
		{
			MsgDispatch.SendMsg("BuySell_Reduce_Click", null);
		}
	}

	public void Add_Click()
	{
		__XLua_Gen_Delegate0 __Hotfix0_Add_Click = BuySellData.__Hotfix0_Add_Click;
		if (__Hotfix0_Add_Click != null)
		{
			__Hotfix0_Add_Click.Invoke(this);
		}
		else
		{
			MsgDispatch.SendMsg("BuySell_Add_Click", null);
		}
	}

	public void Max_Click()
	{
		__XLua_Gen_Delegate0 __Hotfix0_Max_Click = BuySellData.__Hotfix0_Max_Click;
		if (__Hotfix0_Max_Click != null)
		{
			__Hotfix0_Max_Click.Invoke(this);
		}
		else
		{
			MsgDispatch.SendMsg("BuySell_Max_Click", null);
		}
	}

	public void numInput_Click()
	{
		__XLua_Gen_Delegate0 __Hotfix0_numInput_Click = BuySellData.__Hotfix0_numInput_Click;
		if (__Hotfix0_numInput_Click != null)
		{
			__Hotfix0_numInput_Click.Invoke(this);
		}
		else
		{
			MsgDispatch.SendMsg("BuySell_numInput_Click", null);
		}
	}

	public void Buy_Click()
	{
		__XLua_Gen_Delegate0 __Hotfix0_Buy_Click = BuySellData.__Hotfix0_Buy_Click;
		if (__Hotfix0_Buy_Click != null)
		{
			__Hotfix0_Buy_Click.Invoke(this);
		}
		else
		{
			MsgDispatch.SendMsg("BuySell_Buy_Click", null);
		}
	}

	public void Sell_Click()
	{
		__XLua_Gen_Delegate0 __Hotfix0_Sell_Click = BuySellData.__Hotfix0_Sell_Click;
		if (__Hotfix0_Sell_Click != null)
		{
			__Hotfix0_Sell_Click.Invoke(this);
		}
		else
		{
			MsgDispatch.SendMsg("BuySell_Sell_Click", null);
		}
	}

	public void ReCharge_Click()
	{
		__XLua_Gen_Delegate0 __Hotfix0_ReCharge_Click = BuySellData.__Hotfix0_ReCharge_Click;
		if (__Hotfix0_ReCharge_Click != null)
		{
			__Hotfix0_ReCharge_Click.Invoke(this);
		}
		else
		{
			MsgDispatch.SendMsg("BuySell_ReCharge_Click", null);
		}
	}

	public void Resource_Click()
	{
		__XLua_Gen_Delegate0 __Hotfix0_Resource_Click = BuySellData.__Hotfix0_Resource_Click;
		if (__Hotfix0_Resource_Click != null)
		{
			__Hotfix0_Resource_Click.Invoke(this);
		}
		else
		{
			MsgDispatch.SendMsg("BuySell_Resource_Click", null);
		}
	}

	public void Close_Click()
	{
		__XLua_Gen_Delegate0 __Hotfix0_Close_Click = BuySellData.__Hotfix0_Close_Click;
		if (__Hotfix0_Close_Click != null)
		{
			__Hotfix0_Close_Click.Invoke(this);
		}
		else
		{
			// Closes the panel by its registered name and plays the close sound; unlike the other
			// click handlers, nothing is sent through MsgDispatch.
			UIManager.GetInstance().Close("buysellpanel");
			Global.CloseButtonSound();
		}
	}

	public void InitGuide()
	{
		__XLua_Gen_Delegate0 __Hotfix0_InitGuide = BuySellData.__Hotfix0_InitGuide;
		if (__Hotfix0_InitGuide != null)
		{
			__Hotfix0_InitGuide.Invoke(this);
		}
		else
		{
			GuideManagerLogic guideManagerLogic = ModelManager.Instance.Get<GuideManagerLogic>();
			// The buy button is registered with the guide only when the shop item-button step is
			// active in this panel; its delegate performs a normal Buy_Click and then sends
			// "ShopGuide".
			if (guideManagerLogic.CheckIsGuideInPanel(GuideManagerLogic.GuideIdentify.ShopPanelItemBtn))
			{
				guideManagerLogic.AddGuideAllBtnDic(122703, BuyButton.transform, delegate
				{
					Buy_Click();
					MsgDispatch.SendMsg("ShopGuide", null, false);
				});
			}
			// Runs whether or not the button was registered above.
			guideManagerLogic.DoNextGuideStep();
		}
	}

	public BuySellData()
	{
		// With no hotfix delegate set, construction does nothing beyond the base class.
		__XLua_Gen_Delegate0 _c__Hotfix0_ctor = BuySellData._c__Hotfix0_ctor;
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor.Invoke(this);
		}
	}
}
