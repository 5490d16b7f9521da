/*
 * Shows a list of player cards with a countdown, a checkbox filter and a button for publishing the
 * player's own manifesto. Awake registers for message 219 and requests the list. Replies for
 * window 2018, talk 57 refill the cards through Refresh and start the countdown once. Toggling the
 * checkbox sends the same request again with the new flag. The publish button opens an edit window
 * whose text EndEdit sends to the server.
 */
using System.Collections.Generic;

public class SinglePopUpPanelData : CustomBehavior
{
	public UISprite effect_spr;

	public UIButton close_btn;

	public UILabel tip1_lbl;

	public UILabel timer_lbl;

	public UIScrollView item_sv;

	public UIGrid item_grid;

	public UISprite gou_spr;

	public UIButton gouKuang_btn;

	public UIButton publish_btn;

	public UILabel tip2_lbl;

	/// <summary>
	/// Card widgets kept between replies; Refresh reuses them by index and hides any surplus.
	/// </summary>
	List<SingleItemData> itemList = new List<SingleItemData>();

	public UnityEngine.GameObject singleItem;

	/// <summary>
	/// Non-null once the countdown has started, so later replies do not restart it.
	/// </summary>
	private UnityEngine.Coroutine co;

	/// <summary>
	/// Seconds remaining, taken from the first reply and lowered by one each second in RefreshTime.
	/// </summary>
	private int time;

	public void CloseClick()
    { 
		UIManager.GetInstance().Close("singlepopuppanel");
    }

	public void GouKuangClick()
    {
		// The checkmark's visibility is the filter state: after toggling, the request goes out
		// with 1 when checked and 0 when not, and the reply refreshes the list.
		if (gou_spr.gameObject.active)
        {
			gou_spr.gameObject.SetActive(false);
			SengLuaMsg(0);
        }
		else
        {
			gou_spr.gameObject.SetActive(true);
			SengLuaMsg(1);
		}
    }

	public void PublishClick()
    {
		LogicLibrary.InputNoticeLogic.InitParam button = new LogicLibrary.InputNoticeLogic.InitParam();
		
		button.type = 2;
		button.defaultText = "";
		button.maxNum = 10;
		button.saveCallBack = new System.Action<bool, string>(this.EndEdit);
		UIManager.GetInstance().Open("unioneditnotice", button, 0, null, null, false, UIManager.UILayerType.Default);
	}

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

	private void EndEdit(bool ok, string content)
    {
		// Empty text raises an alert and sends nothing.
		if (string.IsNullOrEmpty(content))
		{
			Global.Alert(Global.GetTip("ALERT_CHAT_EMPTY"), false, new object[0]);
			return;
		}
		GameActivity2.C_S_WantFindMateSetManifesto msg = new GameActivity2.C_S_WantFindMateSetManifesto();
		msg.sManifesto = content;
		Global.SendLuaMsg<GameActivity2.C_S_WantFindMateSetManifesto>("GameActivity", 946, msg);
	}

	private void Awake()
	{
		AllaNor.MsgDispatch.AddListener(219, new System.Action<object>(this.CommonLuaMsg));
		// Requests the list with flag 0 as soon as the panel wakes, before Start runs.
		SengLuaMsg(0);
	}

	private void Start()
	{
		Global.LoadEffect("wytd_effect", this.effect_spr, null, true);
	}

	private void SengLuaMsg(int type)
    {
		GameActivity2.C_S_WantFindMatePanel msg = new GameActivity2.C_S_WantFindMatePanel();
		msg.bGetOppositeSex = type;
		Global.SendLuaMsg<GameActivity2.C_S_WantFindMatePanel>("GameActivity", 945, msg);
	}

	private void OnDestroy()
	{
		AllaNor.MsgDispatch.RemoveListener(219, new System.Action<object>(this.CommonLuaMsg));
	}

	private void CreatItem(GameActivity2.WantFindMatePlayerInfo info)
	{
		UnityEngine.Transform parent = this.item_grid.transform;
		SingleItemData adsAwardItem = Global.AddWidget<SingleItemData>(parent, this.singleItem);
		adsAwardItem.SetData(info);
	}

	private void CommonLuaMsg(object param)
	{
		Dictionary<object, object> luaMsg = (Dictionary<object, object>)param;
		int windowid = (int)luaMsg["windowid"];
		int talkid = (int)luaMsg["talkid"];
		System.IO.Stream stream = (System.IO.Stream)luaMsg["msg"];
		if (stream != null)
		{
			if (windowid == 2018 && 57 == talkid)
			{
				if (stream != null)
				{
					GameActivity2.S_C_WantFindMatePanel info = Global.ProtoDeserialize<GameActivity2.S_C_WantFindMatePanel>(stream);
					// Only the first reply sets the timer; later replies update the description
					// and cards while the running countdown continues.
					if (this.co == null)
					{
						this.time = info.remainTime;
						this.co = this.StartCoroutine(this.RefreshTime());
						
					}
					this.tip1_lbl.text = info.sDesc;
					this.Refresh(info.plyList);
				}
			}
		} 
	}

	private void Refresh(System.Collections.Generic.List<GameActivity2.WantFindMatePlayerInfo> infoList)
    {
		for (int i = 0; i < infoList.Count; i++)
		{
			SingleItemData obj = null;
			// Cards are reused by position and new ones are created only when the list has grown;
			// for example, 3 cards and 5 players reuse indices 0 to 2 and add two.
			if (i < itemList.Count)
			{
				obj = itemList[i];
			}
			else
			{
				obj = Global.AddWidget<SingleItemData>(this.item_grid.transform, this.singleItem);
				itemList.Add(obj);
			}
			obj.SetData(infoList[i]); 

			GameObjectExpand.AFShow(obj.gameObject);
			item_grid.Reposition();
		}
		// Cards beyond the new count are hidden, not destroyed, so a later, longer reply can reuse
		// them.
		for (int i = infoList.Count; i < itemList.Count; i++)
		{
			GameObjectExpand.AFHide(itemList[i].gameObject);
		}
		item_sv.ResetPosition();
	}

	private System.Collections.IEnumerator RefreshTime()
	{
		// At time 2 the label is set, then after the wait the decrement to 1 ends the loop, so the
		// label keeps the 2-second text.
		for (; this.time > 1; this.time--)
		{
			// Example: 90061 seconds give day 1, hour 1, minute 1, second 1 and the day format;
			// 3725 gives hour 1, minute 2, second 5; 125 gives minute 2, second 5.
			int day = this.time / 86400;

			int hour = this.time / 3600 % 24;
			int minute = this.time / 60 % 60;
			int second = this.time % 60;
			string timeString;
			if (day > 0)
			{
				timeString = Global.GetTip("I_S_P_D_11616", new object[]
				{
					day,
					hour,
					minute,
					second
				});
			}
			else if (hour > 0)
			{
				timeString = hour.ToString() + Global.GetTip("P_S_10283") + minute.ToString() + Global.GetTip("P_S_10284");
				// Seconds are appended only when non-zero.
				if (second > 0)
				{
					timeString = timeString + second.ToString() + Global.GetTip("P_S_10285");
				}
			}
			else
			{
				timeString = minute.ToString() + Global.GetTip("P_S_10284");
				if (second > 0)
				{
					timeString = timeString + second.ToString() + Global.GetTip("P_S_10285");
				}
			}
			this.timer_lbl.text = StringHelper.BuildString(new object[]
			{
				Global.GetTip("ActivityCountTime",
				new object[]
				{
					timeString
				})
			});
			
			yield return WaitForSecondsCache.WaitForSeconds_1;
		}
		yield break;
	}
}
