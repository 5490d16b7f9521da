/*
 * Shows the gold and silver totals for recovering resources and sends a recovery request when
 * either option is clicked. Start asks the panel logic to send message 100, and the reply comes
 * back through the "Wlf_RefreshPanelShow" event, which fills both labels and the stored costs.
 * After a request, the next refresh also sends message 100 to the Lua "HelpSystem".
 */
using DG.Tweening;
using ProtoBuf;
using UnityEngine;


public class HelpUpgradeOnePanelView : MonoBehaviour
{
	public GameObject jinZiFind_go;
	public GameObject yinBiFind_go;
	public UILabel jinZiTxt_lbl;
	public UILabel yinBiTxt_lbl;
	/// <summary>
	/// Costs in effect until the first refresh replaces them with the server totals; only the
	/// silver cost is checked before a request.
	/// </summary>
	private int expendJinZiNum = 100;
	private int expendYinBiNum = 200;
	/// <summary>
	/// Only the click handlers set this to true, and Start resets it, so the extra Lua message goes
	/// out only on refreshes that follow a request.
	/// </summary>
	private bool isClick = false;

	#region Unity回调
	private void Awake()
	{
		AddUIListeners();
		AddListeners();
	}
	void OnDestroy()
	{
		// Unregisters the same handler that Awake added, so each instance is registered exactly
		// once while it exists.
		RemoveListeners();
	}
	#endregion

	#region UI添加删除
	private void AddUIListeners()
	{
		UIEventListener.Get(jinZiFind_go).onClick = JinZiFindClick;
		UIEventListener.Get(yinBiFind_go).onClick = YinBiFindClick;
	}
	void Start()
	{
		ModelManager.Instance.Get<LogicLibrary.WinLookingForPanelLogic>().SendMsg(100);
		isClick = false;
	}

	#endregion

	#region 事件监听
	private void AddListeners()
	{
		AllaNor.MsgDispatch.AddListener("Wlf_RefreshPanelShow", RefreshPanelShowInfo);
	}

	private void RemoveListeners()
	{
		AllaNor.MsgDispatch.RemoveListener("Wlf_RefreshPanelShow", RefreshPanelShowInfo);
	}

	public void RefreshPanelShowInfo(object param)
	{
		// A null payload is ignored, and the labels and costs keep their earlier values.
		if (param != null)
		{
			if (isClick)
				Global.SendLuaMsg<string>("HelpSystem", 100, "");
			ResourceRecover.S_C_ResourcePanel messageInfo = param as ResourceRecover.S_C_ResourcePanel;
			jinZiTxt_lbl.text = messageInfo.nTotalGoldPrice.ToString();
			yinBiTxt_lbl.text = messageInfo.nTotalSilverPrice.ToString();
			expendJinZiNum = messageInfo.nTotalGoldPrice;
			expendYinBiNum = messageInfo.nTotalSilverPrice;
		}
	}
	#endregion

	#region 点击事件
	/// <summary>
	/// 点击金子资源找回方式
	/// </summary>
	/// <param name="go"></param>
	public void JinZiFindClick(GameObject go)
	{
		PlaySound();
		ResourceRecover.C_S_ClickGetAllReward cs = new ResourceRecover.C_S_ClickGetAllReward();
		// The gold option is sent with type 2 without checking any balance here.
		cs.nClickType = 2;
		Global.SendLuaMsg<ResourceRecover.C_S_ClickGetAllReward>("ResourceRecover", 300, cs);
		isClick = true;
	}

	/// <summary>
	/// 点击银币资源找回方式
	/// </summary>
	/// <param name="go"></param>
	public void YinBiFindClick(GameObject go)
	{
		PlaySound();
		// For example, with a cost of 200 and 150 silver, the else branch runs, and isClick stays
		// false, so no extra Lua message follows.
		if (Global.mInterClient.mMainCharacter.mYinzi >= expendYinBiNum)
		{
			ResourceRecover.C_S_ClickGetAllReward cs = new ResourceRecover.C_S_ClickGetAllReward();
			cs.nClickType = 1;
			Global.SendLuaMsg<ResourceRecover.C_S_ClickGetAllReward>("ResourceRecover", 300, cs);
			isClick = true;
		}
		else
		{
			Global.Alert("银两不足", false);
			Global.ShowItemTips(19017);
		}
	}
	#endregion
	/// <summary>
	/// 播放按钮音效
	/// </summary>
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
