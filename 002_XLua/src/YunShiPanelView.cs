/*
 * Runs a panel of six qiyun items. When the panel is created, it either highlights the item stored
 * in the character's qiyun value or runs a timed progress bar that ends with a "TaskQyzz" Lua
 * message. The buttons send further "TaskQyzz" requests, either directly or through that bar. A
 * task-change message (id 177) for a QYZZ task supplies the target index in mParam_2; SetTime
 * turns it into a time budget, and the StartDrawAni coroutine steps a highlight across the items
 * until the budget runs out. The animation then stores the result in the character's qiyun,
 * broadcasts it under UPDATE_QIYUN_DATA and shows a tip. The isCanClickChangeBtn flag keeps the
 * buttons locked from a request until that tip appears.
 */
using UnityEngine;
using AllaNor;
using System.Collections.Generic;
using System.Collections;
using System;
using InterMsg;

public class YunShiPanelView : CustomBehavior
{
    /// <summary>
    /// Set to whichever instance was enabled last; it is never cleared here.
    /// </summary>
    public static YunShiPanelView mYunShiPanel;
    /// <summary>
    /// Message key under which the resulting qiyun level is broadcast, on close or after a draw.
    /// </summary>
    public static string UPDATE_QIYUN_DATA = "YunShiPanel_data";
    /// <summary>
    /// Static, so it survives panel instances; CompleteTaskClick submits this id.
    /// </summary>
    public static int taskId = 0;

    #region 属性面板
    //进度条父节点
    public GameObject jindu_go;
    #endregion //属性面板

    //气运图标列表
    public List<YunShiItemView> yunshiItem_list = new List<YunShiItemView>();
    /// <summary>
    /// The current level item. Draws never go below its ItemIndex, and the cycling highlight wraps
    /// back to it.
    /// </summary>
    public YunShiItemView curSelectItem;
    public UIGrid btn_grid;

    //气运按钮预设
    public GameObject yunshiItem_pre;
    //一键刷红
    public GameObject oneKeyRedYunShi_go;

    //一键刷红消耗信息(简易消耗信息)
    public GameObject oneKeyCost_go;
    public UILabel oneKeyCost_lbl;
    public UISprite costMoney_spr;
    public UITexture costMoney_tex;

    public InterTask interTask;
    /// <summary>
    /// Becomes true once the character has qiyun above zero and is never reset in this class.
    /// </summary>
    private bool isClickChangeBtn = false;
    /// <summary>
    /// Gate shared by both change buttons. It is cleared when a request starts and set again only
    /// in ChangeYunShiTxt.
    /// </summary>
    private bool isCanClickChangeBtn = true;

    //关闭按钮
    public GameObject guanBi_go;

    //进度条
    public UISprite proBg_spr;

    public UISprite proValue_spr;
    public GameObject changeYunShi_go;
    /// <summary>
    /// Marks that the pending result came from the one-key button, so a top result of 6 closes the
    /// panel at once.
    /// </summary>
    private bool clickIsOneKeyRed = false;
    // 完成任务
    public GameObject completeTask_go;

    //坐骑界面使用的 气运滚动上下区域
    public UIScrollView yunShiItem_sv;

    //气运装载UIGrid
    public UIGrid itemGrid_grid;

    /// <summary>
    /// Animation budgets in seconds, filled by SetTime and used up by StartDrawAni.
    /// </summary>
    public float rangeTime = 0;
    public float speedTime = 0;
    /// <summary>
    /// 1-based target item of the current draw, taken from the task's mParam_2.
    /// </summary>
    private int rewardIndex = 0;
    /// <summary>
    /// True from CreatItem until StopLoading; a death message only closes the panel while it is
    /// set.
    /// </summary>
    public bool mShowLoading = false;
    /// <summary>
    /// Click handlers and the cost display are set up once here. Message listeners are tied to
    /// enable and disable instead.
    /// </summary>
    private void Awake()
    {
        AddUIListeners();
        ShowOneKeyRedInfo();
    }

    /// <summary>
    /// Listeners are active only while the panel is enabled.
    /// </summary>
    void OnEnable()
    {
        mYunShiPanel = this;
        AddListeners();
    }

    void OnDisable()
    {
        RemoveListeners();
    }

    /// <summary>
    /// The progress bar fills over loadTime units, and valueTime keeps the progress between runs.
    /// </summary>
    public float loadTime = 5;
    public float valueTime = 0;
    /// <summary>
    /// Handle of the current LoadProTime run, so StartLoad can stop it before starting another.
    /// </summary>
    Coroutine temp;

    public override void Init(object param)
    {
        CreatItem();
    }

    /// <summary>
    /// 添加监听
    /// </summary>
    void AddUIListeners()
    {
        UIEventListener.Get(guanBi_go).onClick = GuanBiClick;
        UIEventListener.Get(oneKeyRedYunShi_go).onClick = OneKeyRedYunShiClick;
        UIEventListener.Get(changeYunShi_go).onClick = ChangeYunShiClick;
        UIEventListener.Get(completeTask_go).onClick = CompleteTaskClick;
    }

    void AddListeners()
    {
        MsgDispatch.AddListener(LocalMsgType.DIE, OnMainCharacterHpChange);
        MsgDispatch.AddListener(177, OnTaskChange);
    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener(LocalMsgType.DIE, OnMainCharacterHpChange);
        MsgDispatch.RemoveListener(177, OnTaskChange);
    }

    /// <summary>
    /// 任务状态发生改变时执行
    /// </summary>
    public void OnTaskChange(object param)
    {
        // Throws if the payload is not an InterTask; a null payload is ignored.
        interTask = (InterTask)param;
        if (null == interTask)
        {
            return;
        }

        // Recorded for any non-null task, even one that is not QYZZ.
        taskId = interTask.mTaskID;
        if (InterTask.IsQYZZ(taskId))
        {
            if (Global.mInterClient.mMainCharacter.qiyun > 0)
            {
                isClickChangeBtn = true;
            }



            if (isClickChangeBtn)
            {
                // Both branches start the same animation. The else branch also locks the buttons,
                // which covers a draw that was not started by a click.
                rewardIndex = interTask.mParam_2;
                SetTime(rewardIndex);
                StartCoroutine("StartDrawAni");
            }
            else
            {
                rewardIndex = interTask.mParam_2;
                SetTime(rewardIndex);
                StartCoroutine("StartDrawAni");
                isCanClickChangeBtn = false;
            }
            // The character's value is updated here, before the animation finishes; StartDrawAni
            // writes it again at the end.
            Global.mInterClient.mMainCharacter.qiyun = rewardIndex;
            // After a one-key request that reaches the top level (6 or more), the result is
            // broadcast and the panel closes without waiting for the animation.
            if (clickIsOneKeyRed && Global.mInterClient.mMainCharacter.qiyun >= 6)
            {
                MsgDispatch.SendMsg(UPDATE_QIYUN_DATA, Global.mInterClient.mMainCharacter.qiyun);
                UIManager.GetInstance().Close("yunshipanel");
            }
            clickIsOneKeyRed = false;
        }
    }
    /// <summary>
    /// 创建气运图标
    /// </summary>
    public void CreatItem()
    {
        // Items that already exist are re-initialised, and the rest up to six are created from the
        // prefab. Each gets a 1-based index, so slot i has index i+1.
        var tempItemLst = yunshiItem_list.Count;

        for (int i = 0; i < 6; i++)
        {

            if (i < tempItemLst)
            {
                yunshiItem_list[i].Init(i + 1);
            }
            else
            {
                var temp = Global.AddWidget<YunShiItemView>(itemGrid_grid.transform, yunshiItem_pre);
                temp.Init(i + 1);
                yunshiItem_list.Add(temp);
            }
        }

        itemGrid_grid.repositionNow = true;
        itemGrid_grid.Reposition();

        GameObjectExpand.AFHide(jindu_go);
        // Assumes qiyun is between 1 and 6, because it indexes the list at qiyun-1.
        if (Global.mInterClient.mMainCharacter.qiyun != 0)//有气运信息
        {
            curSelectItem = yunshiItem_list[Global.mInterClient.mMainCharacter.qiyun - 1];
            ShowSelect(curSelectItem.ItemIndex - 1);
        }
        else
        {
            // With no level yet, the buttons are locked and the loading bar starts. SetTime also
            // points curSelectItem at the first item, so both paths leave it non-null.
            isCanClickChangeBtn = false;
            SetTime(rewardIndex);
            GameObjectExpand.AFShow(jindu_go);
            StartLoad();
        }
        mShowLoading = true;
    }

    public void ShowSelect(int _count)
    {
        // Exactly one of the six items is highlighted; an index outside 0 to 5 clears them all.
        for (int i = 0; i < 6; i++)
        {
            yunshiItem_list[i].IsShowSelect(i == _count);
        }
    }

    public void SetTime(int _index)
    {
        if (null == curSelectItem)
        {
            curSelectItem = yunshiItem_list[0];
        }
        // With n = Count - ItemIndex + 1, the fast part is 0.3n - 0.1 and the slow part speedTime.
        // Example: 6 items, current 2, target 5, so n = 5. rangeTime = 1.4, speedTime = 1.5 + 0.9
        // = 2.4, total 3.8. When n is 3 or less, the n term is doubled to lengthen the slow part.
        rangeTime = (yunshiItem_list.Count - curSelectItem.ItemIndex + 1) * 0.1f * 3;
        rangeTime -= 0.1f;
        if (yunshiItem_list.Count - curSelectItem.ItemIndex + 1 > 3)
        {
            speedTime = (yunshiItem_list.Count - curSelectItem.ItemIndex + 1) * 0.3f + (_index - curSelectItem.ItemIndex) * 0.3f;
            rangeTime += speedTime;
        }
        else
        {
            speedTime = (yunshiItem_list.Count - curSelectItem.ItemIndex + 1) * 0.3f * 2 + (_index - curSelectItem.ItemIndex) * 0.3f;
            rangeTime += speedTime;
        }
    }

    /// <summary>
    /// 进度条时间
    /// </summary>
    /// <returns>The time.</returns>
    System.Collections.IEnumerator LoadProTime()
    {
        proValue_spr.fillAmount = 0;
        GameObjectExpand.AFShow(jindu_go);
        // Each step adds 0.03 and waits 0.02 s. With loadTime 5 that is about 167 steps, so the
        // bar takes at least about 3.3 s.
        while (valueTime < loadTime)
        {
            proValue_spr.fillAmount = valueTime / loadTime;
            valueTime = valueTime + 0.03f;
            yield return new WaitForSeconds(0.02f);
        }
        GameObjectExpand.AFHide(jindu_go);
        // Reset only after a full run. A run stopped early keeps its valueTime, so the next run
        // starts the bar from there.
        valueTime = 0;
        // Code 200 is sent when the character has no qiyun yet, otherwise code 100.
        if (Global.mInterClient.mMainCharacter.qiyun <= 0)
        {
            Global.SendLuaMsg<string>("TaskQyzz", 200, "");
        }
        else
        {
            Global.SendLuaMsg<string>("TaskQyzz", 100, "");
        }
    }

    /// <summary>
    /// 获得下标
    /// </summary>
    /// <returns>The reward index.</returns>
    public int GetRewardIndex()
    {
        // Range(1, 101) gives 1 to 100. The bands give level 1 30%, level 2 30%, level 3 20%,
        // level 4 10%, level 5 5% and level 6 5%.
        var temp = UnityEngine.Random.Range(1, 101);
        var rewardIndex = 0;
        if (temp >= 1 && temp <= 30)
        {
            rewardIndex = 1;
        }
        else if (temp >= 31 && temp <= 60)
        {
            rewardIndex = 2;
        }
        else if (temp >= 61 && temp <= 80)
        {
            rewardIndex = 3;
        }
        else if (temp >= 81 && temp <= 90)
        {
            rewardIndex = 4;
        }
        else if (temp >= 91 && temp <= 95)
        {
            rewardIndex = 5;
        }
        else if (temp >= 96 && temp <= 100)
        {
            rewardIndex = 6;
        }
        // Example: a roll of 72 gives 3, but with the current item at index 4 the result becomes
        // 4.
        if (null != curSelectItem)//选择有最低保障
        {
            if (rewardIndex <= curSelectItem.ItemIndex)
            {
                rewardIndex = curSelectItem.ItemIndex;
            }
        }
        return rewardIndex;
    }

    /// <summary>
    /// 开始随机
    /// </summary>
    /// <returns>The draw time.</returns>
    IEnumerator StartDrawAni()
    {
        int tempIndex = 0;
        if (null != curSelectItem)
        {
            tempIndex = curSelectItem.ItemIndex - 1;
            ShowSelect(tempIndex);
        }
        // Fast steps of 0.1 s run while the budget is above speedTime, then slow steps of 0.3 s.
        // In the SetTime example that is 14 fast steps and then about 8 slow ones, depending on
        // float rounding.
        while (rangeTime > 0)
        {
            if (rangeTime > speedTime + 0.001f)
            {
                rangeTime = rangeTime - 0.1f;
                tempIndex++;
                // Wraps to the current item, not to slot 0, so only levels at or above it light
                // up.
                if (tempIndex >= 6)
                {
                    tempIndex = curSelectItem.ItemIndex - 1;
                }
                ShowSelect(tempIndex);
                yield return new WaitForSeconds(0.1f);
            }
            else if (rangeTime <= speedTime + 0.001f)
            {
                rangeTime = rangeTime - 0.3f;
                tempIndex++;
                if (tempIndex >= 6)
                {
                    tempIndex = curSelectItem.ItemIndex - 1;
                }
                ShowSelect(tempIndex);
                yield return new WaitForSeconds(0.3f);
            }
        }
        // The final highlight is set straight to the target, wherever the cycling stopped.
        ShowSelect(rewardIndex - 1);

        curSelectItem = yunshiItem_list[rewardIndex - 1];
        MsgDispatch.SendMsg(UPDATE_QIYUN_DATA, curSelectItem.ItemIndex);
        Global.mInterClient.mMainCharacter.qiyun = curSelectItem.ItemIndex;
        ChangeYunShiTxt(rewardIndex);
    }

    /// <summary>
    /// 刷新气运的提示
    /// </summary>
    public void ChangeYunShiTxt(int _index)
    {
        var curYunShiName = Global.GetTip("S_DH_29");
        // Levels 2 to 6 get an NGUI colour prefix before their name. Level 1 and any other value
        // use the plain S_DH_29 text.
        switch (_index)
        {
            case 1:
                curYunShiName = Global.GetTip("S_DH_29");
                break;
            case 2:
                curYunShiName = "[45bc55]" + Global.GetTip("S_DH_25");
                break;
            case 3:
                curYunShiName = "[448cbd]" + Global.GetTip("S_DH_26");
                break;
            case 4:
                curYunShiName = "[6c44bd]" + Global.GetTip("S_DH_14");
                break;
            case 5:
                curYunShiName = "[bd7e44]" + Global.GetTip("S_DH_22");
                break;
            case 6:
                curYunShiName = "[bd4458]" + Global.GetTip("S_DH_28");
                break;
            default:
                break;
        }
        UIManager.GetInstance().Open("getjimaoorqiyuntips", Global.GetTip("H_Q_Q_Y", curYunShiName));
        // This is the only place that unlocks the change buttons after a request.
        isCanClickChangeBtn = true;
    }

    /// <summary>
    /// 开始加载
    /// </summary>
    public void StartLoad()
    {
        if (temp != null)
        {
            StopCoroutine(temp);
        }
        temp = StartCoroutine("LoadProTime");
    }

    public void StopLoading()
    {
        mShowLoading = false;
        // Both coroutines were started by name, so stopping them by name works. The panel then
        // closes and broadcasts the current qiyun.
        StopCoroutine("LoadProTime");
        //随机结束
        StopCoroutine("StartDrawAni");
        GuanBiClick(null);
    }

    void OnMainCharacterHpChange(object param)
    {
        // The payload must be a bool. Only true triggers the stop, and only while loading is
        // flagged.
        if ((bool)param)
        {
            if (mShowLoading)
            {
                StopLoading();
            }
        }
    }

    /// <summary>
    /// 是否显示一键刷红信息
    /// </summary>
    void ShowOneKeyRedInfo(bool showState = true)
    {
        oneKeyRedYunShi_go.SetActive(showState);
        // Asks the button grid to lay itself out again after visibility changes.
        btn_grid.repositionNow = true;
        oneKeyCost_go.SetActive(showState);
        OneKeyCostInfo();
    }

    /// <summary>
    /// 一键刷红提示
    /// </summary>
    void OneKeyCostInfo()
    {
        taskpublicdefDB tpdDB = JsonDB.Get_taskpublicdefDB(1);
        // The cost string is expected as "icon;amount". Without a ';' the label and icon are left
        // unchanged.
        if (tpdDB != null && !string.IsNullOrEmpty(tpdDB._taskQyzzFlashRedCost) && (tpdDB._taskQyzzFlashRedCost.Contains(";")))
        {
            var strArr = tpdDB._taskQyzzFlashRedCost.Split(';');
            oneKeyCost_lbl.text = strArr[1];
            ShowOneCostIconInfo(strArr[0]);
        }
    }

    /// <summary>
    /// 显示一键刷红Icon消耗
    /// </summary>
    /// <param name="iconStr"></param>
    void ShowOneCostIconInfo(string iconStr = "")
    {
        // A name found in the sprite's atlas is shown as a sprite; any other name is loaded as a
        // texture from the goods icon path, and the unused widget is hidden.
        if (costMoney_spr.atlas != null && costMoney_spr.atlas.GetSprite(iconStr) != null)
        {
            costMoney_spr.spriteName = iconStr;
            GameObjectExpand.AFShow(costMoney_spr.gameObject);
            if (costMoney_tex != null)
            {
                GameObjectExpand.AFHide(costMoney_tex.gameObject);
            }
        }
        else
        {
            var param = new UITextureParam(costMoney_tex.gameObject);
            param.texturePath = AssetsManager.data_GoodIconPath + iconStr;
            param.texture = costMoney_tex;
            UITextureManager.Instance.LoadTexture(param, true);
            GameObjectExpand.AFShow(costMoney_tex.gameObject);

            costMoney_spr.spriteName = "";
            GameObjectExpand.AFHide(costMoney_spr.gameObject);
        }

    }

    /// <summary>
    /// 一键刷红按键事件
    /// </summary>
    /// <param name="go"></param>
    public void OneKeyRedYunShiClick(GameObject go)
    {
        PlaySound();

        if (isCanClickChangeBtn)
        {
            //curSelectItem.ItemIndex 这个值大于list的个数 则次数是满的
            if (curSelectItem.ItemIndex >= yunshiItem_list.Count)
            {
                Global.Alert(Global.GetTip("H_Q_Q_Y_1"));
                return;
            }
            // The flag makes OnTaskChange close the panel when the result reaches level 6.
            clickIsOneKeyRed = true;
            isCanClickChangeBtn = false;
            LoggerHelper.Debug("气运之争==一键刷红");
            // Code 300 is sent directly, with no loading bar. The result arrives through
            // OnTaskChange.
            Global.SendLuaMsg<string>("TaskQyzz", 300, "");
        }
        else
        {
            Global.Alert(Global.GetTip("ChangeQiYunOrJiMao"));
        }
    }
    /// <summary>
    /// 关闭按钮
    /// </summary>
    /// <param name="go"></param>
    public void GuanBiClick(GameObject go)
    {
        MsgDispatch.SendMsg(UPDATE_QIYUN_DATA, Global.mInterClient.mMainCharacter.qiyun);
        UIManager.GetInstance().Close("yunshipanel");
    }
    /// <summary>
    /// 刷气运按钮
    /// </summary>
    /// <param name="go"></param>
    public void ChangeYunShiClick(GameObject go)
    {
        if (isCanClickChangeBtn)
        {
            //curSelectItem.ItemIndex 这个值大于list的个数 则次数是满的
            if (curSelectItem.ItemIndex >= yunshiItem_list.Count)
            {
                Global.Alert(Global.GetTip("H_Q_Q_Y_1"));
                return;
            }
            // The request is sent only when the loading bar finishes.
            StartLoad();
            isCanClickChangeBtn = false;
            clickIsOneKeyRed = false;
        }
        else
        {
            Global.Alert(Global.GetTip("ChangeQiYunOrJiMao"));
        }
    }

    public void CompleteTaskClick(GameObject go)
    {
        if (curSelectItem == null)
        {
            Global.Alert(Global.GetTip("H_Q_Q_Y_2"));
            return;
        }

        // Needs a drawn level above zero. It submits the static taskId from the last task-change
        // message.
        if (curSelectItem != null && Global.mInterClient.mMainCharacter.qiyun > 0)
        {
            Global.mInterClient.TaskClick(taskId, "");
            return;
        }

        Global.Alert(Global.GetTip("H_Q_Q_Y_2"));
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
