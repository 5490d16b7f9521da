/*
 * Shows a cross-server contest panel. Start fills the text and awards from the kufuconfigDB record
 * with key 1, then sends a "cross_play" request with code 100. While the panel is enabled,
 * UpdateServerInfos stores the server ids from the first PlayInfoNode of each reply. EnterClick
 * passes those ids to ReqCrossPlay and closes "afmenu". Award items here are drawn at a reduced
 * scale.
 */
using ServerInfoProto;
using AllaNor;
using UnityEngine;

/// <summary>
/// 跨服争霸
/// </summary>
public class ImmortalWorldContendingPanelData : MonoBehaviour
{

    /// <summary>
    /// 剧情描述
    /// </summary>
    public UILabel desp_lbl;
    /// <summary>
    /// 奖励ScrollView
    /// </summary>
    public UIScrollView award_sv;
    /// <summary>
    /// 奖励Grid
    /// </summary>
    public UIGrid award_grid;
    /// <summary>
    /// 进入按钮
    /// </summary>
    public UIButton enter_btn;
    /// <summary>
    /// 进入按钮上的文字
    /// </summary>
    public UILabel enter_lbl;

    /// <summary>
    /// 显示规则
    /// </summary>
    private void DoShowRule()
    {
        Global.ShowHelp(181);
    }

    /// <summary>
    /// 注册服务器返回的服务器信息列表的监听
    /// </summary>
    void OnEnable()
    {
        // The listener is active only between OnEnable and OnDisable, so replies that come while
        // the panel is disabled are lost.
        MsgDispatch.AddListener("InterServicePanelLogic_UpdateServerInfos", UpdateServerInfos);
    }

    /// <summary>
    /// 反注册服务器返回的服务器信息列表的监听
    /// </summary>
    void OnDisable()
    {
        MsgDispatch.RemoveListener("InterServicePanelLogic_UpdateServerInfos", UpdateServerInfos);
    }

    /// <summary>
    /// Both ids stay 0 until a reply with at least one node arrives. If none arrives, EnterClick
    /// sends 0 and 0.
    /// </summary>
    int cMasterServerID = 0;
    int cServerID = 0;

    void Start()
    {
        kufuconfigDB fl = JsonDB.Get_kufuconfigDB(1);
        if (fl != null)
        {
            ShowDesp(fl._dialogue);
            CreateAwards(fl._awards);
        }
        // OnEnable runs before Start, so the listener catches this request's reply.
        LoadJson();
    }
    
    void LoadJson()
    {
        Global.mInterClient.LuaMsg("cross_play", 100, "");
    }

    /// <summary>
    /// 处理服务器返回的服务器信息列表数据
    /// </summary>
    /// <param name="param"></param>
    void UpdateServerInfos(object param)
    {
        ServerInfos _info = param as ServerInfos;
        // Only the first node counts. Null, wrong-type or empty messages change nothing.
        if (_info != null && _info.PlayInfoNodes.Count > 0)
        {
            PlayInfoNode node = _info.PlayInfoNodes[0];
            cMasterServerID = node.iMasterServerID;
            cServerID = node.iServerID;
        }
    }

    /// <summary>
    /// 显示对白内容
    /// </summary>
    /// <param name="desp"></param>
    public void ShowDesp(string desp)
    {
        desp_lbl.text = desp;
    }


    /// <summary>
    /// 设置奖励
    /// </summary>
    public void CreateAwards(string data)
    {
        // Each '|'-separated entry is "typeid;count", and unknown type ids are skipped.
        string[] _parts = data.Split('|');
        foreach (string s in _parts)
        {
            string[] _pair = s.Split(';');
            int _typeid = AFUtil.ParseInt(_pair[0], 0);
            int _num = AFUtil.ParseInt(_pair[1], 0);

            if (!InterClient.mItemDesp2.ContainsKey(_typeid))
                continue;

            InterMsg.InterItemDef _item = InterClient.mItemDesp2[_typeid];

            UtilItemParam _p = new UtilItemParam();
            _p.mParent = award_grid.transform;
            _p.mTypeID = _typeid;
            _p.mZipNum = _num;
            // Every award item built here gets mLocalScale (0.9, 0.9, 0.9).
            _p.mLocalScale = Vector3.one * 0.9f;
            Global.uiMsgReceive.CreatPubItem(_p);
        }
        award_grid.repositionNow = true;
    }

    /// <summary>
    /// 进入挑战
    /// </summary>
    public void EnterClick()
    {
        // Uses the ids stored by the most recent reply.
        Global.mInterClient.ReqCrossPlay(cMasterServerID, cServerID);
        UIManager.GetInstance().Close("afmenu");
    }

    /// <summary>
    /// 关闭面板
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
