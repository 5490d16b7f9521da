/*
 * Holds the widgets and prefabs of the bulletin panel and hands almost every action to the logic
 * object that Init creates. It sends that action as a "BullentinController_*" message, and most of
 * these carry this panel as the payload. Awake only wires the close button. Init first creates the
 * logic object and then sends the init message with the panel and the caller's param. Close and
 * OnDestroy also go out as messages, so the panel itself holds no bulletin state beyond its
 * fields.
 */
using UnityEngine;
using System.Collections.Generic;
using AllaNor;

/// <summary>
/// 界面面板UI加载后的显示设置信息，剩下业务函数等待热更端挂载
/// </summary>
public class BullentinControllerView : CustomBehavior
{
	public UITable content_tb;
	public UILabel title_lbl;
	public GameObject close_go;

	public UIScrollView bullentinItem_sv;
	public UIGrid bullentinItem_grid;

	// 公告内容
	public UIScrollView content_sv;
	public UILabel content_lbl;

	// 资源
	public GameObject BullebtinItem_pref;
	public GameObject ContentLabel_pref;

	/// <summary>
	/// 当前本地状态 显示哪个面板
	/// </summary>
	public int mPanelState = 0;

	public int CommNum = 0;

	public Color selectColor ;
	public Color unSelectColor;
	private Dictionary<int,string> AllmContent = new Dictionary<int, string>();

	private List<BullentinData> mDataList = new List<BullentinData>();
	private Dictionary<string, string> mBullentinString = new Dictionary<string, string>();

	private void AddUIListeners()
	{
		// The close button goes through CloseClick to Close, and Close sends its message with no
		// payload.
		UIEventListener.Get(close_go).onClick = CloseClick;
	}

	/// <summary>
	/// 最终的添加事件的方法（供热更中覆盖）
	/// </summary>
	private void AddListeners()
	{
	}

	/// <summary>
	/// 最终的移除事件的方法（供热更中覆盖）
	/// </summary>
	private void RemoveListeners()
	{
	}


	/// <summary>
	/// 点击关闭的时候直接关闭
	/// </summary>
	/// <param name="go">Go.</param>
	public void CloseClick(GameObject go)
	{
		Close ();
	}

	/// <summary>
	/// 初始化的时候继续初始化热更的东西
	/// </summary>
	/// <param name="param">Parameter.</param>
	public override void Init(object param)
	{
		// Creates the logic object before the init message is sent.
		HotInterface.InitObject("LogicLibrary.BullentinControllerLogic");

		Dictionary<string, object> dic = new Dictionary<string, object> ();
		// The message carries this panel under "this" and the caller's value under "param".
		dic ["this"] = this;
		dic["param"] = param;
		MsgDispatch.SendMsg ("BullentinController_Init", dic);

	}

	/// <summary>
	/// 控件Awake的时候调用（供热更中覆盖）
	/// </summary>
	private void Awake()
	{
		AddUIListeners();
		AddListeners();
	}



	/// <summary>
	/// 控件释放的时候调用（供热更中覆盖）
	/// </summary>
	private void OnDestroy()
	{
		MsgDispatch.SendMsg ("BullentinController_OnDestroy", this);
	}

	/// <summary>
	/// 点击显示详情
	/// </summary>
	private void ShowDetail_Click(object obj = null)
	{
		// obj must be a Dictionary<string, object> that has no "this" key yet, such as the one a
		// list row builds; Add throws if the key is already present.
		Dictionary<string, object> dic = (Dictionary<string, object>)obj;
		dic.Add ("this", this);
		MsgDispatch.SendMsg ("BullentinController_ShowDetail_Click", dic);
	}

	/// <summary>
	/// 显示公告
	/// </summary>
	public void GongGao_Click()
	{
		MsgDispatch.SendMsg ("BullentinController_GongGao_Click", this);
	}

	/// <summary>
	/// 显示FAQ
	/// </summary>
	public void FAQ_Click()
	{
		MsgDispatch.SendMsg ("BullentinController_FAQ_Click", this);
	}

	/// <summary>
	/// 显示GAME
	/// </summary>
	public void About_Click()
	{
		MsgDispatch.SendMsg ("BullentinController_About_Click", this);
	}

	/// <summary>
	/// 销毁切换人物后出现的预制体
	/// </summary>
	private void DestroyPrefabs()
	{
		MsgDispatch.SendMsg ("BullentinController_DestroyPrefabs", this);
	} 
	//声音
	public void PlaySound()
	{
		MsgDispatch.SendMsg ("BullentinController_PlaySound", this);
	}

	public void Close()
	{
		// Unlike the other messages here, this one carries no panel reference.
		MsgDispatch.SendMsg ("BullentinController_Close");
	}
}
