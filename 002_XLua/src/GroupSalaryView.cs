/*
 * Shows a guild's weekly and historical salary figures. GroupSalary holds the numbers, and
 * GroupSalaryView's Init copies them into labels and greys the claim button's sprite according to
 * the award flag. The click handlers are attached by AddUIListeners, and the help icon opens help
 * entry 210 through Global.ShowHelp.
 */
using UnityEngine;
using DG.Tweening;
using InterMsg;
using AllaNor;

/// <summary>
/// Plain data holder read by Init; every field defaults to 0, so an unfilled instance shows "0"
/// everywhere and a normal (not grey) button.
/// </summary>
public  class GroupSalary
{
	public int lastWeekly;
	public int mweelkContribution;
	public int weeklyRank;
	public int historyContribution;
	public int historyRank;
	public int isGetAward;
}

public class GroupSalaryView : MonoBehaviour
{
	
	// UILabel 
	public UILabel drawTime_lbl;      //可领取工资时间
	public UILabel myDrawNum_lbl;        	  //可领取工资信息
	public UILabel weeklySunNum_lbl;        	  //上周余额
	public UILabel weeklyRankNum_lbl;        	  //本周排名
	public UILabel weelkContributionNum_lbl;        	  //本周贡献
	public UILabel historyRankNum_lbl;        	  //历史排名
	public UILabel historyContributionNum_lbl;     //历史贡献
	public GameObject lingqubtn_go;
	public UISprite liquBtn_spr;
	public GameObject WenHao_go;
	/// <summary>
	/// Created with the view; callers fill its fields before calling Init, which only reads them.
	/// </summary>
	public GroupSalary groupSalary = new GroupSalary();
	
	
	#region UIListeners
	private void AddUIListeners ()
	{
		// Assigning onClick replaces any delegate already on that listener instead of adding
		// another.
		UIEventListener.Get (lingqubtn_go).onClick = LingquClick;
		UIEventListener.Get (WenHao_go).onClick = WneHao;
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
	}
	public void Init ()
	{
		// This label is always cleared; no field of GroupSalary feeds it.
		myDrawNum_lbl.text = "";
		weeklySunNum_lbl.text = groupSalary.lastWeekly.ToString();
		weelkContributionNum_lbl.text = groupSalary.mweelkContribution.ToString();
		weeklyRankNum_lbl.text = groupSalary.weeklyRank.ToString();
		historyContributionNum_lbl.text = groupSalary.historyContribution.ToString();
		historyRankNum_lbl.text = groupSalary.historyRank.ToString();
		// Only the value 1 greys the button; 0 or any other value leaves it in normal colour.
		if (groupSalary.isGetAward == 1)
		{
			Global.SetGrey (liquBtn_spr, true);
		}
		else
		{
			Global.SetGrey (liquBtn_spr, false);
		}
	}
	public void LingquClick (GameObject go)
	{
		if (groupSalary.isGetAward == 0)
		{
		}
		else
		{
		}
	}
	public void WneHao (GameObject go)
	{
		Global.ShowHelp(210) ;
	}
	public void PlaySound ()
	{
		Global.OpenCloseSound ();
	}
}
