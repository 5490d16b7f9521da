/*
 * Shows a cross-server battle panel. Start fills the text and awards from the kufuconfigDB record
 * with key 2, then sends a "cross_play" request with code 100. While the panel is enabled,
 * UpdateServerInfos keeps the master server id and server id from the first PlayInfoNode of each
 * reply. EnterClick sends those ids with ReqCrossPlay and closes "afmenu". If no reply has
 * arrived, it sends 0 and 0.
 */
using ServerInfoProto;
using AllaNor;
using UnityEngine;

/// <summary>
/// 跨服战场
/// </summary>
public class ImmortalWarPanelData : MonoBehaviour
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
        Global.ShowHelp(182);
    }

    /// <summary>
    /// 注册服务器返回的服务器信息列表的监听
    /// </summary>
    void OnEnable()
    {
        // The listener is added here and removed in OnDisable. Replies that arrive while the panel
        // is disabled are not recorded.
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
    /// Both ids stay 0 until a reply arrives that has at least one node.
    /// </summary>
    int cMasterServerID = 0;
    int cServerID = 0;
    void Start()
    {
        kufuconfigDB fl = JsonDB.Get_kufuconfigDB(2);
        if (fl != null)
        {
            ShowDesp(fl._dialogue);
            CreateAwards(fl._awards);
        }
        // Unity calls OnEnable before Start, so the listener is already in place when this request
        // goes out.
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
        // Only the first node is read. A null, non-ServerInfos or empty message leaves both ids
        // unchanged.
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
        // Splits '|'-separated "typeid;count" entries and creates one item per entry, skipping ids
        // absent from InterClient.mItemDesp2.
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
            Global.uiMsgReceive.CreatPubItem(_p);
        }
        award_grid.repositionNow = true;
    }

    /// <summary>
    /// 进入挑战
    /// </summary>
    public void EnterClick()
    {
        // Uses the ids from the latest reply.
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
