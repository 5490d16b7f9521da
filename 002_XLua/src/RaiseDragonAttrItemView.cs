/*
 * One row of a dragon-raising attribute list with a current-value label and a next-value label.
 * Init sets the layout from type and the styling from _showType before writing both texts. Awake
 * and OnDestroy call the listener methods, which have no C# body of their own and act only when a
 * hotfix delegate is assigned.
 */
using UnityEngine;
using XLua;

public class RaiseDragonAttrItemView : MonoBehaviour
{
	public UILabel curattr_lbl;

	public GameObject value_go;

	public UILabel nextattr_lbl;

	/// <summary>
	/// Static slots are null unless set from outside this class; a non-null one replaces the body
	/// of the matching method.
	/// </summary>
	private static __XLua_Gen_Delegate0 __Hotfix0_AddUIListeners;

	private static __XLua_Gen_Delegate0 __Hotfix0_AddListeners;

	private static __XLua_Gen_Delegate0 __Hotfix0_RemoveListeners;

	private static __XLua_Gen_Delegate0 __Hotfix0_Awake;

	private static __XLua_Gen_Delegate0 __Hotfix0_OnDestroy;

	private static __XLua_Gen_Delegate393 __Hotfix0_Init;

	private static __XLua_Gen_Delegate0 __Hotfix0_PlaySound;

	private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	private void AddUIListeners()
	{
		// This method, AddListeners and RemoveListeners all do nothing unless their hotfix slot is
		// set.
		__XLua_Gen_Delegate0 __Hotfix0_AddUIListeners = RaiseDragonAttrItemView.__Hotfix0_AddUIListeners;
		if (__Hotfix0_AddUIListeners != null)
		{
			__Hotfix0_AddUIListeners.Invoke(this);
		}
	}

	private void AddListeners()
	{
		__XLua_Gen_Delegate0 __Hotfix0_AddListeners = RaiseDragonAttrItemView.__Hotfix0_AddListeners;
		if (__Hotfix0_AddListeners != null)
		{
			__Hotfix0_AddListeners.Invoke(this);
		}
	}

	private void RemoveListeners()
	{
		__XLua_Gen_Delegate0 __Hotfix0_RemoveListeners = RaiseDragonAttrItemView.__Hotfix0_RemoveListeners;
		if (__Hotfix0_RemoveListeners != null)
		{
			__Hotfix0_RemoveListeners.Invoke(this);
		}
	}

	private void Awake()
	{
		__XLua_Gen_Delegate0 __Hotfix0_Awake = RaiseDragonAttrItemView.__Hotfix0_Awake;
		if (__Hotfix0_Awake != null)
		{
			__Hotfix0_Awake.Invoke(this);
		}
		else
		{
			AddUIListeners();
			AddListeners();
		}
	}

	private void OnDestroy()
	{
		__XLua_Gen_Delegate0 __Hotfix0_OnDestroy = RaiseDragonAttrItemView.__Hotfix0_OnDestroy;
		if (__Hotfix0_OnDestroy != null)
		{
			__Hotfix0_OnDestroy.Invoke(this);
		}
		else
		{
			RemoveListeners();
		}
	}

	public void Init(string CurAttr, string NextAttr = "", int _showType = 0, int type = 0)
	{
		__XLua_Gen_Delegate393 __Hotfix0_Init = RaiseDragonAttrItemView.__Hotfix0_Init;
		if (__Hotfix0_Init != null)
		{
			__Hotfix0_Init.Invoke(this, CurAttr, NextAttr, _showType, type);
			return;
		}
		// Type 0 pivots the current label left at x -165 and shows value_go; any other type
		// centres it at x -35 and hides value_go.
		if (type == 0)
		{
			curattr_lbl.pivot = UIWidget.Pivot.Left;
			curattr_lbl.transform.AFSetX(-165f);
			value_go.AFShow();
		}
		else
		{
			curattr_lbl.pivot = UIWidget.Pivot.Center;
			curattr_lbl.transform.AFSetX(-35f);
			value_go.AFHide();
		}
		// _showType 1 gives 20-point light text with a dark outline on both labels; every other
		// value gives 18-point brown text with no effect. The outline colour is left unchanged in
		// that branch, but Effect.None means it is not drawn.
		if (_showType == 1)
		{
			curattr_lbl.fontSize = 20;
			nextattr_lbl.fontSize = 20;
			curattr_lbl.color = ColorFormatHelper.CreateColor(250, 244, 233, byte.MaxValue);
			curattr_lbl.effectStyle = UILabel.Effect.Outline;
			curattr_lbl.effectColor = ColorFormatHelper.CreateColor(103, 69, 55, byte.MaxValue);
			nextattr_lbl.color = ColorFormatHelper.CreateColor(250, 244, 233, byte.MaxValue);
			nextattr_lbl.effectStyle = UILabel.Effect.Outline;
			nextattr_lbl.effectColor = ColorFormatHelper.CreateColor(103, 69, 55, byte.MaxValue);
		}
		else
		{
			curattr_lbl.fontSize = 18;
			nextattr_lbl.fontSize = 18;
			curattr_lbl.color = ColorFormatHelper.CreateColor(112, 84, 70, byte.MaxValue);
			curattr_lbl.effectStyle = UILabel.Effect.None;
			nextattr_lbl.color = ColorFormatHelper.CreateColor(112, 84, 70, byte.MaxValue);
			nextattr_lbl.effectStyle = UILabel.Effect.None;
		}
		// Text is written after styling. NextAttr defaults to an empty string, so a call with only
		// CurAttr clears any earlier next text.
		curattr_lbl.text = CurAttr;
		nextattr_lbl.text = NextAttr;
	}

	public void PlaySound()
	{
		__XLua_Gen_Delegate0 __Hotfix0_PlaySound = RaiseDragonAttrItemView.__Hotfix0_PlaySound;
		if (__Hotfix0_PlaySound != null)
		{
			__Hotfix0_PlaySound.Invoke(this);
		}
		else
		{
			Global.OpenCloseSound();
		}
	}

	public RaiseDragonAttrItemView()
	{
		__XLua_Gen_Delegate0 _c__Hotfix0_ctor = RaiseDragonAttrItemView._c__Hotfix0_ctor;
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor.Invoke(this);
		}
	}
}
