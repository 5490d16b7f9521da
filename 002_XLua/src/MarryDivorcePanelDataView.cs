/*
 * Shows the divorce confirmation dialog inside the shared background frame, whose close callback
 * is Close. Start fills the tip with the required item count and name from marriage table row 1.
 * ConfirmClick sends the divorce request only when the typed text matches a confirmation tip
 * exactly; otherwise it alerts and clears the input. Every method first defers to an assigned
 * static XLua delegate.
 */
using System;
using UnityEngine;
using XLua;
using AllaNor;

public class MarryDivorcePanelDataView : CustomBehavior
{
	public Transform bg_tf;

	public UILabel tip1_lbl;

	public UIButton cacenl_btn;

	public UIButton confirm_btn;

	public UIInput editorInput;

	private static __XLua_Gen_Delegate0 __Hotfix0_Awake;

	private static __XLua_Gen_Delegate0 __Hotfix0_OnDestroy;

	private static __XLua_Gen_Delegate0 __Hotfix0_Start;

	private static __XLua_Gen_Delegate0 __Hotfix0_Reset;

	private static __XLua_Gen_Delegate0 __Hotfix0_AddUIListeners;

	private static __XLua_Gen_Delegate0 __Hotfix0_AddListeners;

	private static __XLua_Gen_Delegate0 __Hotfix0_RemoveListeners;

	private static __XLua_Gen_Delegate0 __Hotfix0_CacenlClick;

	private static __XLua_Gen_Delegate0 __Hotfix0_ConfirmClick;

	private static __XLua_Gen_Delegate0 __Hotfix0_PlaySound;

	private static __XLua_Gen_Delegate0 __Hotfix0_Close;

	private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	public MarryDivorcePanelDataView()
	{
		__XLua_Gen_Delegate0 dotifix0_ctor = _c__Hotfix0_ctor;
		if (dotifix0_ctor != null)
		{
			dotifix0_ctor.Invoke(this);
		}
	}

	private void Awake()
	{
		__XLua_Gen_Delegate0 dotifix0_Awake = __Hotfix0_Awake;
		if (dotifix0_Awake != null)
		{
			dotifix0_Awake.Invoke(this);
		}
		else
		{
			AddUIListeners();
			AddListeners();
			Reset();
			// Wraps the dialog in the shared background prefab at the given size, and Close is
			// passed as its close callback.
			PubBgPrefabParam param = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("A_U_G_P_L_10119"), bg_tf, Close, PubBgPrefabType.BgType1, 642, 392);
			MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param, true);
		}
	}

	private void OnDestroy()
	{
		__XLua_Gen_Delegate0 dotifix0_OnDestroy = __Hotfix0_OnDestroy;
		if (dotifix0_OnDestroy != null)
		{
			dotifix0_OnDestroy.Invoke(this);
		}
		else
		{
			RemoveListeners();
		}
	}

	private void Start()
	{
		__XLua_Gen_Delegate0 dotifix0_Start = __Hotfix0_Start;
		if (dotifix0_Start != null)
		{
			dotifix0_Start.Invoke(this);
			return;
		}
		marriageDB marriageDB = JsonDB.Get_marriageDB(1);
		InterMsg.InterItemDef value;
		// The tip is filled only when both the marriage row and the item definition for
		// _divorce_need's key exist; otherwise it stays empty from Reset.
		if (marriageDB != null && InterClient.mItemDesp2.TryGetValue(marriageDB._divorce_need._key, out value))
		{
			// Joins the required count and the item name into one string, which the tip then
			// formats.
			string str = StringHelper.BuildString(marriageDB._divorce_need._value, value._DB._name);
			tip1_lbl.text = Global.GetTip("TIP_MARRY_DIVORCE_INFO", str);
		}
	}

	private void Reset()
	{
		__XLua_Gen_Delegate0 dotifix0_Reset = __Hotfix0_Reset;
		if (dotifix0_Reset != null)
		{
			dotifix0_Reset.Invoke(this);
		}
		else
		{
			tip1_lbl.text = "";
		}
	}

	private void AddUIListeners()
	{
		__XLua_Gen_Delegate0 dotifix0_AddUIListeners = __Hotfix0_AddUIListeners;
		if (dotifix0_AddUIListeners != null)
		{
			dotifix0_AddUIListeners.Invoke(this);
		}
	}

	private void AddListeners()
	{
		__XLua_Gen_Delegate0 dotifix0_AddListeners = __Hotfix0_AddListeners;
		if (dotifix0_AddListeners != null)
		{
			dotifix0_AddListeners.Invoke(this);
		}
	}

	private void RemoveListeners()
	{
		__XLua_Gen_Delegate0 dotifix0_RemoveListeners = __Hotfix0_RemoveListeners;
		if (dotifix0_RemoveListeners != null)
		{
			dotifix0_RemoveListeners.Invoke(this);
		}
	}

	public void CacenlClick()
	{
		__XLua_Gen_Delegate0 dotifix0_CacenlClick = __Hotfix0_CacenlClick;
		if (dotifix0_CacenlClick != null)
		{
			dotifix0_CacenlClick.Invoke(this);
		}
		else
		{
			Close();
		}
	}

	public void ConfirmClick()
	{
		__XLua_Gen_Delegate0 dotifix0_ConfirmClick = __Hotfix0_ConfirmClick;
		if (dotifix0_ConfirmClick != null)
		{
			dotifix0_ConfirmClick.Invoke(this);
			return;
		}
		// The typed value must equal the confirmation tip exactly, because string.Equals is
		// case-sensitive; only then is message 112 sent with bLeave set and the dialog closed.
		if (editorInput.value.Equals(Global.GetTip("M_D_P_D_11520")))
		{
			global::MarrySystem.C_S_Divorce C_S_Divorce = new global::MarrySystem.C_S_Divorce();
			C_S_Divorce.bLeave = true;
			Global.SendLuaMsg("marrySystem", 112, C_S_Divorce);
			Close();
		}
		else
		{
			Global.Alert(Global.GetTip("ALERT_MARRY_DIVORCE_CONFIRM"), false);
			// Clears the wrong input so the player must type the confirmation text again.
			editorInput.value = "";
		}
	}

	public void PlaySound()
	{
		__XLua_Gen_Delegate0 dotifix0_PlaySound = __Hotfix0_PlaySound;
		if (dotifix0_PlaySound != null)
		{
			dotifix0_PlaySound.Invoke(this);
		}
		else
		{
			Global.OpenCloseSound();
		}
	}

	private void Close()
	{
		__XLua_Gen_Delegate0 dotifix0_Close = __Hotfix0_Close;
		if (dotifix0_Close != null)
		{
			dotifix0_Close.Invoke(this);
		}
		else
		{
			// Closes by the same panel name that the couple panel's DivorceClick opens.
			UIManager.GetInstance().Close("marrydivorcepanel");
		}
	}
}
