/*
 * View for the red envelope panel. Awake initializes LogicLibrary.HongBaoLogic by name and sends
 * Qthb_Awake with this component. Its other events and button clicks go out as messages.
 */
using UnityEngine;
using DG.Tweening;
using AllaNor;

public class HongBaoData : MonoBehaviour
{
	public UILabel savenum_lbl;

	public UIButton wenhao_btn;

	public UILabel leijinum_lbl;

	public UIGrid grid_grid;

	public GameObject itemsPrefab;

	public UIButton go_Btn_btn;

	public UILabel Btn_Label;

	public GameObject btnEffectP;

	public Transform itemParent_tf;

	public GameObject mobj;

    private void Awake()
	{
		HotInterface.InitObject("LogicLibrary.HongBaoLogic");
		AllaNor.MsgDispatch.SendMsg("Qthb_Awake", this);
	}
    
    private void OnDestroy()
	{
		AllaNor.MsgDispatch.SendMsg("Qthb_OnDestroy");
	}

	/// <summary>
	/// Sends Qthb_CloseClick, a different message from the one Close_Click sends.
	/// </summary>
	public void CloseClick()
	{
		AllaNor.MsgDispatch.SendMsg("Qthb_CloseClick");
	}

	public void Go_BtnClick()
	{
		AllaNor.MsgDispatch.SendMsg("Qthb_Go_Click");
	}

	public void WenhaoClick()
	{
		// Unlike the others, this message name carries no Qthb_ prefix.
		AllaNor.MsgDispatch.SendMsg("Wenhao_Click");
	}

	public void Close_Click()
	{
		AllaNor.MsgDispatch.SendMsg("Qthb_Close_Click");
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
    
}
