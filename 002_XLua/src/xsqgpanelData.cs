/*
 * Builds a limited-time shop panel from Lua-channel server messages. Init sends a request, and
 * every common Lua message whose windowid is not 61 is ignored. For talkid 1 the button info is
 * stored. For talkid 2 the panel is rebuilt: the description, a one-second countdown and one item
 * view per goods entry. For talkid 5 the remaining count of a single goods entry is updated.
 * buyCount and buyItems share the goods ID as their key, so a count update only reaches a view
 * that the last rebuild created. The currency label is refreshed on each money-change event.
 */
using GameActivity;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class xsqgpanelData : CustomBehavior
{
	private NotifyPanelInfo Info;

	//倒计时总数据
	private NotifyActivityInfo totalInfo;

	/// <summary>
	/// Holds the single running countdown so that a later rebuild can stop it first.
	/// </summary>
	Coroutine timeCount;

	//单个道具剩余数量  key:道具ID  
	Dictionary<int, NotifyGoodCount> buyCount = new Dictionary<int, NotifyGoodCount>();

	//储存生成的道具数据控制类 key:道具ID
	Dictionary<int, xsqgItemData> buyItems = new Dictionary<int, xsqgItemData>();
	//道具约束点对象字典 key:道具ID
	Dictionary<int, Transform> goodObjs = new Dictionary<int, Transform>();

	private NotifyActivitybt _btInfo;
	public UIGrid item_grid;
	public UILabel timer_lbl, des_lbl;
	public UILabel xianbi;
	public GameObject xsqgItem_pref;
	private xsqgItemData itemData;

	NotifyActivitybt btInfo
	{
		get
		{
			return this._btInfo;
		}
		set
		{
			_btInfo = value;
		}
	}


	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	void Awake()
	{
		AllaNor.MsgDispatch.AddListener(CMD.ResCommonLuaMsg, new System.Action<object>(this.cResCommonLuaMsg));

		AllaNor.MsgDispatch.AddListener(CMD.UpdateMoney, GameMoneyChange);
	}

	void OnDestroy()
	{
		AllaNor.MsgDispatch.RemoveListener(CMD.ResCommonLuaMsg, new System.Action<object>(this.cResCommonLuaMsg));

		AllaNor.MsgDispatch.RemoveListener(CMD.UpdateMoney, GameMoneyChange);
	}
	void GameMoneyChange(object param)
	{
		xianbi.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mDiamond, 0) + "";
	}
	public override void Init(object param)
	{
		try
		{
			// A non-string param throws here before SendMsg runs, so no request is sent; the empty
			// catch swallows the exception.
			string tip = (string)param;
			SendMsg("GameActivity", 200, "20002");
		}
		catch
		{

		}

	}

	void cResCommonLuaMsg(object param)
	{
		Dictionary<object, object> param1 = (Dictionary<object, object>)param;
		int windowid = (int)param1["windowid"];
		int talkid = (int)param1["talkid"];
		System.IO.Stream msg = (System.IO.Stream)param1["msg"];

		if (windowid != 61)
		{
			return;
		}
		switch (talkid)
		{
			case 1:
				this.btInfo = Global.ProtoDeserialize<NotifyActivitybt>(msg);

				break;
			case 2://主推送
				Info = Global.ProtoDeserialize<NotifyPanelInfo>(msg);
				if (Info != null)
				{
					totalInfo = Info.nInfo;
					InitInfo(Info);
				}
				break;
			case 3:
				break;
			case 4:

				break;
			case 5://道具数量刷新
				NotifyGoodCount notifyGoodCount1 = Global.ProtoDeserialize<NotifyGoodCount>(msg);
				// Updates without an ID are dropped, and an ID seen for the first time is stored
				// even when it has no view.
				if (notifyGoodCount1.nIDSpecified)
				{
					if (buyCount.ContainsKey(notifyGoodCount1.nID))
					{
						buyCount[notifyGoodCount1.nID] = notifyGoodCount1;
					}
					else
					{
						buyCount.Add(notifyGoodCount1.nID, notifyGoodCount1);
					}

					if (buyItems.ContainsKey(notifyGoodCount1.nID))
					{
						buyItems[notifyGoodCount1.nID].FreshNum(notifyGoodCount1);
					}
				}
				break;
		}
	}


	void InitInfo(NotifyPanelInfo info)
	{
		xianbi.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mDiamond, 0) + "";
		NotifyActivityInfo nTotalInfo = info.nInfo;

		// With no activity info the description, countdown and items are all left as they were.
		if (nTotalInfo == null)
		{
			return;
		}

		string activityDes = "";
		if (!string.IsNullOrEmpty(nTotalInfo.nDesp))
		{
			activityDes = nTotalInfo.nDesp;
		}
		des_lbl.text = activityDes;


		//刷新倒计时
		if (timeCount != null)
		{
			StopCoroutine(timeCount);
		}
		// Unity cannot start a coroutine on an inactive object, so a hidden panel gets no
		// countdown until the next rebuild.
		if (this.gameObject.activeInHierarchy)
		{
			timeCount = StartCoroutine(ShowTime());
		}

		//创建道具
		CreateItem(info);

	}

	/// <summary>
	/// Both dictionaries are cleared before being refilled, after the old item objects under the grid
	/// are removed. A goods list holding the same ID twice makes Add throw.
	/// </summary>
	void CreateItem(NotifyPanelInfo info)
	{
		//道具
		foreach (xsqgItemData oldItem in buyItems.Values)
		{
			if (oldItem != null)
			{
				// Destroy only takes effect at the end of the frame, so the object is detached
				// first to keep the Reposition below from laying out old items.
				oldItem.transform.parent = null;
				Destroy(oldItem.gameObject);
			}
		}
		buyItems.Clear();
		buyCount.Clear();
		for (int i = 0; i < info.goodInfo.goodList.Count; i++)
		{
			buyCount.Add(info.goodInfo.goodList[i].nID, info.goodInfo.goodList[i]);
		}
		foreach (NotifyGoodCount gd in buyCount.Values)
		{
			// Entries without a specified ID stay in buyCount but get no view.
			if (gd.nIDSpecified)
			{
				xsqgItemData itemobj = Global.AddWidget<xsqgItemData>(item_grid.transform, xsqgItem_pref);
				itemobj.name = gd.nID.ToString();
				buyItems.Add(gd.nID, itemobj);
				itemobj.InitData(gd);
			}
		}
		item_grid.Reposition();
	}

	IEnumerator ShowTime()
	{
		if (totalInfo == null || totalInfo.nLeftTime <= 0)
		{
			timer_lbl.text = "";
			yield break;
		}

		// Starting at 1 makes the first label update happen on the first frame instead of a second
		// later.
		float tempTime = 1f;
		while (true)
		{
			tempTime += Time.deltaTime;

			if (tempTime >= 1)
			{
				// Subtracting 1 instead of resetting to 0 carries any frame overshoot into the
				// next second.
				tempTime = tempTime - 1;
				timer_lbl.text = StringHelper.BuildString(Global.GetTip("F_C_D_11379"), TimeFormatHelper.ConvertTime(totalInfo.nLeftTime));

				// This changes the shared activity info in place. For example, with nLeftTime 3
				// the label shows 3, 2 and 1 at roughly one-second steps, and then the loop ends
				// with the value at 0.
				totalInfo.nLeftTime = totalInfo.nLeftTime - 1;
				if (totalInfo.nLeftTime <= 0)
				{
					yield break;
				}
			}

			yield return 1;
		}
	}

	public void ClosePanel()
	{
		UIManager.GetInstance().Close("xsqgpanel");
	}

	/// <summary>
	/// 发送Lua消息给服务器
	/// </summary>
	/// <param name="lua">Lua module.</param>
	/// <param name="msgid">Msgid.</param>
	/// <param name="data">Data.</param>
	private void SendMsg(string lua, int msgid, string data = "")
	{
		Global.mInterClient.LuaMsg(lua, msgid, data);
	}
}
