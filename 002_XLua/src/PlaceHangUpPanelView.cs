/*
 * Drives a Unity NGUI panel with two lists, a timed experience multiplier and a jieDong button.
 * Awake registers MsgDispatch handlers, and OnDestroy removes them. Start wires the click
 * handlers, sends msgId_1 to the logic module and builds the lists. The left list holds one entry
 * per floor config, and the right list holds the monster positions of one floor, which a
 * refreshRightListShow message can swap. UpdatePanelMultExpData loads the buff state (remaining
 * seconds, multiplier, freeze flag), and Update then counts it down once per second while stopIs
 * is false. The static curUseExpId is set here, and ConfirmUseExpBuff reads it to decide whether
 * to ask before replacing an active buff.
 */
using DiGongGuaJi;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class PlaceHangUpPanelView : MonoBehaviour
{
    #region  组件属性
    public UILabel jieDongBtn_lbl;
    public GameObject close_go;
    public UIScrollView left_sv;
    public UIGrid leftItem_grid;
    public UIScrollView right_sv;
    public UIGrid rightItem_grid;
    public GameObject tip_go;
    public GameObject jieDong_go;
    public GameObject jia_go;
    public UILabel infoTip_lbl;
    public UIScrollBar RightScrollBar;
    public UIScrollBar LeftScrollBar;
    public GameObject leftItem; // 左边层layer
    public GameObject rightItem; // 右边怪物展示item
    #endregion
    /// <summary>
    /// Filled on first use by GetPanelLogic and reused after that.
    /// </summary>
    private LogicLibrary.PlaceHangUpPanelLogic panelLogic;
    private int curCengNum;
    /// <summary>
    /// 推荐层数
    /// </summary>
    private int recommendedCengNum;
    /// <summary>
    /// 系统名
    /// </summary>
    public const string systemName = "DiGongGuaJi";
    /// <summary>
    /// 打开面板
    /// </summary>
    public const int msgId_1 = 100;
    public const int msgId_2 = 101;
    /// <summary>
    /// 解冻
    /// </summary>
    public const int msgId_3 = 102;
    /// <summary>
    /// 用于Debug.Log的时候触发一个标题 便于查看日志
    /// 例如: Debug.Log(titleDebug + "哎呀!打印了");
    /// </summary>
    public const string titleDebug = "地宫挂机==";
    public const string panelName = "placehanguppanel";
    public const string addExpPanelName = "hup_expaddpanel";
    /// <summary>
    /// 地宫挂机 帮助提示
    /// </summary>
    public const int helpTipId = 221;
    public const string refreshRightListShow = "RefreshRightListShow"; // 刷新右边层展示界面
    public const string refreshSelectId = "RefreshSelectId"; // 刷新选中id
    public const string confirmUseExpBuff = "ConfirmUseExpBuff"; // 确认使用经验buff
    //其他属性
    #region
    public static int curUseExpId = -1; // 当前使用的经验buffid
    /// <summary>
    /// Seconds remaining, as last reported in a MultExpNode.
    /// </summary>
    private int limittime;
    /// <summary>
    /// Time accumulated by Update since the last one-second step, compared against timerDis.
    /// </summary>
    private float counttime;
    /// <summary>
    /// Seconds still shown. Update lowers it by timerDis each step.
    /// </summary>
    private int lefttime;
    private int hour;
    private int min;
    private int sec;
    /// <summary>
    /// Length of one countdown step in seconds, which is also the amount subtracted from lefttime
    /// per step.
    /// </summary>
    private int timerDis = 1;
    private float dealtime;
    private float expMul;
    /// <summary>
    /// 0 means not frozen. The countdown runs only while this is 0.
    /// </summary>
    private int nFreeze;
    /// <summary>
    /// While true, UpDateTime does not advance the countdown. Only UpdatePanelMultExpData sets it
    /// false.
    /// </summary>
    private bool stopIs = true;
    #endregion
    public int curSelectId = -1; // 当前选中id

    #region  函数方法
    private void RefreshPanelInfoShow()
    {
        // Kept so ResetListScrollBarL can scroll the left list toward this floor.
        this.curCengNum = Global.GetRecommendedPlacedCengNnum();
        RefreshLeftPanelShow(); // 刷新左边所有层数信息
        RefreshRightPanelShow(this.curCengNum); // 刷新右边物品界面
        RefreshOtherInfoShow(); // 刷新其他显示
    }
    private void RefreshLeftPanelShow()
    {
        this.recommendedCengNum = Global.GetRecommendedPlacedCengNnum();
       
        // 隐藏
        for(int i = 0; i < this.leftItem_grid.transform.childCount; i++)
            GameObjectExpand.AFHide(this.leftItem_grid.transform.GetChild(i).gameObject);

        // 紧数据
        var list = new List<DiGongGuaJiCfgDB>(JsonDB.DiGongGuaJiCfgDBDict.Values);
        // Pairing listId[i] with list[i] relies on Keys and Values enumerating in the same order,
        // as Dictionary guarantees.
        var listId = new List<int>(JsonDB.DiGongGuaJiCfgDBDict.Keys);

        // Existing children are reused and re-shown, and only missing ones are instantiated.
        // Children beyond list.Count stay hidden from the loop above.
        for (int i = 0; i < list.Count; i++)
        {
            GameObject go;
            if (i < this.leftItem_grid.transform.childCount)
            {
                go = this.leftItem_grid.transform.GetChild(i).gameObject;
                GameObjectExpand.AFShow(go);
            }
            else
            {
                go = GameObject.Instantiate(this.leftItem);
                go.name = this.leftItem.name;
                // worldPositionStays is false, so the clone keeps the template's local transform
                // under the grid.
                go.transform.SetParent(this.leftItem_grid.transform, false);
            }
            // The last argument marks the entry whose key equals the recommended floor.
            go.transform.GetComponent<PHU_LeftItemView>().InitShowInfo(this.left_sv, list[i], listId[i], listId[i] == this.recommendedCengNum);
        }
        this.leftItem_grid.Reposition();
        this.left_sv.ResetPosition();
        // Runs ResetListScrollBarL 0.02 s later, so the scroll bar is set after this frame's
        // Reposition and ResetPosition.
        base.Invoke("ResetListScrollBarL", 0.02f);
    }
    /// <summary>
    /// Takes object because it is also a MsgDispatch handler. ToString plus TryParse accepts a
    /// boxed int or a numeric string, and a non-numeric value leaves the list unchanged.
    /// </summary>
    private void RefreshRightPanelShow(object placeCengNumInfo)
    {
        int ceng;
        if (int.TryParse(placeCengNumInfo.ToString(), out ceng))
        {
            // 隐藏
            for (int i = 0; i < this.rightItem_grid.transform.childCount; i++)
                GameObjectExpand.AFHide(this.rightItem_grid.transform.GetChild(i).gameObject);

            // 紧数据
            var cfg = JsonDB.Get_DiGongGuaJiCfgDB(ceng);
            // With no config for the floor, every item stays hidden, yet the grid is still
            // repositioned.
            if (cfg != null)
            {
                for (int i = 0; i < cfg._monPos.Length; i++)
                {
                    GameObject go;
                    if (i < this.rightItem_grid.transform.childCount)
                    {
                        go = this.rightItem_grid.transform.GetChild(i).gameObject;
                        GameObjectExpand.AFShow(go);
                    }
                    else
                    {
                        go = GameObject.Instantiate(this.rightItem);
                        go.name = this.rightItem.name;
                        go.transform.SetParent(this.rightItem_grid.transform, false);
                    }
                    go.transform.GetComponent<PHU_RightItemView>().InitShowInfo(this.right_sv, cfg, ceng, cfg._monPos[i]);
                }
            }
            this.rightItem_grid.Reposition();
            this.right_sv.ResetPosition();
            base.Invoke("ResetListScrollBar", 0.02f);
        }
    }
    private void RefreshOtherInfoShow()
    {
        // Stays blank until UpdatePanelMultExpData fills it.
        this.infoTip_lbl.text = "";
    }
    private void ResetListScrollBar()
    {
        this.RightScrollBar.value = 0f;
        this.right_sv.ResetPosition();
    }
    private void ResetListScrollBarL()
    {
        this.left_sv.ResetPosition();
        // Maps the floor to a scroll fraction. Floor 5 gives (5-1)*0.13 = 0.52, and floor 9 gives
        // 1.04, which is clamped to 1.
        float aa = (this.curCengNum - 1) * 0.13f;
        if (aa > 1)
            aa = 1;
        this.LeftScrollBar.value = aa;
    }
    private void AddUIListeners()
    {
        UIEventListener.Get(this.close_go).onClick = CloseClick; // 关闭界面
        UIEventListener.Get(this.tip_go).onClick = TipClick; // 帮助提示
        UIEventListener.Get(this.jieDong_go).onClick = JieDongClick; // 解冻
        UIEventListener.Get(this.jia_go).onClick = JiaClick; // 加经验
    }
    private void AddListeners()
    {
        // Each handler is registered under its message name. RemoveListeners mirrors this list, so
        // any handler added here also needs a matching removal there.
        MsgDispatch.AddListener("UpdatePanelMultExpData", new System.Action<object>(this.UpdatePanelMultExpData)); // 刷新界面数据
        MsgDispatch.AddListener(refreshRightListShow, new System.Action<object>(this.RefreshRightPanelShow)); // 刷新右边层界面
        MsgDispatch.AddListener(refreshSelectId, new System.Action<object>(this.RefreshSelectItemID)); // 刷新选中id
        MsgDispatch.AddListener(confirmUseExpBuff, new Action<object>(this.ConfirmUseExpBuff));
    }
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("UpdatePanelMultExpData", new System.Action<object>(this.UpdatePanelMultExpData)); // 刷新界面数据
        MsgDispatch.RemoveListener(refreshRightListShow, new System.Action<object>(this.RefreshRightPanelShow)); // 刷新右边层界面
        MsgDispatch.RemoveListener(refreshSelectId, new System.Action<object>(this.RefreshSelectItemID)); // 刷新选中id
        MsgDispatch.RemoveListener(confirmUseExpBuff, new Action<object>(this.ConfirmUseExpBuff));
    }
    #endregion
    #region 系统函数
    private void Awake()
    {
        // Registering in Awake puts the handlers in place before Start sends msgId_1 to the logic
        // module.
        this.AddListeners();
    }
    private void Start()
    {
        this.AddUIListeners();
        this.SengMsg(PlaceHangUpPanelView.msgId_1);
        this.RefreshPanelInfoShow();
    }
    private void Update()
    {
        this.UpDateTime();
    }
    private void OnDestroy()
    {
        this.RemoveListeners();
    }
    #endregion

    #region  监听MsgDispatch消息
    private void UpdatePanelMultExpData(object param)
    {
        var pMultNode = param as MultExpNode;
        // Any payload that is not a MultExpNode is ignored.
        if (pMultNode == null) return;
        this.limittime = pMultNode.nRemainTime;
        GetPanelLogic().MyDebugLog("倍率==" + pMultNode.nMult+"=="+ pMultNode.nFreeze);
        // The multiplier arrives scaled by 10000, so 15000 becomes 1.5.
        this.expMul = pMultNode.nMult / 10000.0f;
        this.nFreeze = pMultNode.nFreeze;
        GetPanelLogic().MyDebugLog(pMultNode.nRemainTime+"=="+ pMultNode.nMult);

        this.jieDongBtn_lbl.text = this.nFreeze == 0 ? Global.GetTip("PHU_DongJie") : Global.GetTip("PHU_JieDong");

        // 找出使用的buffid
        foreach (var item in JsonDB.itemdefDBDict.Values)
        {
            if(item._use.Contains(";")) // 有分号的时候再查数定的值
            {
                var arrVal = item._use.Split(';');
                if(arrVal.Length == 3)
                {
                    if (pMultNode.nMult.ToString() == arrVal[2])
                    {
                        PlaceHangUpPanelView.curUseExpId = item._item_id;
                        break;
                    }
                }
            }
        }
        
        // 时间定下来
        this.counttime = 0f;
        this.lefttime = this.limittime;
        this.lefttime = this.limittime - (int)this.counttime;
        // Splits seconds into parts. 3725 gives hour 1, min 2, sec 5.
        this.min = this.lefttime % 3600 / 60;
        this.hour = this.lefttime / 3600;
        this.sec = this.lefttime % 60;
        string timestr = TimeFormatHelper.TimeToDisplay(this.hour, this.min, this.sec, true, true, true);
        this.infoTip_lbl.text = Global.GetTip("PHU_AddExpTip", this.expMul, timestr);

        // An expired buff clears the active id and replaces the tip with the no-buff text.
        if (this.lefttime <= 0)
        {
            PlaceHangUpPanelView.curUseExpId = -1;
            this.infoTip_lbl.text = Global.GetTip("PHU_AddExpTipNo");
        }

        // 要加速
        if (this.lefttime > 0 && this.nFreeze == 0)
        {
            this.stopIs = false;
        }
        else
        {
            this.stopIs = true;
        }
    }

    private void ConfirmUseExpBuff(object param)
    {
        var pDict = param as Dictionary<string, object>;
        // The dictionary must hold boxed ints under "Position" and "TypeID", because the casts
        // unbox them directly.
        int position = (int)pDict["Position"];
        int typeId = (int)pDict["TypeID"];
        // Asks for confirmation only when a different buff is already active. Using the same buff
        // again, or any buff when none is active, goes straight to BagUseItem.
        if(PlaceHangUpPanelView.curUseExpId != typeId && PlaceHangUpPanelView.curUseExpId >= 0) // 跟当前使用的不相同
        {
            // 发送提示
            // 先获取物品购买名称
            string itemName = "";
            var itemCfg = JsonDB.Get_itemdefDB(curUseExpId);
            if (itemCfg != null)
                itemName = itemCfg._name;

            TipParam tempTipParam = new TipParam
            {
                Width = 468, // 设置字体框宽
                Height = 330, // 设置字体框高
                Title = Global.GetTip("A_U_G_P_L_10119"), // 提示标题 温馨提示
                Text = Global.GetTip("PHU_ConfirmUseTip", itemName, (int)(this.lefttime / 60)),
                LButtonFont = Global.GetTip("C_cancel2"), // 左面板文本
                RButtonFont = Global.GetTip("Sure_tip2"), // 右面板文本
                TextPivot = UIWidget.Pivot.Center,
                RCallBack = () => { // 点击确定的委托
                    Global.mInterClient.BagUseItem(position, typeId, 1, 0, 0);
                    UIManager.GetInstance().Close(PlaceHangUpPanelView.addExpPanelName);
                }
            };
            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tempTipParam, false);
            return;
        }
        else
        {
            Global.mInterClient.BagUseItem(position, typeId, 1, 0, 0);
        }

        // 关闭
        UIManager.GetInstance().Close(PlaceHangUpPanelView.addExpPanelName);
    }
    #endregion


    /// <summary>
    /// 发送消息至Logic
    /// </summary>
    private void SengMsg(int id, object param1 = null, object param2 = null)
    {
        this.GetPanelLogic().SendMsg(id, param1, param2);
    }

    private IEnumerator UpDate_Time()
    {
        this.counttime = 0f;
        this.lefttime = this.limittime;
        this.lefttime = this.limittime - (int)this.counttime;
        this.min = this.lefttime % 3600 / 60;
        this.hour = this.lefttime / 3600;
        this.sec = this.lefttime % 60;
        string timestr = TimeFormatHelper.TimeToDisplay(this.hour, this.min, this.sec, true, true, true);
        this.infoTip_lbl.text = Global.GetTip("PHU_AddExpTip", this.expMul, timestr);
        while (this.limittime > 0 && this.nFreeze == 0)
        {
            this.counttime += Time.deltaTime;
            this.dealtime += Time.deltaTime;
            if (this.limittime < (int)this.counttime)
            {
                break;
            }
            this.lefttime = this.limittime - (int)this.counttime;
            this.min = this.lefttime % 3600 / 60;
            this.hour = this.lefttime / 3600;
            this.sec = this.lefttime % 60;
            string timestr1 = TimeFormatHelper.TimeToDisplay(this.hour, this.min, this.sec, true, true, true);
            this.infoTip_lbl.text = Global.GetTip("PHU_AddExpTip", this.expMul, timestr1);
            if (this.lefttime == 0 || this.stopIs)
            {
                break;
            }
            yield return null;
        }
        if (this.lefttime <= 0)
        {
            PlaceHangUpPanelView.curUseExpId = -1;
            this.infoTip_lbl.text = Global.GetTip("PHU_AddExpTipNo");
        }
        yield break;
    }
    /// <summary>
    /// 剩余时间
    /// </summary>
    private void UpDateTime()
    {
        // Accumulates frame time and, once it reaches timerDis, subtracts one step and resets
        // counttime to 0, so any overshoot is dropped. Frames of 0.6 s and 0.5 s give 1.1 s, which
        // makes one step and discards 0.1 s.
        if (!this.stopIs)
        {
            // 需要加速
            if (this.lefttime > 0 && this.nFreeze == 0)
            {
                this.counttime += Time.deltaTime;
                if (this.counttime >= this.timerDis)
                {
                    this.lefttime -= this.timerDis;
                    this.min = this.lefttime % 3600 / 60;
                    this.hour = this.lefttime / 3600;
                    this.sec = this.lefttime % 60;
                    this.counttime = 0f;
                    string timestr = TimeFormatHelper.TimeToDisplay(this.hour, this.min, this.sec, true, true, true);
                    this.infoTip_lbl.text = Global.GetTip("PHU_AddExpTip", this.expMul, timestr);

                    // Stops the countdown at zero. The next block also covers negative values and
                    // shows the no-buff text.
                    if(this.lefttime == 0)
                        this.stopIs = true;
                    if (this.lefttime <= 0)
                    {
                        this.stopIs = true; // 重新标记
                        PlaceHangUpPanelView.curUseExpId = -1;
                        this.infoTip_lbl.text = Global.GetTip("PHU_AddExpTipNo");
                    }
                }
            }
        }
        else
        {
            // Clearing the partial second while stopped makes a restarted countdown wait a full
            // step before its first decrement.
            if (this.counttime != 0f)
                this.counttime = 0;
        }
    }

    /// <summary>
    /// 刷新显示选中id
    /// </summary>
    /// <param name="param"></param>
    private void RefreshSelectItemID(object param)
    {
        int val;
        // Non-numeric input leaves curSelectId unchanged.
        if (int.TryParse(param.ToString(), out val))
        {
            this.curSelectId = val;
        }
    }

    #region 逻辑模块部分
    /// <summary>
    /// 获取逻辑控制模块
    /// </summary>
    /// <returns></returns>
    private LogicLibrary.PlaceHangUpPanelLogic GetPanelLogic()
    {
        if (this.panelLogic == null)
        {
            // Fetched once from ModelManager and cached in panelLogic.
            this.panelLogic = ModelManager.Instance.Get<LogicLibrary.PlaceHangUpPanelLogic>();
        }
        return this.panelLogic;
    }
    #endregion

    #region UI点击事件
    public void CloseClick(GameObject go)
    {
        this.PlaySound();
        UIManager.GetInstance().Close(PlaceHangUpPanelView.panelName);
    }

    public void TipClick(GameObject go)
    {
        this.PlaySound();
        Global.ShowHelp(PlaceHangUpPanelView.helpTipId); // 帮助提示
    }

    public void JieDongClick(GameObject go) // 解冻
    {
        this.PlaySound();
        this.GetPanelLogic().MyDebugLog("点击解冻按钮");
        // Sends msgId_3 to the logic module. The button label follows nFreeze in the next
        // UpdatePanelMultExpData.
        this.SengMsg(PlaceHangUpPanelView.msgId_3);
    }

    public void JiaClick(GameObject go) // 加经验
    {
        this.PlaySound();
        this.GetPanelLogic().MyDebugLog("点击加经验按钮");
        // 打开界面
        UIManager.GetInstance().Open(addExpPanelName, null, 1000, null, null, false, UIManager.UILayerType.Default);
    }
    #endregion

    /// <summary>
    /// 播放打开关闭音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
