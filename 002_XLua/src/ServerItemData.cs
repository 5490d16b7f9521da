/*
 * Server list entry whose Awake creates the "LogicLibrary.ServerItemLogic" object and sends itself
 * in a message. InitData and clicks forward to DataCallLogic fields that must be assigned before
 * use.
 */
using UnityEngine;
using AllaNor;
using BrinoBexMessage;

public partial class ServerItemData : MonoBehaviour
{
    public UILabel m_serverNameLab;  //服务器名字
    public UISprite m_stateBg;       //状态图集
    public GameObject IsNew;    //是否为新开服
    public DataCallLogic LogicIniteData;
    public DataCallLogic LogicOnClickItem;

    void Awake()
    {
        HotInterface.InitObject("LogicLibrary.ServerItemLogic");
        // 发送 ServerItemLogic_Awake 事件
        MsgDispatch.SendMsg("ServerItemLogic_Awake", this);
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    public void InitData(object param)
    {
        // The param is handed through unchanged.
        LogicIniteData((object)param);
    }

    /// <summary>
    /// 选中Item
    /// </summary>
    void OnClickItem()
    {
        LogicOnClickItem(null);
    }
}
