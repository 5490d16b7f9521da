/*
 * Shows the end-of-wedding-party panel. Init reads a Dictionary<string, object> holding the copy
 * type and id, a flat reward list, a common award id and a countdown in seconds. It builds the
 * reward items through ExperiencePanelLogic and starts the countdown if time is positive. When the
 * countdown ends, AccountNeedSpecial decides between a plain close and a close that also moves the
 * player away. The leave button always closes and moves the player.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LogicLibrary;
using UnityEngine;

public class WeddingPartyEndPanelView : CustomBehavior
{
	public GameObject leave_go;

	public UILabel timer_lbl;

	public UIScrollView itemSv_sv;

	public UIGrid itemGrid_grid;

	private int time;

	private int typeId;

	private int configId;

	private bool hasReward;

	private ExperiencePanelLogic logic;

	private Coroutine timeCoroutine;

	public override void Init(object param)
	{
		// logic is fetched before the null check, so it is available even when Init gets no
		// parameter.
		if (logic == null)
		{
			logic = ModelManager.Instance.Get<ExperiencePanelLogic>();
		}
		if (param == null)
		{
			return;
		}
		List<int> list = new List<int>();
		int num = 0;
		Type type = param.GetType();
		// Only this exact type is read; any other parameter type is ignored. A key that is absent
		// leaves the field's previous value in place.
		if (type == typeof(Dictionary<string, object>))
		{
			Dictionary<string, object> dictionary = param as Dictionary<string, object>;
			if (dictionary.ContainsKey("nCopyTypeID"))
			{
				typeId = (int)dictionary["nCopyTypeID"];
			}
			if (dictionary.ContainsKey("nCopyID"))
			{
				configId = (int)dictionary["nCopyID"];
			}
			if (dictionary.ContainsKey("rewards"))
			{
				list.AddRange((List<int>)dictionary["rewards"]);
			}
			if (dictionary.ContainsKey("commonAward"))
			{
				num = (int)dictionary["commonAward"];
			}
			if (dictionary.ContainsKey("time"))
			{
				time = (int)dictionary["time"];
			}
			CreatItem(list, num);
			if (time > 0)
			{
				timeCoroutine = StartCoroutine(CountTime());
			}
		}
	}

	private void AddUIListeners()
	{
		UIEventListener.Get(leave_go).onClick = LeaveClick;
	}

	private void AddListeners()
	{
	}

	private void RemoveListeners()
	{
	}

	private void Awake()
	{
		AddUIListeners();
		AddListeners();
	}

	private void OnDestroy()
	{
		RemoveListeners();
	}

	private void CreatItem(List<int> reward, int commonAward)
	{
		hasReward = false;
		if (reward.Count > 0)
		{
			List<CommonAwardInfo> list = new List<CommonAwardInfo>();
			// The reward list is read as pairs of type id and count. For example,
			// [501,2,502,0,503] gives only 501×2: the pair 502 has count 0, and 503 has no count.
			for (int i = 0; i < reward.Count; i += 2)
			{
				if (reward.Count > i + 1 && reward[i + 1] > 0)
				{
					CommonAwardInfo commonAwardInfo = new CommonAwardInfo();
					commonAwardInfo.typeId = reward[i];
					commonAwardInfo.num = reward[i + 1];
					list.Add(commonAwardInfo);
					hasReward = true;
				}
			}
			// This call still happens with an empty list when no pair is valid. In that case
			// hasReward stays false.
			logic.SetAwardItemList(itemGrid_grid, list);
		}
		else if (commonAward > 0)
		{
			List<CommonAwardInfo> awardList = Global.ParseAwardMsg(commonAward);
			logic.SetAwardItemList(itemGrid_grid, awardList);
			hasReward = true;
		}
	}

	private IEnumerator CountTime()
	{
		UILabel obj = timer_lbl;
		// This is a do-while loop with scaled WaitForSeconds. Starting from 3, it shows 3, 2 and
		// 1, then leaves the loop with time at 0.
		do
		{
			object[] obj2 = new object[1] { time };
			obj.text = Global.GetTip("U_L_P_D_11772", obj2);
			yield return new WaitForSeconds(1f);
			time--;
		}
		while (time >= 1);
		// A result of 1 closes without moving the player. Any other result closes and calls Fly.
		if (logic.AccountNeedSpecial(typeId) == 1)
		{
			OneScaleButtonClick();
		}
		else
		{
			Close(true);
		}
	}

	public void OneScaleButtonClick()
	{
		Close();
	}

	private void Close(bool sendmsg = false)
	{
		UIManager.GetInstance().Close("weddingpartyendpanel");
		if (sendmsg)
		{
			Fly();
		}
	}

	private void Fly()
	{
		try
		{
			// The move is skipped on the "ghcj" map. If the map lookup or Fly throws, the
			// exception is swallowed and the storyline flag is not set.
			if (!Global.mInterClient.mMap.mMap_ID.Equals("ghcj"))
			{
				Global.mInterClient.Fly("any", 0f, 0f, 1, "", 10);
			}
			StorylineManager.CanOpenLeaveStoryline = true;
		}
		catch
		{
		}
	}

	public void LeaveClick(GameObject go)
	{
		Close(true);
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
