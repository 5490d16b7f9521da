/*
 * Shows the red packet record list for one packet type. Init parses the type and asks the panel
 * logic for that type's packets. The answer arrives as a RedPacketRecordShow message, and
 * RefreshRedPacketListShow filters, sorts and lays out item rows, reusing existing grid children
 * before it instantiates new ones. Listeners for the list, row-deletion and get messages are added
 * in Awake and removed in OnDestroy, while the button handlers are wired in Start. An empty-list
 * tip under none_tf is shown only when no row is active.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AllaNor;

public class RedPacketRecordPanelView : CustomBehavior
{
    public Transform none_tf;
    public GameObject close_go;
    public GameObject send_go;
    public UIScrollView redPacketList_sv;
    public UIGrid redPacketList_grid;
    public UIScrollBar listScrollBar;
    public GameObject redPacketItemPrefab;
    LogicLibrary.SendRedPacketPanelLogic panelLogic;
    /// <summary>
    /// Type chosen in Init, used again by GetRefreshShow to request the same list.
    /// </summary>
    int showRedPacketType = 0;

    /// <summary>
    /// Tip object created in Awake under none_tf; whether it is seen depends on none_tf's active
    /// state.
    /// </summary>
    GameObject None_go;
    NotEnoughTipsData noneData;

    public const string panelName = "redpacketrecordpanel";

    public const string refreshRedPacketRecordShow = "RedPacketRecordShow";
    public const string deleteRefresh = "DeleteRefresh";
    public const string getRefresh = "GetRefresh";

    #region 公共方法

    /// <summary>
    /// A packet qualifies only when it is non-null, its remaining count is above zero and its time
    /// is above zero. For example, nRemainCount 2 with nTime 0 is rejected.
    /// </summary>
    bool ConfirmInstantiate(RedPacket.sRedPacketMainInfo redPacketMainInfo)
    {
        bool isCanInstantiate = false;

        if (redPacketMainInfo != null)
        {
            if (redPacketMainInfo.nRemainCount > 0)
            {
                if (redPacketMainInfo.nTime > 0)
                {
                    isCanInstantiate = true;
                }
            }
        }

        return isCanInstantiate;
    }

    /// <summary>
    /// 刷新红包列表
    /// </summary>
    /// <param name="param"></param>
    void RefreshRedPacketListShow(object param)
    {
        if (param == null)
        {
            return;
        }
        RedPacket.Msg_S2C_RedPacket_Answer_List msg = param as RedPacket.Msg_S2C_RedPacket_Answer_List;
        List<GameObject> showList = new List<GameObject>();
        // Every existing row is hidden and collected for reuse, so rows beyond the new count stay
        // hidden.
        for (int i = 0; i < redPacketList_grid.transform.childCount; i++)
        {
            GameObject child = redPacketList_grid.transform.GetChild(i).gameObject;
            child.AFHide();
            showList.Add(child);
        };
        List<RedPacketMainInfoData> tempList = new List<RedPacketMainInfoData>();
        for (int i = 0; i < msg.packetList.Count; i++)
        {
            RedPacketMainInfoData mainInfoData = new RedPacketMainInfoData();
            mainInfoData.redPacketMainInfo = msg.packetList[i];

            //筛选可实例化的红包 已领取/过期的红包 不显示
            if(ConfirmInstantiate(mainInfoData.redPacketMainInfo))
            {
                tempList.Add(mainInfoData);
            }
        }
        //没有领取的红包置顶
        tempList = GetPanelLogic().SortRedPacketList(tempList);
        //需要实例化的红包数量
        for (int i = 0; i < tempList.Count; i++)
        {
            GameObject item;
            // Rows are reused by index, and new ones are made only for the surplus. With 3
            // children and 5 qualifying packets, rows 0 to 2 are reused and 2 are instantiated;
            // with 1 packet the other 2 stay hidden.
            if (i < showList.Count)
            {
                item = showList[i];
                item.AFShow();
            }
            else
            {
                item = Instantiate(redPacketItemPrefab);
                // Renaming drops the (Clone) suffix that Unity adds, and SetParent with false
                // keeps the prefab's local layout under the grid.
                item.name = redPacketItemPrefab.name;
                item.transform.SetParent(redPacketList_grid.transform, false);
            }

            item.transform.GetComponent<RedPacketRecordItemView>().InitShowInfo(redPacketList_sv,tempList[i].redPacketMainInfo);
        }

        // Lays out the grid again after rows are shown, hidden or added, then returns the scroll
        // view to its start.
        redPacketList_grid.Reposition();
        redPacketList_sv.ResetPosition();

        //设置无记录文本
        SettingNoTipsState();
    }


    //重置滚动条显示
    void ResetListScrollBar()
    {
        listScrollBar.value = 0.1f;
        redPacketList_sv.ResetPosition();
    }

    void DeleteItemRefreshShow(object param)
    {
        // Sent by a row that hid itself when its time ran out; repositioning closes the gap
        // without requesting data again.
        redPacketList_grid.Reposition();
    }

    #endregion


    #region 系统函数

    /// <summary>
    /// 添加UI监听
    /// </summary>
    void AddUIListeners()
    {
        UIEventListener.Get(close_go).onClick = CloseClick;
        UIEventListener.Get(send_go).onClick = SendClick;
    }

    /// <summary>
    /// 添加事件监听
    /// </summary>
    void AddListeners()
    {
        AllaNor.MsgDispatch.AddListener(refreshRedPacketRecordShow, RefreshRedPacketListShow);
        AllaNor.MsgDispatch.AddListener(deleteRefresh, DeleteItemRefreshShow);
        AllaNor.MsgDispatch.AddListener(getRefresh, GetRefreshShow);
    }

    /// <summary>
    /// 移除事件监听
    /// </summary>
    void RemoveListeners()
    {
        AllaNor.MsgDispatch.RemoveListener(refreshRedPacketRecordShow, RefreshRedPacketListShow);
        AllaNor.MsgDispatch.RemoveListener(deleteRefresh, DeleteItemRefreshShow);
        AllaNor.MsgDispatch.RemoveListener(getRefresh, GetRefreshShow);
    }

    void Awake()
    {
        // Added in Awake and removed in OnDestroy, so the listeners last as long as the panel.
        AddListeners();
        // The no-record tip is built once under none_tf, which stays hidden until
        // SettingNoTipsState decides.
        None_go = UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("RedMainPanel_NoTip"), none_tf, "");
        if (None_go != null)
        {
            noneData = None_go.GetComponent<NotEnoughTipsData>();
        }
        none_tf.gameObject.SetActive(false);
    }

    /// <summary>
    /// MonoBehaviour.Start
    /// </summary>
    void Start()
    {
        AddUIListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    public override void Init(object param)
    {
        if (param == null)
        {
            return;
        }
        int typeId;
        // A param whose text is not an integer is ignored, and no request is sent.
        if (int.TryParse(param.ToString(), out typeId))
        {
            showRedPacketType = typeId;
            GetPanelLogic().SendMsg((int)ENUM_SEND_RED_PACKET_EVENT.GET_TARGET_PLAYER_RED_PACKET_INFO, showRedPacketType);
        }
    }
    #endregion

    void ClosePanel()
    {
        UIManager.GetInstance().Close(panelName);
    }

    /// <summary>
    /// 领取后重新请求红包列表与金额
    /// </summary>
    void GetRefreshShow(object param)
    {
        // After a get, both the list for the current type and the money are requested again.
        GetPanelLogic().SendMsg((int)ENUM_SEND_RED_PACKET_EVENT.GET_TARGET_PLAYER_RED_PACKET_INFO, showRedPacketType);
        GetPanelLogic().SendMsg((int)ENUM_SEND_RED_PACKET_EVENT.GET_MONEY_REFRESH);
    }

    /// <summary>
    /// 没有数据的提示
    /// </summary>
    void SettingNoTipsState()
    {
        // Starts true so that an empty grid shows the tip; the first active child found turns it
        // off.
        bool isShow = true;
        int count = redPacketList_grid.transform.childCount;
        if (count > 0)
        {
            for (int i = 0; i < count; i++)
            {
                if (redPacketList_grid.transform.GetChild(i).gameObject.activeSelf)
                {
                    isShow = false;
                    break;
                }
            }
        }
        none_tf.gameObject.SetActive(isShow);
    }

 

    /// <summary>
    /// 界面逻辑
    /// </summary>
    LogicLibrary.SendRedPacketPanelLogic GetPanelLogic()
    {
        if (panelLogic == null)
        {
            // Looked up once and cached in panelLogic.
            panelLogic = ModelManager.Instance.Get<LogicLibrary.SendRedPacketPanelLogic>();
        }
        return panelLogic;
    }


    #region 按钮事件
    /// <summary>
    /// 关闭按钮
    /// </summary>
    public void CloseClick(GameObject go)
    {
        PlaySound();
        ClosePanel();
    }

    /// <summary>
    /// 发送按钮
    /// </summary>
    public void SendClick(GameObject go)
    {
        PlaySound();

        //打开发送红包界面
        SystemOpenUtil.OpenPanel((int)SYSTEM_3_TYPE.SEND_RED_PACKET_3);
    }
    /// <summary>
    /// 按钮声音
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion
}

public class RedPacketMainInfoData 
{
    /// <summary>
    /// Wrapper handed to SortRedPacketList; this panel fills only redPacketMainInfo.
    /// </summary>
    public RedPacket.sRedPacketMainInfo redPacketMainInfo;
    public int getState;
    public int redPacketTime; //到期时间
}
