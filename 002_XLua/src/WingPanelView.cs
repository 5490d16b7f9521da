/*
 * Runs the wing cultivation panel. Awake registers the message listeners. Start loads and sorts
 * every wing table row, wires the buttons and requests data with message 100. Each reply on
 * "WinPanel_BackInfo" goes to ReceivePanelDataInfo, which sets the current and next rows and the
 * growth bar, then calls RefreshCurInfo and RefreshNextInfo to rebuild attributes, stars, labels,
 * models and cost icons. Cultivation and break-through requests go out as SendMsg(101), which uses
 * IsNeedTuPo to choose mode 1 or 2 and the matching auto-buy flag. Update repeats WingCultivate
 * every 0.5 seconds while autoIsStart is set, and a reply reporting failure or no continuation
 * clears that flag.
 */
using System.Collections.Generic;
using InterMsg;
using LogicLibrary;
using UnityEngine;
using AllaNor;
using DG.Tweening;
/// <summary>
/// A MonoBehaviour whose public widget fields are assigned on the scene object. Its private fields
/// are rebuilt from each data reply, apart from the browse pointer curShowStepModelDb, which the
/// left and right background clicks move.
/// </summary>
public class WingPanelView : MonoBehaviour {
    ///背景按钮左
    public GameObject left_go;
    ///背景按钮右
    public GameObject right_go;
    ///突破星阶提示文本
    public UILabel tuPoTip_lbl;
    ///升星特效点
    public Transform effect_tf;
    ///消耗图片
    public Transform costItemIcon_tf;
    ///翅膀突破消耗图片
    public Transform tuPoCostItemIcon_tf;
    ///自动培养红点
    public UISprite autoPeiYangRp_spr;
    ///培养按钮红点
    public UISprite peiYangRp_spr;
    ///翅膀突破红点
    public UISprite tuPoRp_spr;
    ///自动购买
    public GameObject tuPoGold_go;
    ///培养展示灰色区域
    public GameObject peiYangEmpty_go;
    ///突破展示灰色区域
    public GameObject tuPoEmpty_go;
    ///翅膀突破按钮消耗货币数量
    public UILabel tuPoCostGold_lbl;
    ///翅膀突破按钮消耗货币图标
    public UISprite tuPoGoldIcon_spr;
    ///翅膀突破按钮消耗货币自动购买按钮
    public GameObject tuPoAutoBuy_go;
    ///翅膀突破按钮
    public GameObject tuPoBtn_go;
    ///幻化按钮
    public GameObject huanhua_go;
    ///取消自动培养按钮
    public GameObject quxiaoBtn_go;
    ///自动培养按钮
    public GameObject autoBtn_go;
    ///左边模型节点 12/24
    public Transform mModTranL_tf;
    ///右边模型节点
    public Transform mModTranR_tf;
    ///自动购买
    public GameObject autoBuy_go;
    ///隐藏翅膀
    public GameObject hideWing_go;
    ///左边阶数
    public UILabel stepRNum_lbl;
    ///左边名称
    public UILabel wingRName_lbl;
    ///右边名称
    public UILabel wingLName_lbl;
    ///右边阶数
    public UILabel stepLNum_lbl;
    ///消耗元宝
    public UILabel costGold_lbl;
    ///元宝图标
    public UISprite goldIcon_spr;
    ///培养进阶按钮
    public GameObject peiyangBtn_go;
    ///最佳阶
    public GameObject bestStepTip_go;
    ///下一阶按钮（下阶材料未满足才会显示）
    public GameObject nextStep_go;
    ///成长经验进度节点
    public GameObject JinDu_go;
    ///成长经验当前值
    public UILabel curExp_lbl;
    ///成长经验资质进度条
    public UISprite curExp_spr;
    ///战斗力
    public UILabel zhanDouLi_lbl;
    ///玩法介绍
    public GameObject tipBtn_go;
    /// <summary>
    /// 星星节点表格
    /// </summary>
    public UIGrid xingXing_grid;
    /// <summary>
    /// 属性表格
    /// </summary>
    public UIGrid winAttr_grid;
    /// <summary>
    /// 属性父物体
    /// </summary>
    public GameObject goldObj;
    /// <summary>
    /// 属性实例化Item
    /// </summary>
    public GameObject wingAttrItem;
    //星星特效节点
    public List<Transform> xingEffTfs =  new List<Transform>();
    ///所有翅膀静态数据
    List<WingDB> allWingDBs = new List<WingDB>();
    ///当前阶静态数据
    WingDB curWingDbL = null;
    ///下一阶静态数据
    WingDB nextWingDbR = null;
    /// <summary>
    /// 当前左边模型展示的静态数据
    /// </summary>
    WingDB curShowStepModelDb = null;
    /// <summary>
    /// 自动培养间隔时间
    /// </summary>
    float autoTimer = 0;
    /// <summary>
    /// 自动培养生效间隔
    /// </summary>
    float autoTimeDis = 0.5f;
    ///自动培养开关
    bool autoIsStart = false;
    /// <summary>
    /// 上一次的培养的值
    /// </summary>
    int wingLastStarNum = -1;
    /// <summary>
    /// Model viewers taken from UI3DModelMgr.Pool in Awake for the left and right model nodes.
    /// ShowMode loads into whichever viewer it is given.
    /// </summary>
    UI3DModel uI3DModel_L = null;
    UI3DModel uI3DModel_R = null;
    /// <summary>
    /// 翅膀隐藏标识
    /// </summary>
    private bool wingState;
    /// <summary>
    /// 自动购买标识
    /// </summary>
    private bool autoIsBuy;
    /// <summary>
    /// 隐藏翅膀标识
    /// </summary>
    private bool settingIsWingState;
    /// <summary>
    /// 突破自动购买标识
    /// </summary>
    private bool tuPoAutoIsBuy;
    /// <summary>
    /// Last stage number seen in a reply. Zero means none has been recorded yet, so the first reply
    /// only stores it, and a later change of stage sets isShowUnlock.
    /// </summary>
    int curdegree;
    //开启说明ID
    public const int tipId = 211;
    /// <summary>
    /// 升阶特效名称
    /// </summary>
    public const string effName_1 = "chibang_shengxing_effect";
    ///翅膀幻化系统ID
    public const string fashionPanelId = "103503";
    /// <summary>
    /// 当前翅膀ModeId
    /// </summary>
    int curWingModeId = 0;
    /// <summary>
    /// 下一阶翅膀ModeId
    /// </summary>
    int nextWingModeId = 0;
    /// <summary>
    /// 当前展示的模型Id
    /// </summary>
    int curShowStepModelId = 0;
    /// <summary>
        /// 首次进入界面
        /// </summary>
    bool firstIntoPanel = true;
    /// <summary>
    /// Cached lazily by GetPanelLogic, so the ModelManager lookup happens at most once while the
    /// cache is non-null.
    /// </summary>
    WinPanelLogic panelLogic = null;

    /// <summary>
    /// Loaded effect objects keyed by effect name. LoadEffect reuses a cached object instead of
    /// loading it again, and HideAllEffect hides every cached object when the panel is disabled.
    /// </summary>
    Dictionary<string, GameObject> allEffectObjs = new Dictionary<string, GameObject>();

    ///是否显示解锁界面
    public bool isShowUnlock = false;
    /// <summary>
    /// Rebuilds the attribute rows, stage label, name, left model and lit stars for the current
    /// row. When wingDbNext is given, each row also shows the next row's value at the same index,
    /// so both _attributecolumn strings must list their entries in the same order.
    /// </summary>
    void RefreshCurInfo(WingDB wingDbCur, WingDB wingDbNext = null)
    {
        List<GameObject> items = new List<GameObject>();
        int childCount = winAttr_grid.transform.childCount;
        // Every existing grid child is hidden and collected first, so slots left over from a
        // longer previous list stay hidden while the rest are reused in child order.
        if (childCount > 0)
        {
            for (int i = 0; i < childCount; i++)
            {
                GameObject item = winAttr_grid.transform.GetChild(i).gameObject;
                item.SetActive(false);
                items.Add(item);
            }
        }

        if (wingDbCur != null) {
            string[] itemInfo = wingDbCur._attributecolumn.Split('|');
            string[] itemInfo2 = null;
            if (wingDbNext != null)
            {
                itemInfo2 = wingDbNext._attributecolumn.Split('|');
            }
            for (int i = 0; i < itemInfo.Length; i++)
            {
                GameObject effItemInstance = null;
                // A slot is picked by entry index. Once the reused children run out, a copy of
                // wingAttrItem is created under the grid; passing false to SetParent keeps its
                // local layout values.
                if (i < items.Count)
                {
                    effItemInstance = items[i];
                }
                else
                {
                    effItemInstance = Instantiate(wingAttrItem);
                    effItemInstance.name = wingAttrItem.name;
                    effItemInstance.transform.SetParent(winAttr_grid.transform, false);
                }

                if (itemInfo2 != null)
                {
                    // Entries are "type;..." strings. Type "2" or "3" consumes this entry and the
                    // following one in a single row, and i++ skips the partner. For "1;a|2;b|3;c"
                    // this fills slot 0 with entry 0 and slot 1 with entries 1 and 2, and the loop
                    // ends. The code assumes a partner entry always follows.
                    if (itemInfo[i].Split(';')[0] == "2" || itemInfo[i].Split(';')[0] == "3")
                    {
                        effItemInstance.transform.GetComponent<WinAttrItemView>().InitShowInfo(itemInfo[i], itemInfo2[i],itemInfo[i+1],itemInfo2[i+1]);
                        i++;
                    }
                    else
                    {
                        effItemInstance.transform.GetComponent<WinAttrItemView>().InitShowInfo(itemInfo[i], itemInfo2[i]);
                    }
                }
                else
                {
                    // Same pairing rule without next-stage values; empty strings take the place of
                    // the next row's fields.
                    if (itemInfo[i].Split(';')[0] == "2" || itemInfo[i].Split(';')[0] == "3")
                    {
                        effItemInstance.transform.GetComponent<WinAttrItemView>().InitShowInfo(itemInfo[i], "",itemInfo[i+1],"");
                        i++;
                    }
                    else
                    {
                        effItemInstance.transform.GetComponent<WinAttrItemView>().InitShowInfo(itemInfo[i]);
                    }
                }
                effItemInstance.SetActive(true);
                
            }

            // Reposition lays out the grid again after rows were shown or hidden.
            winAttr_grid.Reposition();
            //当前展示属性调整
            //星阶
            stepLNum_lbl.text = wingDbCur._stepNum + Global.GetTip("P&W_P&5");
            //名称
            wingLName_lbl.text = wingDbCur._wing_name;
            wingLName_lbl.color = ColorFormatHelper.GetRBGColorByQuality(wingDbCur._quality);
            //模型显示
            if (wingDbCur._modeid != curWingModeId || wingDbCur._modeid != curShowStepModelId)
            {
                // The model reloads when the row's model differs from the last current model or
                // from the one on display. That restores the current model after the player has
                // browsed to another stage.
                curWingModeId = wingDbCur._modeid;
                ShowMode(wingDbCur._modeid, uI3DModel_L, mModTranL_tf);
            }
            //星星数等于当前星级数
            int starNum = wingDbCur._starNum;
            // The star row lights every child whose index is below _starNum: with 3 stars, slots
            // 0, 1 and 2 are shown and the rest are hidden. Each lit index must exist in
            // xingEffTfs.
            GetPanelLogic().MyDebugLog("当前阶的星星数==" + starNum);

            int curShowXxNum = 0;
            int xingGridChildCount = xingXing_grid.transform.childCount;
            for (int i = 0; i < xingGridChildCount; i++)
            {
                GameObject xingItem = xingXing_grid.transform.GetChild(i).GetChild(0).gameObject;
                xingItem.SetActive(i < starNum);
                if (xingItem.activeSelf)
                {
                    curShowXxNum++;
                    Transform xingEffTf = xingEffTfs[i];
                }
            }
        }
    }
    /// <summary>
    /// Opens panel 1186 with the row's _unlock_id as the configuration and clears isShowUnlock. A
    /// null row does nothing.
    /// </summary>
    void OpenActivePanel(WingDB wingDbCur)
    {
        if (wingDbCur == null)
        {
            return;
        }

        UnlockParam param = new UnlockParam();
        param.configID = wingDbCur._unlock_id;
        SystemOpenUtil.OpenPanel(1186, param);
        GetPanelLogic().MyDebugLog("打开激活界面===="+ param.configID);
        isShowUnlock = false;
    }

    /// <summary>
    /// Fills the right-hand side. With no next row the panel shows the best-stage tip and hides the
    /// progress bar, right model and right background. Otherwise it lights the stars, may play the
    /// star effect, prices the upgrade item and labels the stage that follows.
    /// </summary>
    void RefreshNextInfo(WingDB wingDbCur, WingDB wingDbNext)
    {
        if (wingDbNext == null)
        {
            // Final stage: the "next" button and growth display are hidden, and the progress text
            // is blanked.
            bestStepTip_go.SetActive(true);
            nextStep_go.SetActive(false);
 
            GameObjectExpand.AFHide(JinDu_go);
            mModTranR_tf.gameObject.SetActive(false);
            curExp_lbl.text = "";
            GameObjectExpand.AFHide(right_go);
        }
        else {
            bestStepTip_go.SetActive(false);
            GameObjectExpand.AFShow(JinDu_go);
            GameObjectExpand.AFShow(right_go);
            nextStep_go.SetActive(true);
            mModTranR_tf.gameObject.SetActive(true);

            //星星数等于当前星级数
            int starNum = wingDbCur._starNum;
            GetPanelLogic().MyDebugLog("当前阶的星星数==" + starNum);

            int curShowXxNum = 0;
            int xingGridChildCount = xingXing_grid.transform.childCount;
            Transform effTran = null;
            // While lighting stars, effTran ends up as the transform of the highest lit star,
            // which is where the upgrade effect is placed.
            for (int i = 0; i < xingGridChildCount; i++)
            {
                GameObject xingItem = xingXing_grid.transform.GetChild(i).GetChild(0).gameObject;
                xingItem.SetActive(i < starNum);
                if (xingItem.activeSelf)
                {
                    curShowXxNum++;
                    effTran = xingEffTfs[i];
                }
            }
            // On the first reply after Start, the lit count is only recorded as the baseline, so
            // opening the panel never plays the effect.
            if (firstIntoPanel)
            {
                firstIntoPanel = false;
                GetPanelLogic().lastShowXxNum = curShowXxNum;
            }
            // The effect plays only when the panel logic reports curClickType 1 and the lit count
            // differs from the last recorded one. For example, going from 3 to 4 lit stars stores
            // 4 and plays effName_1 on star index 3.
            if (GetPanelLogic().curClickType == 1 && effTran != null)
            {
                if (GetPanelLogic().lastShowXxNum != curShowXxNum)
                {
                    GetPanelLogic().lastShowXxNum = curShowXxNum;
                    LoadEffect(effName_1, effTran);
                }
            }

            //升阶所需道具ID;升阶所需道具数量
            string[] nextNeedItemInfo = wingDbCur._need_item.Split(';');
            // _need_item is "itemId;count". The shop row for that item supplies the currency icon
            // and the unit price, and the count part is parsed only if the id part parses.
            int needItemId = 0;
            if (int.TryParse(nextNeedItemInfo[0], out needItemId))
            {
                shop_itemDB shopItemDb = GetShopItemKey(needItemId);
                GetPanelLogic().MyDebugLog("道具ID=="+ needItemId);
                if (shopItemDb != null)
                {
                    goldIcon_spr.spriteName = shopItemDb._moneyicon + "";
                    GetPanelLogic().MyDebugLog("货币ID==" + shopItemDb._moneyicon);
                    int needItemNum = 0;
                    if (int.TryParse(nextNeedItemInfo[1], out needItemNum))
                    {
                        int currentHasNum = InterItemDef.GetItemNumInBag(needItemId);
                        if (currentHasNum >= needItemNum)
                        {
                            Global.GetTip("Wing_ActiveNumTip_1",currentHasNum,needItemNum);
                        }
                        else
                        {
                            Global.GetTip("Wing_ActiveNumTip_2",currentHasNum,needItemNum);
                        }

                        // Price shown = unit price × missing amount, never less than one unit.
                        // With 5 needed and 2 held it shows 3 × price; with 7 held it shows 1 ×
                        // price.
                        int lackItemNum = 1;
                        if (currentHasNum < needItemNum)
                        {
                            lackItemNum = needItemNum - currentHasNum;
                        }
                        costGold_lbl.text = (shopItemDb._price * lackItemNum) + "";
                        InterItemDef itemDef = null;
                        if (InterClient.mItemDesp2.TryGetValue(needItemId, out itemDef))
                        {
                            UtilItemParam utilItemParam = new UtilItemParam();
                            utilItemParam.mTypeID = itemDef._DB._item_id;
                            utilItemParam.mParent = costItemIcon_tf;
                            utilItemParam.mZipNum = needItemNum;
                            // Items that IsSpiritEquip accepts get an InterItem with purify level
                            // 0 attached, so the icon is built from an item instance and not only
                            // from a type id.
                            if (InterItemDef.IsSpiritEquip(utilItemParam.mTypeID))
                            {
                                InterItem interItemCostItem = new InterItem();
                                interItemCostItem.mTypeID = utilItemParam.mTypeID;
                                interItemCostItem.mPurifyLevel = 0;
                                utilItemParam.mItem = interItemCostItem;
                            }
                            utilItemParam.freshNum = true;
                            utilItemParam.ShowNumInBag = true;

                            // An existing icon under costItemIcon_tf is rebuilt in place with
                            // PubItemView.Create and shown if it was hidden. Otherwise a
                            // BUILDPUBLICITEM message asks for a new icon under that parent, which
                            // is the icon reused on later refreshes.
                            if (costItemIcon_tf.childCount > 0)
                            {
                                GameObject itemIconObj = costItemIcon_tf.transform.GetChild(0).gameObject;
                                if (itemIconObj != null)
                                {
                                    itemIconObj.GetComponent<PubItemView>().Create(utilItemParam);
                                    if (!itemIconObj.activeSelf)
                                    {
                                        GameObjectExpand.AFShow(itemIconObj);
                                    }
                                }
                            }
                            else
                            {
                                MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, utilItemParam, true);
                            }
                        }
                    }
                    GetPanelLogic().MyDebugLog("货币=="+ shopItemDb._price);
                }
            }
            //下一阶数据
            WingDB nextWingDbCur = JsonDB.Get_WingDB(GetNextStepKey(wingDbCur));
            // The right labels describe the stage reached through GetNextStepKey. If that row is
            // missing, they repeat the current row. nextWingModeId is only recorded here; no model
            // is loaded into the right viewer.
            if (nextWingDbCur != null)
            {
                //阶数
                stepRNum_lbl.text = nextWingDbCur._stepNum + Global.GetTip("P&W_P&5");
                //名称
                wingRName_lbl.text = nextWingDbCur._wing_name;
                wingRName_lbl.color = ColorFormatHelper.GetRBGColorByQuality(nextWingDbCur._quality);
                //模型显示
                if (nextWingDbCur._modeid != nextWingModeId)
                {
                    nextWingModeId = nextWingDbCur._modeid;
                }
            }
            else
            {
                //阶数
                stepRNum_lbl.text = wingDbCur._stepNum + Global.GetTip("P&W_P&5");
                //名称
                wingRName_lbl.text = wingDbCur._wing_name;
                wingRName_lbl.color = ColorFormatHelper.GetRBGColorByQuality(wingDbCur._quality);
                //模型显示
                if (wingDbCur._modeid != nextWingModeId)
                {
                    nextWingModeId = wingDbCur._modeid;
                }
            }
        }
    }
    /// <summary>
    /// The first child of each toggle button is its check mark. These three helpers show or hide it
    /// and keep the matching flag equal to what is displayed.
    /// </summary>
    void RefreshHideWingBtnState(bool state = true)
    {
        hideWing_go.transform.GetChild(0).gameObject.SetActive(state);
        wingState = state;
    }
    void RefreshAutoBuyBtnState(bool state = true)
    {
        autoBuy_go.transform.GetChild(0).gameObject.SetActive(state);
        autoIsBuy = state;
    }
    void RefreshAutoBuyBtnState_TuPo(bool state = true)
    {
        tuPoAutoBuy_go.transform.GetChild(0).gameObject.SetActive(state);
        tuPoAutoIsBuy = state;
    }
    /// <summary>
    /// Break-through version of the cost display. It reads curWingDbL._break_item ("itemId;count")
    /// and fills the tuPo price label, currency icon and item icon, with the same missing-amount
    /// pricing and icon reuse as RefreshNextInfo.
    /// </summary>
    void RefreshShowInfo_TuPo()
    {
        if (curWingDbL != null)
        {
            //突破所需道具ID;突破所需道具数量
            string[] nextNeedItemInfo = curWingDbL._break_item.Split(';');
            int needItemId = 0;
            if (int.TryParse(nextNeedItemInfo[0], out needItemId))
            {
                shop_itemDB shopItemDb = GetShopItemKey(needItemId);
                LoggerHelper.Debug("翅膀系统==突破==道具ID==" + needItemId, null, false);
                if (shopItemDb != null)
                {
                    tuPoGoldIcon_spr.spriteName = shopItemDb._moneyicon + "";
                    int needItemNum = 0;
                    if (int.TryParse(nextNeedItemInfo[1], out needItemNum))
                    {
                        int currentHasNum = InterItemDef.GetItemNumInBag(needItemId);
                        if (currentHasNum >= needItemNum)
                        {
                            Global.GetTip("Wing_ActiveNumTip_1", currentHasNum, needItemNum);
                        }
                        else
                        {
                            Global.GetTip("Wing_ActiveNumTip_2", currentHasNum, needItemNum);
                        }

                        // As for cultivation, at least one unit's price is shown even when the bag
                        // already holds enough.
                        int lackItemNum = 1;
                        if (currentHasNum < needItemNum)
                        {
                            lackItemNum = needItemNum - currentHasNum;
                        }
                        tuPoCostGold_lbl.text = (shopItemDb._price * lackItemNum) + "";

                        InterItemDef itemDef = null;
                        if (InterClient.mItemDesp2.TryGetValue(needItemId, out itemDef))
                        {
                            UtilItemParam utilItemParam = new UtilItemParam();
                            utilItemParam.mTypeID = itemDef._DB._item_id;
                            utilItemParam.mParent = tuPoCostItemIcon_tf;
                            utilItemParam.mZipNum = needItemNum;
                            utilItemParam.freshNum = true;
                            utilItemParam.ShowNumInBag = true;
                            if (InterItemDef.IsSpiritEquip(utilItemParam.mTypeID))
                            {
                                InterItem interItemCostItem = new InterItem();
                                interItemCostItem.mTypeID = utilItemParam.mTypeID;
                                interItemCostItem.mPurifyLevel = 0;
                                utilItemParam.mItem = interItemCostItem;
                            }
                            // The first child under tuPoCostItemIcon_tf is reused when present, so
                            // repeated refreshes do not stack icons.
                            if (tuPoCostItemIcon_tf.childCount > 0)
                            {
                                GameObject itemIconObj = tuPoCostItemIcon_tf.transform.GetChild(0).gameObject;
                                if (itemIconObj != null)
                                {
                                    itemIconObj.GetComponent<PubItemView>().Create(utilItemParam);
                                    if (!itemIconObj.activeSelf)
                                    {
                                        GameObjectExpand.AFShow(itemIconObj);
                                    }
                                }
                            }
                            else
                            {
                                MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, utilItemParam, true);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Assigning onClick replaces any earlier handler, so calling this again does not double-fire
    /// clicks.
    /// </summary>
    void AddUIListeners()
    {
        UIEventListener.Get(tipBtn_go).onClick = TipBtnClick;//玩法介绍
        UIEventListener.Get(peiyangBtn_go).onClick = PeiyangBtnClick;//培养进阶按钮
        UIEventListener.Get(autoBuy_go).onClick = AutoBuyClick;//自动购买
        UIEventListener.Get(hideWing_go).onClick = HideWingClick;//隐藏翅膀
        UIEventListener.Get(quxiaoBtn_go).onClick = QuxiaoBtnClick;//取消自动培养
        UIEventListener.Get(autoBtn_go).onClick = AutoBtnClick;//自动培养
        UIEventListener.Get(huanhua_go).onClick = HuanhuaClick;//幻化
         UIEventListener.Get(tuPoAutoBuy_go).onClick = TuPoAutoBuyClick;//突破自动购买
         UIEventListener.Get(tuPoBtn_go).onClick = TuPoBtnClick;//突破按钮

         UIEventListener.Get(left_go).onClick = LeftClick;//背景左
         UIEventListener.Get(right_go).onClick = RightClick;//背景右
    }
    /// <summary>
    /// Registered in Awake and removed in OnDestroy, so replies and item changes are still handled
    /// while the object is disabled.
    /// </summary>
    void AddListeners()
    {
        MsgDispatch.AddListener(1000003, NotifyItemChange);
        MsgDispatch.AddListener("WinPanel_BackInfo", ReceivePanelDataInfo);
    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener(1000003, NotifyItemChange);
        MsgDispatch.RemoveListener("WinPanel_BackInfo", ReceivePanelDataInfo);
    }

    // Use this for initialization
    void Awake() {
        // Awake runs before Start, so the reply listener is in place before Start sends request
        // 100.
        uI3DModel_L = UI3DModelMgr.Pool(mModTranL_tf.gameObject);
        uI3DModel_L.SetRotateStatus(true);
        uI3DModel_R = UI3DModelMgr.Pool(mModTranR_tf.gameObject);
        uI3DModel_R.SetRotateStatus(true);
        AddListeners();
    }
    /// <summary>
    /// Resets the first-entry flag and the panel logic's click and star counters before the first
    /// request, so the first reply sets a baseline and plays no effect. It also reapplies the three
    /// toggle flags, which are false on a new instance.
    /// </summary>
    void Start() {
       firstIntoPanel = true;
       GetPanelLogic().curClickType = 0;
       GetPanelLogic().lastShowXxNum = 0;
        InitReadInfo();
        RefreshHideWingBtnState(wingState);
        RefreshAutoBuyBtnState(autoIsBuy);
        RefreshAutoBuyBtnState_TuPo(tuPoAutoIsBuy);
        AddUIListeners();
        SendMsg(100);
    }
    void Update() {
        // Runs every frame; it does work only while auto cultivation is on or its buttons still
        // need swapping back.
        ListenerAutoCultivate();
    }

    /// <summary>
    /// Collects the table rows into allWingDBs, sorted ascending by _id. Keys are copied to a list
    /// first, then each row is fetched and null results are skipped.
    /// </summary>
    void InitReadInfo() {
        allWingDBs = new List<WingDB>();
        List<int> allWingDbsKey = new List<int>();
        foreach (var item in JsonDB.WingDBDict.Keys)
        {
            allWingDbsKey.Add(item);
        }
        for (int i = 0; i < allWingDbsKey.Count; i++)
        {
            WingDB wingDbCur = GetWingDB(allWingDbsKey[i]);
            if (wingDbCur != null)
            {
                allWingDBs.Add(wingDbCur);
            }
        }
        // The ascending order is what lets GetCurrentNextGrowthValue stop at the first id above
        // its key.
        allWingDBs.Sort((x, y) =>
        {
            return x._id.CompareTo(y._id);
        });
    }
    WingDB GetWingDB(int key) {
        return JsonDB.Get_WingDB(key);
    }
    //获取当前翅膀之前成长值
    int GetCurrentNextGrowthValue(int curKey) {
        int number = 0;
        for (int i = 0; i < allWingDBs.Count; i++)
        {
            WingDB wingDb = allWingDBs[i];
            if (wingDb._id <= curKey)
            {
                number += wingDb._need_value;
            }
            else
            {
                break;
            }
        }
        return number;
    }

    /// <summary>
    /// Opens panel 1108 with the argument 2.
    /// </summary>
    void OpenChongZhi() {
        SystemOpenUtil.OpenPanel(1108, 2);
    }

    /// <summary>
    /// 根据Id类型查找玩家身上的数值
    /// </summary>
    /// <param name="goldIdInfo"></param>
    int GetGoldNumFromId(string goldIdInfo) {
        int goldId = 0;
        int returnGoldNum = 0;
        if (int.TryParse(goldIdInfo, out goldId))
        {
            switch (goldId)
            {
                case 19010:
                    break;
                case 19011:
                    returnGoldNum = Global.mInterClient.mMainCharacter.mGoldBind;
                    break;
                case 19008:
                    returnGoldNum = Global.mInterClient.mMainCharacter.mDiamond;
                    break;
                case 19009:
                    returnGoldNum = Global.mInterClient.mMainCharacter.mDiamondBind;
                    break;
                case 19017:
                    returnGoldNum = Global.mInterClient.mMainCharacter.mYinzi;
                    break;
            }
        }
        return returnGoldNum;
    }

    /// <summary>
    /// 展示模型
    /// </summary>
    /// <param name="avata">Avata.</param>
    void ShowMode(int avata = 0, UI3DModel uI3DModel = null, Transform mModTran_tf = null) {
        if(avata == 0)
        {
            return;
        }
        if (uI3DModel == null || mModTran_tf == null)
        {
            return;
        }
        if (uI3DModel != null)
        {
            // Recorded before loading so RefreshCurInfo and the browse methods can skip reloading
            // a model that is already displayed.
            curShowStepModelId = avata;
            PlayerSculptParam param = new PlayerSculptParam();
            param.instanceID = avata;
            param.scale = 0.6f;
            param.systemUId = 1234;
            param.defaultAni = 4;
            param.centerSprite = mModTran_tf.GetComponent<UISprite>();
            uI3DModel.LoadOtherModel(param);
        }
    }
    /// <summary>
    /// 监听自动培养倒计时 1213
    /// </summary>
    void ListenerAutoCultivate() {
        if (autoIsStart)
        {
            autoTimer += Time.deltaTime;
            // Elapsed time accumulates until it reaches 0.5 seconds, then resets to 0 and one
            // cultivation request is made. At 60 frames per second that is about every 30 frames;
            // the overshoot past 0.5 is dropped.
            if (autoTimer >= autoTimeDis)
            {
                autoTimer = 0;
                WingCultivate();
            }
            // The cancel and auto buttons are swapped only when their state differs, so SetActive
            // is not called every frame.
            if (!quxiaoBtn_go.activeSelf)
            {
                quxiaoBtn_go.SetActive(true);
            }
            if (autoBtn_go.activeSelf)
            {
                autoBtn_go.SetActive(false);
            }
        }
        else
        {
            if (autoTimer != 0)
            {
                autoTimer = 0;
            }
            if (quxiaoBtn_go.activeSelf)
            {
                GetPanelLogic().MyDebugLog("自动培养==结束==隐藏取消按钮");
                quxiaoBtn_go.SetActive(false);
            }
            // When auto stops, the auto button comes back and its red dot is recomputed.
            // SettingAutoPeiYangBtnRpState does nothing while that button is hidden.
            if (!autoBtn_go.activeSelf)
            {
                GetPanelLogic().MyDebugLog("自动培养==结束==显示自动培养按钮按钮");
                autoBtn_go.SetActive(true);
                SettingAutoPeiYangBtnRpState(0);
            }
        }
    }
    /// <summary>
    /// 培养
    /// </summary>
    void WingCultivate() {
        if (nextWingDbR != null)
        {
            //升阶所需道具ID;升阶所需道具数量
            string[] nextNeedItemInfo = nextWingDbR._need_item.Split(';');
            int needItemId = 0;
            if (int.TryParse(nextNeedItemInfo[0], out needItemId))
            {
                int needItemNum = 0;
                if (int.TryParse(nextNeedItemInfo[1], out needItemNum))
                {
                    GetPanelLogic().MyDebugLog("材料ID=" + needItemId);
                    int currentHasNum = InterItemDef.GetItemNumInBag(needItemId);
                    if (currentHasNum < needItemNum)
                    {
                        itemdefDB itemdefdb = JsonDB.Get_itemdefDB(needItemId);
                        string itemColorName = ColorFormatHelper.GetHexColorByQuality(itemdefdb._quality, false) + itemdefdb._name + "[-]";
                        if (autoIsBuy)
                        {
                            shop_itemDB shopItemDb = GetShopItemKey(needItemId);
                            if (shopItemDb != null)
                            {
                                if (GetGoldNumFromId(shopItemDb._moneyid+"") < shopItemDb._price * needItemNum)
                                {
                                    SendMsg(101);
                                }
                                else
                                {
                                    SendMsg(101);
                                }
                            }
                            else
                            {
                                autoIsStart = false;
                            }
                        }
                        else
                        {
                            SendMsg(101);
                        }
                    }
                    else
                    {
                        SendMsg(101);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Break-through counterpart of WingCultivate, using the current row's _break_item. If the bag
    /// is short and break-through auto-buy is off, it stops auto cultivation and opens the item's
    /// tips instead of sending. If auto-buy is on and no shop row sells the item, it stops auto and
    /// sends nothing.
    /// </summary>
    void WingTuPo() {
        if (curWingDbL != null)
        {
            //升阶所需道具ID;升阶所需道具数量
            string[] breakItemInfo = curWingDbL._break_item.Split(';');
            int needItemId = 0;
            if (int.TryParse(breakItemInfo[0], out needItemId))
            {
                int needItemNum = 0;
                if (int.TryParse(breakItemInfo[1], out needItemNum))
                {
                    GetPanelLogic().MyDebugLog("突破==材料ID=" + needItemId);
                    int currentHasNum = InterItemDef.GetItemNumInBag(needItemId);
                    if (currentHasNum < needItemNum)
                    {
                        itemdefDB itemdefdb = JsonDB.Get_itemdefDB(needItemId);
                        string itemColorName = ColorFormatHelper.GetHexColorByQuality(itemdefdb._quality, false) + itemdefdb._name + "[-]";
                        if (tuPoAutoIsBuy)
                        {
                            shop_itemDB shopItemDb = GetShopItemKey(needItemId);
                            if (shopItemDb != null)
                            {
                                if (GetGoldNumFromId(shopItemDb._moneyid + "") < shopItemDb._price * needItemNum)
                                {
                                    SendMsg(101);
                                }
                                else
                                {
                                    SendMsg(101);
                                }
                            }
                            else
                            {
                                autoIsStart = false;
                            }
                        }
                        else
                        {
                            autoIsStart = false;
                            TuPoCostItemIconClick(null);
                        }
                    }
                    else
                    {
                        SendMsg(101);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Opens the appearance panel whose id is held as a string. The string is parsed with fallback
    /// -1 only after CheckUIDOpen passes; otherwise the unlock requirement is shown.
    /// </summary>
    void OpenFashionPanel()
    {
        if (SystemOpenUtil.CheckUIDOpen(fashionPanelId))
        {
            bool isOpenGainWay = false;
            SystemOpenUtil.OpenPanel(AFUtil.ParseInt(fashionPanelId, -1), null,isOpenGainWay,null);
        }
        else
        {
            ShowOpenTip(fashionPanelId);
        }
    }

    void ShowOpenTip(string uid)
    {
        var db = SystemOpenUtil.GetSystemOpenDef(uid);
        // Type 1 with activation way 1 shows the level tip. Every other combination shows the task
        // tip, and both put _t_level_active in front of the tip text.
        if (db._t_type == 1 && db._t_active_way == 1)
        {
            //等级开启
            Global.Alert(db._t_level_active + Global.GetTip("D_C_L_10734"), false);
        }
        else
        {
            //任务开启
            Global.Alert(db._t_level_active + Global.GetTip("D_C_L_10735"), false);
        }
    }

    int GetNextStepKey(WingDB wingDbCur) {
        int nextKey = 0;
        if (wingDbCur != null)
        {
			// Next-stage key = id + (100 − starNum). For _id 1203 with 3 stars that is 1203 + 97 =
			// 1300. A null row gives 0.
			nextKey = wingDbCur._id + (100 - wingDbCur._starNum);
        }
        return nextKey;
    }

    int GetLastStepKey(WingDB wingDbCur) {
        int lastKey = 0;
        if (wingDbCur != null)
        {
			// Previous-stage key = id − (100 + starNum). For _id 1303 with 3 stars that is 1303 −
			// 103 = 1200. A null row gives 0.
			lastKey = wingDbCur._id - (100 + wingDbCur._starNum);
        }
        return lastKey;
    }

    /// <summary>
    /// 显示上一个阶的形象 1009
    /// </summary>
    void ShowLastStepModel(int lastStepKey = 0) {
        if (curWingDbL != null)
        {
            WingDB lastStepDownData = JsonDB.Get_WingDB(lastStepKey);
            if (lastStepDownData != null)
            {
                // Browsing back reloads the model only when the stage's model differs from the one
                // already shown.
                curShowStepModelDb = lastStepDownData;
                if (lastStepDownData._modeid != curShowStepModelId)
                {
                    ShowMode(curShowStepModelDb._modeid, uI3DModel_L, mModTranL_tf);
                }
                stepLNum_lbl.text =lastStepDownData._stepNum + Global.GetTip("P&W_P&5");
                wingLName_lbl.text = lastStepDownData._wing_name;
                wingLName_lbl.color = ColorFormatHelper.GetRBGColorByQuality(lastStepDownData._quality);
            }
        }
    }
    /// <summary>
    /// 显示下一个阶的形象 1010
    /// </summary>
    void ShowNextStepModel(int nextStepKey = 0) {
        if (curWingDbL != null)
        {
            WingDB nextStepDownData = JsonDB.Get_WingDB(nextStepKey);
            if (nextStepDownData != null)
            {

                if (nextStepDownData._stepNum <= curWingDbL._stepNum+1)
                {
                    curShowStepModelDb = nextStepDownData;
                    if (nextStepDownData._modeid != curShowStepModelId)
                    {
                        ShowMode(nextStepDownData._modeid, uI3DModel_L, mModTranL_tf);
                    }
                    stepLNum_lbl.text = nextStepDownData._stepNum + Global.GetTip("P&W_P&5");
                    wingLName_lbl.text = nextStepDownData._wing_name;
                    wingLName_lbl.color = ColorFormatHelper.GetRBGColorByQuality(nextStepDownData._quality);
                }
                else
                {
                    if (curShowStepModelDb == null)
                    {
                        LoggerHelper.Debug("翅膀系统==已达到最高阶", null, false);
                    }
                    else
                    {
                        LoggerHelper.Debug("翅膀系统==升阶后可解锁更多外观", null, false);
                        Global.Alert(Global.GetTip("M_L_T"), false);
                    }
                }
            }
            else
            {
                LoggerHelper.Debug("翅膀系统==获取不到下一阶", null, false);
            }
        }
    }

    /// <summary>
    /// 获得shop_itemDB 1025
    /// </summary>
    shop_itemDB GetShopItemKey(int needItemId = 0) {
        shop_itemDB designatedShopData = null;
        // Scans every shop row and returns the first whose _itemid matches, in the dictionary's
        // enumeration order. No match returns null after a debug log, and callers treat null as
        // not purchasable.
        foreach (var vKey in JsonDB.shop_itemDBDict.Values)
        {
            if (vKey._itemid == needItemId)
            {
                designatedShopData = vKey;
                break;
            }
        }
        if (designatedShopData == null)
        {
            GetPanelLogic().MyDebugLog("数据获取结果==失败==111==" + needItemId);
        }
        return designatedShopData;
    }

    /// <summary>
    /// 判断当前阶是否需要突破 1128
    /// </summary>
    bool IsNeedTuPo() {
        bool isNeetTuPo = false;
        if (curWingDbL != null)
        {
            isNeetTuPo = curWingDbL._can_break == 1;
        }
        if (isNeetTuPo)
        {
            isNeetTuPo = curExp_spr.fillAmount >= 1;
        }
        return isNeetTuPo;
    }

    /// <summary>
    /// typeId 0 or less means a full refresh: hide the dot, then show it if the bag holds at least
    /// the needed count. A positive typeId refreshes only when it equals the needed item id. The
    /// dot changes only while its parent is active.
    /// </summary>
    void SettingPeiYangBtnRpState(int typeId = 0) {
        if (typeId <= 0)
        {
            peiYangRp_spr.gameObject.SetActive(false);
        }
        if (curWingDbL!= null && curWingDbL._need_item.Contains(";"))
        {
            //升阶所需道具ID;升阶所需道具数量
            string[] nextNeedItemInfo = curWingDbL._need_item.Split(';');
            int needItemId = 0;
            if (int.TryParse(nextNeedItemInfo[0], out needItemId))
            {
                if (typeId <= 0 || (typeId > 0 && typeId == needItemId))
                {
                    int needItemNum = 0;
                    if (int.TryParse(nextNeedItemInfo[1], out needItemNum))
                    {
                        if (peiYangRp_spr.transform.parent.gameObject.activeSelf)
                        {
                            peiYangRp_spr.gameObject.SetActive(InterItemDef.GetItemNumInBag(needItemId) >= needItemNum);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same rule as the cultivate dot, but only while the auto button is visible.
    /// ListenerAutoCultivate calls it again when that button reappears.
    /// </summary>
    void SettingAutoPeiYangBtnRpState(int typeId = 0) {
        if (autoBtn_go.activeSelf)
        {
            if (typeId <= 0)
            {
                autoPeiYangRp_spr.gameObject.SetActive(false);
            }
            if (curWingDbL != null && curWingDbL._need_item.Contains(";"))
            {
                //升阶所需道具ID;升阶所需道具数量
                string[] nextNeedItemInfo = curWingDbL._need_item.Split(';');
                int needItemId = 0;
                if (int.TryParse(nextNeedItemInfo[0], out needItemId))
                {
                    if (typeId <= 0 || (typeId > 0 && typeId == needItemId))
                    {
                        int needItemNum = 0;
                        if (int.TryParse(nextNeedItemInfo[1], out needItemNum))
                        {
                            if (autoPeiYangRp_spr.transform.parent.gameObject.activeSelf)
                            {
                                autoPeiYangRp_spr.gameObject.SetActive(InterItemDef.GetItemNumInBag(needItemId) >= needItemNum);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same rule, driven by _break_item.
    /// </summary>
    void SettingTuPoBtnRpState(int typeId = 0) {
        if (typeId <= 0)
        {
            tuPoRp_spr.gameObject.SetActive(false);
        }
        if (curWingDbL!= null && curWingDbL._break_item.Contains(";"))
        {
            //升阶所需道具ID;升阶所需道具数量
            string[] nextNeedItemInfo = curWingDbL._break_item.Split(';');
            int needItemId = 0;
            if (int.TryParse(nextNeedItemInfo[0], out needItemId))
            {
                if (typeId <= 0 || (typeId > 0 && typeId == needItemId))
                {
                    int needItemNum = 0;
                    if (int.TryParse(nextNeedItemInfo[1], out needItemNum))
                    {
                        if (tuPoRp_spr.transform.parent.gameObject.activeSelf)
                        {
                            tuPoRp_spr.gameObject.SetActive(InterItemDef.GetItemNumInBag(needItemId) >= needItemNum);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The payload is not read. Passing 0 makes each of the three helpers do a full recompute.
    /// </summary>
    void NotifyItemChange(object param)
    {
        int itemTypeID = 0;
        SettingPeiYangBtnRpState(itemTypeID);
        SettingAutoPeiYangBtnRpState(itemTypeID);
        SettingTuPoBtnRpState(itemTypeID);
    }

    LogicLibrary.WinPanelLogic GetPanelLogic()
    {
        if (panelLogic == null)
        {
            panelLogic = (WinPanelLogic)ModelManager.Instance.Get<LogicLibrary.WinPanelLogic>();
        }
        return panelLogic;
    }

    /// <summary>
    /// Wraps requests to the panel logic. 101 sends a mode (2 when IsNeedTuPo, else 1) and the
    /// matching auto-buy flag as 1 or 0. 102 flips the hide-wing check mark and sends the new
    /// state.
    /// </summary>
    void SendMsg(int msgId,string msg = null)
    {
        switch (msgId)
        {
            case 100://本界面初始时
                GetPanelLogic().SendMsg(msgId);
                break;
            case 101://培养多次按钮  mean 1=培养 2=突破  meanSecond==1 自动购买 ==0 不自动购买
                int meanFirst = 0;
                int meanSecond = 0;
                if (IsNeedTuPo())
                {
                    meanFirst = 2;
                    meanSecond = tuPoAutoIsBuy ? 1 : 0;
                }
                else
                {
                    meanFirst = 1;
                    meanSecond = autoIsBuy ? 1 : 0;
                }
                GetPanelLogic().SendMsg(msgId, meanFirst, meanSecond);
                break;
            case 102://隐藏翅膀按钮
                GameObject hideGo = hideWing_go.transform.GetChild(0).gameObject;
                // A visible check mark sends 0 and hides the mark; a hidden one sends 1 and shows
                // it. wingState ends up matching the mark.
                int effectMean = hideGo.activeSelf ? 0 : 1;
                wingState = (effectMean==1);
                hideGo.SetActive(wingState);
                GetPanelLogic().SendMsg(msgId,effectMean);
                break;
        }
    }

    /// <summary>
    /// Applies a reply to the whole panel. Anything that is not Wing.S_C_OpenPanel is ignored. The
    /// browse pointer is reset to the current row, so any browsing ends with each reply.
    /// </summary>
    void ReceivePanelDataInfo(object param)
    {
        GetPanelLogic().MyDebugLog("收到页面数据");
        Wing.S_C_OpenPanel Data = param as Wing.S_C_OpenPanel;
        if (Data== null)
        {
            return;
        }
        int curId = Data.nAttriId;
        int curZhanli =Data.nCe;
        zhanDouLi_lbl.text = curZhanli +"";
        int curGrowthValue =Data.curGrowthValue;
        GetPanelLogic().MyDebugLog("收到页面数据==当前ID=" + curId +"==战力="+ Data.nCe);
        WingDB wingDbCur = GetWingDB(curId);
        curWingDbL = wingDbCur;
        curShowStepModelDb = wingDbCur;
        curExp_lbl.text = "";
        curExp_spr.fillAmount = 0;
        if (wingDbCur != null)
        {
            int  curWingStep = wingDbCur._stepNum;
            int curWingStepNum = wingDbCur._starNum;
            // Zero means no stage has been recorded yet. Any later change of stage number sets
            // isShowUnlock.
            if (curdegree == 0)
            {
                curdegree = curWingStep;
            }
            else 
            {
                if (curdegree != curWingStep)
                {
                    isShowUnlock = true;
                    curdegree = curWingStep;
                }
            }
            string curWing_attributecolumn = wingDbCur._attributecolumn;
            string curWing_need_item = wingDbCur._need_item;
            int nextId = wingDbCur._next_id;
            GetPanelLogic().MyDebugLog("收到页面数据==下一级ID=" + nextId);
            WingDB wingDbNext = GetWingDB(nextId);
            nextWingDbR = wingDbNext;
            // Float division: growth 30 with _need_value 120 fills 0.25 and shows "30/120". A zero
            // _need_value gives Infinity or NaN instead of throwing.
            curExp_spr.fillAmount = ((float)curGrowthValue)/((float)wingDbCur._need_value);
            curExp_lbl.text = curGrowthValue + "/"+ wingDbCur._need_value;            
            GetPanelLogic().MyDebugLog("翅膀状态==收到页面数据==" + Data.bSelectHide);
            RefreshHideWingBtnState(Data.bSelectHide == 1);
            // RefreshCurInfo runs before RefreshNextInfo; both light the stars, and the second
            // pass's lit count drives the star effect.
            RefreshCurInfo(wingDbCur, wingDbNext);
            RefreshNextInfo(wingDbCur, wingDbNext);

            var clickResult = Data.gradeResult;
            if (clickResult != null)
            {
                var gradeResult = clickResult.bSuccess;
                var bContinue = clickResult.bContinue;
                // Auto cultivation stops when the reported attempt failed or the reply says not to
                // continue.
                if (!gradeResult || !bContinue)
                {
                    GetPanelLogic().MyDebugLog("自动培养结束==5==" + clickResult.bSuccess + "===" + clickResult.bContinue);
                    autoIsStart = false;
                }
            }

            settingIsWingState = false;
            if (wingDbCur !=null&& wingLastStarNum >=0 && autoIsBuy && wingLastStarNum + 1 == wingDbCur._starNum)
            {
                GetPanelLogic().MyDebugLog("自动培养结束==1");
            }
            if (wingDbNext != null)
            {
                //升阶所需道具ID;升阶所需道具数量
                string[] nextNeedItemInfo = wingDbNext._need_item.Split(';');
                int needItemId = 0;
                if (int.TryParse(nextNeedItemInfo[0], out needItemId))
                {
                    int needItemNum = 0;
                    if (int.TryParse(nextNeedItemInfo[1], out needItemNum))
                    {
                        int currentHasNum = InterItemDef.GetItemNumInBag(needItemId);
                       
                        if (currentHasNum < needItemNum)
                        {
                            GetPanelLogic().MyDebugLog("自动培养结束==2");
                        }
                    }
                }
            }
            else
            {
                GetPanelLogic().MyDebugLog("自动培养结束==3");
            }
            // IsNeedTuPo reads the bar set above. The tuPo button is shown before
            // RefreshTuPoLevelTip runs, so a level shortfall can hide it again.
            if (IsNeedTuPo())
            {
                GetPanelLogic().MyDebugLog("自动培养结束==4");
                peiYangEmpty_go.SetActive(false);
                tuPoEmpty_go.SetActive(true);
                GameObjectExpand.AFShow(tuPoBtn_go);
                RefreshTuPoLevelTip();
                RefreshAutoBuyBtnState_TuPo(tuPoAutoIsBuy);
                RefreshShowInfo_TuPo();
            }
            else
            {
                peiYangEmpty_go.SetActive(true);
                RefreshAutoBuyBtnState(autoIsBuy);
                tuPoEmpty_go.SetActive(false);
            }
            // The three dot helpers run without a type id, so each one recomputes from the new
            // current row.
            SettingPeiYangBtnRpState();
            SettingAutoPeiYangBtnRpState();
            SettingTuPoBtnRpState();
            // Cleared so later replies play no star effect unless the panel logic sets
            // curClickType to 1 again.
            GetPanelLogic().curClickType = 0;
        }
    }

    /// <summary>
    /// Clears the tip. If the character's level is below _break_need_level, it shows the required
    /// level and hides the break-through button.
    /// </summary>
    void RefreshTuPoLevelTip()
    {
        tuPoTip_lbl.text = "";
        if (curWingDbL!= null && Global.mInterClient.mMainCharacter.mLevel < curWingDbL._break_need_level)
        {
          tuPoTip_lbl.text = Global.GetTip("WingPanel_Tip_1", curWingDbL._break_need_level);
            GameObjectExpand.AFHide(tuPoBtn_go);
        }
    }

    /// <summary>
    /// Hides cached effects but keeps them in allEffectObjs for reuse after re-enable.
    /// </summary>
    void OnDisable()
    {
        HideAllEffect();
    }

    /// <summary>
    /// Pairs with AddListeners in Awake.
    /// </summary>
    void OnDestroy()
    {
        RemoveListeners();
    }


    Transform GetXingXingEffTran()
    {
        return null;
    }

    /// <summary>
    /// 加载特效
    /// </summary>
    /// <param name="effectName"></param>
    void LoadEffect(string effectName = "",Transform effTran = null)
    {
        // A null target does nothing. A cached effect is moved under the target at zero local
        // position and run through AFHideShow.
        if (effTran != null)
        {
            if (allEffectObjs.ContainsKey(effectName))
            {
                allEffectObjs[effectName].transform.SetParent(effTran, false);
                allEffectObjs[effectName].transform.localPosition = Vector3.zero;
                GameObjectExpand.AFHideShow(allEffectObjs[effectName]);
            }
            else
            {
                UIEffectParam effectParam = new UIEffectParam();
                effectParam.effectName = effectName;
                effectParam.uiCenterSprite = effTran.GetComponent<UISprite>();
                effectParam.parentTf = effTran;
                // Loading is asynchronous. The callback caches only the first finished object for
                // a name, so a second load requested before it finishes is not cached.
                effectParam.loadDoneAction = (go) =>
                {
                    if (!allEffectObjs.ContainsKey(effectName))
                    {
                        allEffectObjs.Add(effectName, go);
                    }
                };
                UIEffectManager.Instance.LoadUIEffect(effectParam, GarteRel.StaticData.SourceLoderType.EFECT);
            }
        }
    }

    /// <summary>
    /// 隐藏所有特效
    /// </summary>
    void HideAllEffect()
    {
        // The values are copied into a list before the loop, so the iteration does not walk the
        // dictionary itself.
        List<GameObject> allEffect = new List<GameObject>(allEffectObjs.Values);
        for (int i = 0; i < allEffect.Count ; i++)
        {
            GameObjectExpand.AFHide(allEffect[i]);
        }
    }
    /// <summary>
    /// 左背景按钮
    /// </summary>
    /// <param name="go">Go.</param>
    public void LeftClick(GameObject go) {
        PlaySound();
        ShowLastStepModel(GetLastStepKey(curShowStepModelDb));
    }
    /// <summary>
    /// 右背景按钮
    /// </summary>
    public void RightClick(GameObject go) {
        PlaySound();
        ShowNextStepModel(GetNextStepKey(curShowStepModelDb));
    }

    /// <summary>
    /// 突破按钮消耗道具图标点击 突破item
    /// </summary>
    public void TuPoCostItemIconClick(GameObject go)
    {
        PlaySound();
        if (curWingDbL != null)
        {
            //升阶所需道具ID;升阶所需道具数量
            string[] nextNeedItemInfo = curWingDbL._break_item.Split(';');
            int itemId = 0;
            if (int.TryParse(nextNeedItemInfo[0], out itemId))
            {
                GetPanelLogic().MyDebugLog("突破==物品ID==" + itemId);
                Dictionary<string, object> param = new Dictionary<string, object>();
                param.Add("typeid", itemId);
                MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", param, false);
            }
        }
    }
    /// <summary>
    /// 翅膀突破按钮消耗货币自动购买按钮点击
    /// </summary>
    public void TuPoAutoBuyClick(GameObject go)
    {
        PlaySound();
        // The new state is the inverse of the visible check mark, and tuPoGold_go follows that
        // state.
        bool isSelected = !tuPoAutoBuy_go.transform.GetChild(0).gameObject.activeSelf;
        tuPoGold_go.SetActive(isSelected);
        RefreshAutoBuyBtnState_TuPo(isSelected);
    }
    /// <summary>
    /// 突破按钮点击
    /// </summary>
    public void TuPoBtnClick(GameObject go)
    {
        PlaySound();
        WingTuPo();
    }

    /// <summary>
    /// 幻化
    /// </summary>
    public void HuanhuaClick(GameObject go)
    {
        PlaySound();
        if (nextWingDbR != null)
        {
            FashionChiBangPanelView.wingId= nextWingDbR._modeid;
        }
        OpenFashionPanel();
    }
    /// <summary>
    /// 取消自动培养点击
    /// </summary>
    public void QuxiaoBtnClick(GameObject go) {
        PlaySound();
        autoIsStart = false;
    }
    /// <summary>
    /// 自动培养点击
    /// </summary>
    public void AutoBtnClick(GameObject go) {
        PlaySound();
        autoIsStart = true;
    }
    /// <summary>
    /// 消耗道具图标点击  弹出道具界面
    /// </summary>
    public void CostItemIconClick(GameObject go)
    {
        PlaySound();
        if (nextWingDbR != null)
        {

           
            //升阶所需道具ID;升阶所需道具数量
            string[] nextNeedItemInfo = nextWingDbR._need_item.Split(';');
            int itemId = 0;
            if (int.TryParse(nextNeedItemInfo[0], out itemId))
            {
                GetPanelLogic().MyDebugLog("物品ID==" + itemId);
                     Dictionary<string, object> param = new Dictionary<string, object>();
                    param.Add("typeid", itemId);
                    MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", param, false);
            }
        }
    }
    /// <summary>
    /// 自动购买点击
    /// </summary>
    public void AutoBuyClick(GameObject go) {
        PlaySound();
        bool isSelected = !autoBuy_go.transform.GetChild(0).gameObject.activeSelf;
        goldObj.SetActive(isSelected);
        RefreshAutoBuyBtnState(isSelected);
    }
    /// <summary>
    /// 隐藏翅膀点击
    /// </summary>
    public void HideWingClick(GameObject go) {
        PlaySound();
        settingIsWingState = true;

        SendMsg(102);
    }
    /// <summary>
    /// 培养进阶按钮按下
    /// </summary>
    public void PeiyangBtnClick(GameObject go) {
        PlaySound();
        if (!autoIsStart)
        {
            WingCultivate();
        }
        else
        {
            Global.Alert(Global.GetTip("Wing_AutoTip_123401"), false);
        }
    }
    /// <summary>
    /// 玩法介绍
    /// </summary>
    public void TipBtnClick(GameObject go) {
        PlaySound();
        Global.ShowHelp(tipId);
    }

    public void PlaySound() {
        Global.OpenCloseSound();
    }
}
