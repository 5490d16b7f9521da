/*
 * A panel component that exposes inspector-set UI references and hands its work to other code.
 * Awake sets up "LogicLibrary.QiRiHaoLiLogic" through HotInterface and sends itself with
 * "QiRiHaoLi_Awake", so a receiver can read and drive the public fields; Start, OnDestroy and
 * Button_Click send their own messages with a null payload. Init instead calls the LogicInit
 * delegate directly. Every method first checks its static XLua delegate and, when one is set,
 * hands it the call and skips the rest.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

public class QiRiHaoLiData : CustomBehavior
{
	public GameObject objContent;

	public QiRiHaoLiUpItemData mUpItemPrefab;

	public UIGrid itemGrid;

	public UITexture textureBig;

	public List<Texture2D> t2dBigList;

	public UIGrid rewardGrid;

	public GameObject objButtonGet;

	public BoxCollider buttonCollider;

	public UISprite buttonBG;

	public UILabel buttonFont;

	public UIScrollView m_ScrollView;

	public UIScrollBar m_ScrollBar;

	public UISprite modeTran;

	public UISprite diEffTrans;

	public UISprite quanEffTrans;

	public UISprite textureEff;

	public UILabel rewardname;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Awake;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Start;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnDestroy;

	private static XLua.__XLua_Gen_Delegate5 __Hotfix0_Init;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Button_Click;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	private void Awake()
	{
		XLua.__XLua_Gen_Delegate0 __Hotfix0_Awake = QiRiHaoLiData.__Hotfix0_Awake;
		if (__Hotfix0_Awake != null)
		{
			__Hotfix0_Awake(this);
			return;
		}
		HotInterface.InitObject("LogicLibrary.QiRiHaoLiLogic");
		MsgDispatch.SendMsg("QiRiHaoLi_Awake", this, true);
	}

	private void Start()
	{
		XLua.__XLua_Gen_Delegate0 __Hotfix0_Start = QiRiHaoLiData.__Hotfix0_Start;
		if (__Hotfix0_Start != null)
		{
			__Hotfix0_Start(this);
			return;
		}
		MsgDispatch.SendMsg("QiRiHaoLi_Start", null, true);
	}

	private void OnDestroy()
	{
		XLua.__XLua_Gen_Delegate0 __Hotfix0_OnDestroy = QiRiHaoLiData.__Hotfix0_OnDestroy;
		if (__Hotfix0_OnDestroy != null)
		{
			__Hotfix0_OnDestroy(this);
			return;
		}
		MsgDispatch.SendMsg("QiRiHaoLi_OnDestroy", null, true);
	}

	/// <summary>
	/// Public delegate that Init invokes with its argument; nothing in this class assigns it.
	/// </summary>
	public DataCallLogic LogicInit;

	/// <summary>
	/// Unlike the other handlers it calls LogicInit directly instead of sending a message, so a
	/// null LogicInit makes it throw.
	/// </summary>
	public override void Init(object param)
	{
		XLua.__XLua_Gen_Delegate5 __Hotfix0_Init = QiRiHaoLiData.__Hotfix0_Init;
		if (__Hotfix0_Init != null)
		{
			__Hotfix0_Init(this, param);
			return;
		}
		this.LogicInit(param);
	}

	public void Button_Click()
	{
		XLua.__XLua_Gen_Delegate0 __Hotfix0_Button_Click = QiRiHaoLiData.__Hotfix0_Button_Click;
		if (__Hotfix0_Button_Click != null)
		{
			__Hotfix0_Button_Click(this);
			return;
		}
		MsgDispatch.SendMsg("QiRiHaoLi_Button_Click", null, true);
	}

	public QiRiHaoLiData()
	{
		XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = QiRiHaoLiData._c__Hotfix0_ctor;
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor(this);
			return;
		}
	}

	/// <summary>
	/// Reaches CustomBehavior.Init, which the override above does not call.
	/// </summary>
	private void BaseProxyInit(object P0)
	{
		base.Init(P0);
	}
}
