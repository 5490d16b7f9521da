/*
 * Backs the server-selection panel by relaying its lifecycle to hot-loaded logic through named
 * messages. Awake creates the "LogicLibrary.SelectListPanelLogic" object and, like Start and
 * OnDestroy, sends the component itself. Init and Change_Button send a dictionary holding the
 * component under "this" and their argument under "param" or "num". The serialized fields are the
 * widgets and prefabs that the listeners work on.
 */
using UnityEngine;
using System.Collections.Generic;
using AllaNor;
using DG.Tweening;
using BrinoBexMessage;

public partial class SelectListPanelData : CustomBehavior
{
    public GameObject none_go;                  //服务器空时显示
    public Transform bgParent_tf;
    public UIScrollView lastServer_sv;          //最近玩的
    public UIGrid lastServer_grid;
    public GameObject arrow_go;

    public GameObject leftItemPref;             //左侧整体
    public UIScrollView left;
    public UIGrid leftGrid;
    public GameObject lastWhole;                //最近玩过的服标签
    public UILabel lastLabel;
    public UISprite lastState;
    public GameObject lastIsNew;                //标签标记为新服
    public UIScrollView right;                  //右侧ScrollView
    public UIGrid rightGrid;
    public Color selectColor;
    public Color unSelectColor;
    private object typeObj;
    public GameObject recommendPanel;
    public GameObject AllPanel;
    public UIGrid allGrid;

    //推荐服
    public UIGrid recommedGird;
    public ServerItemData recommedItemPrefab;

    #region - - - UIButtonMessage

    void AddUIListeners()
    {
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    /// <summary>
    /// UIButtonMessagee按钮点击方法
    /// </summary>
    public void PlaySound()
    {
        // Shared click sound used by button messages.
        Global.OpenCloseSound();
    }

    #endregion
    void Awake()
    {
        typeObj = HotInterface.InitObject("LogicLibrary.SelectListPanelLogic");
        // 发送 selectListPanel_Awake 事件
        MsgDispatch.SendMsg("selectListPanel_Awake", this);
    }

    void OnDestroy()
    {
        // 发送 selectListPanel_OnDestroy 事件
        MsgDispatch.SendMsg("selectListPanel_OnDestroy", this);
    }

    public override void Init(object param)
    {
        var data = new Dictionary<string, object>();
        data.Add("this", this);
        data.Add("param", param);
        // The base Init runs before the message, so listeners see the state it sets up; the
        // dictionary carries both the panel and the untouched param.
        base.Init(param);
        // 发送 selectListPanel_Init 事件
        MsgDispatch.SendMsg("selectListPanel_Init", data);
    }

    void Start()
    {
        // 发送 selectListPanel_Start 事件
        MsgDispatch.SendMsg("selectListPanel_Start", this);
    }

    /// <summary>
    /// 获取服务器列表
    /// </summary>
    void FindServerList()
    {
        // 发送 selectListPanel_Start 事件
        MsgDispatch.SendMsg("selectListPanel_Start", this);
    }

    public void Change_Button(string str)
    {
        // 发送 Change_Button 事件
        Dictionary<string, object> data = new Dictionary<string, object>();
        data.Add("this", this);
        // The string is passed through unparsed under "num", and interpreting it is left to the
        // listener.
        data.Add("num", str);
        MsgDispatch.SendMsg("Change_Button", data);
    }

    public void Close()
    {
        // Closing goes through UIManager by the name "serverlistpanel" instead of destroying this
        // object directly.
        UIManager.GetInstance().Close("serverlistpanel");
    }
}
