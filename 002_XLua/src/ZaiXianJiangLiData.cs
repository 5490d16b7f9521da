/*
 * Holds NGUI references for a panel and forwards its lifecycle and click events as named
 * MsgDispatch messages. Awake keeps the object returned by HotInterface.InitObject so that Update
 * can call that logic's Update method about once per second.
 */
using UnityEngine;

public class ZaiXianJiangLiData : MonoBehaviour {
	public GameObject ICONObj;
	public UIWidget ICONWidget;
	public TweenScale iconTween;
	public UILabel TimeLabel;
	
	public GameObject PanelObj;
	public UILabel DespLabel;
	public UIGrid ItemGrid;
	public UISprite ButtonBG;
	public UISprite ButtonFont;

	private float time;
	private object typeObj;

	private void Awake()
	{
		typeObj = HotInterface.InitObject(
            "LogicLibrary.ZaiXianJiangLiLogic"
            );

		MsgDispatch.SendMsg(
			"ZaiXianJiangLi_Awake",
			this);
	}

	/// <summary>
	/// time carries the remainder past each full second, so ticks do not drift. For example, 0.98 +
	/// 0.05 = 1.03 fires a tick and leaves 0.03. The call is skipped when InitObject returned null.
	/// </summary>
	private void Update()
	{
		time += Time.deltaTime;
		if( time >= 1f ){
			time -= 1;
			if( typeObj != null ){
				HotInterface.CallMethod(
					typeObj,
					"LogicLibrary.ZaiXianJiangLiLogic",
					"Update"
					);
			}
		}
	}

	private void OnDestroy()
	{
		MsgDispatch.SendMsg(
			"ZaiXianJiangLi_OnDestroy");
	}

	private void CountTime()
	{
		MsgDispatch.SendMsg(
			"ZaiXianJiangLi_CountTime");
	}

	public void ICON_Click()
	{
		MsgDispatch.SendMsg(
			"ZaiXianJiangLi_ICON_Click");
	}

	public void Button_Click()
	{
		MsgDispatch.SendMsg(
			"ZaiXianJiangLi_Button_Click");
	}

	public void Close_Click()
	{
		MsgDispatch.SendMsg(
			"ZaiXianJiangLi_Close_Click");
	}
}
