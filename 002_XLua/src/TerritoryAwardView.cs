/*
 * Shows a guild's territory rewards: the fund its leaders can claim and the silver and experience
 * each member can claim. Awake attaches the two claim-button handlers. GetData fills the guild
 * name and a fixed fund of 1000, then calls Init. Init works every amount out from
 * TerritoryBaseNum, cut by 10% per breach, and picks which claim button, "claimed" marker and tip
 * to show from the job title and the two award flags.
 */
using System;
using UnityEngine;
using DG.Tweening;
using InterMsg;
using AllaNor;

public class TerritoryAward
{
	public string GroupName;
	public int GroupFund;
	public string TerritoryName;
	public int OccupyNum;
	public int BreachNum;
	public int TerritoryBaseNum;
	public int IsGetGroupFund;
	public int RoleisGetAward;
	public int Country;
	public string MyGroupJob;
}

public class TerritoryAwardView : MonoBehaviour
{
	
	// UILabel 
	public UISprite country_spr;
	public UILabel groupFund_lbl;        	  //碧血晶
	public UILabel tip1_lbl;     //今日可领
	public GameObject yiLingQu_go; //已领取
	public GameObject linQu_go; //领取
	public UILabel todayYinzi_lbl;       	  //银子
	public UILabel todayExp_lbl;        	  //经验
	public UILabel todayBreach_lbl;     //今日攻破：
	public UILabel breachNum_lbl;       	  //攻破城数
	public UILabel breachTip_lbl;        	  //降低扣送
	public UILabel groupJob_lbl;        	  //名州帮
	public UILabel jobMakeUp_lbl;       	  //职务补助
	public UILabel occupyNum_lbl;       	  //占领天数
	public UILabel occupysiteName_lbl;        	  //占领地名
	public UILabel tips2_lbl;         	   //今日可
	public GameObject yiLingQu2_go; //已领取
	public GameObject linQu2_go; //领取

	/// <summary>
	/// Only Init reads this object, and it does not read GroupName or GroupFund; the other fields
	/// must be filled before Init runs.
	/// </summary>
	public TerritoryAward Info = new TerritoryAward();
	#region UIListeners
	/// <summary>
	/// Runs once when the component wakes, so the click handlers are attached before any click can
	/// arrive.
	/// </summary>
	private void Awake ()
	{
		AddUIListeners ();
        AddListeners ();
    }
	
	private void OnDestroy ()
	{        
        RemoveListeners ();
		
	}
	private void AddUIListeners ()
	{
		UIEventListener.Get (linQu_go).onClick = LinQuClick;
		UIEventListener.Get (linQu2_go).onClick = LinQu2Click;
	}
	
	#endregion
	
	#region  Message Listeners
	
	private void AddListeners ()
	{
	}
	
	private void RemoveListeners ()
	{
	}
	#endregion
	
	/// <summary>
	/// 初始化数据
	/// </summary>
	/// <param name="param"></param>
	public void GetData (object param = null)
	{
		// Needs Global.mInterClient and its mMainCharacter to exist when this runs.
		Info.GroupName = Global.mInterClient.mMainCharacter.mGuildName;
		Info.GroupFund = 1000;
		Init ();
	}
	public void Init ()
	{
		country_spr.spriteName = CountryIcon (Info.Country);
		// Example: base 100 with 2 breaches gives 100 × (1 − 0.2) = 80, shown as "80/天"; at 10 or
		// more breaches the factor is zero or below.
		groupFund_lbl.text = (Info.TerritoryBaseNum * (1 - 0.1f * Info.BreachNum)) + "/天";
		// MyGroupJob must not be null here, because Equals is called on it. Only the two exact
		// titles, leader and deputy leader, reach the claim branch.
		if (Info.MyGroupJob.Equals ("帮主") || Info.MyGroupJob.Equals ("副帮主"))
		{
			// For a leader or deputy, a flag of 1 shows the claim button; any other value shows
			// the "claimed" marker.
			if (Info.IsGetGroupFund == 1)
			{
				GameObjectExpand.AFHide (tip1_lbl.gameObject);
				GameObjectExpand.AFHide (yiLingQu_go);
				GameObjectExpand.AFShow (linQu_go);
			}
			else
			{
				GameObjectExpand.AFHide (tip1_lbl.gameObject);
				GameObjectExpand.AFHide (linQu_go);
				GameObjectExpand.AFShow (yiLingQu_go);
			}
		}
		else
		{
			// For any other job, a flag of 1 shows only the tip with no button; any other value
			// shows the "claimed" marker.
			if (Info.IsGetGroupFund == 1)
			{
				GameObjectExpand.AFShow (tip1_lbl.gameObject);
				GameObjectExpand.AFHide (yiLingQu_go);
				GameObjectExpand.AFHide (linQu_go);
			}
			else
			{
				GameObjectExpand.AFHide (tip1_lbl.gameObject);
				GameObjectExpand.AFHide (linQu_go);
				GameObjectExpand.AFShow (yiLingQu_go);
			}
		}
		// Silver and experience use the same formula with the 10% job bonus: base 100 with 2
		// breaches gives 80 × 1.1 = 88. Both are float values.
		todayYinzi_lbl.text = "" + (Info.TerritoryBaseNum * (1 - 0.1f * Info.BreachNum) * 1.1f);
		todayExp_lbl.text = "" + (Info.TerritoryBaseNum * (1 - 0.1f * Info.BreachNum) * 1.1f);
		// A flag of 1 labels the count as yesterday's breaches and shows the second claim button;
		// otherwise the label says today's and the "claimed" marker shows.
		if (Info.RoleisGetAward == 1)
		{
			todayBreach_lbl.text = "昨日攻破：";
			GameObjectExpand.AFHide (yiLingQu2_go);
			GameObjectExpand.AFShow (linQu2_go);
		}
		else
		{
			todayBreach_lbl.text = "今日攻破：";
			GameObjectExpand.AFShow (yiLingQu2_go);
			GameObjectExpand.AFHide (linQu2_go);
		}
		breachNum_lbl.text = Info.BreachNum.ToString ();
		// Example: 2 breaches gives 2 × 0.1 × 100 = 20, so "(奖励降低20%)".
		breachTip_lbl.text = "(奖励降低" + (Info.BreachNum * 0.1f * 100) + "%)";
		groupJob_lbl.text = Info.MyGroupJob;
		// A fixed text that matches the 1.1 factor used above.
		jobMakeUp_lbl.text = "(加成10%)";
		occupysiteName_lbl.text = Info.TerritoryName;
		occupyNum_lbl.text = Info.OccupyNum.ToString();
	}
	public string CountryIcon (int _num)
	{
		return Global.GetCountryIconName (_num);
	}
	public void LinQuClick (GameObject go)
	{
		
	}
	public void LinQu2Click (GameObject go)
	{
		
	}
	public void PlaySound ()
	{
		Global.OpenCloseSound ();
	}
}
