/*
 * Panel that lists one reward row per configured rank plus a separate row for the player. Awake
 * starts listening for HGYX_ShowPanelInfo. Start binds the close clicks and sends request 100
 * through the panel logic. When the message arrives, RefreshPanelInfoShow reuses or instantiates
 * row objects, initialises each HGYXArenaSelfRewardItemView, and then lays out the grid and scroll
 * view again. Both the close button and the mask close the panel through UIManager by name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LogicLibrary;
using AllaNor;

public class HGYXRewardPanelView : MonoBehaviour
{
    #region 组件参数

    /// <summary>
    /// 关闭按钮
    /// </summary>
    public GameObject close_go;

    /// <summary>
    /// 内容列表滚动组件
    /// </summary>
    public UIScrollView listItem_sv;

    /// <summary>
    /// 内容列表的Grid组件
    /// </summary>
    public UIGrid listItem_grid;

    /// <summary>
    /// 自己的父节点
    /// </summary>
    public Transform myReward_tf;

    /// <summary>
    /// 蒙版关闭按钮
    /// </summary>
    public GameObject maskClose_go;

    /// <summary>
    /// 奖励列表滚动
    /// </summary>
    public UIDragScrollView listDragSv;

    /// <summary>
    /// 其他项的预制体
    /// </summary>
    public GameObject awardItem;

    /// <summary>
    /// 自己项的预制体
    /// </summary>
    public GameObject awardSelfItem;
    #endregion

    #region 参数
    /// <summary>
    /// The name that ClosePanel passes to UIManager.
    /// </summary>
    public const string panelName = "hgyxrewardpanel";

    /// <summary>
    /// 指令，请求显示面板信息
    /// </summary>
    public const string HGYX_ShowPanelInfo = "HGYX_ShowPanelInfo";

    /// <summary>
    /// 逻辑类
    /// </summary>
    private HGYXRewardPanelLogic panelLogic;
    private bool firstInitIs = false;

    #endregion

    #region 方法

    /// <summary>
    /// 刷新面板数据
    /// </summary>
    /// <param name="param"></param>
    private void RefreshPanelInfoShow(object param = null)
    {
        LoggerHelper.Debug("护国英雄==排名页面");
        int state = 0;
        // Without a payload, the self row is shown as rank 50 with state 0.
        int rank = 50;
        if (param != null)
        {
            // A non-null param must be an S_C_PanelData for the fields below to be read.
            var data = param as protectCyHero.S_C_PanelData;
            rank = data.playerRank;
            state = data.state;
        }

        // Existing rows are hidden and reused by index. Rows past the number of configs stay
        // hidden.
        List<GameObject> oldOver = new List<GameObject>();
        for (int i = 0; i < listItem_grid.transform.childCount; i++)
        {
            GameObject child = listItem_grid.transform.GetChild(i).gameObject;
            GameObjectExpand.AFHide(child);
            oldOver.Add(child);
        }

        var protectCyHeroCfgDBs = GetPanelLogic().GetProtectCyHeroCfgs();
        for (int i = 0; i < protectCyHeroCfgDBs.Count; i++)
        {
            GameObject grid = null;
            if (i < oldOver.Count)
            {
                grid = oldOver[i];
                GameObjectExpand.AFShow(grid);
            }
            else
            {
                grid = GameObject.Instantiate(awardItem);
                grid.name = awardItem.name;
                grid.transform.SetParent(listItem_grid.transform, false);
            }
            // List order defines the ranks: the first config is shown as rank 1. The config is
            // passed in, so the row does not look it up itself.
            grid.transform.GetComponent<HGYXArenaSelfRewardItemView>().InitInfoShow(listItem_sv, false, i + 1, protectCyHeroCfgDBs[i], 0);
        }


        GameObject grid2 = null;
        // The self row is the first child of myReward_tf if one exists. Otherwise it is cloned
        // from awardSelfItem.
        if (myReward_tf.childCount > 0)
        {
            grid2 = myReward_tf.GetChild(0).gameObject;
        }
        else
        {
            grid2 = GameObject.Instantiate(awardSelfItem);
            grid2.name = awardSelfItem.name;
            grid2.transform.SetParent(myReward_tf, false);
        }
        // A null config makes the row look up its config by the player's rank. state drives the
        // claim button.
        grid2.transform.GetComponent<HGYXArenaSelfRewardItemView>().InitInfoShow(listItem_sv, true, rank, null, state);

        listItem_grid.Reposition();
        listItem_sv.ResetPosition();
        // The drag area's active state follows listItem_sv's disableDragIfFits setting.
        listDragSv.gameObject.SetActive(listItem_sv.disableDragIfFits);
    }
    #endregion

    #region 消息监听

    /// <summary>
    /// 添加UI消息监听
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(this.maskClose_go).onClick = MaskCloseClick;
        UIEventListener.Get(this.close_go).onClick = MaskCloseClick;
    }

    /// <summary>
    /// 添加消息监听
    /// </summary>
    private void AddListeners()
    {
        MsgDispatch.AddListener(HGYX_ShowPanelInfo, RefreshPanelInfoShow);
    }

    /// <summary>
    /// 移除消息监听
    /// </summary>
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(HGYX_ShowPanelInfo, RefreshPanelInfoShow);
    }
    #endregion
    #region Mono

    /// <summary>
    /// 脚本创建
    /// </summary>
    private void Awake()
    {
        this.AddListeners();
    }

    /// <summary>
    /// 脚本初始化
    /// </summary>
    private void Start()
    {
        this.AddUIListeners();
        // The panel is populated only when HGYX_ShowPanelInfo arrives. The listener is added in
        // Awake, before this request, so even an immediate reply is handled.
        GetPanelLogic().SendMsg(100, null);
    }

    /// <summary>
    /// 脚本销毁
    /// </summary>
    private void OnDestroy()
    {
        this.RemoveListeners();
    }
    #endregion

    #region 页面显示、关闭方法

    /// <summary>
    /// 关闭页面
    /// </summary>
    void ClosePanel()
    {
        UIManager.GetInstance().Close(panelName);
    }
    #endregion

    #region 逻辑
    private HGYXRewardPanelLogic GetPanelLogic()
    {
        if (this.panelLogic == null)
        {
            this.panelLogic = ModelManager.Instance.Get<HGYXRewardPanelLogic>();
        }
        return this.panelLogic;
    }
    #endregion

    #region 按钮点击事件

    /// <summary>
    /// 按钮
    /// </summary>
    /// <param name="go"></param>
    public void CloseClick(GameObject go)
    {
    }

    /// <summary>
    /// 按钮
    /// </summary>
    /// <param name="go"></param>
    public void MaskCloseClick(GameObject go)
    {
        ClosePanel();
    }
    #endregion

    #region 声音
    /// <summary>
    /// 播放音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
