using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using DG.Tweening;
using InterMsg;
using AllaNor;

/// <summary>
/// Confirm dialog for a team join request (panelType 0) or a team invitation (panelType 1), with a
/// 60-second countdown that declines when it runs out.
/// </summary>
public class ShenQinPanelView : MonoBehaviour {

	public UILabel  timenum_lbl;
	public UILabel  roleName_lbl;     //名称
	public UILabel  roleZhanLi_lbl;  	  //战力
	public UILabel  roleLevel_lbl;     //等级
	public GameObject  queDiBtn_go;
	public GameObject quXiaoButn_go;
	public UILabel tipslbl;
	public long roleId;
	int  RefreshCDTime = 60;
	int  mCDTime;
	public int  groupId;
	public int  panelType;
	
	Coroutine Ctemp;
	void Awake ()
	{
		AddUIListeners ();
        AddListeners ();
    }
	
	void OnDestroy ()
	{
     
        RemoveListeners ();
		
	}
	 //界面开始
	private void OnEnable ()
	{
        // The group list is only re-requested when the local member list already has entries; the
        // invite list is requested whenever the client exists.
        if (Global.mInterClient != null && Global.mInterClient.mGroupMemberList.Count > 0)
		{
			Global.mInterClient.ReqGroupList ();
		}
		if (Global.mInterClient != null)
		{
			Global.mInterClient.ReqGroupInviteList ();
		}
	}
	#region UIListeners
	
	private void AddUIListeners ()
	{
		UIEventListener.Get (queDiBtn_go).onClick = QueDiBtnClick;
		UIEventListener.Get (quXiaoButn_go).onClick = QuXiaoButnClick;
	}
	
	#endregion
	
	#region  Message Listeners
	
	private void AddListeners ()
	{
		MsgDispatch.AddListener((int)eLocalMsg.ReqGroupApplyListSuccess, Fresh_Join_List);
		MsgDispatch.AddListener((int)eLocalMsg.GetGroupInviteList, Get_Join_List);
		MsgDispatch.AddListener((int)eLocalMsg.ReqGuildList, Get_Invite_List);
	}
	
	private void RemoveListeners ()
	{
		
	}
    /// <summary>
    /// Call Init1 or Init2 before the list messages arrive, because the list handlers filter on
    /// panelType, roleId and groupId.
    /// </summary>
    public void Init1(long _roleId)
    {
        roleId = _roleId;
        panelType = 0; //申请
    }
    public void Init2(long _roleId,int _groupid)
    {
        roleId = _roleId;
        groupId = _groupid;
        panelType = 1; //邀请
    }
    void Fresh_Join_List(object param)
	{
	}
	
	
	void Get_Invite_List(object param)
	{
		// Invitation data is ignored while the panel is in request mode, so one panel never shows
		// both kinds of entry.
		if (panelType == 0)
			return;
		List<InterMsg.InterGroupInvitor> _list = param as List<InterMsg.InterGroupInvitor>;
		
		foreach (var v in _list)
		{
			if(groupId == v.groupId)
				ShenQinInfo2 (v);
		}
		
		if (!this.gameObject.activeSelf)
			return;
		
		// Stopping the previous coroutine keeps two countdowns from running and declining twice.
		// mCDTime is not reset here, so a restart continues from the elapsed count.
		if (Ctemp != null)
			StopCoroutine (Ctemp);
		Ctemp = StartCoroutine (GuanTime ());
	}
	
	void Get_Join_List(object param)
	{
		if (panelType == 1)
			return;
		// The handler returns early when panelType is 1. A cast that fails gives null, and the
		// foreach then throws.
		List<InterMsg.InterApplyGroupPlayerInfo> _list = param as List<InterMsg.InterApplyGroupPlayerInfo>;
		
		foreach (var v in _list)
		{
			if(roleId == v.rollid)
				ShenQinInfo1 (v);
		}
		
		if (!this.gameObject.activeSelf)
			return;
		
		if (Ctemp != null)
			StopCoroutine (Ctemp);
		Ctemp = StartCoroutine (GuanTime ());
	}
	//审请信息
	public void  ShenQinInfo1 (InterMsg.InterApplyGroupPlayerInfo _info)
	{
        roleName_lbl.text = StringHelper.GetShortName(_info.m_name);
		roleLevel_lbl.text= _info.m_level.ToString();
		roleZhanLi_lbl.text = _info.m_compat.ToString() ;
		tipslbl.text = "申请加入您的队伍，是否同意？" ;
	}
	
	public void  ShenQinInfo2 (InterMsg.InterGroupInvitor _info)
	{
        roleName_lbl.text = StringHelper.GetShortName(_info.leaderName);
		roleLevel_lbl.text= _info.leaderLevel.ToString();
		roleZhanLi_lbl.text = _info.compat.ToString() ;
		tipslbl.text = "邀请您加入队伍，是否同意？" ;
	}
	/// <summary>
	/// Real-time waits keep the countdown going when Time.timeScale is 0. Example: with 60 s, the
	/// label reads 59 right after the first tick and the decline fires on the 60th tick.
	/// </summary>
	public IEnumerator GuanTime ()
	{
		timenum_lbl.text = RefreshCDTime + Global.GetTip("P_S_10285");
		yield return new WaitForSecondsRealtime (1.0f);
		while (mCDTime < RefreshCDTime)
		{
			mCDTime += 1;
			if (RefreshCDTime - mCDTime > 0)
			{
				timenum_lbl.text = (RefreshCDTime - mCDTime) + Global.GetTip("P_S_10285");
			}
			else
			{
				// When the count reaches the limit, the decline is sent here and again after the
				// loop ends. Both calls use roleId, even in invitation mode.
				Global.mInterClient.AgreeJoinGroup (roleId, (int)InterGroupJionAnswerType.IGJAT_REJECT_JION);
				GameObjectExpand.AFHide (this.gameObject);
			}
			yield return new WaitForSecondsRealtime (1.0f);
		}
		// Resetting mCDTime lets the next countdown start again from the full 60 seconds.
		mCDTime = 0;
		Global.mInterClient.AgreeJoinGroup (roleId, (int)InterGroupJionAnswerType.IGJAT_REJECT_JION);
		GameObjectExpand.AFHide (this.gameObject);
	}
	public void QueDiBtnClick (GameObject go)
	{
		// The panel hides before the reply is sent, so a second click cannot send another reply.
		GameObjectExpand.AFHide (this.gameObject);
		if (panelType == 0)
		{
			Global.mInterClient.AgreeJoinGroup (roleId, (int)InterGroupJionAnswerType.IGJAT_ACCEPT_JION);
		}
		else
		{
			Global.mInterClient.AgreeInviteGroup (groupId);
		}
		
	}
	public void QuXiaoButnClick (GameObject go)
	{
		GameObjectExpand.AFHide (this.gameObject);
		if (panelType == 0)
		{
			Global.mInterClient.AgreeJoinGroup (roleId, (int)InterGroupJionAnswerType.IGJAT_REJECT_JION);
		}
		else
		{
			Global.mInterClient.ClearGroupInviteList();
		}
		
	}
	#endregion
	
	public void PlaySound ()
	{
		Global.OpenCloseSound ();
	}
}
