/*
 * Shows the result panel at the end of a run for two kinds of guild instance, choosing a win or
 * lose layout from the server message passed to Init. Init hands the message to ShowPanelInfo.
 * ShowPanelInfo reads a countdown length from a config row, starts MoveTimeDown, fills in the pass
 * time and reward items on a win, and loads a win or fail effect into a cache keyed by effect
 * name. Reward items are built by sending BUILDPUBLICITEM messages that place them under the win
 * grid, and DoAwardScale then pops them in one by one. The panel closes through ClosePanel, either
 * when a leave button is clicked or when the countdown reaches zero, and ClosePanel sends the
 * leave request before closing the panel by name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using LogicLibrary;
using static GarteRel.StaticData;
using Debug = UnityEngine.Debug;
using UnityEngine;
using AllaNor;

/// <summary>
/// 帮派密境打到终关通用结算面板
/// </summary>
[XLua.LuaCallCSharp]
public class BangPaiMiJingOverPanelView : CustomBehavior
{
    /// <summary>
    /// Parent for the loaded result effects; its UISprite, if it has one, is also passed to the
    /// effect loader as the centre sprite.
    /// </summary>
    [Header("特效挂点")]
    public Transform effectParent_tf;
    
    [Header("失败结算")]
    public GameObject fail_go;       //失败结算
    public GameObject bianQiangF_go; //变强按钮
    public GameObject leaveF_go;     //离开按钮（失败）
    public UILabel leaveTimerF_lbl;  //倒计时文字（失败）

    [Header("胜利结算")]
    public GameObject win_go;        //胜利结算
    public UILabel timeW_lbl;        //通关时间
    public GameObject leaveW_go;     //离开按钮（胜利）
    public UIGrid getItemW_grid;     //奖品Grid
    public UILabel leaveTimerW_lbl;  //倒计时文字（胜利）

    /// <summary>
    /// Countdown length in seconds, copied from the config row's _outTime; MoveTimeDown counts down
    /// its own copy, so this field keeps the starting value.
    /// </summary>
    private int cutDownTime;         //倒计时时间
    public int nWinFlag = 0;  // 是否胜利  小于等于0失败 大于0胜利
    public const string panelName = "bangpaimijingoverpanel";

    //特效名称
    public const string winEffName   = "duijuejiesuan_shengli_effect";  //胜利特效
    public const string failEffName  = "duijuejiesuan_fail_effect";     //失败特效
    
    /// <summary>
    /// Filled lazily by GetPanelLogic; ShowTongGuanWin_RaisePigCopy fetches its own instance from
    /// ModelManager instead of using this field.
    /// </summary>
    private BangPaiActivityPanelLogic panelLogic = null;  // 帮派活动管理逻辑

    //特效对象池
    private Dictionary<string, GameObject> allEffObjs = new Dictionary<string, GameObject>();

    #region Data

    #endregion

    #region Function

    //显示面板信息
    private void ShowPanelInfo(object param = null)
    {
        // Branches on the exact runtime type of param, so a subclass of either message type
        // matches neither branch and nothing is shown. A null param throws at GetType, and the
        // empty catch swallows that and any other exception, leaving the panel with no result view
        // and no countdown.
        try
        {
            // 单人副本  param不为空的情况
            if (param.GetType() == typeof(GuildActivity.S_C_GuildSecretEndDisplay))
            {
                // 秘境通关倒计时时间
                GuildSecretPlaceCfgDB cutDownData = GetPanelLogic().GetGuildSecretPlaceCfgDB(1);
                // Config row 1 supplies the countdown; if that row is missing, no countdown starts
                // and the panel stays open until a leave button is clicked.
                if (cutDownData != null)
                {
                    cutDownTime = cutDownData._outTime;
                    // The countdown starts before the win/lose view is set up, so it keeps running
                    // even if a later step throws into the catch below.
                    StartCoroutine(MoveTimeDown(cutDownTime));
                }

                GuildActivity.S_C_GuildSecretEndDisplay tmpDisMsg = param as GuildActivity.S_C_GuildSecretEndDisplay;
                nWinFlag = tmpDisMsg.nWinFlag;
                // Example: nWinFlag 1 shows the win view with pass time and rewards; 0 or -1 shows
                // the fail view, which has no rewards.
                if (nWinFlag > 0)
                {
                    GameObjectExpand.AFShow(win_go);
                    GameObjectExpand.AFHide(fail_go);
                    ShowTongGuanTime(tmpDisMsg.nPassTime);
                    ShowTongGuanWin();
                    LoadEffect(winEffName);
                }
                else
                {
                    GameObjectExpand.AFHide(win_go);
                    GameObjectExpand.AFShow(fail_go);
                    LoadEffect(failEffName);
                }
            }
            // 帮派灵兽 副本时间内 退出
            else if (param.GetType() == typeof(RaisePigs.S_C_CopyDisplay))
            {
                // 秘境通关倒计时时间
                GuildRaisePigCopyDB cutDownData = JsonDB.Get_GuildRaisePigCopyDB(1);
                // Same flow as the branch above, except the countdown row is read through JsonDB
                // rather than the panel logic, and on a win the rewards come from
                // ShowTongGuanWin_RaisePigCopy.
                if (cutDownData != null)
                {
                    cutDownTime = cutDownData._outTime;
                    StartCoroutine(MoveTimeDown(cutDownTime));
                }

                RaisePigs.S_C_CopyDisplay tmpDisMsg = param as RaisePigs.S_C_CopyDisplay;

                nWinFlag = tmpDisMsg.nWinFlag;
                if (nWinFlag > 0)
                {
                    GameObjectExpand.AFShow(win_go);
                    GameObjectExpand.AFHide(fail_go);
                    ShowTongGuanTime(tmpDisMsg.nPassTime);
                    ShowTongGuanWin_RaisePigCopy();
                    LoadEffect(winEffName);
                }
                else
                {
                    GameObjectExpand.AFHide(win_go);
                    GameObjectExpand.AFShow(fail_go);
                    LoadEffect(failEffName);
                }
            }
        }
        catch (Exception)
        {
        }
    }

    // 胜利通关时间
    private void ShowTongGuanTime(int passTime = 0)
    {
        // Splits a count of seconds into hours, minutes and seconds; for example 3725 gives hour
        // 1, min 2, sec 5, which TimeToDisplay then formats.
        int hour = passTime / 3600;
        int min = passTime % 3600 / 60;
        int sec = passTime % 60;
        string showTime = TimeFormatHelper.TimeToDisplay(hour, min, sec);
        timeW_lbl.text = showTime;
    }

    // 胜利奖品
    private void ShowTongGuanWin()
    {
        GuildSecretPlaceCfgDB tmpDB = GetPanelLogic().GetGuildSecretPlaceCfgDB(1);
        if (tmpDB != null)
        {
            // Reward string format: entries separated by '|', each entry 'itemId;count'; for
            // example '1001;5|1002;1' builds two items, 1001 ×5 and 1002 ×1.
            string totalstr = tmpDB._passAwards;
            string[] totalArr;
            if (totalstr.Contains("|"))
            {
                totalArr = totalstr.Split('|');
            }
            else
            {
                totalArr = new string[] {totalstr};
            }

            for (int i = 0; i < totalArr.Length; i++)
            {
                string[] oneArr = totalArr[i].Split(';');
                int itemId;
                int itemValue;

                // An entry whose id or count does not parse as an integer is skipped, and the loop
                // goes on to the next entry.
                if (int.TryParse(oneArr[0], out itemId) && int.TryParse(oneArr[1], out itemValue))
                {
                    int id = itemId;
                    int num = itemValue;

                    UtilItemParam param = new UtilItemParam();
                    param.mParent = getItemW_grid.transform;
                    param.mTypeID = id;
                    param.mZipNum = num;
                    // Only spirit equipment gets an InterItem attached, carrying the type id and
                    // purify level 0.
                    if (InterMsg.InterItemDef.IsSpiritEquip(id))
                    {
                        InterMsg.InterItem item = new InterMsg.InterItem();
                        item.mTypeID = id;
                        item.mPurifyLevel = 0;
                        param.mItem = item;
                    }

                    // mParent puts the built item under the win grid; the item view itself is
                    // created by whatever handles BUILDPUBLICITEM.
                    MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, true);
                }
            }

            // The grid is laid out once, after all items have been requested, and then the
            // staggered pop-in starts.
            getItemW_grid.Reposition();
            StartCoroutine(DoAwardScale());
        }
    }

    // 宠物副本 胜利奖品
    private void ShowTongGuanWin_RaisePigCopy()
    {
        BangPaiActivityPanelLogic panelLogic = ModelManager.Instance.Get<BangPaiActivityPanelLogic>();
        GuildRaisePigCopyDB copyDB = panelLogic.GetRaisePigCopyDB(1);
        if(copyDB != null)
        {
            // _passAwards holds quality groups separated by '#', each written 'quality*rewards',
            // with rewards in the same '|' and ';' format as ShowTongGuanWin; for example
            // '1*1001;2#2*1002;3' with pigCopyQuality 2 builds only item 1002 ×3.
            string[] arrPerMeritHuge = copyDB._passAwards.Split('#');
            foreach (string str in arrPerMeritHuge)
            {
                string[] arrPerHugeAward = str.Split('*');
                int isHugeAward;
                if (int.TryParse(arrPerHugeAward[0], out isHugeAward))
                {
                    // Only the first group whose quality equals pigCopyQuality is used, and the
                    // return skips the rest; if no group matches, no rewards are shown and the
                    // pop-in never starts.
                    if(panelLogic.pigCopyQuality == isHugeAward)
                    {
                        string awardstr = arrPerHugeAward[1];
                        string[] awardArr;
                        if (awardstr.Contains("|"))
                        {
                            awardArr = awardstr.Split('|');
                        }
                        else
                        {
                            awardArr = new string[] { awardstr };
                        }

                        for (int i = 0; i < awardArr.Length; i++)
                        {
                            string[] oneArr = awardArr[i].Split(';');
                            int itemId;
                            int itemValue;

                            if (int.TryParse(oneArr[0], out itemId) && int.TryParse(oneArr[1], out itemValue))
                            {
                                int id = itemId;
                                int num = itemValue;

                                UtilItemParam param = new UtilItemParam();
                                param.mParent = getItemW_grid.transform;
                                param.mTypeID = id;
                                param.mZipNum = num;
                                if (InterMsg.InterItemDef.IsSpiritEquip(id))
                                {
                                    InterMsg.InterItem item = new InterMsg.InterItem();
                                    item.mTypeID = id;
                                    item.mPurifyLevel = 0;
                                    param.mItem = item;
                                }

                                MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, true);
                            }
                        }

                        getItemW_grid.Reposition();
                        StartCoroutine(DoAwardScale());
                        return;
                    }
                }
            }
        }
    }

    //获取物品弹出缩放逻辑
    IEnumerator DoAwardScale()
    {
        //初始化缩放值
        for (int i = 0; i < getItemW_grid.transform.childCount; i++)
        {
            // Every child starts at scale 0, so none is visible during the first delay.
            getItemW_grid.transform.GetChild(i).AFSetScaleAll(0);
        }
        yield return WaitForSecondsCache.WaitForSeconds_05;
        
        //播放缩放动画
        for (int i = 0; i < getItemW_grid.transform.childCount; i++)
        {
            // Each child is set to scale 1.5 and tweened down to 1 over 0.2 s; the wait after each
            // tween staggers the pops so they play in child order.
            Transform child = getItemW_grid.transform.GetChild(i);
            Vector3 start = new Vector3(1.5f, 1.5f, 1.5f);
            Vector3 end = new Vector3(1, 1, 1);
            child.localScale = start;
            TweenScale ts = TweenScale.Begin(child.gameObject, 0.2f, end);
            ts.from = start;
            ts.to = end;
            yield return WaitForSecondsCache.WaitForSeconds_015;
        }
    }


    #endregion
    
    
    #region UI

    /// <summary>
    /// The two leave buttons share one close path; the strengthen button only appears in the fail
    /// view.
    /// </summary>
    void AddUIListeners()
    {
        UIEventListener.Get(bianQiangF_go).onClick = BianQiangFClick;
        UIEventListener.Get(leaveF_go).onClick     = LeaveFClick;
        UIEventListener.Get(leaveW_go).onClick     = LeaveWClick;
    }

    #endregion

    #region Mono

    void AddListeners()
    {
    }

    void RemoveListeners()
    {
    }

    /// <summary>
    /// Sets this panel's depth relative to the boss panel first, then hooks up the buttons.
    /// </summary>
    void Start()
    {
        SettingPanelLayer();
        AddUIListeners();
    }

    /// <summary>
    /// Entry point that receives the server result message; all display work happens in
    /// ShowPanelInfo.
    /// </summary>
    public override void Init(object param)
    {
        ShowPanelInfo(param);
    }

    public void ClosePanel()
    {
        //发送离开副本协议
        Global.mInterClient.Fly("any", 0, 0, 1, "",10);
        
        //关闭面板
        UIManager.GetInstance().Close(panelName);
    }

    /// <summary>
    /// 倒计时关闭面板
    /// </summary>
    /// <param name="MoveDownTime"></param>
    /// <returns></returns>
    IEnumerator MoveTimeDown(int MoveDownTime)
    {
        //倒计时文本逻辑
        while (MoveDownTime > 0)
        {
            // Both the win and fail labels are updated on every tick, so whichever view is showing
            // displays the count. For example, a start of 3 shows 3, 2, 1 one second apart and
            // then closes; a start of 0 or less closes at once.
            leaveTimerF_lbl.text = MoveDownTime.ToString();
            leaveTimerW_lbl.text = MoveDownTime.ToString();
            yield return new WaitForSeconds(1);
            MoveDownTime--;
        }
        
        //时间到自动退出
        ClosePanel();
    }

    // 设置UI层级
    private void SettingPanelLayer()
    {
        //面板挂点
        GameObject panelTf = GameObject.Find("MiJingBossPanel");

        // If no object named MiJingBossPanel exists, or it has no UIPanel, this panel's depth is
        // left unchanged; otherwise it is set two below that panel's depth, so a depth of 10
        // becomes 8.
        if (panelTf != null)
        {
            UIPanel panel = panelTf.transform.GetComponent<UIPanel>();

            // Bug过滤
            if (panel != null)
            {
                this.transform.GetComponent<UIPanel>().depth = panel.depth - 2;
            }
        }
    }

    private BangPaiActivityPanelLogic GetPanelLogic()
    {
        // Fetched from ModelManager on first use and reused after that.
        if (this.panelLogic == null)
        {
            this.panelLogic = ModelManager.Instance.Get<BangPaiActivityPanelLogic>();
        }

        return panelLogic;
    }

    // 加载特效
    private void LoadEffect(string effName = "")
    {
        if (string.IsNullOrEmpty(effName))
        {
            return;
        }

        // Effects are cached by name: a name not yet cached is loaded and added once loading
        // finishes, a cached entry that compares equal to null (for a Unity object this includes a
        // destroyed one) is reloaded in place, and a live cached object only has AFHideShow called
        // on it.
        if (!allEffObjs.ContainsKey(effName))
        {
            UIEffectParam param = new UIEffectParam();
            param.effectName = effName;
            param.uiCenterSprite = effectParent_tf.GetComponent<UISprite>();
            param.parentTf = effectParent_tf;

            param.loadDoneAction =
                go =>
                {
                    go.AFHideShow();
                    // The entry is added only inside the load callback, so the name stays out of
                    // the cache until its effect has loaded.
                    allEffObjs.Add(effName, go);
                };


            UIEffectManager.Instance.LoadUIEffect(param, SourceLoderType.EFECT);
        }
        else if (allEffObjs[effName] == null)
        {
            UIEffectParam param = new UIEffectParam();
            param.effectName = effName;
            param.uiCenterSprite = effectParent_tf.GetComponent<UISprite>();
            param.parentTf = effectParent_tf;

            param.loadDoneAction =
                go =>
                {
                    go.AFHideShow();
                    // Assigning through the indexer replaces the null entry instead of adding the
                    // key a second time.
                    allEffObjs[effName] = go;
                };

            UIEffectManager.Instance.LoadUIEffect(param, SourceLoderType.EFECT);
        }
        else
        {
            allEffObjs[effName].AFHideShow();
        }
    }

    #endregion

    #region Click

    public void BianQiangFClick(GameObject go)
    {
        PlaySound();
        SystemOpenUtil.OpenPanel(1295);
    }

    /// <summary>
    /// 离开按钮点击事件（失败）
    /// </summary>
    /// <param name="go"></param>
    public void LeaveFClick(GameObject go)
    {
        PlaySound();
        ClosePanel();
    }

    /// <summary>
    /// 离开按钮点击事件（胜利）
    /// </summary>
    /// <param name="go"></param>
    public void LeaveWClick(GameObject go)
    {
        PlaySound();
        ClosePanel();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion
}
