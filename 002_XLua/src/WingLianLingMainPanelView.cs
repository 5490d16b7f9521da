/*
 * Drives the wing refine-spirit panel: it shows the power value, a row of middle slots built from
 * slot config and equipped items, and a scrolling item list on the right. Awake loads the central
 * effect, creates the power widget and subscribes click handlers and dispatcher messages. Start
 * sends the panel-info request through the panel logic. Incoming panel-info and operate messages
 * update the power value and rebuild both sides, drawing their data from the lazily fetched
 * WingLianLingPanelLogic. Loaded effects are cached by name and slot position, so later refreshes
 * reparent and reshow existing instances instead of loading them again.
 */
using static GarteRel.StaticData;
using LogicLibrary;
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class WingLianLingMainPanelView : MonoBehaviour
{
    public Transform middleEffect_tf;
    public GameObject middle_go;
    public UISprite upLvGwBtnRp_spr;
    public Transform power_tf;
    public List<GameObject> attrDataItem = new List<GameObject>();
    public GameObject upLvGw_go;
    public GameObject help_go;
    public GameObject active_go;
    public UILabel lv_lbl;
    public UIScrollView scrollViewR_sv;
    public UIGrid rItem_grid;
    public GameObject oneKeyFJ_go;
    public UISprite guaActiveIconSpr;
    /// <summary>
    /// These middle and Middle lists are parallel and indexed by the zero-based slot index d in
    /// RefreshLeftPanelInfo; MiddleItemEffTfs and MiddleItemEffTfs1 are read whenever d &lt;
    /// attrDataItem.Count, and middleItemIcons whenever d &lt; middleOpenTipLabs.Count, so they
    /// need at least that many entries.
    /// </summary>
    public List<UISprite> middleItemBgs = new List<UISprite>();
    public List<GameObject> middleAddBtns = new List<GameObject>();
    public List<UISprite> middleSuoIcons = new List<UISprite>();
    public List<UILabel> middleOpenTipLabs = new List<UILabel>();
    public List<Transform> middleItemTfs = new List<Transform>();
    public List<UISprite> middleItemIcons = new List<UISprite>();
    public List<UISprite> MiddleItemRpIcons = new List<UISprite>();
    public List<UISprite> MiddleGuaRpIcons = new List<UISprite>();
    public List<Transform> MiddleItemEffTfs = new List<Transform>();
    public List<Transform> MiddleItemEffTfs1 = new List<Transform>();
    public GameObject PubPower_pref;
    public GameObject rItem;
    public NGUIInfiniteScroll scroll;
    /// <summary>
    /// Filled on first use by GetPanelLogic; read it through that method, since the field stays
    /// null until then.
    /// </summary>
    private WingLianLingPanelLogic panelLogic = null;
    public const string panelName = "winglianlingmainpanel";
    /// <summary>
    /// Help entry opened by HelpClick through Global.ShowHelp.
    /// </summary>
    public const int helpId = 246;
    /// <summary>
    /// Background sprite for open slots; loackBgName below is used for locked ones.
    /// </summary>
    public const string unLoackBgName = "img_wupinlan6";
    public const string loackBgName = "img_tipswdk";
    public const int guWeiUpLvRpUID = 0;
    /// <summary>
    /// Level key passed to GetRefineSpirit_PublicDB to read the semicolon-separated list of slot
    /// item ids.
    /// </summary>
    public const int guaItemInitLv = 1;

    /// <summary>
    /// Effect cache keyed by effect name, with "_" and the position appended when the position is
    /// above zero, e.g. "lianling_guaxiang_effect_3" for slot index 2; entries are added only when
    /// a load finishes.
    /// </summary>
    private Dictionary<string, GameObject> allEffectObjs = new Dictionary<string, GameObject>();
    /// <summary>
    /// Created in Awake by LoadPubPower; SetPower writes through it.
    /// </summary>
    private PubPowerData mPubPowerData;

    /// <summary>
    /// 添加页面事件
    /// </summary>
    private void AddUIListeners()
    {
        // Assigning onClick replaces any handler set earlier on the same object.
        UIEventListener.Get(upLvGw_go).onClick = UpLvGwClick;
        UIEventListener.Get(help_go).onClick = HelpClick;
        UIEventListener.Get(oneKeyFJ_go).onClick = OneKeyFJClick;
        UIEventListener.Get(middle_go).onClick = MiddleClick;
    }

    /// <summary>
    /// 添加事件监听
    /// </summary>
    private void AddListeners()
    {
        // Each subscription has a matching RemoveListener call in RemoveListeners, so a message
        // added here must be removed there too.
        MsgDispatch.AddListener((int)MessageID.RP_WingLianLingPanel_GwUpPanel_UpBtn, RefreshRedPoint);
        MsgDispatch.AddListener("WingLL_PanelInfo", ReceivePanelInfo);
        MsgDispatch.AddListener("WingLianLing_nCeRefresh", Refresh_nCeShow);
        MsgDispatch.AddListener("OperateBack", OperateBackRefresh);
        MsgDispatch.AddListener("RefreshMainGoToUpLvPanelBtnRpState", RefreshGoToUpLvPanelBtnRpState);
    }

    /// <summary>
    /// 移除页面事件
    /// </summary>
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener((int)MessageID.RP_WingLianLingPanel_GwUpPanel_UpBtn, RefreshRedPoint);
        MsgDispatch.RemoveListener("WingLL_PanelInfo", ReceivePanelInfo);
        MsgDispatch.RemoveListener("WingLianLing_nCeRefresh", Refresh_nCeShow);
        MsgDispatch.RemoveListener("OperateBack", OperateBackRefresh);
        MsgDispatch.RemoveListener("RefreshMainGoToUpLvPanelBtnRpState", RefreshGoToUpLvPanelBtnRpState);
    }

    //初始调用
    private void Awake()
    {
        // Position 0 caches the central effect under its bare name.
        LoadEffect("lianling_bagua_effect2", middleEffect_tf, 0, true);
        RefreshRedPoint();
        // The power widget exists before AddListeners runs, so a message that calls SetPower
        // always finds mPubPowerData set.
        LoadPubPower();
        AddUIListeners();
        AddListeners();
    }

    /// <summary>
    /// Hides every cached effect; dispatcher listeners stay subscribed while disabled and are only
    /// removed in OnDestroy.
    /// </summary>
    private void OnDisable()
    {
        HideAllEffect();
    }

    //销毁
    private void OnDestroy()
    {
        RemoveListeners();
    }

    private void Start()
    {
        //初始化
        SettingGuaActiveIconState(true);
        // Runs after Awake, so the listeners are already in place when this request goes out
        // through the panel logic.
        SendMsg((int)WingEventIdDefine.WingLL_PanelInfo);
    }

    /// <summary>
    /// 设置台座激活图标状态
    /// </summary>
    /// <param name="activeState"></param>
    private void SettingGuaActiveIconState(bool activeState = false)
    {
    }

    /// <summary>
    /// 刷新红点
    /// </summary>
    private void RefreshRedPoint(object param = null)
    {
    }

    /// <summary>
    /// 加载显示默认 体力面板数据
    /// </summary>
    private void LoadPubPower()
    {
        // Instantiates the power widget from PubPower_pref under power_tf.
        mPubPowerData = Global.AddWidget<PubPowerData>(power_tf.transform, PubPower_pref);
    }

    /// <summary>
    /// 设置体力值
    /// </summary>
    /// <param name="powerValue"></param>
    private void SetPower(long powerValue = 0, bool showState = true)
    {
        // 刷新提示内容
        mPubPowerData.SetPower(powerValue, false);
        //设置显示
        power_tf.gameObject.SetActive(showState);
    }

    /// <summary>
    /// Ignores its argument and reads the value from the panel logic's GetNce, showing the power
    /// widget by default.
    /// </summary>
    private void Refresh_nCeShow(object param = null)
    {
        SetPower(GetPanelLogic().GetNce);
    }

    /// <summary>
    /// 处理收到的 翅膀炼灵面板信息
    /// </summary>
    /// <param name="param"></param>
    private void ReceivePanelInfo(object param = null)
    {
        // With a null param only the left side is refreshed; the power value and the right list
        // stay as they were.
        if (param != null)
        {
            Wing.S_C_RefineSpiritPanel panelDataInfo = param as Wing.S_C_RefineSpiritPanel;
            // The nCe value carried by the panel message becomes the shown power.
            SetPower(panelDataInfo.nCe);
            ShowRightPanelInfo();
        }
        //刷新
        RefreshLeftPanelInfo();
    }

    /// <summary>
    /// 刷新左侧面板显示的信息
    /// </summary>
    private void RefreshLeftPanelInfo()
    {
        // Every red-point icon is hidden first; only open, inactive slots turn theirs back on
        // below, so state from a previous refresh does not linger.
        for (int mRp = 0; mRp < MiddleItemRpIcons.Count; mRp++)
        {
            MiddleItemRpIcons[mRp].gameObject.AFHide();
        }
        for (int gRp = 0; gRp < MiddleGuaRpIcons.Count; gRp++)
        {
            MiddleGuaRpIcons[gRp].gameObject.AFHide();
        }
        //等级
        lv_lbl.text = "";
        //挂位信息数组
        string[] GuaItemIdArray = GetPanelLogic().GetRefineSpirit_PublicDB(guaItemInitLv)._guaItemId.Split(';');

        //正在修炼中的挂位信息
        List<Wing.gossipArrayData> guaZhengDataList = GetPanelLogic().GetGuaZhengData;
        // One pass per entry of GetGuaZhengData, with d as the slot index and d + 1 as the
        // position used for effect keys and GetGuaItemPosition; the config key is guaItemId * 1000
        // + level, e.g. id 3 at level 12 gives 3012.
        for (int d = 0; d < guaZhengDataList.Count; d++)
        {
            //挂位面板Item数据
            GwUpPanelItemData upPanelItemData = GetPanelLogic().GetGwUpPanelItemData(guaZhengDataList[d].nId);
            //挂位数据
            GossipArrayDB gossipArrayDB = GetPanelLogic().GetGossipArrayDB(upPanelItemData.guaItemId * 1000 + upPanelItemData.data.nLevel);

            //修炼属性
            if (d < attrDataItem.Count)
            {
                // A locked slot gets its attribute label cleared and its row hidden.
                if (!GetPanelLogic().GuaItemIsOpen(gossipArrayDB))
                {
                    UILabel attrLbl = attrDataItem[d].transform.GetComponentInChildren<UILabel>();
                    if (attrLbl != null)
                    {
                        attrLbl.text = "";
                    }
                    attrDataItem[d].AFHide();
                }
                else
                {
                    UILabel attrLbl = attrDataItem[d].transform.GetComponentInChildren<UILabel>();
                    int attrValue;
                    // The attribute text is set only when _attributes parses as an int; otherwise
                    // the row is still shown with its earlier text.
                    if (attrLbl != null && gossipArrayDB != null && int.TryParse(gossipArrayDB._attributes, out attrValue))
                    {
                        attrLbl.text = Global.GetTip("WingLianLing_Tip_14", GetPanelLogic().AttrValueGetPercent(attrValue));
                    }
                    attrDataItem[d].AFShow();
                }

                //隐藏特效
                HideAllEffect(MiddleItemEffTfs[d]);
                // Both effect anchors of the slot are cleared, so the active and quality effects
                // loaded below reappear only while their conditions still hold.
                HideAllEffect(MiddleItemEffTfs1[d]);
            }

            //挂位背景
            if (d < middleItemBgs.Count)
            {
                // The background is shown in either state but is hidden again further down when an
                // item is equipped in the slot.
                if (!GetPanelLogic().GuaItemIsOpen(gossipArrayDB))
                {
                    middleItemBgs[d].spriteName = loackBgName;
                }
                else
                {
                    middleItemBgs[d].spriteName = unLoackBgName;
                }
                middleItemBgs[d].gameObject.AFShow();
            }

            //添加按钮
            if (d < middleAddBtns.Count)
            {
                // An open slot shows its add button, which the equipped-item branch below may hide
                // again.
                if (!GetPanelLogic().GuaItemIsOpen(gossipArrayDB))
                {
                    middleAddBtns[d].AFHide();
                }
                else
                {
                    middleAddBtns[d].AFShow();
                }
            }

            //锁icon
            if (d < middleSuoIcons.Count)
            {
                if (!GetPanelLogic().GuaItemIsOpen(gossipArrayDB))
                {
                    middleSuoIcons[d].gameObject.AFShow();
                }
                else
                {
                    middleSuoIcons[d].gameObject.AFHide();
                }
            }

            //提示
            if (d < middleOpenTipLabs.Count)
            {
                if (!GetPanelLogic().GuaItemIsOpen(gossipArrayDB))
                {
                    // _stateIcon is a semicolon-separated list read by index: entry 0 for locked,
                    // 1 for open and 2 for active slots.
                    if (gossipArrayDB != null)
                    {
                        middleOpenTipLabs[d].text = Global.GetTip("WingLianLing_Tip_2", Global.GetTotalLevelString(gossipArrayDB._open_level));
                        string[] acticationIconArray = gossipArrayDB._stateIcon.Split(';');
                        middleItemIcons[d].spriteName = acticationIconArray[0];
                        middleItemIcons[d].gameObject.AFShow();

                    }
                }
                else
                {
                    middleOpenTipLabs[d].text = "";
                    // This branch reads _stateIcon entry 1, and entry 2 when the slot is active,
                    // so open slots need at least two entries and active ones three.
                    string[] acticationIconArray = gossipArrayDB._stateIcon.Split(';');
                    middleItemIcons[d].spriteName = acticationIconArray[1];
                    middleItemIcons[d].gameObject.AFShow();

                    //判断已解锁挂位开启条件
                    LianLingItemData lingLongItemData = GetPanelLogic().GetLianLingItemData(GetPanelLogic().GetGuaItemPosition(d + 1));

                    // An active slot takes icon 2 and a looping effect under MiddleItemEffTfs1
                    // keyed by position d + 1; an inactive one instead gets its red point from
                    // MainPanelMiddleItemRpState.
                    if (GetPanelLogic().GuaIsActive(lingLongItemData))
                    {
                        middleItemIcons[d].spriteName = acticationIconArray[2];
                        //显示激活特效
                        LoadEffect("lianling_guaxiang_effect", MiddleItemEffTfs1[d], d + 1, true);
                    }
                    else
                    {
                        //红点
                        if (d < MiddleItemRpIcons.Count)
                        {
                            MiddleItemRpIcons[d].gameObject.SetActive(GetPanelLogic().MainPanelMiddleItemRpState(lingLongItemData));
                        }
                    }
                }
            }

            //挂位
            if (d < middleItemTfs.Count)
            {
                // A locked slot hides its whole item container; an open slot is filled only while
                // d is inside GuaItemIdArray.
                if (!GetPanelLogic().GuaItemIsOpen(gossipArrayDB))
                {
                    middleItemTfs[d].gameObject.AFHide();
                }
                else if (d < GuaItemIdArray.Length)
                {
                    GameObject guaItemObj = null;
                    // The first child is reused as the item view and stays hidden unless an item
                    // is found for this slot's id.
                    if (middleItemTfs[d].childCount > 0)
                    {
                        guaItemObj = middleItemTfs[d].transform.GetChild(0).gameObject;
                        guaItemObj.AFHide();
                    }

                    int guaId = 0;
                    // The id comes from the same index in GuaItemIdArray; a non-numeric entry
                    // leaves the slot without an item view.
                    if (int.TryParse(GuaItemIdArray[d], out guaId))
                    {
                        //有装备九九八十一难部件
                        if (GetPanelLogic().GetBaGuaItemDataDic().ContainsKey(guaId))
                        {
                            if (guaItemObj != null)
                            {
                                guaItemObj.AFShow();
                            }
                            else
                            {
                                // Only the first fill of a slot instantiates rItem, keeping the
                                // template's name so the child matches the template.
                                guaItemObj = GameObject.Instantiate(rItem);
                                guaItemObj.name = rItem.name;
                                guaItemObj.transform.SetParent(middleItemTfs[d].transform, false);
                            }

                            LianLingItemData lingLongItemData = GetPanelLogic().GetBaGuaItemDataDic()[guaId];

                            LoggerHelper.Debug("八卦阵==位置==" + lingLongItemData.dataItem.mPosition + "==" + lingLongItemData.mPosition);
                            var view = guaItemObj.transform.GetComponent<WingLianLingRItemView>();
                            // The rItem template must carry WingLianLingRItemView, as GetComponent
                            // fetches it from the instance.
                            view.InitShow(lingLongItemData);

                            // With an item equipped, the add button and background shown earlier
                            // in this pass are hidden.
                            if (d < middleAddBtns.Count)
                            {
                                middleAddBtns[d].AFHide();
                            }

                            if (d < middleItemBgs.Count)
                            {
                                middleItemBgs[d].gameObject.AFHide();
                            }

                            //挂位物品品质对应的特效
                            itemdefDB itemDefDB = GetPanelLogic().GetItemdefDB(lingLongItemData.dataItem.mTypeID);
                            if (itemDefDB != null)
                            {
                                string effectName = "";
                                // Quality 4 loads the orange effect and quality 5 the red one; any
                                // other quality loads none, so the anchor stays cleared.
                                if (itemDefDB._quality == 4)
                                {
                                    effectName = "lianling_orange_effect";
                                }
                                else if (itemDefDB._quality == 5)
                                {
                                    effectName = "lianling_red_effect";
                                }
                                if (!string.IsNullOrEmpty(effectName))
                                {
                                    //加载显示道具品质的特效
                                    LoadEffect(effectName, MiddleItemEffTfs[d], d + 1, true);
                                }
                            }
                        }
                    }
                }
            }
        }

        //八卦阵 是否全部开启
        bool isAlloOpen = GetPanelLogic().GuaIsAllGetToOpenCondition();
        // active_go is shown only when every slot meets its open condition, and
        // SettingGuaActiveIconState receives the opposite value.
        active_go.SetActive(isAlloOpen);
        SettingGuaActiveIconState(!isAlloOpen);
        if (isAlloOpen)
        {
            // The level label is filled only in this case; otherwise it keeps the empty text set
            // at the start.
            lv_lbl.text = Global.GetTip("WingLianLing_Tip_1", GetPanelLogic().GetGuaLevel(),
                GetPanelLogic().AttrValueGetPercent(GetPanelLogic().GetWingAttrAdd));
        }

        //八卦阵特效
        if (isAlloOpen)
        {
            // Loaded with position 0, so the by-name hide below uses the same bare key.
            LoadEffect("lianling_bagua_effect1", middleEffect_tf, 0, true);
        }
        else
        {
            // Hides only a cached instance; if the effect was never loaded, nothing happens.
            HideAllEffect(middleEffect_tf, "lianling_bagua_effect1");
        }
    }

    /// <summary>
    /// 刷新 前往挂机提升界面按钮红点状态
    /// </summary>
    private void RefreshGoToUpLvPanelBtnRpState(object param = null)
    {
        // The red point on the upgrade button follows MainGoToGuaUpLvPanelBtnRpState.
        upLvGwBtnRp_spr.gameObject.SetActive(GetPanelLogic().MainGoToGuaUpLvPanelBtnRpState());
    }

    /// <summary>
    /// 道具变化刷新
    /// </summary>
    /// <param name="param"></param>
    private void OperateBackRefresh(object param = null)
    {
        // A null param skips the power update but both sides are still refreshed.
        if (param != null)
        {
            Wing.S_C_RetOperate rsBack = param as Wing.S_C_RetOperate;
            SetPower(rsBack.nCe);
        }
        RefreshLeftPanelInfo();
        ShowRightPanelInfo();
    }

    /// <summary>
    /// 显示右侧背包数据
    /// </summary>
    private void ShowRightPanelInfo()
    {
        // A null dictionary leaves the list as it was; otherwise only the entry count and the
        // rItem template go to the infinite scroll.
        Dictionary<int, LianLingItemData> dic = GetPanelLogic().GetLianLingItemDataDic();
        if (dic == null) return;
        var dataList = new List<LianLingItemData>(dic.Values);
        scroll.InitCellData(dataList.Count, rItem, rItem_grid.transform);
    }

    /// <summary>
    /// 挂位添加按钮事件
    /// </summary>
    /// <param name="param"></param>
    public void MiddleAddBtnEvent(object param = null)
    {
        // A null param opens nothing; a param that does not parse as an int leaves selectPos
        // unset.
        if (param != null)
        {
            WingLianLingSelectPanelData guaBuSelectPanelData = new WingLianLingSelectPanelData();
            int guaPosition = 0;
            if (int.TryParse(param.ToString(), out guaPosition))
            {
                guaBuSelectPanelData.selectPos = guaPosition;
            }
            // Passes the WingLL_Change message id with msgId_Type 1 to the selection panel.
            guaBuSelectPanelData.msgId = (int)WingEventIdDefine.WingLL_Change;
            guaBuSelectPanelData.msgId_Type = 1;
            UIManager.GetInstance().Open("winglingfuselectpanel", guaBuSelectPanelData);
        }
    }

    /// <summary>
    /// 挂位图标点击事件处理
    /// </summary>
    /// <param name="param"></param>
    public void BaGuaItemIconOnClick(object param = null)
    {
        // The parsed int is passed to GetGwUpPanelItemData; a null result opens no panel.
        int piantouNum = 0;
        if (param != null && int.TryParse(param.ToString(), out piantouNum))
        {
            var upPanelItemData = GetPanelLogic().GetGwUpPanelItemData(piantouNum);
            if (upPanelItemData != null)
            {
                // Opens the same panel as UpLvGwClick, but with the chosen slot's data.
                UIManager.GetInstance().Open("gwuplvpanel", upPanelItemData);
            }
        }
    }

    /// <summary>
    /// 加载特效
    /// </summary>
    /// <param name="effectName"></param>
    /// <param name="effTran"></param>
    /// <param name="posId"></param>
    /// <param name="resetIs"></param>
    private void LoadEffect(string effectName = "", Transform effTran = null, int posId = 0, bool resetIs = false)
    {
        // Builds the cache key: LoadEffect("lianling_red_effect", tf, 3) uses the key
        // "lianling_red_effect_3", while the loader still receives the bare name.
        string effectNameNew = effectName;
        if (posId > 0)
        {
            effectNameNew = effectName + "_" + posId;
        }
        // Without an anchor transform, nothing is loaded or shown.
        if (effTran != null)
        {
            if (allEffectObjs.ContainsKey(effectNameNew))
            {
                // A cached effect is reparented to the new anchor keeping its local transform;
                // when resetIs is set its first child is moved back to the local origin, then
                // AFHideShow is called and no load starts.
                allEffectObjs[effectNameNew].transform.SetParent(effTran, false);
                if (resetIs && allEffectObjs[effectNameNew].transform.childCount > 0)
                    allEffectObjs[effectNameNew].transform.GetChild(0).transform.localPosition = Vector3.zero;
                allEffectObjs[effectNameNew].AFHideShow();
                return;
            }

            // An uncached effect starts a load, and it joins the cache only when loadDoneAction
            // runs.
            UIEffectParam uIEffectParam = new UIEffectParam();
            uIEffectParam.effectName = effectName;
            uIEffectParam.uiCenterSprite = effTran.GetComponent<UISprite>();
            uIEffectParam.parentTf = effTran;
            uIEffectParam.loadDoneAction = (go) =>
            {
                // If two loads for the same key finish, the first instance stays cached and later
                // ones are not added.
                if (!allEffectObjs.ContainsKey(effectNameNew))
                {
                    allEffectObjs.Add(effectNameNew, go);
                    if (resetIs && allEffectObjs[effectNameNew].transform.childCount > 0)
                        allEffectObjs[effectNameNew].transform.GetChild(0).transform.localPosition = Vector3.zero;
                }
            };
            UIEffectManager.Instance.LoadUIEffect(uIEffectParam, SourceLoderType.EFECT);
        }
    }

    /// <summary>
    /// 隐藏 特效
    /// </summary>
    /// <param name="effTran"></param>
    private void HideAllEffect(Transform effTran = null, string effectName = "")
    {
        // Three modes: by cache key (which must include any "_" position suffix), by anchor
        // (hiding every direct child, cached or not), or, with neither argument, every cached
        // effect.
        if (!string.IsNullOrEmpty(effectName))
        {
            if (allEffectObjs.ContainsKey(effectName))
            {
                allEffectObjs[effectName].AFHide();
            }
            return;
        }
        else if (effTran != null)
        {
            for (int i = 0; i < effTran.childCount; i++)
            {
                effTran.GetChild(i).gameObject.AFHide();
            }
            return;
        }

        // Iterates over a copy of the cached values rather than the dictionary itself.
        var allEffObjValues = new List<GameObject>(allEffectObjs.Values);
        for (int i = 0; i < allEffObjValues.Count; i++)
        {
            allEffObjValues[i].AFHide();
        }
    }

    /// <summary>
    /// Fetches the logic model from ModelManager on first call and reuses it afterwards.
    /// </summary>
    private WingLianLingPanelLogic GetPanelLogic()
    {
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<WingLianLingPanelLogic>();
        }
        return panelLogic;
    }

    #region 按钮事件
    /// <summary>
    /// The params array is forwarded unchanged to the panel logic.
    /// </summary>
    private void SendMsg(params object[] param)
    {
        GetPanelLogic().SendMsg(param);
    }

    public void MiddleClick(GameObject go)
    {
        // Sends WingLL_One_Ce with no further arguments and, unlike the other buttons, plays no
        // sound.
        SendMsg((int)WingEventIdDefine.WingLL_One_Ce);
    }

    public void UpLvGwClick(GameObject go)
    {
        PlaySound();
        UIManager.GetInstance().Open("gwuplvpanel");
    }

    public void HelpClick(GameObject go)
    {
        PlaySound();
        Global.ShowHelp(helpId);
    }

    public void OneKeyFJClick(GameObject go)
    {
        PlaySound();
        UIManager.GetInstance().Open("winglianlingonekeyfjpanel", null, 0);
    }
    /// <summary>
    /// Shared by the upgrade, help and one-key buttons.
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion

}
