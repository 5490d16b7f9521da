/*
 * View for the rebate panel. Awake initializes LogicLibrary.FanLiLogic by name. Destruction and
 * both button clicks are forwarded as FanLi_ messages, so the panel's behaviour lives in whatever
 * handles them.
 */
using UnityEngine;
using DG.Tweening;
using AllaNor;

public class FanLiData : MonoBehaviour
{
	public Transform mObj;

	public UIGrid ItemsGrid;

	public UILabel crost;

	public Transform creatLeft;

	public Transform creatRight;

	public Transform L_EffectParent;

	public Transform R_EffectParent;

	public Transform leftPower;

	public Transform rightPower;

	public GameObject pubPower;

	public Transform btnEffectParent;

	public UILabel btn_text;

    private void Awake()
	{
		// Runs before FanLi_Awake is sent, and that message carries this component so its handler
		// can reach the inspector-assigned fields.
		HotInterface.InitObject("LogicLibrary.FanLiLogic");
		AllaNor.MsgDispatch.SendMsg("FanLi_Awake", this);
	}
    
    private void OnDestroy()
	{
		AllaNor.MsgDispatch.SendMsg("FanLi_OnDestroy");
	}

	public void LQ_Click()
	{
		AllaNor.MsgDispatch.SendMsg("FanLi_LQ_Click");
	}

	public void Close_Click()
	{
		AllaNor.MsgDispatch.SendMsg("FanLi_Close_Click");
	}
    
}
