/*
 * An item row that loads "QiRiHaoLiUpItemLogic" through AFBaseData.LoadLogic and reports its
 * lifecycle and item clicks by sending itself in named messages, so the receiving logic can fill
 * and read the public fields. Awake loads the logic, sends its message and only then wires the
 * get_go click. Start changes the object's layer through UIManager before sending its own message.
 * Pressing get_go sends "qrhl" request 101 with day as text and plays the open/close sound. Each
 * method yields to its static XLua delegate when one is set.
 */
using UnityEngine;
using XLua;
using AllaNor;

public class QiRiHaoLiUpItemData : AFBaseData
{
	public GameObject get_go;

	public UILabel get_lbl;

	public GameObject redPoint_go;

	public UIScrollView item_sv;

	public Transform item_tf;

	public UILabel labelUp;

	public UILabel labelDown;

	public GameObject objYiLingQu;

	public UITexture icon;

	public UISprite bgsize;

	public int day;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_AddUIListeners;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_AddListeners;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_RemoveListeners;

	private static XLua.__XLua_Gen_Delegate5 __Hotfix0_GetClick;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_PlaySound;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Awake;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Start;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnDestroy;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnItemClick;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	private void AddUIListeners()
	{
		XLua.__XLua_Gen_Delegate0 __Hotfix0_AddUIListeners = QiRiHaoLiUpItemData.__Hotfix0_AddUIListeners;
		if (__Hotfix0_AddUIListeners != null)
		{
			__Hotfix0_AddUIListeners(this);
			return;
		}
		// Assigns rather than adds to onClick, so any earlier click handler on get_go is replaced.
		UIEventListener.Get(this.get_go).onClick = new UIEventListener.VoidDelegate(this.GetClick);
	}

	/// <summary>
	/// With no delegate set this does nothing.
	/// </summary>
	private void AddListeners()
	{
		XLua.__XLua_Gen_Delegate0 __Hotfix0_AddListeners = QiRiHaoLiUpItemData.__Hotfix0_AddListeners;
		if (__Hotfix0_AddListeners != null)
		{
			__Hotfix0_AddListeners(this);
			return;
		}
	}

	/// <summary>
	/// With no delegate set this does nothing either.
	/// </summary>
	private void RemoveListeners()
	{
		XLua.__XLua_Gen_Delegate0 __Hotfix0_RemoveListeners = QiRiHaoLiUpItemData.__Hotfix0_RemoveListeners;
		if (__Hotfix0_RemoveListeners != null)
		{
			__Hotfix0_RemoveListeners(this);
			return;
		}
	}

	public void GetClick(GameObject go)
	{
		XLua.__XLua_Gen_Delegate5 __Hotfix0_GetClick = QiRiHaoLiUpItemData.__Hotfix0_GetClick;
		if (__Hotfix0_GetClick != null)
		{
			__Hotfix0_GetClick(this, go);
			return;
		}
		// day is sent as its decimal text, so day 3 goes out as "3"; the sound plays after the
		// request is sent.
		Global.mInterClient.LuaMsg("qrhl", 101, this.day.ToString());
		this.PlaySound();
	}

	public void PlaySound()
	{
		XLua.__XLua_Gen_Delegate0 __Hotfix0_PlaySound = QiRiHaoLiUpItemData.__Hotfix0_PlaySound;
		if (__Hotfix0_PlaySound != null)
		{
			__Hotfix0_PlaySound(this);
			return;
		}
		Global.OpenCloseSound();
	}

	private void Awake()
	{
		XLua.__XLua_Gen_Delegate0 __Hotfix0_Awake = QiRiHaoLiUpItemData.__Hotfix0_Awake;
		if (__Hotfix0_Awake != null)
		{
			__Hotfix0_Awake(this);
			return;
		}
		base.LoadLogic("QiRiHaoLiUpItemLogic");
		MsgDispatch.SendMsg("QiRiHaoLiUpItemData_Awake", this, true);
		this.AddUIListeners();
	}

	private void Start()
	{
		XLua.__XLua_Gen_Delegate0 __Hotfix0_Start = QiRiHaoLiUpItemData.__Hotfix0_Start;
		if (__Hotfix0_Start != null)
		{
			__Hotfix0_Start(this);
			return;
		}
		// The layer change happens before the Start message, so receivers see the object already
		// moved.
		UIManager.GetInstance().ChangeInternalLayer(base.gameObject, 10, -2000);
		MsgDispatch.SendMsg("QiRiHaoLiUpItemData_Start", this, true);
	}

	private void OnDestroy()
	{
		XLua.__XLua_Gen_Delegate0 __Hotfix0_OnDestroy = QiRiHaoLiUpItemData.__Hotfix0_OnDestroy;
		if (__Hotfix0_OnDestroy != null)
		{
			__Hotfix0_OnDestroy(this);
			return;
		}
		MsgDispatch.SendMsg("QiRiHaoLiUpItemData_OnDestroy", this, true);
	}

	public void OnItemClick()
	{
		XLua.__XLua_Gen_Delegate0 __Hotfix0_OnItemClick = QiRiHaoLiUpItemData.__Hotfix0_OnItemClick;
		if (__Hotfix0_OnItemClick != null)
		{
			__Hotfix0_OnItemClick(this);
			return;
		}
		// Sends the whole component rather than just day, so the receiver can read any public
		// field of the clicked row.
		MsgDispatch.SendMsg("QiRiHaoLiUpItemData_OnItemClick", this, true);
	}

	public QiRiHaoLiUpItemData()
	{
		XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = QiRiHaoLiUpItemData._c__Hotfix0_ctor;
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor(this);
			return;
		}
	}
}
