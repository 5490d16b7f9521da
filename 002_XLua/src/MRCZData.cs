/*
 * A panel component whose inspector fields are read by other code and whose lifecycle and button
 * events go out as named MsgDispatch messages, with the handling done elsewhere. On Awake it asks
 * HotInterface to set up "LogicLibrary.MRCZLogic" and then sends itself in "MRCZ_Awake", so a
 * receiver can read the public fields. Init, LQ_Click, Close_Click, Close_ClickUI and OnDestroy
 * each send their own message after that. Every method first checks its static XLua delegate; when
 * one is set, it gets the call and the C# body after it is skipped.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

public class MRCZData : CustomBehavior
{
	[Tooltip("第一行奖励物品个数")]
	public int firstLineItemNum;

	[Tooltip("第二行奖励物品个数")]
	public int secondLineItemNum;

	public Transform mObj;

	public UIGrid TButtonGrid;

	public GameObject TButtonPrefab;

	public BtnItem itemPrefab;

	public UIGrid ItemsGrid;

	public BoxCollider LingQuButton;

	public Transform LingQuButtonEff;

	[Tooltip("充值档位按钮位置和图片尺寸信息")]
	public List<RechargeEveryDayButtonsSerialization> serializationList;

	public GameObject PubItemPrefab_pref;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Awake;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnDestroy;

	private static XLua.__XLua_Gen_Delegate5 __Hotfix0_Init;

	private static XLua.__XLua_Gen_Delegate5 __Hotfix0_TopButton_Click;

	private static XLua.__XLua_Gen_Delegate5 __Hotfix0_LQ_Click;

	private static XLua.__XLua_Gen_Delegate5 __Hotfix0_Close_Click;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Close_ClickUI;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	/// <summary>
	/// Both row counts are set to 3 before the constructor delegate is checked, so a set delegate
	/// still sees them at 3 unless it changes them.
	/// </summary>
	public MRCZData()
	{
		this.firstLineItemNum = 3;
		this.secondLineItemNum = 3;
		XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = MRCZData._c__Hotfix0_ctor;
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor(this);
			return;
		}
	}

	private void Awake()
	{
		XLua.__XLua_Gen_Delegate0 __Hotfix0_Awake = MRCZData.__Hotfix0_Awake;
		if (__Hotfix0_Awake != null)
		{
			__Hotfix0_Awake(this);
			return;
		}
		HotInterface.InitObject("LogicLibrary.MRCZLogic");
		MsgDispatch.SendMsg("MRCZ_Awake", this, true);
	}

	private void OnDestroy()
	{
		XLua.__XLua_Gen_Delegate0 __Hotfix0_OnDestroy = MRCZData.__Hotfix0_OnDestroy;
		if (__Hotfix0_OnDestroy != null)
		{
			__Hotfix0_OnDestroy(this);
			return;
		}
		MsgDispatch.SendMsg("MRCZ_OnDestroy", null, true);
	}

	/// <summary>
	/// Passes the init argument on as the message payload, unlike the close and LQ handlers, which
	/// send null.
	/// </summary>
	public override void Init(object param)
	{
		XLua.__XLua_Gen_Delegate5 __Hotfix0_Init = MRCZData.__Hotfix0_Init;
		if (__Hotfix0_Init != null)
		{
			__Hotfix0_Init(this, param);
			return;
		}
		MsgDispatch.SendMsg("MRCZ_AFUIInit", param, true);
	}

	/// <summary>
	/// With no delegate set this handler does nothing and sends no message.
	/// </summary>
	public void TopButton_Click(object param)
	{
		XLua.__XLua_Gen_Delegate5 __Hotfix0_TopButton_Click = MRCZData.__Hotfix0_TopButton_Click;
		if (__Hotfix0_TopButton_Click != null)
		{
			__Hotfix0_TopButton_Click(this, param);
			return;
		}
	}

	public void LQ_Click(object param)
	{
		XLua.__XLua_Gen_Delegate5 __Hotfix0_LQ_Click = MRCZData.__Hotfix0_LQ_Click;
		if (__Hotfix0_LQ_Click != null)
		{
			__Hotfix0_LQ_Click(this, param);
			return;
		}
		MsgDispatch.SendMsg("MRCZ_LQ_Click", null, true);
	}

	public void Close_Click(object param)
	{
		XLua.__XLua_Gen_Delegate5 __Hotfix0_Close_Click = MRCZData.__Hotfix0_Close_Click;
		if (__Hotfix0_Close_Click != null)
		{
			__Hotfix0_Close_Click(this, param);
			return;
		}
		MsgDispatch.SendMsg("MRCZ_Close_Click", null, true);
	}

	public void Close_ClickUI()
	{
		XLua.__XLua_Gen_Delegate0 __Hotfix0_Close_ClickUI = MRCZData.__Hotfix0_Close_ClickUI;
		if (__Hotfix0_Close_ClickUI != null)
		{
			__Hotfix0_Close_ClickUI(this);
			return;
		}
		MsgDispatch.SendMsg("MRCZ_Close_ClikckUI", null, true);
	}

	/// <summary>
	/// Gives a path to CustomBehavior.Init, since the override above never calls the base version
	/// itself.
	/// </summary>
	private void BaseProxyInit(object P0)
	{
		base.Init(P0);
	}
}
