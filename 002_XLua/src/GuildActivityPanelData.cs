/*
 * Shows the guild activity hall: a column of tab buttons with a sub-panel opened under panel_tf.
 * Awake registers listeners and sends Lua request 959. The reply comes back as common Lua message
 * 219 with window 61 and talk 70, and is deserialized into S_C_GuildPrivilegeActList. Assigning
 * that reply to _Info sorts its list and builds or refreshes the buttons. Clicks return as
 * "GuildBtn_Click", which closes the previous sub-panel and opens the one mapped to the clicked
 * activity type. selectType from Init chooses the first button to select and is passed to every
 * sub-panel that is opened.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameActivity2;
using AllaNor;

public class GuildActivityPanelData : CustomBehavior {
    #region 数据与控件定义与声明
    /// <summary>
    /// 关闭按钮
    /// </summary>
    public UIButton close_btn;

    /// <summary>
    /// 左侧蓝色线
    /// </summary>
    public UISprite line_spr;
    /// <summary>
    /// 按钮组
    /// </summary>
    public UIGrid btn_grid;

    /// <summary>
    /// 【rt】界面放置的节点
    /// </summary>
    public Transform panel_tf;


    S_C_GuildPrivilegeActList _info;
    /// <summary>
    /// The setter sorts the received list in place before refreshing the buttons, so each reply is
    /// shown in rank order.
    /// </summary>
    S_C_GuildPrivilegeActList _Info
    {
        get { return _info; }
        set
        {
            _info = value;
            var temp = _info.list;
            temp.Sort(ComparedBtn);
            RefreshBtn(temp);
        }
    }

    public GameObject btnItem;
    /// <summary>
    /// 按钮字典
    /// </summary>
    Dictionary<int, guildBtnData> btnDic = new Dictionary<int, guildBtnData>();

    guildBtnData selectBtnData;
    /// <summary>
    /// This holds the sub-panel currently open under panel_tf, so it can be closed before another
    /// one opens.
    /// </summary>
    string lastPanelName="";
    /// <summary>
    /// panel名字
    /// </summary>
    Dictionary<int, string> panelNameDic = new Dictionary<int, string>();

    /// <summary>
    /// 初始化选择的按钮
    /// </summary>
    int selectType;
    #endregion

    #region 界面响应事件
    /// <summary>
    /// 关闭按钮
    /// </summary>
    public void CloseClick()
    {
        UIManager.GetInstance().CloseAll("unionhallpanel");
    }

    /// <summary>
    /// 打开和关闭音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="param"></param>
    public override void Init(object param)
    {
        if (param != null)
        {
            // The value may be an activity type, 0, or one of the special values 201341 and 201342
            // that RefreshBtn routes to the 20134 button.
            selectType = Convert.ToInt32(param);
            LoggerHelper.Info("selectType--->" + selectType);
        }
    }

    private void Awake()
    {
        AllaNor.MsgDispatch.AddListener(219, CommonLuaMsg);
        AllaNor.MsgDispatch.AddListener("GuildBtn_Click", OnSelectItem);
        panelNameDic.Add(20133, "guildgroupbuyingpanel");
        panelNameDic.Add(20134, "guildhelppanel");
        panelNameDic.Add(20135, "guildprivilegepanel");
        panelNameDic.Add(20136, "guildrebatepanel");
        Global.mInterClient.LuaMsg("GameActivity", 959, "");
    }

    private void OnDestroy()
    {
        AllaNor.MsgDispatch.RemoveListener(219, CommonLuaMsg);
        AllaNor.MsgDispatch.RemoveListener("GuildBtn_Click", OnSelectItem);
    }
    #endregion

    #region 具体实现
    /// <summary>
    /// 按钮排序规则
    /// </summary>
    /// <param name="left"></param>
    /// <param name="right"></param>
    /// <returns></returns>
    int ComparedBtn(GuildPrivilegeActListNode left, GuildPrivilegeActListNode right)
    {
        int reVal = 0;

        // rr holds the left node's rank and ll the right node's rank. Type 20135 sorts first, then
        // 20133 and 20134. Type 20136 and any unknown type share rank 3, and ties are ordered by
        // ascending type. For example, [20136, 20133, 20135] becomes [20135, 20133, 20136].
        var rr = ChangeStateNum(left.nActType);
        var ll = ChangeStateNum(right.nActType);
        reVal = (rr.CompareTo(ll));
        if (reVal == 0)
        {
            reVal = (left.nActType.CompareTo(right.nActType));
        }

        return reVal;
    }
    int ChangeStateNum(int id)
    {
        int num = 0;
        switch (id)
        {
            case 20135:
                num = 0;
                break;
            case 20133:
                num = 1;
                break;
            case 20134:
                num = 2;
                break;
            case 20136:
                num = 3;
                break;
            default:
                num = 3;
                break;
        }
        return num;
    }
    void OnSelectItem(object param)
    {
        var temp = param as guildBtnData;

        // Clicking the button that is already selected does nothing. Any other click unselects the
        // previous button before the new one takes over.
        if (selectBtnData != null)
        {
            if (temp.mId == selectBtnData.mId)
                return;
            selectBtnData.ButtonUnselect();
        }
        selectBtnData = temp;
        OnClickItem(selectBtnData.mId);
        return;
    }
    void OnClickItem(int type)
    {
        if (panelNameDic.ContainsKey(type))
        {
            OpenPanel(panelNameDic[type]);
        }
    }
    void OpenPanel(string name)
    {
        if (!string.IsNullOrEmpty(lastPanelName))
        {
            UIManager.GetInstance().Close(lastPanelName);
        }
        // Every sub-panel receives selectType, the value given in Init, not the type of the
        // clicked button.
        UIManager.GetInstance().Open(name, selectType, 0, panel_tf, null, false);
        lastPanelName = name;

    }
    /// <summary>
    /// 通用lua消息
    /// </summary>
    /// <param name="param"></param>
    void CommonLuaMsg(object param)
    {
        Dictionary<object, object> switchDict;
        switchDict = (Dictionary<object, object>)param;
        int windowid = (int)switchDict["windowid"];
        System.IO.Stream st = (System.IO.Stream)switchDict["msg"];
        // Only window 61 with talk id 70 carries the activity list. All other common Lua messages
        // are ignored here.
        if (windowid == 61
            && (int)switchDict["talkid"] == 70)
        {
            var msg = Global.ProtoDeserialize<S_C_GuildPrivilegeActList>(st);
            if (msg != null)
            {
                _Info = msg;
            }
        }
    }
    /// <summary>
    /// 刷新按钮表
    /// </summary>
    /// <param name="btnList"></param>
    void RefreshBtn(List<GuildPrivilegeActListNode> btnList)
    {
        if (btnDic.Count>0)
        {
            foreach (GuildPrivilegeActListNode item in btnList)
            {
                if (btnDic.ContainsKey(item.nActType))
                {
                    btnDic[item.nActType].SetData(item);
                }
            }
        }
        else
        {
            foreach (GuildPrivilegeActListNode item in btnList)
            {
                guildBtnData judgeItem = Global.AddWidget<guildBtnData>(btn_grid.transform, btnItem);
                judgeItem.SetData(item);
                btnDic.Add(item.nActType, judgeItem);   
            }
            btn_grid.Reposition();
        }

        // The side line is 100 units per button plus 214. For example, 4 buttons give a height of
        // 614.
        line_spr.SetDimensions(48, 100 * btnList.Count+214);
        // The initial selection happens only while no button is selected. selectType 0 picks the
        // first sorted button. A selectType that matches a key picks that button. 201341 or 201342
        // pick the 20134 button. Any other value falls back to the first button.
        if (selectBtnData == null)
        {
            if (selectType == 0)
            {
                btnDic[btnList[0].nActType].OnClickItem(selectType);
            }
            else
            {
                if (btnDic.ContainsKey(selectType))
                {
                    btnDic[selectType].OnClickItem(selectType);
                }
                else
                {
                    if (selectType == 201341 || selectType == 201342)
                    {
                        btnDic[20134].OnClickItem(selectType);
                    }
                    else
                    {
                        btnDic[btnList[0].nActType].OnClickItem(selectType);
                    }

                }
            }
        }
    }
    #endregion



}
