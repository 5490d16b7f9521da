/*
 * Drives a Unity activity panel from server Lua messages: Init asks the "GameActivity" Lua module
 * for an activity, and cResCommonLuaMsg receives the reply. A full panel reply sets Info first,
 * which sorts the rewards and builds either a list of reward rows (otherObj) or a single item grid
 * (SpecialObj). It then sets totalInfo, which restarts the countdown, fills the rule and currency
 * labels and sets up the top button. Single-change replies refresh one row's button, and may
 * reorder rows, through subObjs, the map from sub-ID to row. FreshButton turns a state number into
 * the button's text, sprite, collider and red point. The click handlers send the chosen activity
 * and sub-ID back to the Lua module.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using AllaNor;


public class HuoDongCtrlData : CustomBehavior
{
	//使用各个按钮名称进行字典存储
	private Dictionary<string, Color> btnWordsColorPairs = new Dictionary<string, Color>();
	/// <summary>
	/// Root searched for a child named "ganenpanel"; the totalInfo setter destroys that child for
	/// every activity type except 10.
	/// </summary>
	public Transform mObj;

	public UITexture BigBG;
	public UILabel timeLabel;
	public UISprite timeLabelDi;

	public GameObject despObj;
	public UILabel despLabel;
	public UILabel ruleLabel;

	public GameObject topBT;

	public GameObject otherObj;
	public UIScrollView otherPanel;
	public UIGrid otherGrid;
	public GameObject ObjPrefab;

	public UIGrid SpecialObj;

	public GameObject Go_huoDongBg;

	private string mDespStr;
	public GameObject mCloseGo;

	public UISprite effSpr;

	/// <summary>
	/// Backing field for totalInfo; ShowTime counts its nLeftTime down in place, once a second.
	/// </summary>
	private GameActivity.NotifyActivityInfo _totalInfo;

	//  1是合成
	//  2是兑换
	//  3是交易
	//  4是直充
	//  5是间充
	//  6是单UI多礼包
	//  7是自选
	//  8是规则
	//  9是优惠购（需要特殊显示）
	//  10是成长基金0
	//  11是累计充值
	//  12是VIP购买
	private GameActivity.NotifyActivityInfo totalInfo {
		get {
			return _totalInfo;
		}
		// Runs InfoChange first and then applies the type 9 and 10 extras, so those extras
		// override what InfoChange did. cResCommonLuaMsg sets Info before this property, because
		// type 9 reads Info.rewardInfo[0] here.
		set {
            _totalInfo = value;

            InfoChange();

            // Only the header has been refreshed at this point; without a panel Info, the
            // type-specific extras are skipped.
            if (Info == null)
                return;

            //只有9特别显示商品
            if (Info.nInfo.nType == 9)
            {
                AFUI.GameObjectExpand.AFShow(topBT);
                topBT.transform.localPosition = new Vector3(223, -185, 0f);
                FreshButton(Info.rewardInfo[0].changeInfo.nState);
                AFUI.GameObjectExpand.AFShow(timeLabelDi.gameObject);
                // Overrides the width InfoChange computed, dropping the currency label's width: a
                // timeLabel 200 wide gives a background 214 wide.
                timeLabelDi.width = timeLabel.width + 14;

            }
            else if (Info.nInfo.nType == 10)
            {
                AFUI.GameObjectExpand.AFShow(timeLabelDi.gameObject);
                timeLabelDi.width = timeLabel.width + 14;
            }

            if (Info.nInfo.nType != 10)
            {
                Transform ganenpanel = mObj.Find("ganenpanel");
                if (ganenpanel != null)
                {
                    UnityEngine.Object.Destroy(ganenpanel.gameObject);
                }
            }
        }
	}
	private GameActivity.NotifyPanelInfo _Info;
	private GameActivity.NotifyPanelInfo Info {
		get {
			return _Info;
		}
		// ShowPanel reorders Info.rewardInfo in place and rebuilds the right-hand content, so each
		// assignment throws away the rows built before it.
		set {
			_Info = value;
			ShowPanel();
		}
	}
	//存储左侧按钮根据活动ID对应的transform
	Dictionary<int, Transform> btObjs = new Dictionary<int, Transform>();
	//上方按钮对应的红点
	Dictionary<int, Transform> btRedPoints = new Dictionary<int, Transform>();
	//存储下方每一行根据subid对应的transform
	Dictionary<int, Transform> subObjs = new Dictionary<int, Transform>();
	//存储每一行下方具体物品根据subid对应的transform
	Dictionary<int, Transform> goodObjs = new Dictionary<int, Transform>();

	//存储每个按钮有的限购数量等信息
	Dictionary<int, GameActivity.NotifyGoodCount> buyCount = new Dictionary<int, GameActivity.NotifyGoodCount>();

	/// <summary>
	/// Activity ID to name; GetButtonName reads it and returns "" when the ID is absent.
	/// </summary>
	Dictionary<int, string> ButtonName = new Dictionary<int, string>();

	/// <summary>
	/// Activity ID to Lua module name; InitSub compares this with luaKaiFu to choose how a row's
	/// description text is shown.
	/// </summary>
	Dictionary<int, string> ButtonLua = new Dictionary<int, string>();
	/// <summary>
	/// Sub-ID to the ID of the activity that owns it, rebuilt by ShowPanel. Subid2nid returns 0 for
	/// an unknown sub-ID.
	/// </summary>
	Dictionary<int, int> subIDDic = new Dictionary<int, int>();

	/// <summary>
	/// ID of the activity now displayed; -1 until the first panel arrives. LButton_Click ignores
	/// clicks on this ID, and LQ_Click sends it back as nActType.
	/// </summary>
	private int curID = -1;

	/// <summary>
	/// Handle of the running ShowTime coroutine, kept so InfoChange can stop it before starting a
	/// new one.
	/// </summary>
	private Coroutine timeCount;

	/// <summary>
	/// Lua module that receives every click and claim message this panel sends.
	/// </summary>
	private string luaKaiFu = "GameActivity";
	private GameObject goBG;

	private bool isShowSpecial = false;

	/// <summary>
	/// Builds zeroBuyItemPosDic from the serialized list, keeping the first position given for each
	/// actId and skipping later duplicates. Listeners are added here and removed in OnDestroy, so
	/// they last as long as the object does.
	/// </summary>
	private void Awake()
	{
		Global.LoadEffect("kaifuhaoli_effect", effSpr);

		UIEventListener.Get(mCloseGo).onClick = Close_Click;

        if (zeroBuyItemPos != null)
        {
            for (int i = 0; i < zeroBuyItemPos.Count; i++)
            {
                if (!zeroBuyItemPosDic.ContainsKey(zeroBuyItemPos[i].actId))
                {
                    zeroBuyItemPosDic.Add(zeroBuyItemPos[i].actId, zeroBuyItemPos[i].Pos);
                }
            }
        }

        btnWordsColorPairs.Add("btn_gb003", new Color(12, 48, 89));
        btnWordsColorPairs.Add("btn_gb004", new Color(73, 3, 3));
        AddListeners();
	}
	/// <summary>
	/// The close-click message and the guide-button update are routed to the same handlers as a
	/// direct close click and a red-point update.
	/// </summary>
	private void AddListeners()
	{
		MsgDispatch.AddListener(ulNetMsg.MSG_CRES_COMMON_LUAMSG, cResCommonLuaMsg);
		MsgDispatch.AddListener((int)ClientMsgID.UpdateRedPoint, OnUpdateRedPoint);
        MsgDispatch.AddListener("huodongpanelBGData_CloseClick", Close_Click);

        MsgDispatch.AddListener((int)ClientMsgID.UpdateGuideBtnUI, OnUpdateRedPoint);
    }
	private void RemoveListeners()
	{
		MsgDispatch.RemoveListener(ulNetMsg.MSG_CRES_COMMON_LUAMSG, cResCommonLuaMsg);
		MsgDispatch.RemoveListener((int)ClientMsgID.UpdateRedPoint, OnUpdateRedPoint);
        MsgDispatch.RemoveListener("huodongpanelBGData_CloseClick", Close_Click);

        MsgDispatch.RemoveListener((int)ClientMsgID.UpdateGuideBtnUI, OnUpdateRedPoint);
    }
	private void OnDestroy()
	{
		RemoveListeners();
	}
	/// <summary>
	/// param must unbox to an int. When UtilGameHelper maps it to a type above 0, that type goes to
	/// the Lua module as text, and the reply comes back through cResCommonLuaMsg.
	/// </summary>
	public override void Init(object param)
	{
		int typeBt = UtilGameHelper.GetActType((int)param);
		if (typeBt > 0)
		{
			SendMsg(luaKaiFu, (int)GAMsgId.GA_CLICK_BUTTON, typeBt.ToString());
		}
	}
	private void SendMsg(string lua, int msgid, string data = "")
	{
		Global.mInterClient.LuaMsg(lua, msgid, data);
	}

	/// <summary>
	/// param is a dictionary with "windowid", "talkid" and "msg" entries; "msg" holds the protobuf
	/// stream that is deserialized for the message kind chosen by windowid and talkid.
	/// </summary>
	private void cResCommonLuaMsg(object param)
	{
		Dictionary<object, object> data = param as Dictionary<object, object>;

		int nwindowid = (int)data["windowid"];
		int ntalkid = (int)data["talkid"];
		Stream ss = data["msg"] as Stream;
		if (nwindowid == (int)GAMsgId.GA_HD_LUAID)
		{
			switch (ntalkid)
			{
			case (int)GeGaActivityMsg.eGameActivityMsgPanelInfo:
				{
					GameActivity.NotifyPanelInfo info = Global.ProtoDeserialize<GameActivity.NotifyPanelInfo>(ss);
					// Info must be set before totalInfo: the totalInfo setter and InfoChange read
					// Info.rewardInfo for types 4, 5 and 9.
					Info = info;
					totalInfo = info.nInfo;
				}
				break;
			case (int)GeGaActivityMsg.eGameActivityMsgUpdatesingleInfo:
				{
					GameActivity.NotifyActivityInfo info = Global.ProtoDeserialize<GameActivity.NotifyActivityInfo>(ss);
					// Refreshes only the header, timer and top button; the rows built from the
					// last Info stay as they are.
					totalInfo = info;
				}
				break;
			case (int)GeGaActivityMsg.eGameActivityMsgUpdatesingleChange:
				{
					GameActivity.NotifyActivityChange info = Global.ProtoDeserialize<GameActivity.NotifyActivityChange>(ss);
					UpdateActiveChange(info);
				}
				break;
			}
		}
		else if (nwindowid == (int)MESSAGE_ID.WINDOW_ID_GIFTSPACE)
		{
			switch (ntalkid)
			{
			case (int)GIFTSPACE_MESSAGE.SERVER_ActivityTotalInfo:
				{
					SServerGiftSpace.ActivityTotalInfo info = Global.ProtoDeserialize<SServerGiftSpace.ActivityTotalInfo>(ss);
					InitPanel(info);
				}
				break;
			}
		}
	}


	public void OnClickLeftBtn()
	{
		ButtonSound();
	}
	public void OnClickRightBtn()
	{
		ButtonSound();
	}
	public void OnClickHelpBtn() {
        Global.ShowHelp(mDespStr);
    }
	/// <summary>
	/// Applies one sub-ID's new state to whatever is visible: its row in the list, the top button
	/// when the special grid is shown, and the row order for activities listed for sorting.
	/// </summary>
	private void UpdateActiveChange(GameActivity.NotifyActivityChange changeInfo)
	{
		if (otherObj.activeSelf)
		{
			// A change for a sub-ID that has no row is ignored in the list view.
			if (subObjs.ContainsKey(changeInfo.nSubID))
			{
				FreshButton(changeInfo.nState, subObjs[changeInfo.nSubID], changeInfo);
			}
		}

		if (SpecialObj.gameObject.activeSelf)
		{
			FreshButton(changeInfo.nState);
		}

		//需要根据状态排序的活动
		if (Info != null && IsNeedSort(Info.nInfo.nID) && otherObj.activeSelf)
		{
			// The stored state is updated before sorting so that ComparedReward ranks the changed
			// reward by its new state.
			List<GameActivity.NotifyRewardInfo> rewardInfos = Info.rewardInfo;
			for (int i = 0; i < rewardInfos.Count; i++)
			{
				if (rewardInfos[i].changeInfo.nSubID == changeInfo.nSubID)
				{
					rewardInfos[i].changeInfo.nState = changeInfo.nState;
					break;
				}

			}
			rewardInfos.Sort(ComparedReward);
			for (int i = 0; i < rewardInfos.Count; i++)
			{
				//可能配的ID数量多余平台的ID对应数量，从而导致找不到对应transform
				if (subObjs.ContainsKey(rewardInfos[i].changeInfo.nSubID))
				{
					// Sibling order follows the sorted list; the grid then lays the rows out again
					// in that order.
					subObjs[rewardInfos[i].changeInfo.nSubID].transform.SetSiblingIndex(i);
				}
			}
            otherGrid.Reposition();
            otherPanel.ResetPosition();
		}
	}


	private void InitPanel(SServerGiftSpace.ActivityTotalInfo totalinfo)
	{
	}

	/// <summary>
	/// A null or -1 parameter refreshes every known red point; any other value must unbox to an int
	/// and refreshes only that ID's red point, if one exists.
	/// </summary>
	private void OnUpdateRedPoint(object param = null)
	{
		if (param == null || (int)param == -1)
		{
			foreach (KeyValuePair<int, Transform> pair in btRedPoints)
			{
				pair.Value.gameObject.SetActive(RedPointTipsData.HasRedPoint(pair.Key));
			}
		}
		else
		{
			Transform btRedPointTrs = null;
			if (btRedPoints.TryGetValue((int)param, out btRedPointTrs))
				btRedPointTrs.gameObject.SetActive(RedPointTipsData.HasRedPoint((int)param));
		}
	}

	private void CreatLButtons()
	{

	}

	#region 数据逻辑
	/// <summary>
	/// Fills the header from totalInfo. With no totalInfo, it hides the description block and
	/// leaves the timer and top button as they were.
	/// </summary>
	private void InfoChange()
	{
		if (totalInfo == null)
		{
			AFUI.GameObjectExpand.AFHide(despObj.transform.parent.gameObject);
			return;
		}

		AFUI.GameObjectExpand.AFShow(despObj.transform.parent.gameObject);

		// Stopping the old countdown keeps two coroutines from both decrementing nLeftTime.
		if (timeCount != null)
		{
			StopCoroutine(timeCount);
		}

		// Unity cannot start a coroutine on an inactive object, so no countdown runs while the
		// panel is hidden.
		if (gameObject.activeInHierarchy)
			timeCount = StartCoroutine(ShowTime());

        GetButtonName(totalInfo.nID);

		// Rule text is used only when the server marked it as specified; the help button shows the
		// same text through mDespStr.
		ruleLabel.text = totalInfo.nDespSpecified ? totalInfo.nDesp : "";
        mDespStr = ruleLabel.text;

        despLabel.text = totalInfo.coinStringSpecified ? totalInfo.coinString : "";
		// Visibility checks coinString itself, not coinStringSpecified.
		despObj.SetActive(!string.IsNullOrEmpty(totalInfo.coinString));

		// The background covers both labels plus 14 pixels of padding: widths 150 and 60 give 224.
		timeLabelDi.width = timeLabel.width + despLabel.width + 14;

		int type = totalInfo.nType;

		// Types 1, 4, 5, 6 and 12 show the top button at a type-specific position. Any other type
		// hides it here, although the totalInfo setter then shows it again for type 9.
		switch (type)
		{
		case 1:
			{
				AFUI.GameObjectExpand.AFShow(topBT);
				topBT.transform.localPosition = new Vector3(324f, -224, 0);
				// Types 1 and 12 pass the fixed state 10 and type 6 passes 11, rather than a state
				// from the server.
				FreshButton(10);
			}
			break;
		case 4:
		case 5:
			{
				AFUI.GameObjectExpand.AFShow(topBT);
				topBT.transform.localPosition = new Vector3(223f, -185, 0f);
				// Types 4 and 5 read the first reward's state once Info is set, so Info must then
				// hold at least one reward at this point.
				if (Info != null)
					FreshButton(Info.rewardInfo[0].changeInfo.nState);
			}
			break;
		case 6:
			{
				AFUI.GameObjectExpand.AFShow(topBT);
				topBT.transform.localPosition = new Vector3(223f, -185, 0f);
				FreshButton(11);
			}
			break;
		case 12:
			{
				AFUI.GameObjectExpand.AFShow(topBT);
				topBT.transform.localPosition = new Vector3(460, 141);
				FreshButton(10);
			}
			break;
		default:
			AFUI.GameObjectExpand.AFHide(topBT);
			break;
		}
	}
	private string GetButtonName(int id)
	{
		if (ButtonName.ContainsKey(id))
			return ButtonName[id];
		return "";
	}
	private string GetButtonLua(int id)
	{
		if (ButtonLua.ContainsKey(id))
			return ButtonLua[id];
		return "";
	}
	private int Subid2nid(int subid)
	{
		if (subIDDic.ContainsKey(subid))
			return subIDDic[subid];
		else
			return 0;
	}
	/// <summary>
	/// Shows the remaining time, updated about once a second, until nLeftTime reaches 0 or the
	/// coroutine is stopped.
	/// </summary>
	private IEnumerator ShowTime()
	{
		if (totalInfo == null || totalInfo.nLeftTime <= 0)
		{
			timeLabel.text = "";
			yield break;
		}

		string dayStr = "";
		string hStr = "";
		string mStr = "";

		// Starting at 1 makes the first text appear on the first frame instead of one second
		// later.
		float count = 1;

		while (true)
		{
			// Subtracting 1 keeps any fraction past a whole second, so the countdown does not
			// drift with the frame rate.
			count += Time.deltaTime;
			if (count >= 1)
			{
				count -= 1;
				// Example: 90061 seconds give 1 day, 1 hour, 1 minute and 1 second. Day, hour and
				// minute parts appear only when above zero; seconds are always shown.
				int day = totalInfo.nLeftTime / 86400;
				int hour = ((totalInfo.nLeftTime - day * 86400) / 3600);
				int min = (totalInfo.nLeftTime - day * 86400 - hour * 3600) / 60;
				int s = (totalInfo.nLeftTime - day * 86400 - hour * 3600) % 60;
				dayStr = "";
				hStr = "";
				mStr = "";

				if (day > 0)
				{
					dayStr = day + Global.GetTip("p_10161");
				}

				if (hour > 0)
				{
					hStr = hour + Global.GetTip("T_F_H_10534");
				}

				if (min > 0)
				{
					mStr = min + Global.GetTip("P_S_10284");
				}

				timeLabel.text = Global.GetTip("H_D_C_D_11387", dayStr + hStr + mStr + s);
				// The countdown changes the shared totalInfo object, so a new totalInfo from the
				// server resets it.
				totalInfo.nLeftTime--;
				if (totalInfo.nLeftTime <= 0)
					break;
			}
			// Any yield value other than Unity's special wait objects waits one frame.
			yield return 1;
		}
	}
	#endregion

	#region 右侧活动界面数据逻辑
	/// <summary>
	/// Before building anything, reorders the rewards into three groups: State_Complete first, then
	/// State_GotReward, then every other state. Order within each group stays as received.
	/// </summary>
	private void ShowPanel()
	{
		if (Info != null && Info.rewardInfo != null)
		{
			List<GameActivity.NotifyRewardInfo> NeedList = new List<GameActivity.NotifyRewardInfo>();
			//1进行中
			List<GameActivity.NotifyRewardInfo> NotDoList = new List<GameActivity.NotifyRewardInfo>();
			//0未开始
			List<GameActivity.NotifyRewardInfo> DonenList = new List<GameActivity.NotifyRewardInfo>();
			//2以领取
			for (int i = 0; i < Info.rewardInfo.Count; i++)
			{
				if (Info.rewardInfo[i].changeInfo.nState == GAConfig.State_Complete)
				{
					NeedList.Add(Info.rewardInfo[i]);
				}
				else if (Info.rewardInfo[i].changeInfo.nState == GAConfig.State_GotReward)
				{
					DonenList.Add(Info.rewardInfo[i]);
				}
				else
				{
					NotDoList.Add(Info.rewardInfo[i]);
				}

			}

			// The list object is refilled in place, so Info.rewardInfo keeps this grouped order
			// for later use by UpdateActiveChange and TopButton_Click.
			Info.rewardInfo.Clear();
			for (int i = 0; i < NeedList.Count; i++)
			{
				Info.rewardInfo.Add(NeedList[i]);
			}
			for (int i = 0; i < DonenList.Count; i++)
			{
				Info.rewardInfo.Add(DonenList[i]);
			}
			for (int i = 0; i < NotDoList.Count; i++)
			{
				Info.rewardInfo.Add(NotDoList[i]);
			}
		}

		// Both content areas are hidden first; only the one chosen below is shown again.
		AFUI.GameObjectExpand.AFHide(otherObj);
		AFUI.GameObjectExpand.AFHide(SpecialObj.gameObject);

		UITextureManager.Instance.ClearTexture(BigBG);

		if (Info == null || Info.nInfo == null)
			return;

		curID = Info.nInfo.nID;

		ChangeLeftBtnSelectBg();

		// Dictionary.Add throws on a repeated key, so each sub-ID may appear only once within a
		// panel.
		subIDDic.Clear();
		if (Info.rewardInfo != null)
		{
			foreach (var v in Info.rewardInfo)
			{
				if (v.changeInfo != null)
					subIDDic.Add(v.changeInfo.nSubID, Info.nInfo.nID);
			}
		}

		// Type 8 shows nothing on the right-hand side. Types 4 and 5 use the single item grid, and
		// the other types build the row list when there is at least one reward.
		if (Info.nInfo.nType != 8)
		{
			if (Info.nInfo.nType == 4 || Info.nInfo.nType == 5)
			{
				ShowSpecial();
				return;
			}

			if (Info.rewardInfo.Count > 0)
			{
				Showother();
			}
		}
	}
	/// <summary>
	/// Does nothing unless the current activity has a left-hand button. Otherwise the selected
	/// button gets the highlighted frame and outline colour, and the others get the plain ones.
	/// </summary>
	private void ChangeLeftBtnSelectBg()
	{
		if (btObjs.ContainsKey(curID))
		{
			foreach (KeyValuePair<int, Transform> pair in btObjs)
			{
				UISprite kuangSp = Global.GetComponentInChild<UISprite>(pair.Value, "kuang");
				UILabel lab = Global.GetComponentInChild<UILabel>(pair.Value, "Label");
				if (kuangSp != null && lab != null)
				{
					if (pair.Key == curID)
					{
						kuangSp.spriteName = "btn_yyhd_xzaj";
						lab.effectColor = ColorFormatHelper.CreateColor(152, 55, 23);
					}
					else
					{
						kuangSp.spriteName = "btn_yyhd_aj";
						lab.effectColor = ColorFormatHelper.CreateColor(97, 74, 76);
					}
				}

				// Resizes the frame sprite to its native size after the sprite name has been
				// changed.
				kuangSp.MakePixelPerfect();
			}
		}
	}
	/// <summary>
	/// 展示交易活动
	/// </summary>
	private void ShowSpecial()
	{
		isShowSpecial = true;

		// Destroy takes effect at the end of the frame, so childCount stays the same while this
		// loop runs and each old child is reached.
		for (int i = 0; i < SpecialObj.transform.childCount; i++)
		{
			Transform tran = SpecialObj.transform.GetChild(i);
			if (tran != null)
			{
				UnityEngine.Object.Destroy(tran.gameObject);
			}
		}
		AFUI.GameObjectExpand.AFShow(SpecialObj.gameObject);

		if (Info.nInfo.nType == 9)
		{
			for (int i = 0; i < zeroCost.Count; i++)
			{
				AFUI.GameObjectExpand.AFShow(zeroCost[i]);
			}
			for (int i = 0; i < normalActivity.Count; i++)
			{
				AFUI.GameObjectExpand.AFHide(normalActivity[i]);
			}

			BigBG.transform.localPosition = new Vector3(113, -239, 0);
			SpecialObj.transform.localPosition = new Vector3(130f, -85);
			// With the grid disabled, the hand-placed positions below are kept instead of being
			// replaced by the grid layout.
			SpecialObj.enabled = false;

		    // A per-activity position from the Inspector list overrides the default grid origin.
		    if(zeroBuyItemPosDic.ContainsKey(Info.nInfo.nID))
		    {
                SpecialObj.transform.localPosition = zeroBuyItemPosDic[Info.nInfo.nID];
            }

            for (int i = 0; i < Info.rewardInfo[0].rewardList.Count; i++)
			{

				UtilItemParam param = new UtilItemParam();
				param.mParent = SpecialObj.transform;
				param.mLocalScale = Vector3.one;
				// Three columns 110 pixels apart: item 4 goes to (110, -110).
				param.mLocalPos = new Vector3(110 * (i % 3), -110f * (i / 3));
				param.mTypeID = Info.rewardInfo[0].rewardList[i].nTypeid;
				param.mZipNum = Info.rewardInfo[0].rewardList[i].zipNum;
				param.ShowTag = false;
				Global.uiMsgReceive.CreatPubItem(param);
			}
		}
		else
		{
			if (Info.nInfo.nType == 4 || Info.nInfo.nType == 5)
			{
				BigBG.transform.localPosition = new Vector3(113, -239, 0);
				AFUI.GameObjectExpand.AFHide(normalActivity[0]);
				topBT.transform.localPosition = new Vector3(223f, -185, 0f);
				SpecialObj.transform.localPosition = new Vector3(130f, -85);
			}

			// Only the first reward's items are shown, so Info.rewardInfo needs at least one entry
			// in either branch.
			SpecialObj.enabled = true;
			for (int i = 0; i < Info.rewardInfo[0].rewardList.Count; i++)
			{
				UtilItemParam param = new UtilItemParam();
				param.mParent = SpecialObj.transform;
				param.mLocalScale = Vector3.one;
				param.mLocalPos = new Vector3(110 * i, 0);
				param.mTypeID = Info.rewardInfo[0].rewardList[i].nTypeid;
				param.mZipNum = Info.rewardInfo[0].rewardList[i].zipNum;
				param.ShowTag = false;
				Global.uiMsgReceive.CreatPubItem(param);
			}
		}

		// Asks the UIGrid to lay out its children again on its next update.
		SpecialObj.repositionNow = true;
	}
	/// <summary>
	/// 展示兑换合成活动
	/// </summary>
	private void Showother()
	{
		// Type 9 goes to the special grid even when it arrives here.
		if (Info.nInfo.nType == 9)
		{
			ShowSpecial();
			return;
		}

		for (int i = 0; i < zeroCost.Count; i++)
		{
			AFUI.GameObjectExpand.AFHide(zeroCost[i]);
		}
		for (int i = 0; i < normalActivity.Count; i++)
		{
			AFUI.GameObjectExpand.AFShow(normalActivity[i]);
		}

		AFUI.GameObjectExpand.AFHide(SpecialObj.gameObject);
		topBT.transform.localPosition = new Vector3(223f, -185, 0f);
		// Old rows are destroyed and their map is cleared before new rows are built, so subObjs
		// holds only the current panel's rows.
		foreach (Transform tran in subObjs.Values)
		{
			UnityEngine.Object.Destroy(tran.gameObject);
		}
		subObjs.Clear();

		List<GameActivity.NotifyRewardInfo> rewardInfos = Info.rewardInfo;


		// For activities in the sort list, the grouping from ShowPanel is replaced by
		// ComparedReward's order.
		if (IsNeedSort(Info.nInfo.nID))
			rewardInfos.Sort(ComparedReward);

		for (int i = 0; i < rewardInfos.Count; i++)
		{
			Transform objTrans = ((GameObject)UnityEngine.Object.Instantiate(ObjPrefab)).transform;
			AFUI.GameObjectExpand.AFShow(objTrans.gameObject);
			objTrans.parent = otherGrid.transform;
			objTrans.localScale = Vector3.one;
			objTrans.localPosition = Vector3.zero;
			// LQ_Click parses the clicked object's name back into the sub-ID, so this name must
			// stay the plain sub-ID number.
			objTrans.name = rewardInfos[i].changeInfo.nSubID.ToString();//应策划需求，用SubID命名
			subObjs.Add(rewardInfos[i].changeInfo.nSubID, objTrans);

			InitSub(rewardInfos[i], objTrans);
		}
        isShowSpecial = false;

		AFUI.GameObjectExpand.AFShow(otherObj);
		// Type 7 rows are taller (112 instead of 102).
		if (Info.nInfo.nType != 7)
		{
			otherGrid.cellHeight = 102;
            // Rows destroyed above are only removed at the end of the frame, so the layout waits
            // one frame before repositioning and resetting the scroll view.
            StartCoroutine(ResetOtherPos());
			return;
		}
		otherGrid.cellHeight = 112;
		otherGrid.repositionNow = true;
	}
	/// <summary>
	/// Orders by ChangeStateNum rank and then by ascending sub-ID: an unfinished reward with sub-ID
	/// 7 comes before a claimable one with sub-ID 3, and sub-ID 3 comes before 7 when the ranks are
	/// equal.
	/// </summary>
	private int ComparedReward(GameActivity.NotifyRewardInfo left, GameActivity.NotifyRewardInfo right)
	{
		int ret = 0;
		//按照状态排序
		int leftStateNum = ChangeStateNum(left.changeInfo.nState);
		int rightStateNum = ChangeStateNum(right.changeInfo.nState);
		ret = leftStateNum.CompareTo(rightStateNum);

		//ID排序
		if (ret == 0)
		{
			ret = left.changeInfo.nSubID.CompareTo(right.changeInfo.nSubID);
		}
		return ret;
	}
	/// <summary>
	/// Rank 0 for NotComplish, 2 for GotReward, 1 for every other state.
	/// </summary>
	private int ChangeStateNum(int state)
	{
		switch (state)
		{
		case GameActivity.ReActivityState.eGameActivityState_NotComplish://1未完成
			return 0;
		case GameActivity.ReActivityState.eGameActivityState_GotReward://2已经领取
			return 2;
		default:
			return 1;
		}
	}
	/// <summary>
	/// 通过活动的ID查询是否需要排序
	/// </summary>
	private List<int> needSortConfigList = new List<int>();
	/// <summary>
	/// Loads the ID list lazily on the first call. If the config entry is missing, the list stays
	/// empty and the config is read again on every call.
	/// </summary>
	private bool IsNeedSort(int id)
	{
		if (needSortConfigList.Count == 0)
		{
			global_configDB data = JsonDB.Get_global_configDB("NEEDSORT_ACTIVITY_IDLIST");
			if (data != null)
			{
				// "20091|20092" yields the IDs 20091 and 20092; each part is converted with
				// AFToInt.
				string[] ids = data._var.Split('|');
				for (int i = 0; i < ids.Length; i++)
				{
					needSortConfigList.Add(StringExpand.AFToInt(ids[i]));
				}

				for (int i = 0; i < needSortConfigList.Count; i++)
				{
					if (id == needSortConfigList[i])
					{
						return true;
					}
				}
			}
			else
			{
				return false;
			}
		}
		else
		{
			for (int i = 0; i < needSortConfigList.Count; i++)
			{
				if (id == needSortConfigList[i])
				{
					return true;
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Clears any title texture already shown, then loads the one at the common texture path plus
	/// str into the huodongpanelBGData title texture on goBG.
	/// </summary>
	private void ShowTitle(string str)
	{
		if ((goBG.GetComponent<huodongpanelBGData>().title_tex.mainTexture) != null)
		{
			UITextureManager.Instance.ClearTexture(goBG.GetComponent<huodongpanelBGData>().title_tex);
		}

		UITextureParam param = new UITextureParam(gameObject);
		param.texturePath = AssetsManager.data_CommonTexPath + str;
		param.texture = goBG.GetComponent<huodongpanelBGData>().title_tex;
		param.isMakePixelPerfect = true;
		UITextureManager.Instance.LoadTexture(param);
	}

	//刷新重置panel，开始活动时使用
	private IEnumerator ResetOtherPos()
	{
		yield return null;
		otherGrid.Reposition();
		otherPanel.ResetPosition();
	}

	/// <summary>
	/// Lays out one reward row for the activity type, fills its description and limit label,
	/// creates its source and reward items and sets its button. The description is shown unchanged
	/// only when the owning activity's Lua module is luaKaiFu; otherwise AddSpace blanks the
	/// bracketed part.
	/// </summary>
	private void InitSub(GameActivity.NotifyRewardInfo info, Transform obj)
	{
		//判断是老面板还是新面板
		bool oldPanel = GetButtonLua(Subid2nid(info.changeInfo.nSubID)) == luaKaiFu;

		// 显示或隐藏新版限时物品说明
		Transform fuliTransform = Global.GetComponentInChild<Transform>(obj, "bt1_fuli");
		UILabel msgLable = Global.GetComponentInChild<UILabel>(obj, "0_Label1");
		Transform arrowTrans = Global.GetComponentInChild<Transform>(obj, "8_jiantou");

		Transform btTrans = Global.GetComponentInChild<Transform>(obj, "4_Button");
		UILabel limitLab = Global.GetComponentInChild<UILabel>(obj, "9_limitingBuy");
		Transform itemTran = Global.GetComponentInChild<Transform>(obj, "3_ItemTran");

		UISprite hei90sprite = Global.GetComponentInChild<UISprite>(obj, "hei90");

        // Resets the item position first, because the type-specific branches below move it.
        AFUI.TransformExpand.AFSetX(itemTran, -120);
        AFUI.TransformExpand.AFSetY(itemTran, 0);

        // Type 7 uses the taller background, arrow and limit label; the other types show the
        // description label with the shorter background.
        if (Info.nInfo.nType == 7)
		{
            AFUI.GameObjectExpand.AFHide(msgLable.gameObject);
            AFUI.GameObjectExpand.AFShow(arrowTrans.gameObject);
            AFUI.GameObjectExpand.AFShow(limitLab.gameObject);
            hei90sprite.spriteName = "img_slsdditu1";
			hei90sprite.atlas = Global.AtlasDic["YMFYL_Atlas1_1"];
			hei90sprite.SetDimensions(627, 106);
            AFUI.TransformExpand.AFSetXY(btTrans, 206, -20);
            AFUI.TransformExpand.AFSetScaleAll(itemTran, 0.82f);
            AFUI.TransformExpand.AFSetXY(itemTran, 30, -12);
            AFUI.TransformExpand.AFSetXY(limitLab.transform, 217, 10);
		}
		else
		{
			AFUI.GameObjectExpand.AFShow(msgLable.gameObject);
			AFUI.GameObjectExpand.AFHide(arrowTrans.gameObject);
			hei90sprite.spriteName = "img_tanchuangdi_L";
			hei90sprite.atlas = Global.AtlasDic["YMFYL_Atlas1"];
			hei90sprite.SetDimensions(627, 93);
            AFUI.TransformExpand.AFSetXY(limitLab.transform, 237, 17);
			

			msgLable.text = oldPanel ? info.despText : AddSpace(info.despText);
			AFUI.TransformExpand.AFSetScaleAll(itemTran, 0.75f);


			//让幸运召唤活动限时买积极性变为可领取，不让他直接刷新，按钮所控制

			if (Info.nInfo.nID == 20091 || Info.nInfo.nID == 20092 || Info.nInfo.nID == 20093)
			{
				// For activities 20091 to 20093, shows remaining/total purchases and hides the
				// label once the reward has been claimed.
				limitLab.text = Global.GetTip("F_S_I_D_11359") + info.changeInfo.nRemainCnt + "/" + info.changeInfo.nTotalCnt;
				limitLab.gameObject.SetActive(!(info.changeInfo.nState == GameActivity.ReActivityState.eGameActivityState_GotReward));

				AFUI.TransformExpand.AFSetY(btTrans, -16);
			}
			else
			{
				AFUI.TransformExpand.AFSetY(btTrans, -4);
				AFUI.GameObjectExpand.AFHide(limitLab.gameObject);
			}
		}

		Transform sourceTran = Global.GetComponentInChild<Transform>(obj, "7_SourceTran");

		// Type 12 runs after the branch above and overrides its description width, button position
		// and arrow.
		if (Info.nInfo.nType == 12)
		{
			AFUI.GameObjectExpand.AFShow(fuliTransform.gameObject);
			AFUI.GameObjectExpand.AFShow(msgLable.gameObject);
			msgLable.overflowMethod = UILabel.Overflow.ResizeHeight;
			msgLable.maxLineCount = 2;
			msgLable.width = 146;
			AFUI.TransformExpand.AFSetXY(btTrans, 239, 0);
	        AFUI.GameObjectExpand.AFHide(arrowTrans.gameObject);
            AFUI.TransformExpand.AFSetX(itemTran, -120);
            msgLable.text = oldPanel ? info.despText : AddSpace(info.despText);
		}
		if (Info.nInfo.nType == 7)
		{
            AFUI.TransformExpand.AFSetXY(itemTran, 30, -12);
            AFUI.TransformExpand.AFSetXY(btTrans, 213, -20);

			// Duihuan type 2 and type 1 use different tip texts; any other value leaves limitLab's
			// text unchanged.
			if (info.duihuanInfo.nDuiHuanType == 2)
			{
				limitLab.text = Global.GetTip("TIP_CONVERTACTIVITY_SERVERTIPS", info.duihuanInfo.leftCount, info.duihuanInfo.totalCount);
			}
			if (info.duihuanInfo.nDuiHuanType == 1)
			{
				limitLab.text = Global.GetTip("TIP_CONVERTACTIVITY_PERSIONTIPS", info.duihuanInfo.leftCount, info.duihuanInfo.totalCount);
			}

			Color cl = ColorFormatHelper.GetUIColor(UtilUIColor.Yellow_Light);
			// Red when leftCount equals totalCount, for example 5/5; otherwise light yellow.
			if (info.duihuanInfo.leftCount == info.duihuanInfo.totalCount)
			{
				cl = ColorFormatHelper.GetUIColor(UtilUIColor.Red);
			}

			limitLab.color = cl;
			CreatSource(info, Global.GetComponentInChild<Transform>(obj, "7_SourceTran"));

		}
		CreatReward(info, itemTran);
		FreshButton(info.changeInfo.nState, obj);
	}
	/// <summary>
	/// Replaces the first 【…】 segment with blanks sized by the number of characters inside it:
	/// "【12】" has 2 inner characters and becomes 10 spaces. String.Replace also blanks any later
	/// copy of the same segment.
	/// </summary>
	private string AddSpace(string text)
	{
		Regex re = new Regex(@"【(.*?)】");
		Match match = re.Match(text);
		if (re != null && match.Value != "")
		{
			text = text.Replace(match.Value, GetSpaceLength(match.Value.Length - 2));
		}

		return text;
	}
	/// <summary>
	/// Returns the text inside the first pair of 【】 brackets, or "" when there are none.
	/// </summary>
	private string GetNum(string text)
	{
		Regex reg1 = new Regex(@"【(.*?)】");// 获得【】之间的字符正则表达式  
		Match match = reg1.Match(text);
		if (match.Success)
		{
			return match.Value.Replace("【", "").Replace("】", ""); //截取文本
		}

		return "";
	}
	/// <summary>
	/// Five spaces for each inner character up to three; zero, or four or more, gives 20 spaces.
	/// </summary>
	private string GetSpaceLength(int length)
	{
		switch (length)
		{
		case 1:
			return "     ";
		case 2:
			return "          ";
		case 3:
			return "               ";
		default:
			return "                    ";
		}
	}
	/// <summary>
	/// Source items are placed 77 pixels apart and show how many the player has in the bag.
	/// </summary>
	private void CreatSource(GameActivity.NotifyRewardInfo info, Transform parent)
	{
		for (int i = 0; i < info.duihuanInfo.sourceList.Count; i++)
		{
			UtilItemParam param = new UtilItemParam();
			param.mParent = parent;
			param.mLocalScale = new Vector3(1f, 1f, 1f);
			param.mLocalPos = new Vector3(77 * i, 0);
			param.mTypeID = info.duihuanInfo.sourceList[i].nTypeid;
			param.mZipNum = info.duihuanInfo.sourceList[i].zipNum;
			param.ShowNumInBag = true;
			param.ShowTag = false;
			Global.uiMsgReceive.CreatPubItem(param);
		}
	}
	/// <summary>
	/// Reward items are placed 77 pixels apart. The parent must carry a UIGrid, which is
	/// repositioned after each item is added.
	/// </summary>
	private void CreatReward(GameActivity.NotifyRewardInfo info, Transform parent)
	{
		for (int i = 0; i < info.rewardList.Count; i++)
		{
			UtilItemParam param = new UtilItemParam();
			param.mParent = parent;
			param.mLocalScale = Info.nInfo.nType == 7 ? new Vector3(1f, 1f, 1f) : Vector3.one;
			param.mLocalPos = new Vector3(77 * i, 0);
			param.mTypeID = info.rewardList[i].nTypeid;
			param.mZipNum = info.rewardList[i].zipNum;
			param.ShowTag = false;
			Global.uiMsgReceive.CreatPubItem(param);

			parent.GetComponent<UIGrid>().Reposition();
		}
	}
	/// <summary>
	/// With no row given, it updates the top button. With a row, it updates that row's button and
	/// uses the optional change info to refresh the 20091 to 20093 limit label.
	/// </summary>
	private void FreshButton(int state, Transform obj = null, GameActivity.NotifyActivityChange info = null)
	{
		BoxCollider btBoxc;
		UISprite btBg;
		UILabel btLab;
		UISprite gotLab;
		UISprite redPoint;

		if (obj == null)
		{
			btBoxc = topBT.GetComponent<BoxCollider>();
			btBg = Global.GetComponentInChild<UISprite>(topBT.transform, "Sprite");
			btLab = Global.GetComponentInChild<UILabel>(topBT.transform, "Label");
			gotLab = Global.GetComponentInChild<UISprite>(topBT.transform, "got");
			Global.GetComponentInChild<UISprite>(obj, "godBg");
			redPoint = Global.GetComponentInChild<UISprite>(topBT.transform, "RedPoint");
		}
		else
		{
			UILabel limitLab = Global.GetComponentInChild<UILabel>(obj, "9_limitingBuy");

			btBoxc = Global.GetComponentInChild<Transform>(obj, "4_Button").GetComponent<BoxCollider>();
			btBg = Global.GetComponentInChild<UISprite>(obj, "5_ButtonBG");
			btLab = Global.GetComponentInChild<UILabel>(obj, "6_ButtonFont");
			gotLab = Global.GetComponentInChild<UISprite>(obj, "7_got");
			Global.GetComponentInChild<UISprite>(obj, "godBg");
			redPoint = Global.GetComponentInChild<UISprite>(obj, "8_redpoint");
			//默认显示已领取图片
			GameObject godimg = obj.transform.Find("haveGo").gameObject;

			// The claimed image on a row is shown only for GotReward and never for type 9.
			godimg.SetActive(state == GAConfig.State_GotReward && !(Info.nInfo.nType == 9));

		    if (info != null)
			{
					//默认显示参加和每日限购情况
					if (Info.nInfo.nID == 20091 || Info.nInfo.nID == 20092 || Info.nInfo.nID == 20093)
					{
						limitLab.text = Global.GetTip("F_S_I_D_11359") + info.nRemainCnt + "/" + info.nTotalCnt;
						// The label shows only while purchases remain and the claimed image is not
						// visible.
						limitLab.gameObject.SetActive((info.nRemainCnt > 0) && !(godimg.activeInHierarchy));
					}
			}
		}

		//新版的通过state设置
		switch (state)
		{
		// States that do not set the red point or the got sprite leave them as a previous call set
		// them.
		case GameActivity.ReActivityState.eGameActivityState_NotComplish:
			btLab.text = Global.GetTip("H_D_C_D_11388");
			AFUI.GameObjectExpand.AFShow(btBg.gameObject);
			btBoxc.enabled = true;
			Global.SetGrey(btBg, btLab, false);
            redPoint.gameObject.SetActive(true);
			break;
		// Type 9 keeps a greyed button with a label and its collider untouched; other types swap
		// the button for the claimed stamp and disable the collider.
		case GameActivity.ReActivityState.eGameActivityState_GotReward:
            if (Info.nInfo.nType == 9)
            {
                AFUI.GameObjectExpand.AFShow(btBg.gameObject);
                btLab.text = Global.GetTip("B_X_I_1");
                btLab.effectStyle = UILabel.Effect.None;
                Global.SetGrey(btBg, btLab, true);
                redPoint.gameObject.SetActive(false);
            }
            else
            {
                AFUI.GameObjectExpand.AFShow(gotLab.gameObject);
                gotLab.spriteName = "img_flylqzhang";
                AFUI.GameObjectExpand.AFHide(btBg.gameObject);
                btLab.text = "";
                btBoxc.enabled = false;
                Global.SetGrey(btBg, btLab, true);
                redPoint.gameObject.SetActive(false);
            }
			break;
		// LQ_Click recognises this state by the same tip text and opens panel 1108 instead of
		// sending a claim.
		case GameActivity.ReActivityState.eGameActivityState_WaitOpen://3剩余次数为0但是并没有领取
			btLab.text = Global.GetTip("H_D_C_D_11389");
			AFUI.GameObjectExpand.AFShow(btBg.gameObject);
			btBoxc.enabled = true;
			Global.SetGrey(btBg, btLab, false);
			redPoint.gameObject.SetActive(false);
			break;
		case GameActivity.ReActivityState.eGameActivityState_HistoryOpen://4历史显示
			AFUI.GameObjectExpand.AFShow(gotLab.gameObject);
			gotLab.spriteName = "img_weidacheng";
			AFUI.GameObjectExpand.AFHide(btBg.gameObject);
			btLab.text = "";
			btBoxc.enabled = false;
			Global.SetGrey(btBg, btLab, false);
			break;
		case GameActivity.ReActivityState.eGameActivityState_AllComplete://5全完成了
			AFUI.GameObjectExpand.AFShow(gotLab.gameObject);
			gotLab.spriteName = "img_yidacheng";
			AFUI.GameObjectExpand.AFHide(btBg.gameObject);
			btLab.text = "";
			btBoxc.enabled = false;
			Global.SetGrey(btBg, btLab, false);
			break;
		case GameActivity.ReActivityState.eGameActivityState_DeathOpen://6已经结束
			AFUI.GameObjectExpand.AFShow(gotLab.gameObject);
			gotLab.spriteName = "img_weidacheng";
			AFUI.GameObjectExpand.AFHide(btBg.gameObject);
			btLab.text = "";
			btBoxc.enabled = false;
			Global.SetGrey(btBg, btLab, false);
			break;
		case GameActivity.ReActivityState.eGameActivityState_ToPlayerOpen://7去充值
			AFUI.GameObjectExpand.AFShow(btBg.gameObject);
			btLab.text = Global.GetTip("H_D_C_D_11390");
			btBoxc.enabled = true;
			Global.SetGrey(btBg, btLab);
			redPoint.gameObject.SetActive(false);
			break;
		case GameActivity.ReActivityState.eGameActivityState_Single:
            AFUI.GameObjectExpand.AFShow(btBg.gameObject);
            Global.SetGrey(btBg, btLab, false);
            btLab.text = Global.GetTip("H_D_C_D_11390");
			btBoxc.enabled = true;
			redPoint.gameObject.SetActive(true);
			break;
		case GameActivity.ReActivityState.eGameActivityState_YetVoid:
			AFUI.GameObjectExpand.AFShow(btBg.gameObject);
			btLab.text = Global.GetTip("H_D_C_D_11391");
			btBoxc.enabled = false;
            Global.SetGrey(btBg, btLab);
            redPoint.gameObject.SetActive(false);
            break;
		case GameActivity.ReActivityState.eGameActivityState_Single_Btn://单按钮
			AFUI.GameObjectExpand.AFShow(btBg.gameObject);
			Global.SetGrey(btBg, btLab, false, false);
			btBg.SetDimensions(126, 46);
			btLab.text = Global.GetTip("H_D_C_D_11392");
			btBoxc.enabled = true;
			break;
		case GameActivity.ReActivityState.eGameActivityState_Activate://激活
			AFUI.GameObjectExpand.AFShow(btBg.gameObject);
			Global.SetGrey(btBg, btLab, false, false);
			btLab.text = Global.GetTip("H_D_C_D_11393");
			btBoxc.enabled = true;
			break;
		case GameActivity.ReActivityState.eGameActivityState_Vip_purchase://vip购买
			AFUI.GameObjectExpand.AFShow(btBg.gameObject);
			Global.SetGrey(btBg, btLab, false, false);
			btLab.text = Global.GetTip("VIPT_1");
			btBoxc.enabled = true;
			redPoint.gameObject.SetActive(false);
			break;
		case GameActivity.ReActivityState.eGameActivityState_gotopazhang://去兑换
			AFUI.GameObjectExpand.AFShow(btBg.gameObject);
			Global.SetGrey(btBg, btLab, false, false);
			btLab.text = Global.GetTip("H_D_C_D_11394");
			btBoxc.enabled = true;
			redPoint.gameObject.SetActive(false);
			break;
		// Unlisted states get a greyed, clickable button.
		default://灰色按钮有领取
			AFUI.GameObjectExpand.AFShow(btBg.gameObject);
			Global.SetGrey(btBg, btLab);
			btLab.text = Global.GetTip("H_D_C_D_11388");
			btBoxc.enabled = true;
			redPoint.gameObject.SetActive(false);
			break;
		}

		gotLab.MakePixelPerfect();
	}
	/// <summary>
	/// The sender's name must be "module_activityID", for example "GameActivity_20091". Clicking
	/// the activity already shown sends nothing.
	/// </summary>
	public void LButton_Click(GameObject sender)
	{
		ButtonSound();
		string[] names = sender.name.Split('_');

		if (names[1] != curID.ToString())
		{
			SendMsg(names[0], (int)GAMsgId.GA_CLICK_BUTTON, names[1]);
		}
	}
	/// <summary>
	/// The button text decides the action. If it contains the tip used for the WaitOpen state, the
	/// panel closes and opens panel 1108; otherwise a claim goes to the Lua module.
	/// </summary>
	public void LQ_Click(GameObject sender)
	{
		ButtonSound();

		//否则领取操作
		GameObject clickGo = sender;

		//去兑换
		string pazhang = Global.GetTip("H_D_C_D_11389");

		UILabel label = Global.GetComponentInChild<UILabel>(clickGo.transform, "6_ButtonFont");

		if (label.text.Contains(pazhang))
		{
			Close();
			SystemOpenUtil.OpenPanel(1108, null);
			return;
		}

		// The parsed name is the sub-ID, because Showother names each row after its sub-ID.
		int nSubID = AFUtil.ParseInt(clickGo.name);

		GameActivity.C2S_ButtonClick info = new GameActivity.C2S_ButtonClick();
		info.nActType = curID;
		info.nSubID = nSubID;
		Global.SendLuaMsg(luaKaiFu, (int)GAMsgId.GA_CLICK_AWARDITEM, info);
	}
	/// <summary>
	/// Branches on totalInfo.nType. Types 4, 5 and 9 claim Info's first reward; type 6 opens a
	/// configured panel; type 12 opens the rank panel.
	/// </summary>
	public void TopButton_Click()
	{
		ButtonSound();


		string conchargemoney = Global.GetTip("M_P_recharge");

		string viptJianjie = Global.GetTip("VIPT_1");

		switch (totalInfo.nType)
		{
		case 4:
		case 5:
		{
			// For types 4 and 5 the label text picks the action: the recharge tip opens panel
			// 1108, and the VIPT_1 text, which FreshButton sets for the Vip_purchase state, opens
			// panel 1026.
			if (Global.GetComponentInChild<UILabel>(topBT.transform, "Label").text.Contains(conchargemoney))
			{
				Close();
				SystemOpenUtil.OpenPanel(1108, null);
				return;
			}

			if (Global.GetComponentInChild<UILabel>(topBT.transform, "Label").text.Contains(viptJianjie))
			{
				Close();
				SystemOpenUtil.OpenPanel(1026, null);
				return;
			}

			GameActivity.C2S_ButtonClick buyinfo = new GameActivity.C2S_ButtonClick();
			buyinfo.nActType = Info.nInfo.nID;
			buyinfo.nSubID = Info.rewardInfo[0].changeInfo.nSubID;
			Global.SendLuaMsg(luaKaiFu, (int)GAMsgId.GA_CLICK_AWARDITEM, buyinfo);

		}
			break;
		// The panel closes and opens openUID only when the server specified one.
		case 6:
			if (Info.nInfo.openUIDSpecified)
			{
				Close();
				SystemOpenUtil.OpenPanel(Info.nInfo.openUID, null);
            }
			break;
		case 9://优惠
			GameActivity.C2S_ButtonClick zhekouinfo = new GameActivity.C2S_ButtonClick();
			zhekouinfo.nActType = Info.nInfo.nID;
			zhekouinfo.nSubID = Info.rewardInfo[0].changeInfo.nSubID;
			Global.SendLuaMsg(luaKaiFu, (int)GAMsgId.GA_CLICK_AWARDITEM, zhekouinfo);
			break;
		case 12:
			UIManager.GetInstance().Open("actrankpanel", totalInfo.openRankID);

			break;
		default:
			break;
		}
	}

	public void Close_Click(object param)
	{
        Close();
		ButtonSound();
	}

	/// <summary>
	/// Closes the panel through UIManager under the name "huodongpanel".
	/// </summary>
	private void Close()
	{
		UIManager.GetInstance().Close("huodongpanel");
		ButtonSound();
	}

	private void ButtonSound()
	{
		Global.OpenCloseSound();
	}
	#endregion


    /// <summary>
    /// GameObjects shown for type 9 and hidden for every other type; normalActivity is the reverse
    /// set.
    /// </summary>
    public List<GameObject> zeroCost;
    public List<GameObject> normalActivity;

    [Tooltip("零元购物品位置")]
    public List<ZeroBuyItemPos> zeroBuyItemPos;
    /// <summary>
    /// Activity ID to the special grid's position for type 9, built in Awake from zeroBuyItemPos.
    /// </summary>
    private Dictionary<int, Vector3> zeroBuyItemPosDic = new Dictionary<int, Vector3>();
}
