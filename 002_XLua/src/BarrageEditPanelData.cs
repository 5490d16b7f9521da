/*
 * Runs the barrage editing panel, where the player types a message and sends it as a plain or a
 * coloured barrage through BarrageLogic. Awake clears the widgets, locks sending, shows the shared
 * background, subscribes to the two BarrageLogic notices and asks Lua for the activity config.
 * Init then loads the placeholder texts for the activity, and Start reads the coloured-send cost.
 * A cooldown notice runs a countdown coroutine that unlocks sending when it ends, and a success
 * notice closes the panel.
 */
using System.Collections.Generic;
using DanMu;
using InterMsg;
using LogicLibrary;
using UnityEngine;

public class BarrageEditPanelData : CustomBehavior
{
	public Transform bg_tf;
	public UILabel fontNum_lbl;
	public UIButton sendBarrage_btn;
	public UILabel sendBarrageTime_lbl;
	public UIButton sendColorBarrage_btn;
	public UILabel diamondNum_lbl;
	public UIInput editorInput;

	/// <summary>
	/// Item or currency ID and amount charged for a coloured barrage, parsed in Start from config
	/// row 1.
	/// </summary>
	private int moneyID;
	private int moneyNum;
	private int activityID;
	private List<string> randomTextList = new List<string>();

	private Coroutine countTimeCoroutine;

	private bool isDisableSend;

	/// <summary>
	/// The setter greys the send button to match the flag, so the button state always follows the
	/// value.
	/// </summary>
	bool IsDisableSend
	{
		get
		{
			return this.isDisableSend;
		}
		set
		{
			if (value)
			{
				Global.SetGreyRecursively(sendBarrage_btn.gameObject, true);
			}
			else
			{
				Global.SetGreyRecursively(sendBarrage_btn.gameObject, false);
			}

			this.isDisableSend = value;
		}
	}

	private string sendtipdesc = "";

    /// <summary>
    /// Does nothing while the cooldown lock is on. An empty input sends the placeholder text shown
    /// to the player.
    /// </summary>
    public void SendBarrageClick()
	{
		if (IsDisableSend)
		{
			return;
		}

		string content;
		if (string.IsNullOrEmpty(editorInput.value))
		{
			content = editorInput.defaultText;
		}
		else
		{
			content = editorInput.value;
		}

		var barrageModel = ModelManager.Instance.Get<BarrageLogic>();
		barrageModel.C_S_SendDanMu(content, 1);
		ResetInput();
	}

    /// <summary>
    /// This path ignores the cooldown lock. When the wedding logic's isPopWindow is false, the
    /// message is sent at once; otherwise a confirmation that names the cost appears first.
    /// </summary>
    public void SendColorBarrageClick()
	{
		string content;
		if (string.IsNullOrEmpty(editorInput.value))
		{
			content = editorInput.defaultText;
		}
		else
		{
			content = editorInput.value;
		}

		var weddingModel = ModelManager.Instance.Get<WeddingPanelLogic>();
		if (!weddingModel.isPopWindow)
		{
			var barrageModel = ModelManager.Instance.Get<BarrageLogic>();
			barrageModel.C_S_SendDanMu(content, 2);
			ResetInput();
			return;
		}

		string moneyName = "";
		InterItemDef item = null;
		if (InterClient.mItemDesp2.TryGetValue(moneyID, out item))
		{
			moneyName = StringHelper.BuildString(moneyNum, item._DB._name);
		}

		// With too little currency, nothing is sent and no confirmation is queued.
		if (CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(moneyID, moneyNum, true, false))
		{
			var tipParam = new TipParam();
			tipParam.Text = Global.GetTip("TIP_BARRAGE_SEND_COLOR_MSG", moneyName);
			tipParam.GouFont = Global.GetTip("TIP_COMMON_NOT_LOGIN_SHOW");
			tipParam.RCallBack = () =>
			{
				var barrageModel = ModelManager.Instance.Get<BarrageLogic>();
				barrageModel.C_S_SendDanMu(content, 2);
				ResetInput();
			};
			// When the checkbox callback reports true, isPopWindow becomes false, so later clicks
			// send without asking.
			tipParam.GCallBack = (isShow) =>
			{
				weddingModel.isPopWindow = !isShow;
			};
			AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam, false);
		}
	}

    public void PlaySound()
	{
		Global.OpenCloseSound();
	}

    private void Awake()
	{
		sendtipdesc = Global.GetTip("B_E_P_D_11284");
		// Reset locks sending, so the send button stays greyed until a cooldown notice arrives and
		// its countdown finishes. It also blanks the cost label, which Start fills in later.
		Reset();
		var buildParam = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("B_E_P_D_11285"), bg_tf, Close, PubBgPrefabType.BgType1, 495, 330);
		buildParam.isBgShieldClosed = true;
		AllaNor.MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, buildParam, false);

		AllaNor.MsgDispatch.AddListener("BarrageLogic_SET_EDIT_NOTICE_STATUS", UpdateEditNoticeStatus);
		AllaNor.MsgDispatch.AddListener("BarrageLogic_UPDATE_EDIT_NOTICE_TIME", UpdateEditNoticeTime);

		//请求弹幕活动配置信息，需求是编辑界面打开时先请求，确保都能找到活动信息
		Global.SendLuaMsg<string>("DanMu", 102, "");
	}

	private void OnDestroy()
	{
		AllaNor.MsgDispatch.RemoveListener("BarrageLogic_SET_EDIT_NOTICE_STATUS", UpdateEditNoticeStatus);
		AllaNor.MsgDispatch.RemoveListener("BarrageLogic_UPDATE_EDIT_NOTICE_TIME", UpdateEditNoticeTime);
	}

	private void Start()
	{
		var danmuConfig = JsonDB.Get_danmuDB(1);
		if (danmuConfig != null)
		{
			// The cost is written as "id;amount". For example, "5;10" gives moneyID 5 and moneyNum
			// 10. With fewer than two parts the cost stays at zero.
			string[] consumeStr = danmuConfig._color_need.Split(';');
			if (consumeStr.Length >= 2)
			{
				moneyID = int.Parse(consumeStr[0]);
				moneyNum = int.Parse(consumeStr[1]);
				diamondNum_lbl.text = moneyNum.ToString();
			}
		}
	}

	private void Reset()
	{
		fontNum_lbl.text = StringHelper.BuildString(ColorFormatHelper.GetEnoughColorHex(true, true), "0[-]", ColorFormatHelper.GetDefaultColorHex(), "/", editorInput.characterLimit, "[-]");
		sendBarrageTime_lbl.text = "";
		IsDisableSend = true;
		diamondNum_lbl.text = "";
	}

	public override void Init(object param)
    {
		// The param must be a boxed int, or the cast throws.
		activityID = (int)param;
		foreach (var danmu_random_textDB in JsonDB.danmu_random_textDBDict.Values)
		{
			if (danmu_random_textDB._activityID == activityID)
			{
				randomTextList.Add(danmu_random_textDB._content);
			}
		}
		ResetInput();
	}

	private void UpdateEditNoticeStatus(object cmd)
	{
		var data = cmd as S_C_SendDanMu;
		if (data != null)
		{
			if (data.bSuccess)
			{
				Close();
			}
		}
	}

	private void UpdateEditNoticeTime(object cmd)
	{
		var data = cmd as S_C_OpenTextArea;
		if(data != null)
		{
			// A cooldown of 0 still starts the coroutine, which skips its loop and unlocks sending
			// at once.
			IsDisableSend = data.nCoolTime > 0;
			// Any earlier countdown is stopped first, so two coroutines never write the label or
			// the lock together.
			if (countTimeCoroutine != null)
			{
				StopCoroutine(countTimeCoroutine);
				countTimeCoroutine = null;
			}
			countTimeCoroutine = StartCoroutine(TimeCountdown(data.nCoolTime));
		}
	}

	/// <summary>
	/// Uses real-time seconds. For example, 3 shows the tip with 3, then 2, then 1, one second
	/// apart, and then unlocks sending.
	/// </summary>
	IEnumerator<object> TimeCountdown(int time)
	{
		while (time > 0)
		{
			sendBarrageTime_lbl.text = this.sendtipdesc + "(" + TimeFormatHelper.Second2Display(time, false, false, true) + ")";
			yield return new WaitForSecondsRealtime(1);
			--time;
		}
		sendBarrageTime_lbl.text = this.sendtipdesc;
		IsDisableSend = false;
	}

	public void OnInputChange()
	{
		// Trims text past characterLimit and warns the player. The counter's colour argument turns
		// false once the label reaches the limit, for example at 30 of 30.
		if (editorInput.value.Length > editorInput.characterLimit)
		{
			editorInput.value = editorInput.value.Substring(0, editorInput.characterLimit);
			Global.Alert(Global.GetTip("B_E_P_D_11286", editorInput.characterLimit));
		}
		fontNum_lbl.text = StringHelper.BuildString(ColorFormatHelper.GetEnoughColorHex(editorInput.label.text.Length < editorInput.characterLimit, true), editorInput.label.text.Length, "[-]", ColorFormatHelper.GetDefaultColorHex(), "/", editorInput.characterLimit, "[-]");
	}

	private void ResetInput()
	{
		editorInput.value = "";
		editorInput.defaultText = GetRandomText();
	}

	private string GetRandomText()
	{
		if (randomTextList.Count > 0)
		{
			// Unity's integer Range excludes the upper bound, so the index stays inside the list.
			// With no texts for the activity, the placeholder is empty.
			var randomIndex = Random.Range(0, randomTextList.Count);
			return randomTextList[randomIndex];
		}
		return string.Empty;
	}

	private void Close()
	{
		UIManager.GetInstance().Close("barrageeditpanel");
	}
}
