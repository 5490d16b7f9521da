/*
 * Holds the UI references of a panel and passes its events to logic supplied from outside. Awake
 * caches the table on leftCommon_tf and hides RewardObj. It then initializes
 * LogicLibrary.FBTipCtrlLogic through HotInterface, broadcasts FBTipCtrl_Awake with this
 * component, and routes clicks on BG to the hook controller. Update calls LogicUpdate once per
 * second. OnDestroy and the Button, Arrow, Label and GWGC handlers only invoke public
 * DataCallLogic fields, which this class never assigns. As in the other class, a non-null static
 * hotfix delegate replaces any method body.
 */
using UnityEngine;
using LogicLibrary;
using AllaNor;

public class FBTipCtrlData : MonoBehaviour
{

	public UILabel name_lbl;
	public UnityEngine.GameObject taskTag_go;
	public UnityEngine.Transform tagSelect_tf;
	public UnityEngine.GameObject teamTag_go;
	public UnityEngine.GameObject newPanel_go;  //竞无尽副本
	public UILabel newName_lbl;                 //竞无尽副本
	public UILabel Name_lbl;                    //Debug GMPanel

	public UnityEngine.Transform selectTf;

	public UnityEngine.GameObject leftCommon_go;
	public UnityEngine.Transform leftCommon_tf;
	public UISprite leftCommonBg_spr;
	public UnityEngine.GameObject experienceInLeftDisplayItem_pref;

	public UnityEngine.GameObject mArrow, mObj, TopObj, LeftObj, RightObj;

	public UnityEngine.Transform playerTran;
	public UIGrid playerGrid;
	public UIPanel RightDrag;
	public UIScrollBar scrollBar;

	public UnityEngine.GameObject playerObj;
	public UILabel HelpLabel;

	public UISprite BG;
    public UILabel Button1Font;
    public UILabel Button2Font;
    public UISprite buttonSpr1;
    public UISprite buttonSpr2;
    public UISprite Arrow;
	public Transform LabelTran;
	public GameObject LabelPrefab;

	public UnityEngine.GameObject newPanel;
	public UILabel Desp;
	public UnityEngine.GameObject RewardObj;
	[Tooltip("2_newPanel/0_Desp和2_newPanel/RewardObj的间距")]
	public int spacingOfDespRewardObj= 22;

	public Transform RewardParent;
	public UnityEngine.GameObject Button;
	public UISprite ButtonBG;
	public UILabel ButtonFont;
	public UITable leftCommonTable;
	public UIPanel ItemPanel;
	public Transform offSet;

	public UnityEngine.GameObject DespObj;

	public string btnSelectName;
	public string btnUnSelectBtnName;
	public Color btnLabSelectColor;
	public Color btnLabUnSelectColor;

    public void TaskTagClick(GameObject go)
	{
		if (__Hotfix0_TaskTagClick != null) { __Hotfix0_TaskTagClick(this, go); return; }
{

}
	}

	public void TeamTagClick(GameObject go)
	{
		if (__Hotfix0_TeamTagClick != null) { __Hotfix0_TeamTagClick(this, go); return; }
{

}
	}

	public void PlaySound()
	{
		if (__Hotfix0_PlaySound != null) { __Hotfix0_PlaySound(this); return; }
{
		Global.OpenCloseSound();
}
	}

	/// <summary>
	/// Seconds accumulated since LogicUpdate last fired.
	/// </summary>
	private float time;


	#region HotFix For Data
/// <summary>
/// Each non-null delegate here takes over the method of the same name, receiving this and its
/// arguments.
/// </summary>
private static XLua.__XLua_Gen_Delegate5 __Hotfix0_TaskTagClick;
private static XLua.__XLua_Gen_Delegate5 __Hotfix0_TeamTagClick;
private static XLua.__XLua_Gen_Delegate0 __Hotfix0_PlaySound;
private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Awake;
private static XLua.__XLua_Gen_Delegate0 __Hotfix0_SetBgDoHook;
private static XLua.__XLua_Gen_Delegate5 __Hotfix0_DoHook;
private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Update;
private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnDestroy;
private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Button_Click;
private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Button1_Click;
private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Button2_Click;
private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Arrow_Click;
private static XLua.__XLua_Gen_Delegate5 __Hotfix0_Label_Click;
private static XLua.__XLua_Gen_Delegate5 __Hotfix0_GWGCLabel_Click;
private static XLua.__XLua_Gen_Delegate5 __Hotfix0_GWGCButton_Click;
private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	#endregion

	void Awake()
	{
		if (__Hotfix0_Awake != null) { __Hotfix0_Awake(this); return; }
{
		// Overwrites any value set in the Inspector; if leftCommon_tf has no UITable, GetComponent
		// leaves the field null.
		leftCommonTable = leftCommon_tf.GetComponent<UITable>();
		RewardObj.AFHide();

        HotInterface.InitObject("LogicLibrary.FBTipCtrlLogic");
        // Listeners receive the component whose public Logic fields the handlers below invoke.
        MsgDispatch.SendMsg("FBTipCtrl_Awake", this);


		SetBgDoHook();
}
	}

	private void SetBgDoHook()
	{
		if (__Hotfix0_SetBgDoHook != null) { __Hotfix0_SetBgDoHook(this); return; }
{
		// Assigning onClick replaces, rather than adds to, any handler already set on BG through
		// UIEventListener.
		UIEventListener.Get(BG.gameObject).onClick = DoHook;
}
	}

	private void DoHook(GameObject go)
	{
		if (__Hotfix0_DoHook != null) { __Hotfix0_DoHook(this, go); return; }
{
		// The clicked object is ignored; DisplayMap.mTarget must be set whenever BG can be
		// clicked.
		DisplayMap.mTarget._hookController.Hook(true);
}
	}

	void Update()
	{
		if (__Hotfix0_Update != null) { __Hotfix0_Update(this); return; }
{
		time += Time.deltaTime;
		// Subtracting one keeps the fraction: time 0.95 plus a 0.1 frame gives 1.05, fires once
		// and leaves 0.05. A three-second frame fires once and then once more on each of the next
		// two frames.
		if (time >= 1)
		{
			time -= 1;
			LogicUpdate(null);
		}
}
	}
	void OnDestroy()
	{
		if (__Hotfix0_OnDestroy != null) { __Hotfix0_OnDestroy(this); return; }
{
		// Passes null; LogicOnDestroy must still be assigned when the object is destroyed.
		LogicOnDestroy(null);
}
	}
	public void Button_Click()
	{
		if (__Hotfix0_Button_Click != null) { __Hotfix0_Button_Click(this); return; }
      // The Button and Arrow handlers pass null as they have no sender, while the Label and GWGC
      // handlers below pass the clicked object.
      LogicButton_Click(null);

		
	}
	public void Button1_Click()
	{
		if (__Hotfix0_Button1_Click != null) { __Hotfix0_Button1_Click(this); return; }
      LogicButton1_Click(null);
	}

    public void Button2_Click()
    {
        if (__Hotfix0_Button2_Click != null) { __Hotfix0_Button2_Click(this); return; }
      LogicButton2_Click(null);
    }

    public void Arrow_Click()
    {
        if (__Hotfix0_Arrow_Click != null) { __Hotfix0_Arrow_Click(this); return; }
      LogicArrow_Click(null);
    }

	public void Label_Click(GameObject sender)
	{
		if (__Hotfix0_Label_Click != null) { __Hotfix0_Label_Click(this, sender); return; }
      LogicLabel_Click(sender);
	}

	public void GWGCLabel_Click(GameObject sender)
	{
		if (__Hotfix0_GWGCLabel_Click != null) { __Hotfix0_GWGCLabel_Click(this, sender); return; }
      LogicGWGCLabel_Click(sender);
	}

	public void GWGCButton_Click(GameObject sender)
	{
		if (__Hotfix0_GWGCButton_Click != null) { __Hotfix0_GWGCButton_Click(this, sender); return; }
      LogicGWGCButton_Click(sender);
	}

    /// <summary>
    /// Public delegate slots invoked by the methods above; each one must be assigned, for example
    /// by a receiver of FBTipCtrl_Awake, before its event fires, since invoking a null delegate
    /// throws NullReferenceException.
    /// </summary>
    public DataCallLogic LogicUpdate;
    public DataCallLogic LogicOnDestroy;
    public DataCallLogic LogicButton_Click;
    public DataCallLogic LogicButton1_Click;

    public DataCallLogic LogicButton2_Click;
    public DataCallLogic LogicArrow_Click;
    public DataCallLogic LogicLabel_Click;
    public DataCallLogic LogicGWGCLabel_Click;
    public DataCallLogic LogicGWGCButton_Click;

    public FBTipCtrlData()
	{
		// Construction can likewise be taken over by a static hotfix delegate.
		if (_c__Hotfix0_ctor != null) { _c__Hotfix0_ctor(this); return; }
	}
}
