/*
 * Shows the results of a hero recruitment draw in a panel. Data arrives through Init or the
 * refreshShowInfo_Result message as a dictionary whose "type" is "1" (a list of ids) or "2" (a
 * list of RecruitResultNode). StartShow either plays a draw effect and, after a cached delay,
 * calls ShowResultInfo, or calls ShowResultInfo at once when the panel logic's GetGouAnimState is
 * set. ShowResultInfo fills in the cost and repeat-recruit button, then hands the list to a single
 * reused card view. The repeat button sends the stored message id, type and count back through the
 * panel logic.
 */
using hero;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class XiaKeResultPanelView : CustomBehavior
{
    /// <summary>
    /// Message name that InitGetNewItemInfo listens on from Awake until OnDestroy, so results can
    /// be pushed to a panel that is already open.
    /// </summary>
    public const string refreshShowInfo_result = "refreshShowInfo_Result";

    public UIGrid getNewXiaKeItem_grid;
    public Transform effect_tf;
    public UIGrid down_grid;
    public GameObject zhaoMu_go;
    public GameObject closeBtn_go;
    public UILabel zhaoMu5Btn_lbl;
    public Transform resultShow_tf;
    public GameObject close_go;
    public UILabel costGold_lbl;
    public UISprite costGold_spr;
    public GameObject zhaoMu5_go;
    public GameObject xiaKeResultCardItems;
    public GameObject newXiaKeItem;

    /// <summary>
    /// Type, count and message id sent by ZhaoMu5Click. They keep these defaults until
    /// ShowResultInfo copies the recruit panel's current selection.
    /// </summary>
    private int curType = 1;
    private int curNum = 5;
    private int curMsgId = 106; 

    private LogicLibrary.XiaKePanelLogic panelLogic;
    private GameObject newGetItem;
    /// <summary>
    /// Running reveal coroutine. StartShow stops it before starting a new draw, so an older delay
    /// cannot show stale results over newer ones.
    /// </summary>
    private Coroutine showCo;
    private XiaKeResultCardItemsView cardItemView;
    /// <summary>
    /// Static flag, true from Start until OnDestroy, so other code can check whether this panel
    /// exists.
    /// </summary>
    public static bool panelIsOpen = false;
    #region  UI组件事件添加及释放

    /// <summary>
    /// 添加UI事件组件点击事件组件关联
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(close_go).onClick = CloseClick;
        UIEventListener.Get(zhaoMu5_go).onClick = ZhaoMu5Click;
    }
    /// <summary>
    /// 添加事件监听
    /// </summary>
    private void AddListeners()
    {
        MsgDispatch.AddListener(refreshShowInfo_result, InitGetNewItemInfo);
    }
    /// <summary>
    /// 移除事件监听
    /// </summary>
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(refreshShowInfo_result, InitGetNewItemInfo);
    }
    #endregion

    #region Initialize & Release
    /// <summary>
    /// 初始化方法在加载显示前调用一次主要用于通信消息监听
    /// </summary>
    private void Awake()
    {
        AddListeners();
    }

    private void Start()
    {
        panelIsOpen = true;
        AddUIListeners();
    }

    void OnDestroy()
    {
        panelIsOpen = false;
        RemoveListeners();
    }
    /// <summary>
    /// 初始化时显示
    /// </summary>
    /// <param name="param"></param>
    public override void Init(object param)
    {
        InitGetNewItemInfo(param);
    }
    #endregion
    /// <summary>
    /// 根据参数初始化显示信息
    /// </summary>
    public void InitShowInfo()
    {
        // Both buttons stay hidden while the draw animation plays. ShowResultInfo shows them
        // again.
        GameObjectExpand.AFHide(closeBtn_go);  // 不初始化关闭按钮
        GameObjectExpand.AFHide(zhaoMu_go);
    }

    public void ShowResultInfo(object param)
    { 
        GameObjectExpand.AFShow(closeBtn_go);
        // When the draw came from the recruit panel, the button repeats that panel's selection and
        // shows its price. Otherwise the button stays hidden and the price comes from rule 1.
        if (XiaKeZhaoMuPanelView.zhaoMuIs)   // 如果通过该界面招募初始化显示信息
        {
            costGold_spr.spriteName = XiaKeZhaoMuPanelView.curSelect_GoldId;
            costGold_lbl.text = XiaKeZhaoMuPanelView.curSelect_GoldNum.ToString();
            zhaoMu5Btn_lbl.text = Global.GetTip("XK_ButtonLab", XiaKeZhaoMuPanelView.curSelect_Desc);
            curType = XiaKeZhaoMuPanelView.curSelect_Type;
            curNum = XiaKeZhaoMuPanelView.curSelect_Num;
            curMsgId = XiaKeZhaoMuPanelView.curSelect_MsgId;
            GameObjectExpand.AFShow(zhaoMu_go);
        }else
        {
            GameObjectExpand.AFHide(zhaoMu_go);
            //初始化招募单抽信息
            HeroRecruitRuleDB Type1 = JsonDB.Get_HeroRecruitRuleDB(1);
            if (Type1 != null)
            {
                // The second consume entry is split on ';'. Index 1 is used as the sprite name and
                // index 2 as the amount, so the entry needs at least three parts.
                var consume = Type1._consume[1].Split(';');
                costGold_spr.spriteName = consume[1];
                costGold_lbl.text = consume[2];
            }
        }

        // The grid is asked to lay out again because the buttons under it may have been shown or
        // hidden just above.
        down_grid.repositionNow = true;
        Dictionary<string, object> paramDic = param as Dictionary<string, object>;
        // A "type" other than "1" or "2", or a missing "type", leaves the card view as it was.
        if (paramDic.ContainsKey("type"))
        {
            if (paramDic["type"].ToString() == "1")
            {
                List<int> datas = paramDic["data"] as List<int>;
                RefreshShowInfo(datas);  // 刷新界面，老式抽卡
            }else if(paramDic["type"].ToString() == "2")
            {
                List<RecruitResultNode> datas = paramDic["data"] as List<RecruitResultNode>;
                RefreshShowInfo(datas);   // 刷新界面，新式抽卡
            }
        }
    }
    /// <summary>
    /// 刷新显示信息
    /// </summary>
    /// <param name="datas"></param>
    private void RefreshShowInfo(List<int> datas)
    {
        // The card view is created only once and then reused. Earlier cards are hidden and reset
        // before the new list is drawn.
        if (cardItemView != null)  //刷新新数据 先隐藏,重置老物体
        {
            GameObjectExpand.AFHide(cardItemView.gameObject);
            cardItemView.ResetUI();
        }
        if (cardItemView == null)  // 加载物体
        {
            // Created under resultShow_tf from the card prefab and given the prefab's name.
            cardItemView = Global.AddWidget<XiaKeResultCardItemsView>(resultShow_tf, xiaKeResultCardItems);
            cardItemView.name = xiaKeResultCardItems.name;
        }
        GameObjectExpand.AFShow(cardItemView.gameObject);
        cardItemView.InitShowInfo(datas);      
    }

    /// <summary>
    /// 刷新显示信息-新
    /// </summary>
    /// <param name="datas"></param>
    private void RefreshShowInfo(List<RecruitResultNode> datas)
    {
        if (cardItemView != null)  //刷新新数据 先隐藏,重置老物体
        {
            GameObjectExpand.AFHide(cardItemView.gameObject);
            cardItemView.ResetUI();
        }
        if (cardItemView == null)  // 加载物体
        {
            cardItemView = Global.AddWidget<XiaKeResultCardItemsView>(resultShow_tf, xiaKeResultCardItems);
            cardItemView.name = xiaKeResultCardItems.name;
        }
        GameObjectExpand.AFShow(cardItemView.gameObject);
        cardItemView.InitShowInfo(datas);
    }
    /// <summary>
    /// 获取逻辑wrap
    /// </summary>
    private LogicLibrary.XiaKePanelLogic GetPanelLogic()
    {
        // Panel logic is fetched from ModelManager on first use and cached for later calls.
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<LogicLibrary.XiaKePanelLogic>();
        }
        return panelLogic;
    }

    /// <summary>
	/// 初始化新收服信息
	/// </summary>
	private void InitGetNewItemInfo(object param)
    {
        // Buttons are hidden first so they cannot be pressed while the new draw animates.
        InitShowInfo();   
        Dictionary<string, object> paramDic = param as Dictionary<string, object>;
        if (paramDic.ContainsKey("type"))
        {
            if (paramDic["type"].ToString() == "1")
            {
                List<int> datas = paramDic["data"] as List<int>;
                StartShow(datas);  // 开始展示物体
            }
            else if (paramDic["type"].ToString() == "2")
            {
                List<RecruitResultNode> datas = paramDic["data"] as List<RecruitResultNode>;
                StartShow(datas);   // 新模式开始展示
            }
        }       
    }

    /// <summary>
    /// 创建物体特效
    /// </summary>
    private void CreatEffect(bool isSingle,System.Action callBack = null)
    {
        // An effect already loaded under effect_tf is reused. The callback runs at once instead of
        // waiting for a new load.
        if(effect_tf.childCount > 0)
        {
            GameObjectExpand.AFHideShow(effect_tf.gameObject);
            if (callBack != null)
            {
                callBack();
            }
            return;
        }
        UIEffectParam effectInfo = new UIEffectParam();
        // A one-item draw uses the single-draw effect name. Any other count uses the multi-draw
        // effect name.
        if (isSingle)
        {
            effectInfo.effectName = "chouka_q_effect"; 
        }
        else
        {
            effectInfo.effectName = "chouka_qd_effect";
        }

        effectInfo.parentTf = effect_tf;
        effectInfo.uiCenterSprite = effect_tf.GetComponent<UISprite>();
        // Once the effect has loaded, the reveal callback runs before the effect is placed.
        effectInfo.loadDoneAction = (GameObject go) =>
        {
            if(callBack != null)
                callBack();
            LoadEffectDone(go);
        };
        UIEffectManager.Instance.LoadUIEffect(effectInfo, GarteRel.StaticData.SourceLoderType.EFECT);
    }
    /// <summary>
    /// 创建物体加载完成
    /// </summary>
    private void LoadEffectDone(GameObject go)
    {
        // If two loads finished, effect_tf now holds more than one child. The new copy is
        // destroyed and the first child is shown, so only one effect remains.
        if (effect_tf.childCount > 1)
        {
            Destroy(go);
            GameObjectExpand.AFShow(effect_tf.GetChild(0).gameObject);
            return;
        }
        // The effect is set to unit scale and y 0 under effect_tf.
        go.transform.AFSetScaleAll(1);
        go.transform.AFSetY(0);
    }
    /// <summary>
    /// 展示显示新收服的目标
    /// </summary>
    /// <param name="heroId"></param>
    private void UpdateNewGetItemInfo(int heroId)
    {
        // One item is created lazily from the prefab under the grid and reused by later calls. The
        // grid is repositioned only when the item is first added.
        if (newGetItem == null)
        {
            newGetItem = GameObject.Instantiate(newXiaKeItem);
            newGetItem.name = newXiaKeItem.name;
            newGetItem.transform.SetParent(getNewXiaKeItem_grid.transform, false);
            getNewXiaKeItem_grid.repositionNow = true;
        }
        GameObjectExpand.AFShow(newGetItem);
        newGetItem.transform.GetComponent<GetNewXiaKeItemView>().InitShowInfo(heroId);
    }

    private void UpdateNewGetItemInfo(RecruitResultNode data)
    {
        if (newGetItem == null)
        {
            newGetItem = GameObject.Instantiate(newXiaKeItem);
            newGetItem.name = newXiaKeItem.name;
            newGetItem.transform.SetParent(getNewXiaKeItem_grid.transform, false);
            getNewXiaKeItem_grid.repositionNow = true;
        }
        GameObjectExpand.AFShow(newGetItem);
        newGetItem.transform.GetComponent<GetNewXiaKeItemView>().InitShowInfo(data);
    }

    private void StartShow(List<int> idList)
    {
        if(showCo != null)
        {
            StopCoroutine(showCo);
        }
        // With the animation state off, the effect plays first and the reveal coroutine starts
        // from its load callback. With it on, results are shown straight away.
        if (!GetPanelLogic().GetGouAnimState)
        {
            // A list of exactly one id counts as a single draw and picks the single-draw effect.
            CreatEffect(idList.Count == 1, () => {
                showCo = StartCoroutine(ShowItem(idList));
            });
        }
        else
        {
            // The dictionary is rebuilt in the same shape Init receives, because ShowResultInfo
            // reads "type" and "data" from it.
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("type", "1");
            param.Add("data", idList);
            ShowResultInfo(param);
        }
    }

    private IEnumerator ShowItem(List<int> idList)
    {
        // 刷新显示信息
        yield return WaitForSecondsCache.WaitForSeconds_24;

        // After the delay, the newly-obtained item is hidden and the full results are shown.
        Dictionary<string, object> param = new Dictionary<string, object>();
        param.Add("type", "1");
        param.Add("data", idList);
        if(newGetItem != null)
        {
            GameObjectExpand.AFHide(newGetItem);
        }
        ShowResultInfo(param);
    }

    private void StartShow(List<RecruitResultNode> datas)
    {
        if (showCo != null)
        {
            StopCoroutine(showCo);
        }
        // Same flow as the id-list overload, with type "2" data.
        if (!GetPanelLogic().GetGouAnimState)
        {
            CreatEffect(datas.Count == 1, () => {
                showCo = StartCoroutine(ShowItem(datas));
            });
        }
        else
        {
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("type", "2");
            param.Add("data", datas);
            ShowResultInfo(param);
        }
    }
    private IEnumerator ShowItem(List<RecruitResultNode> datas)
    {    
        yield return WaitForSecondsCache.WaitForSeconds_24;
        Dictionary<string, object> param = new Dictionary<string, object>();
        param.Add("type", "2");
        param.Add("data", datas);
        if (newGetItem != null)
        {
            GameObjectExpand.AFHide(newGetItem);
        }
        ShowResultInfo(param);
    }    

    #region UI组件事件响应

    /// <summary>
    /// 关闭面板点击事件
    /// </summary>
    /// <param name="go">被点击物体</param>
    public void CloseClick(GameObject go)
    {
        PlaySound();
        // Clearing the flag means the next results panel reads rule 1 for its price unless the
        // recruit panel sets the flag again.
        XiaKeZhaoMuPanelView.zhaoMuIs = false;  //重置初始化信息
        //刷新按钮
        GetPanelLogic().SendMsg(105, null, null);

        // Both the new-hero panel and this results panel are closed.
        UIManager.GetInstance().Close("getnewxiakepanel");
        UIManager.GetInstance().Close("xiakeresultpanel");
    }
    /// <summary>
    /// 招募5次或十次点击事件
    /// </summary>
    public void ZhaoMu5Click(GameObject go)
    {
        PlaySound();
        // Current cards are cleared before the request is sent, so new results replace them and
        // are not mixed in.
        if (cardItemView != null)
        {
            GameObjectExpand.AFHide(cardItemView.gameObject);
            cardItemView.ResetUI();
        }
        // Sends the stored message id, type and count. These are the defaults 106, 1 and 5 unless
        // ShowResultInfo copied a selection from the recruit panel.
        GetPanelLogic().SendMsg(curMsgId, curType, curNum);
    }
    /// <summary>
    /// 打开关闭战报音效播放
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
