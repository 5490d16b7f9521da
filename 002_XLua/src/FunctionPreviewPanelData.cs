/*
 * Builds a scrollable list of preview items, one per entry in the level_notice table, and asks the
 * panel logic for the server's award state of every entry. When the state list arrives on
 * REFRESH_FUNCTION_PREVIEW_PANEL, the panel merges it into a per-key cache and passes each state
 * to its item. It picks the first claimable item (state 1) for selection, and chooses a target for
 * the scroll bar. The panel registers four message listeners in Awake and removes them in
 * OnDestroy, and clicks on items switch which item is highlighted.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Misc;
using LitJson;
using LogicLibrary;
using AllaNor;
/// <summary>
/// 功能预告面板
/// </summary>
public class FunctionPreviewPanelData : CustomBehavior
{
    #region Inspector

    /// <summary>
    /// Parent for the background effect; its UISprite, if any, is handed to the effect loader as
    /// the centre sprite.
    /// </summary>
    public Transform bgEffect_tf;

    public GameObject get_go;
    public GameObject close_go;

    public UITexture title_tex;
    public UITexture bg_tex;

    /// <summary>
    /// Instantiated once per level_notice entry under item_grid.
    /// </summary>
    public GameObject functionPreviewItem_pref;

    public UIButton close_btn;

    public UIScrollView item_sv;
    public UIGrid item_grid;
    public UIScrollBar item_sbar;

    #endregion

    #region Data

    /// <summary>
    /// Item currently highlighted; null until the first item-click message, and GetBtnOnClick
    /// returns early while it is null.
    /// </summary>
    private FunctionPreviewItemData currentFuncItemData;
    /// <summary>
    /// Config key to item widget, filled in InitFuncItems; OnRefreshItems ignores server data while
    /// this is empty.
    /// </summary>
    private Dictionary<int, FunctionPreviewItemData> funcItemDict = new Dictionary<int, FunctionPreviewItemData>();

    /// <summary>
    /// Latest server state per config id; entries are overwritten on each refresh, never removed.
    /// </summary>
    private Dictionary<int, SystemOpenAwardState> configKey_states_pairs = new Dictionary<int, SystemOpenAwardState>();

    private int locateIndex;

    /// <summary>
    /// -1 means no claimable key found yet; once set it is not reset here, so later refreshes do
    /// not pick a new claimable item.
    /// </summary>
    private int CanGetIndex = -1;//服务器判断当前可领取的下标

    private FunctionPreviewItemData selectItemData; //默认展示的下标

    /// <summary>
    /// Makes the refresh-driven scroll positioning run only once per panel instance.
    /// </summary>
    private bool scrollBarInitIs;
    private float scrollBarTargetPos;
    private bool startIsMove = false;
    private bool addIs = false;
    /// <summary>
    /// Step used both by the scroll animation and by the left/right buttons, so 100 steps cross the
    /// whole 0 to 1 range.
    /// </summary>
    private float scrollBarOffset = 0.01f;
    /// <summary>
    /// Item the scroll bar is aimed at; falls back to the first enumerated item when no server
    /// state selects one.
    /// </summary>
    private FunctionPreviewItemData selectItemDataInit;

    #endregion

    #region Refrence

    public const string panelName = "functionpreviewpanel";

    public const string GetBtnState = "GetBtnState";//底部按钮状态

    public const string ReceiveFunPreAwardState = "REFRESH_FUNCTION_PREVIEW_PANEL";//接受领取信息 (所有节点的状态)

    public const string ReceiveFunPreItemConState = "ReceiveFunPreItemConState";//刷新前端
    //背景特效
    public const string bgEffectName = "gongneng_yugao_effect";

    //panel 逻辑层
    LogicLibrary.FunctionPreviewPanelLogic panelLogic;

    //加载过的特效s 
    Dictionary<string, GameObject> allEffectObjs = new Dictionary<string, GameObject>();

    #endregion

    #region Mono

    void Awake()
    {
        // Registered in Awake, before Start sends request 105, so the reply always has a listener.
        MsgDispatch.AddListener("PetSystemLogic_CLICK_INFO_ITEM", OnItemSelect);
        MsgDispatch.AddListener(ReceiveFunPreAwardState, OnRefreshItems);
        MsgDispatch.AddListener(GetBtnState, SettingGetBtnState);
        MsgDispatch.AddListener(ReceiveFunPreItemConState, RefreshItemConditionState);
    }

    void Start()
    {
        LoadTexture();
        // InitFuncItems compares entries against locateIndex, so Init has to run before Start for
        // the locate match to find anything.
        InitFuncItems();

        LoadEffect(bgEffectName, bgEffect_tf);
        UIEventListener.Get(get_go).onClick = GetClick;
    }
    void Update()
    {

    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener("PetSystemLogic_CLICK_INFO_ITEM", OnItemSelect);
        MsgDispatch.RemoveListener(ReceiveFunPreAwardState, OnRefreshItems);
        MsgDispatch.RemoveListener(GetBtnState, SettingGetBtnState);
        MsgDispatch.RemoveListener(ReceiveFunPreItemConState, RefreshItemConditionState);
    }


    //接收服务器消息重新刷新列表
    private void OnRefreshItems(object obj)
    {
        if (funcItemDict.Count > 0)
        {
            //1.服务器返回数据解析
            var serverData = (List<SystemOpenAwardState>)obj;
            for (int index = 0; index < serverData.Count; index++)
            {
                if (!configKey_states_pairs.ContainsKey(serverData[index].id))
                {
                    configKey_states_pairs.Add(serverData[index].id, serverData[index]); 
                }
                else
                {
                    configKey_states_pairs[serverData[index].id] = serverData[index];    
                }
            }
            //2.刷新界面
            bool isSelect = false;
            // Remembers the first item enumerated as the scroll target fallback.
            FunctionPreviewItemData temp = null;
            foreach (var curFunItem in funcItemDict)
            {
                if (temp == null)
                {
                    temp = curFunItem.Value;
                }
                SystemOpenAwardState serverState;
                if (configKey_states_pairs.TryGetValue(curFunItem.Key, out serverState))
                {
                    // Until a state-1 item is seen in this pass, every state-2 item overwrites the
                    // scroll target. For states 2,2,1 the target moves to item 2, then item 3
                    // replaces it. For states 2,0,2 it ends on item 3.
                    if (serverState.state == 2 && !isSelect)
                    {
                        selectItemDataInit = curFunItem.Value;
                    }

                    // Only the first state-1 item, and only while CanGetIndex is still -1, becomes
                    // claimable, selected and the scroll target.
                    if (serverState.state == 1 && CanGetIndex < 0)
                    {
                        CanGetIndex = curFunItem.Key;
                        selectItemData = curFunItem.Value;
                        isSelect = true;
                        selectItemDataInit = curFunItem.Value;
                    }
                    curFunItem.Value.SetServerInfo(serverState);
                }
                else
                {
                    // An item with no server state is logged and keeps whatever server info it
                    // had.
                    LoggerHelper.Error("前后端level_notice表配置不同，前端表缺少Key为：" + curFunItem.Key + "的配置!");
                }
            }
            if (selectItemData != null)
            {
                // Fires the item's own click handling. selectItemData may also have been set by
                // the locateIndex match in InitFuncItems.
                selectItemData.BgClick();
            }
            if (!scrollBarInitIs)
            {
                scrollBarInitIs = true;
                if (null == selectItemDataInit)
                {
                    selectItemDataInit = temp;
                }
                StartCoroutine(InitScrollBarValue());
            }
        }
    }


    private void RefreshItemConditionState(object param = null)
    {

    }

    /// <summary>
    /// 加载图片
    /// </summary>
    private void LoadTexture()
    {

    }

    /// <summary>
    /// 系统入口传值  例如 --(打开系统可定位到对应索引的系统)  
    /// </summary>
    /// <param name="param"></param>
    public override void Init(object param)
    {
        // Expects a boxed int; it is matched against each entry's _open_level.
        locateIndex = (int)param;
    }


    /// <summary>
    /// 初始化列表 -- 按索引排序
    /// </summary>
    void InitFuncItems()
    {
        //1.获取总数据、计算长度

        foreach (KeyValuePair<int, level_noticeDB> funcData in JsonDB.level_noticeDBDict)
        {
            FunctionPreviewItemData item = Global.AddWidget<FunctionPreviewItemData>(item_grid.transform, functionPreviewItem_pref);
            item.SetData(funcData.Value, funcData.Key, item_sv);

            funcItemDict.Add(funcData.Key, item);

            // The last entry whose open level equals locateIndex wins.
            if (funcData.Value._open_level == locateIndex)
            {
                selectItemData = item;
            }
        }
        //4.向服务器发送刷新请求
        item_grid.Reposition();//强制刷新

        // On this first run selectItemDataInit is normally still null, so the bar starts at 0
        // until the server reply repositions it.
        StartCoroutine(InitScrollBarValue());
        // Reply comes back through ReceiveFunPreAwardState and is handled by OnRefreshItems.
        GetFunctionPreviewProxy().SendMsg(105);
    }

    /// <summary>
    /// 节点
    /// </summary>
    /// <param name="param"></param>
    void OnItemSelect(object param)
    {
        //1.OnItemSelect
        var clickItem = param as FunctionPreviewItemData;

        // Ignores payloads that are not items and re-clicks on the current item, so the highlight
        // is not toggled off and back on.
        if (null == clickItem || clickItem == currentFuncItemData)
            return;

        var preSelected = currentFuncItemData;
        currentFuncItemData = clickItem;


        if (null != preSelected)
        {
            preSelected.SetSelectStatus(false);
        }
        currentFuncItemData.SetSelectStatus(true);
    }

    void SettingGetBtnState(object param = null)
    {

    }

    private void GetBtnOnClick()
    {
        if (null == currentFuncItemData)
            return;
    }

    #region 位置初始化(goback逻輯只判断事件是否满足条件 并不做正常的位置刷新 所以先这样写)

    //参考数据加载 根据条件过滤重新计算出控制SCROLLBAR VALUED 的算法结果
    private IEnumerator InitScrollBarValue()
    {
        // Waits one frame so the grid layout has settled before the item position is converted to
        // a scroll value.
        yield return null;
        float scollValue = 0;
        if (selectItemDataInit != null)
        {
            // The result is clamped to 0..1, e.g. 1.2 becomes 1 and -0.3 becomes 0; with no target
            // the bar goes to 0.
            scollValue = Global.GetScrollBarValue(item_grid, item_sv, selectItemDataInit.transform);
            if (scollValue <= 0)
            {
                scollValue = 0;
            }
            if (scollValue >= 1)
            {
                scollValue = 1;
            }
        }
        item_sbar.value = scollValue;
    }
    /// <summary>
    /// Uses the same clamped calculation, but it stores the value as an animation target instead of
    /// jumping to it.
    /// </summary>
    private void SettingScrollBarInitValue()
    {
        float scollValue = 0;
        if (selectItemDataInit != null)
        {
            scollValue = Global.GetScrollBarValue(item_grid, item_sv, selectItemDataInit.transform);
            if (scollValue <= 0)
            {
                scollValue = 0;
            }
            if (scollValue >= 1)
            {
                scollValue = 1;
            }
        }
        scrollBarTargetPos = scollValue;
        startIsMove = true;

        LoggerHelper.Debug("功能预告页面==ScollValue==" + scollValue);
    }
    //如果第一次刷新完毕  --> 移动到对应位置
    private void ScrollBarMoveAnim()
    {
        // Moves 0.01 per call toward the target, in the direction chosen by addIs, and snaps once
        // it passes the target. From 0.30 toward 0.335 it goes 0.31, 0.32, 0.33, 0.34, then snaps
        // to 0.335 and stops.
        if (startIsMove)
        {
            if (addIs)
            {
                item_sbar.value += scrollBarOffset;
                if (item_sbar.value >= scrollBarTargetPos)
                {
                    item_sbar.value = scrollBarTargetPos;
                    startIsMove = false;
                }
            }
            else
            {
                item_sbar.value -= scrollBarOffset;
                if (item_sbar.value <= scrollBarTargetPos)
                {
                    item_sbar.value = scrollBarTargetPos;
                    startIsMove = false;
                }
            }
        }
    }

    #endregion

    #region EFFECT

    private void LoadEffect(string effectName = "", Transform effTran = null)
    {
        // A null parent loads nothing. An effect that is already cached is toggled instead of
        // being loaded again.
        if (null != effTran)
        {
            if (allEffectObjs.ContainsKey(effectName))
            {
                GameObjectExpand.AFHideShow(allEffectObjs[effectName]);
            }
            else
            {
                UIEffectParam param = new UIEffectParam();
                param.effectName = effectName;
                param.uiCenterSprite = effTran.GetComponent<UISprite>();
                param.parentTf = effTran;
                param.loadDoneAction = (GameObject go) =>
                {
                    // Guards against a duplicate key when two loads of the same effect are
                    // requested before the first one completes.
                    if (!allEffectObjs.ContainsKey(effectName))
                    {
                        allEffectObjs.Add(effectName, go);
                    }
                };
                UIEffectManager.Instance.LoadUIEffect(param);
            }
        }
    }

    #endregion


    LogicLibrary.FunctionPreviewPanelLogic GetFunctionPreviewProxy()
    {
        // Fetched lazily from ModelManager and cached for later calls.
        if (null == panelLogic)
        {
            panelLogic = ModelManager.Instance.Get<LogicLibrary.FunctionPreviewPanelLogic>();
        }
        return panelLogic;
    }

    #endregion

    #region OnClick
    //领取按钮点击
    public void GetClick(GameObject go)
    {
        PlaySound();
        GetBtnOnClick();
    }

    public void CloseClick()
    {
        UIManager.GetInstance().Close(panelName);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void ClickRight()
    {
        // One step right, clamped so the bar never exceeds 1.
        item_sbar.value += scrollBarOffset;
        if (item_sbar.value > 1)
        {
            item_sbar.value = 1;
        }
    }
    public void ClickLeft()
    {
        // One step left, clamped so the bar never drops below 0.
        item_sbar.value -= scrollBarOffset;
        if (item_sbar.value < 0)
        {
            item_sbar.value = 0;
        }
    }
    #endregion

}
