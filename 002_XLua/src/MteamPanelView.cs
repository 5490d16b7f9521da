/*
 * Hosts two tabs of the team panel and keeps the team settings used by the settings window. Awake
 * wires the tab and close buttons and subscribes to messages 914 and 916; OnDestroy removes both
 * subscriptions. Message 914 stores a settings dictionary, which SetTeamData later passes when
 * opening "teamsetpanel". Message 916 sends a group-set request through the client.
 */
using UnityEngine;
using System.Collections.Generic;
using InterMsg;
using AllaNor;

public class MteamPanelView : MonoBehaviour
{
    public GameObject GuanBiBtn_btn;
    public GameObject MyTeamBtn_btn;
    public GameObject ZhaoMuBtn_btn;
    public GameObject MyTeam_obj;
    public GameObject ZhaoMu_obj;

    /// <summary>
    /// Holds the last payload from message 914; it is null before any arrives, or when the payload
    /// is not a Dictionary&lt;object, object&gt;, because the as cast yields null.
    /// </summary>
    Dictionary<object, object> teamSet;

    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    void OnEnable()
    { }

    void OnDestroy()
    {
        RemoveListeners();
    }

    void AddUIListeners()
    {
        UIEventListener.Get(MyTeamBtn_btn).onClick = MyTeamBtnClick;
        UIEventListener.Get(ZhaoMuBtn_btn).onClick = ZhaoMuBtnClick;
        UIEventListener.Get(GuanBiBtn_btn).onClick = GanuBiBtnClick;
    }

    void AddListeners()
    {
        MsgDispatch.AddListener(914, Group_GET_SET_INFO);
        MsgDispatch.AddListener(916, Group_SET);
    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener(916, Group_SET);
        MsgDispatch.RemoveListener(914, Group_GET_SET_INFO);
    }

    public void Group_GET_SET_INFO(object param)
    {
        teamSet = param as Dictionary<object, object>;
    }

    /// <summary>
    /// 发包更改组队设置
    /// </summary>
    /// <param name="param"></param>
    void Group_SET(object param = null)
    {
        // Without a client, the request is skipped.
        if (Global.mInterClient != null)
            Global.mInterClient.ReqGroupSet();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void MyTeamBtnClick(GameObject go)
    {
        // Clicking the tab that is already shown returns without changing anything.
        if (MyTeam_obj.activeSelf) return;
        GameObjectExpand.AFShow(MyTeam_obj);
        GameObjectExpand.AFHide(ZhaoMu_obj);
    }

    public void ZhaoMuBtnClick(GameObject go)
    {
        if (ZhaoMu_obj.activeSelf) return;
        GameObjectExpand.AFHide(MyTeam_obj);
        GameObjectExpand.AFShow(ZhaoMu_obj);
    }

    public void GanuBiBtnClick(GameObject go)
    {
    }

    /// <summary>
    /// 打开组队设置窗口
    /// </summary>
    public void SetTeamData()
    {
        PlaySound();
        int _isCpmmer = 0;
        // Only a player for whom mIsCommder returns true can open the window, and only once
        // non-empty settings have arrived; every other player gets the alert instead.
        if (InterGroupMember.mIsCommder()) _isCpmmer = 1;
        if (_isCpmmer != 0)
        {
            if (teamSet != null && teamSet.Count != 0)
                UIManager.GetInstance().Open("teamsetpanel", teamSet);
        }
        else
            Global.Alert(Global.GetTip("mT_L_11047"));
    }
}
