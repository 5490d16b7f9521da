/*
 * Holds the NGUI references for one button. On Awake it creates a hot-loaded logic object, then
 * forwards its lifecycle and click events as named messages that carry the button itself.
 */
using UnityEngine;
using AllaNor;

public class SDTButtonData : MonoBehaviour
{
	public UISprite mSprite;
	public UISprite mBoxLight;
	public UILabel mLabel;
	public UILabel mNumLabel;

	public GameObject mLock;
	public GameObject mTimeObj;

	public object typeObj;

	void Awake()
	{
		typeObj = HotInterface.InitObject("LogicLibrary.SDTButtonLogic");
		// typeObj is assigned before the Init message, so handlers can already reach it.
		MsgDispatch.SendMsg("SDTButtonData_Init", this);
	}

	void OnDestroy()
	{
		MsgDispatch.SendMsg("SDTButtonData_OnDestroy", this);
	}

	public void Button_Click()
	{
		MsgDispatch.SendMsg("SDTButtonData_Button_Click", this);
	}

	public void ButtonSound()
	{
		MsgDispatch.SendMsg("SDTButtonData_ButtonSound", this);
	}
}
