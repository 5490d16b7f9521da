/*
 * Shows one border-fight task card and routes its buttons back to the owning panel or to the
 * client. Refresh stores the task and the panel, then fills the buttons, the name and description,
 * and the reward grid from the JSON and XML tables. The click handlers and GetStar read the stored
 * task and panel, so Refresh must run before they are used. Effects are cached by name: the first
 * request loads one asynchronously, later requests re-parent and reuse it, and OnDisable hides
 * every cached effect.
 */
using System.Collections.Generic;
using DG.Tweening;
using static GarteRel.StaticData;
using UnityEngine;
using AllaNor;

/// <summary>
/// 边境战火 - 任务界面
/// </summary>
public class BorderFightItemView : AFBaseData
{
    /// <summary>
    /// Parent transform for the refresh effect; LoadEffect does nothing while it is null.
    /// </summary>
    public Transform effect_tf;

    /// <summary>
    /// 按钮A文本
    /// </summary>
    public UILabel buttonA_lbl;

    /// <summary>
    /// 按钮B文本
    /// </summary>
    public UILabel buttonB_lbl;

    /// <summary>
    /// 刷新特效
    /// </summary>
    public GameObject refreshEffect_go;

    /// <summary>
    /// 任务名称
    /// </summary>
    public UILabel taskName_lbl;

    public UILabel content_lbl;
    public UIScrollView reward_sv;
    public UIGrid reward_grid;
    public GameObject close_go;
    public GameObject buttonA_go;
    public GameObject buttonB_go;
    public UILabel finishDia_lbl;
    public UISprite sprite_yuanbao_spr; //元宝图标
    /// <summary>
    /// 边境战火界面
    /// </summary>
    private BorderFightPanelView panelView;

    /// <summary>
    /// 当前的任务
    /// </summary>
    private NpcContentSpace.NpcTask npcTask;

    /// <summary>
    /// Effect cache keyed by effect name. It is filled only in the load callback, so a second
    /// request made before the first load finishes starts another load, and that extra object is
    /// destroyed.
    /// </summary>
    private Dictionary<string, GameObject> allEffectObjs = new Dictionary<string, GameObject>();
    public const string effectName1 = "renwu_shanghuipaohuan_effect";

    #region UI管理

    /// <summary>
    /// 绑定UIlistener事件
    /// </summary>
    private void AddUIListeners()
    {
        // Assigning onClick replaces any earlier handler on these objects instead of adding to it.
        UIEventListener.Get(close_go).onClick = CloseClick;
        UIEventListener.Get(buttonA_go).onClick = ButtonAClick;
        UIEventListener.Get(buttonB_go).onClick = ButtonBClick;
    }

    /// <summary>
    /// 绑定监听事件
    /// </summary>
    private void AddListeners()
    {
    }

    /// <summary>
    /// 取消监听事件
    /// </summary>
    private void RemoveListeners()
    {
    }

    #endregion

    #region 点击方法

    public void CloseClick(GameObject go)
    {
        // Removal is left to the panel, by task id; panelView and npcTask are null until Refresh
        // has run.
        panelView.Delete(npcTask.iTaskid);
    }

    public void ButtonAClick(GameObject go)
    {
        //完成状态下 出现前往按钮
        if (npcTask.iLabelState == 1)
        {
            UIManager.GetInstance().Close("afmenu");
            //出发的时候, 需要传达任务的ID
            Global.mInterClient.TaskClick(npcTask.iTaskid, "");
        }
        else
        {
            Global.mInterClient.LuaMsg("npcbjzg", 101, npcTask.iTaskid.ToString()); //底层打开
        }
    }

    public void ButtonBClick(GameObject go)
    {
        // ShowState shows button B only in state 1, so quick finish is reachable only from that
        // state.
        panelView.QuickFinish(npcTask.iTaskid);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion

    #region 生命周期

    /// <summary>
    /// Listeners are bound before any Refresh, and the handlers read npcTask when clicked, not when
    /// bound.
    /// </summary>
    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    void Start()
    {
        // Row 1 of the public task table holds the money id used for the quick-finish cost icon.
        taskpublicdefDB defDB = JsonDB.Get_taskpublicdefDB(1); //货币图标名称转化,JSON表中只存储了货币ID，具体图标名称需要转化

        if (defDB != null)
        {
            string moneySpriteName = Global.GetMoneyTypeSpriteName(defDB._borderFinishMonyId);
            sprite_yuanbao_spr.spriteName = moneySpriteName;
        }
        else
        {
            // Fallback sprite name for when that row is missing.
            sprite_yuanbao_spr.spriteName = 19009.ToString(); //异常异常 返回默认货币类型
        }
    }

    void OnDisable()
    {
        // Cached effects are only hidden here and stay in the dictionary, so later loads reuse
        // them.
        HideAllEffect();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    #endregion

    #region 其他事务

    /// <summary>
    /// 刷新任务显示
    /// </summary>
    /// <param name="npcTask"></param>
    /// <param name="view"></param>
    public void Refresh(NpcContentSpace.NpcTask npcTask, BorderFightPanelView view)
    {
        this.npcTask = npcTask;
        this.panelView = view;
        //任务状态
        ShowState(npcTask);
        //任务内容
        ShowContent(npcTask);
        //任务奖励
        ShowReward(npcTask);
    }

    public int GetTaskID()
    {
        // Returns -1 when no task has been set yet.
        if (this.npcTask != null)
        {
            return this.npcTask.iTaskid;
        }

        return -1;
    }

    /// <summary>
    /// 刷新一次任务，播放特效
    /// </summary>
    public void PlayRefreshEffect()
    {
        LoadEffect(effectName1, effect_tf, true);
    }

    /// <summary>
    /// 获取当前显示的任务的星级
    /// </summary>
    public int GetStar()
    {
        // Unlike GetTaskID, this has no null check, so it fails if called before Refresh.
        return JsonDB.Get_taskdefDB(this.npcTask.iTaskid)._t_task_star;
    }

    /// <summary>
    /// 状态显示
    /// </summary>
    /// <param name="npcTask"></param>
    private void ShowState(NpcContentSpace.NpcTask npcTask)
    {
        taskdefDB defDB = JsonDB.Get_taskdefDB(npcTask.iTaskid);
        // A state other than 0, 1 or 2 changes nothing, so the labels and layout keep whatever the
        // previous Refresh set.
        switch (npcTask.iLabelState)
        {
            case 0: //接受任务
                buttonA_lbl.text = Global.GetTip("C&B_F_P_V&1");
                // States 0 and 2 share the wide, centred 120x40 button A. State 1 uses a 98x30
                // button moved to x = -60 to make room for button B.
                buttonA_go.GetComponentInChildren<UISprite>().SetDimensions(120,40);
                TransformUtil.SetX(buttonA_go.transform, 0);
                GameObjectExpand.AFHide(buttonB_go);
                break;
            case 1: //完成状态
                buttonA_lbl.text = Global.GetTip("A_go_to");
                TransformUtil.SetX(buttonA_go.transform, -60);
                buttonA_go.GetComponentInChildren<UISprite>().SetDimensions(98,30); //设置按钮大小
                // The quick-finish cost shown is the task's _t_fast_diamon value.
                finishDia_lbl.text = defDB._t_fast_diamon.ToString();
                this.buttonB_lbl.text = Global.GetTip("C&B_F_P_V&2");
                GameObjectExpand.AFShow(buttonB_go);
                break;
            case 2: //战斗中 //返回战场
                buttonA_lbl.text = Global.GetTip("R_B_T_P_2");
                TransformUtil.SetX(buttonA_go.transform, 0);
                buttonA_go.GetComponentInChildren<UISprite>().SetDimensions(120,40); //设置按钮大小
                GameObjectExpand.AFHide(buttonB_go);
                break;
        }
    }

    private string BuildDismonText(int diamon)
    {
        string dismonStr = diamon.ToString();
        // Pads on the right with spaces to at least three characters: 5 becomes "5  ", and 1234 is
        // unchanged.
        while (dismonStr.Length < 3) //3个字符的长度
        {
            dismonStr = dismonStr + " ";
        }

        return dismonStr;
    }

    /// <summary>
    /// 任务内容
    /// </summary>
    /// <param name="npcTask"></param>
    private void ShowContent(NpcContentSpace.NpcTask npcTask)
    {
        taskdefDB defDB = JsonDB.Get_taskdefDB(npcTask.iTaskid);

        this.taskName_lbl.text = defDB._t_task_name;
        taskName_lbl.color = ColorFormatHelper.GetRBGColorByQuality(defDB._t_task_star);
        // The label is set to an empty string when the XML map lacks the task, so text from a
        // previously shown task does not remain.
        if (XmlDataParse.mInstance.mTaskMap.ContainsKey(npcTask.iTaskid))
            this.content_lbl.text = "[5F3506]" +
                                    XmlDataParse.mInstance.mTaskMap[npcTask.iTaskid].GetDespFromSecondLine();
        else
            this.content_lbl.text = "";
    }

    /// <summary>
    /// 任务完成奖励显示
    /// </summary>
    /// <param name="npcTask"></param>
    private void ShowReward(NpcContentSpace.NpcTask npcTask)
    {
        // The old reward items are destroyed first so that a repeated Refresh does not stack new
        // items on top of them.
        NGUITools.DestroyChildren(this.reward_grid.transform); //清掉所有奖励
        //任务完成奖励
        List<CommonAwardInfo> awards = Global.ParseAwardMsg(JsonDB.Get_taskrateDB(JsonDB.Get_taskdefDB(npcTask.iTaskid)._t_task_star)._t_award_real_front); //真实数据
        //奖励控件
        for (int i = 0; i < awards.Count; i++)
        {
            // Rewards come from the rate row of the task's star level, not from the task itself,
            // so tasks with the same star show the same rewards.
            CreateRewardItem(awards[i].typeId, awards[i].num);
        }

        // Lays out the grid's current children after the item requests have been sent.
        this.reward_grid.Reposition(); //重置
    }

    /// <summary>
    /// 创建奖励item
    /// </summary>
    /// <param name="typeID"></param>
    /// <param name="number"></param>
    private void CreateRewardItem(int typeID, int number)
    {
        UtilItemParam param = new UtilItemParam();
        param.mParent = this.reward_grid.transform;
        param.mLocalPos = Vector3.zero;
        param.mTypeID = typeID;
        param.mZipNum = number;
        param.ShowTag = false;
        // The item is built by whoever handles this message; this class keeps no reference to it
        // and relies on DestroyChildren for cleanup.
        MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, true);
    }

    /// <summary>
    /// 加载UI特效(如果有则赋值，没有则加载)
    /// </summary>
    /// <param name="effectName"></param>
    /// <param name="effTran"></param>
    /// <param name="resetIs"></param>
    private void LoadEffect(string effectName = "", Transform effTran = null, bool resetIs = false)
    {
        // A null parent makes the whole call a no-op. The default arguments therefore do nothing
        // unless a transform is given.
        if (effTran != null)
        {
            if (allEffectObjs.ContainsKey(effectName))
            {
                // Passing false keeps the local values rather than the world pose; the local
                // position is then zeroed, so the effect sits on the new parent's origin.
                allEffectObjs[effectName].transform.SetParent(effTran, false);
                allEffectObjs[effectName].transform.localPosition = Vector3.zero;
                if (resetIs == true && allEffectObjs[effectName].transform.childCount > 0)
                {
                    allEffectObjs[effectName].transform.GetChild(0).localPosition = Vector3.zero; //重置位置
                }

                GameObjectExpand.AFHideShow(allEffectObjs[effectName]);
            }
            else
            {
                UIEffectParam param = new UIEffectParam();
                param.effectName = effectName;
                param.uiCenterSprite = effTran.transform.GetComponent<UISprite>();
                param.parentTf = effTran;
                param.loadDoneAction = (go) =>
                {
                    // Checked again here because another load of the same name may have finished
                    // first; the later copy is destroyed so the cache keeps one object per name.
                    if (!allEffectObjs.ContainsKey(effectName))
                    {
                        allEffectObjs.Add(effectName, go);

                        if (resetIs == true && allEffectObjs[effectName].transform.childCount > 0)
                        {
                            allEffectObjs[effectName].transform.GetChild(0).localPosition = Vector3.zero; //重置位置
                        }
                    }
                    else
                    {
                        GameObject.Destroy(go);
                    }
                };
                UIEffectManager.Instance.LoadUIEffect(param, SourceLoderType.EFECT);
            }
        }
    }

    /// <summary>
    /// 隐藏所有特效
    /// </summary>
    private void HideAllEffect()
    {
        // The values are copied into a list first, so the loop runs over a snapshot instead of the
        // live dictionary collection.
        List<GameObject> values = new List<GameObject>(this.allEffectObjs.Values);
        for (int i = 0; i < values.Count; ++i)
        {
            GameObjectExpand.AFHide(values[i]);
        }
    }

    #endregion
}
