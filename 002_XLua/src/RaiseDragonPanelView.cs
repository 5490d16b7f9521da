/*
 * Drives a dragon-raising panel. Start asks the server for panel data through a Lua message, and
 * the reply reaches CultureOpenPanel through AllaNor.MsgDispatch. That method builds or reuses one
 * RaiseDragonItemView per dragon, sorted by dragon id, and selects one. A selection runs
 * RefreshPanel, which redraws the name, the 3D model, the column items, the base attributes, the
 * huanHua button and the level/progress area from curSelectItem. Train and huanHua clicks send Lua
 * messages, and success replies patch the selected item's cultureInfo in place before reselecting
 * it. While auto-train is on, each success reply schedules the next request through a coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DataLibrary;
using InterMsg;

/// <summary>
/// Most handlers dereference curSelectItem without a null check, so they assume a dragon has
/// already been selected by CreateDragonItem.
/// </summary>
public class RaiseDragonPanelView : MonoBehaviour
{
    /// <summary>
    /// One RaiseDragonItemView per dragon is cloned under this grid from RaiseDragonItem_pre.
    /// </summary>
    public UIGrid itemGrid_grid;
    public UIScrollView jcsxSv_sv;
    public UIGrid jcsx_grid;
    public UILabel capeLevel_lbl;
    public UILabel progress_lbl;
    public UISprite progress_spr;
    public UILabel needMoney_lbl;
    public UISprite needMoney_spr;
    public Transform matItem_tf;
    public GameObject train_go;
    public GameObject autoTrain_go;
    public GameObject autoBuyMat_go;
    /// <summary>
    /// Parent for the pooled column items in attrItemList; jcsx_grid plays the same role for
    /// BasicsAttrList.
    /// </summary>
    public UIGrid attrItem_grid;
    public GameObject wenhao_go;
    public GameObject huanHua_go;
    public UILabel huanHua_lbl;
    public UILabel itemName_lbl;
    public UISprite model_spr;
    public UILabel autoTrain_lbl;
    public Transform itemSelect_tf;
    public UILabel capeName_lbl;
    public Transform attrSelect_tf;
    /// <summary>
    /// Its active state is the auto-buy setting itself: TrainClick sends it as nAutoBuy, and
    /// ShowCaltureData uses it to decide whether to price the missing material.
    /// </summary>
    public GameObject autoBuyMatFlag_go;
    public UILabel Desp_lbl;
    public GameObject youData_go;
    public Transform not_tf;
    /// <summary>
    /// The three prefabs are cloned through Global.AddWidget only when a pool is shorter than the
    /// data it must show.
    /// </summary>
    public RaiseDragonItemView RaiseDragonItem_pre;
    public RaiseDragonCapeTrainAttrItemView EquipCapeTrainAttrItem_pre;
    public RaiseDragonAttrItemView RaiseDragonAttrItem_pre;

    /// <summary>
    /// Views are matched to dragons by index after sorting; nothing in this class removes entries,
    /// so the pool only grows.
    /// </summary>
    List<RaiseDragonItemView> raiseDragonItemList = new List<RaiseDragonItemView>();
    /// <summary>
    /// Set in ChangeSelectItem; ClickItem on a view, CreateDragonItem's reselect and the culture
    /// result all route back through it.
    /// </summary>
    RaiseDragonItemView curSelectItem;
    /// <summary>
    /// The column a train request targets; TrainClick sends nothing while this is null.
    /// </summary>
    RaiseDragonCapeTrainAttrItemView selectAttrItem = null;
    bool isAutoClickTrain = false;
    int lastModeId = 0;
    UI3DModel ui3DModel;
    /// <summary>
    /// Pool of column items; entries past the current count are hidden, not destroyed.
    /// </summary>
    List<RaiseDragonCapeTrainAttrItemView> attrItemList = new List<RaiseDragonCapeTrainAttrItemView>();
    /// <summary>
    /// Created once through CreatPubItem, then refilled with Create so the material slot is reused.
    /// </summary>
    PubItemView matItemView;
    List<RaiseDragonAttrItemView> BasicsAttrList = new List<RaiseDragonAttrItemView>();
    int levelBeforeClickTrain = 0;
    /// <summary>
    /// True when ChangeSelectItem receives the already selected view, so SelectUpgradeEquipItem
    /// keeps the chosen column and leaves auto-train running.
    /// </summary>
    bool refreshData = false;

    /// <summary>
    /// Kept so a new success reply can stop a pending wait before starting another, which leaves at
    /// most one scheduled auto request.
    /// </summary>
    Coroutine autoClickTrainCor;
    /// <summary>
    /// Created lazily on the first call to SettingNoneTipShowState and reused afterwards.
    /// </summary>
    GameObject None_go;
    /// <summary>
    /// Model id last sent to ShowModel; RefreshPanel reloads the 3D model only when the grade's
    /// model differs from it.
    /// </summary>
    int lastModelId;

    void AddUIListeners()
    {
        // onClick is assigned, not added to, so each button gets exactly this handler.
        UIEventListener.Get(train_go).onClick = TrainClick;
        UIEventListener.Get(autoTrain_go).onClick = AutoTrainClick;
        UIEventListener.Get(autoBuyMat_go).onClick = AutoBuyMatClick;
        UIEventListener.Get(wenhao_go).onClick = WenhaoClick;
        UIEventListener.Get(huanHua_go).onClick = HuanHuaClick;
    }

    void AddListeners()
    {
        // Server replies and item clicks arrive as dispatcher messages; item views announce clicks
        // with the plain string key registered below.
        AllaNor.MsgDispatch.AddListener(RaiseDragonViewData.RaiseDragonPanel_CultureOpenPanel, CultureOpenPanel);
        AllaNor.MsgDispatch.AddListener("RaiseDragonItemClick", ChangeSelectItem);
        AllaNor.MsgDispatch.AddListener(RaiseDragonViewData.SelectRaiseDragonCultureAttrItem, SelectCapeCultureAttrItem);
        AllaNor.MsgDispatch.AddListener(RaiseDragonViewData.RaiseDragonPanel_Culture, UpdateRaiseDragonCultureResult);
        AllaNor.MsgDispatch.AddListener(RaiseDragonViewData.RaiseDragonPanel_HuanHua, UpdateRaiseDragonHuanHua);
        AllaNor.MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, OnUpdateRedPointTip);
        AllaNor.MsgDispatch.AddListener(RaiseDragonViewData.RaiseDragonPanel_CultureNoScc, UpdateCultureResult);
    }

    void RemoveListeners()
    {
        // Mirrors AddListeners with the same keys and handlers, so a destroyed panel no longer
        // receives replies.
        AllaNor.MsgDispatch.RemoveListener(RaiseDragonViewData.RaiseDragonPanel_CultureOpenPanel, CultureOpenPanel);
        AllaNor.MsgDispatch.RemoveListener("RaiseDragonItemClick", ChangeSelectItem);
        AllaNor.MsgDispatch.RemoveListener(RaiseDragonViewData.SelectRaiseDragonCultureAttrItem, SelectCapeCultureAttrItem);
        AllaNor.MsgDispatch.RemoveListener(RaiseDragonViewData.RaiseDragonPanel_Culture, UpdateRaiseDragonCultureResult);
        AllaNor.MsgDispatch.RemoveListener(RaiseDragonViewData.RaiseDragonPanel_HuanHua, UpdateRaiseDragonHuanHua);
        AllaNor.MsgDispatch.RemoveListener(RaiseDragonViewData.RaiseDragonPanel_CultureNoScc, UpdateCultureResult);
        AllaNor.MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, OnUpdateRedPointTip);
    }

    void Awake()
    {
        // Listeners go up in Awake, before Start sends its request, so the reply cannot arrive
        // before a handler exists.
        AddUIListeners();
        AddListeners();

        // Takes a 3D model holder bound to model_spr's object; ShowModel loads into it later, and
        // rotation is enabled once here.
        ui3DModel = UI3DModelMgr.Pool(model_spr.gameObject);
        ui3DModel.SetRotateStatus(true);
    }

    private void Start()
    {
        // The panel stays empty until an S_C_CulturePanel reaches CultureOpenPanel through the
        // dispatcher.
        Global.mInterClient.LuaMsg("RaiseDragons", 100, "");
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    //不消耗道具的刷新结果
    void UpdateCultureResult(object param)
    {
        // AutoTrainClick flips the flag, so when auto-train is on this call turns it off and ends
        // the loop.
        if (isAutoClickTrain)
        {
            AutoTrainClick(null);
        }
    }

    void UpdateRaiseDragonHuanHua(object param)
    {
        // Any other payload type makes the cast yield null, and the message is ignored.
        RaiseDragons.S_C_HuanHuaResult msg = param as RaiseDragons.S_C_HuanHuaResult;
        if (msg != null)
        {
            for (int i = 0; i < msg.drogon.Count; i++)
            {
                // A linear search for each returned dragon; ids without a matching view are
                // skipped.
                RaiseDragonItemView item = raiseDragonItemList.Find(itemView2 => { return itemView2.GetDB()._id == msg.drogon[i].nDragonId; });
                if (item != null)
                {
                    LoggerHelper.Error("幻化状态改变==" + item.cultureInfo.nDragonId + "===" + item.cultureInfo.nHuanHuaState);
                    // Only the state flag is copied; the view's other data stays as it was.
                    item.cultureInfo.nHuanHuaState = msg.drogon[i].nHuanHuaState;
                }
            }

            // Redraws the current selection even when no returned id matched it; this needs
            // curSelectItem to be set.
            RefreshPanel();
        }
    }

    void UpdateRaiseDragonCultureResult(object param)
    {
        RaiseDragons.S_C_CultureSuccResult msg = param as RaiseDragons.S_C_CultureSuccResult;
        if (msg != null)
        {
            if (curSelectItem != null)
            {
                // Results for another dragon are not stored, but the auto-train branch below still
                // runs.
                if (curSelectItem.GetDB()._id == msg.nDragonId)
                {
                    curSelectItem.cultureInfo.nLevel = msg.nLevel;
                    curSelectItem.cultureInfo.nLevelExp = msg.nLevelExp;
                    curSelectItem.cultureInfo.nTotalCE = msg.nTotalCE;
                    // Updates only the column whose id matches the result; if none matches, the
                    // column levels are left unchanged.
                    for (int i = 0; i < curSelectItem.cultureInfo.columnList.Count; i++)
                    {
                        if (curSelectItem.cultureInfo.columnList[i].nColumnId == msg.column.nColumnId)
                        {
                            curSelectItem.cultureInfo.columnList[i].nColumnLevel = msg.column.nColumnLevel;
                        }
                    }
                    // RefreshData is called before reselecting. Passing the same view makes
                    // ChangeSelectItem set refreshData, so the chosen column stays selected and
                    // auto-train keeps running.
                    curSelectItem.RefreshData();
                    ChangeSelectItem(curSelectItem);
                }

                // Each success schedules the next request, so the auto loop advances one reply at
                // a time rather than sending requests back to back.
                if (isAutoClickTrain)
                {
                    if (autoClickTrainCor != null)
                    {
                        StopCoroutine(autoClickTrainCor);
                    }
                    autoClickTrainCor = StartCoroutine(AutoClickTrainBtn());
                }
            }
        }
    }

    /// <summary>
    /// Waits for the cached interval and then checks the flag again, so switching auto-train off
    /// during the wait cancels the request.
    /// </summary>
    IEnumerator AutoClickTrainBtn()
    {
        yield return WaitForSecondsCache.WaitForSeconds_02;

        if (isAutoClickTrain)
        {
            TrainClick(null);
        }
    }

    public void CultureOpenPanel(object param)
    {
        // Only an S_C_CulturePanel payload builds the list.
        RaiseDragons.S_C_CulturePanel msg = param as RaiseDragons.S_C_CulturePanel;
        if (msg != null)
        {
            CreateDragonItem(msg.cultureList);
        }
    }

    /// <summary>
    /// Sorts the incoming list in place by dragon id, then fills the pool by index. Existing views
    /// are re-initialised, new ones are cloned, and views past the list's length are left as they
    /// are.
    /// </summary>
    public void CreateDragonItem(List<RaiseDragons.CultureInfo> cultureInfos)
    {
        int uiCount = raiseDragonItemList.Count;
        RaiseDragonsOverviewDB DB = null;
        cultureInfos.Sort(SortComparison);
        for (int i = 0; i < cultureInfos.Count; i++)
        {
            // The overview row is looked up by dragon id and passed to the view together with its
            // culture info.
            DB = JsonDB.Get_RaiseDragonsOverviewDB(cultureInfos[i].nDragonId);

            if (i < uiCount)
            {
                raiseDragonItemList[i].InitItem(DB, cultureInfos[i]);
            }
            else
            {
                RaiseDragonItemView RaiseDragonItem = Global.AddWidget<RaiseDragonItemView>(itemGrid_grid.transform, RaiseDragonItem_pre.gameObject);

                RaiseDragonItem.InitItem(DB, cultureInfos[i]);
                raiseDragonItemList.Add(RaiseDragonItem);
            }
        }

        // On the first load this needs at least one entry, because index 0 is clicked to make the
        // initial selection.
        if (curSelectItem == null)
        {
            raiseDragonItemList[0].ClickItem();
        }
        else
        {
            // Re-clicks the view held in curSelectItem. Because views are reused by index, that
            // view now shows whichever dragon sorted into its slot.
            curSelectItem.ClickItem();
        }
        // Item views are re-initialised above, so their red points are recomputed from the current
        // shared flag.
        RefreshRedPoint();
        itemGrid_grid.Reposition();
    }

    void SelectUpgradeEquipItem(object param)
    {
        RaiseDragonItemView itemView = param as RaiseDragonItemView;

        // A click on a different dragon arrives with refreshData false; with auto-train on,
        // AutoTrainClick then turns it off.
        if (!refreshData && isAutoClickTrain)
        {
            AutoTrainClick(null);
        }
        
        UtilRaiseDragonDataParam raiseDragonDataParam = curSelectItem.dataParam;
        if (raiseDragonDataParam != null)
        {
            capeLevel_lbl.text = Global.GetTip("P&E_C_T_P&5", raiseDragonDataParam.level);
            int cultureDBId = 0;
            // An unactivated dragon at level 0 reads the level 1 row as its current row and the
            // level 2 row as its next row. For example, level 0 uses rows 1 and 2, while level 5
            // uses rows 5 and 6.
            if (raiseDragonDataParam.level <= 0)
            {
                cultureDBId = InterItemDef.GetRaiseDragonUpLevelDBId(curSelectItem.GetDB()._id, 1);
            }
            else
            {
                cultureDBId = InterItemDef.GetRaiseDragonUpLevelDBId(curSelectItem.GetDB()._id, raiseDragonDataParam.level);
            }

            RaiseDragonsUpLevelDB cultureDB = JsonDB.Get_RaiseDragonsUpLevelDB(cultureDBId);
            if (cultureDB != null)
            {
                int nextCultureDBId = 0;
                if (raiseDragonDataParam.level <= 0)
                {
                    nextCultureDBId = InterItemDef.GetRaiseDragonUpLevelDBId(curSelectItem.GetDB()._id, 2);
                }
                else
                {
                    nextCultureDBId = InterItemDef.GetRaiseDragonUpLevelDBId(curSelectItem.GetDB()._id, raiseDragonDataParam.level + 1);
                }

                RaiseDragonsUpLevelDB nextCultureDB = JsonDB.Get_RaiseDragonsUpLevelDB(nextCultureDBId);
                // With no row for the next level, the dragon is treated as at its maximum: the
                // label shows a tip and the bar is full.
                if (nextCultureDB == null)
                {
                    progress_lbl.text = StringHelper.BuildString("[CB0A05]", Global.GetTip("P&E_C_T_P&6"));
                    progress_spr.fillAmount = 1;
                }
                else
                {
                    progress_lbl.text = StringHelper.BuildString("[CC8D63]", raiseDragonDataParam.exp, "[927A71]/", cultureDB._exp);
                    // The fill is the exp ratio within the current row; for example, exp 30
                    // against _exp 120 gives 0.25.
                    progress_spr.fillAmount = (float)raiseDragonDataParam.exp / (float)cultureDB._exp;
                }
            }

            if (!refreshData)
            {
                // Choosing a new dragon forgets the old column so that the first visible column
                // below becomes the default.
                selectAttrItem = null;
            }

            int i = 0;
            // With nState 0, four placeholder columns are shown with posId 1 to 4, level 1 and the
            // last argument false. None of them is made the selection here.
            if (curSelectItem.cultureInfo.nState == 0)
            {
                for (int _i = 0; _i < 4; _i++)
                {
                    int _v = 1;
                    if (i >= attrItemList.Count)
                    {
                        RaiseDragonCapeTrainAttrItemView attrItem = Global.AddWidget<RaiseDragonCapeTrainAttrItemView>(attrItem_grid.transform, EquipCapeTrainAttrItem_pre.gameObject);
                        attrItemList.Add(attrItem);
                    }
                    else
                    {
                        GameObjectExpand.AFShow(attrItemList[i].gameObject);
                    }
                    // The grid is repositioned on each pass so that newly cloned items are laid
                    // out at once.
                    attrItem_grid.Reposition();

                    // The column level cap comes from the current level's row.
                    int levelMax = cultureDB._attrColumnLvMax;
                    attrItemList[i].InitData(_i + 1, _v, levelMax, false);
                    i++;
                }
            }
            else
            {
                // Each column with level above 0 gets one pooled item, in the dictionary's
                // enumeration order. The first of them becomes the selection when none was kept.
                foreach (int key in raiseDragonDataParam.RaiseDragonAttrPosLevel.Keys)
                {
                    int v = raiseDragonDataParam.RaiseDragonAttrPosLevel[key];
                    if (v > 0)
                    {
                        if (i >= attrItemList.Count)
                        {
                            RaiseDragonCapeTrainAttrItemView attrItem = Global.AddWidget<RaiseDragonCapeTrainAttrItemView>(attrItem_grid.transform, EquipCapeTrainAttrItem_pre.gameObject);
                            attrItemList.Add(attrItem);
                        }
                        else
                        {
                            GameObjectExpand.AFShow(attrItemList[i].gameObject);
                        }
                        attrItem_grid.Reposition();

                        int levelMax = cultureDB._attrColumnLvMax;
                        attrItemList[i].InitData(key, v, levelMax, true);

                        if (selectAttrItem == null)
                        {
                            selectAttrItem = attrItemList[i];
                        }

                        i++;
                    }
                }
            }

            // Hides the pooled items that this dragon does not use.
            for (int j = i; j < attrItemList.Count; j++)
            {
                GameObjectExpand.AFHide(attrItemList[j].gameObject);
            }

            // Reapplies the selection so the marker moves and the material cost matches the chosen
            // column.
            if (selectAttrItem != null)
            {
                SelectCapeCultureAttrItem(selectAttrItem);
            }
        }
    }

    private void SelectCapeCultureAttrItem(object param)
    {
        // A hard cast, so a payload that is not a column view throws here.
        selectAttrItem = (RaiseDragonCapeTrainAttrItemView)param;
        // Reparenting and then resetting the transform places the marker on the chosen item.
        attrSelect_tf.transform.parent = selectAttrItem.transform;
        TransformExpand.AFReset(attrSelect_tf);

        GameObjectExpand.AFHideShow(attrSelect_tf.gameObject);
        // Reloads the material and cost for the chosen column.
        ShowCaltureData();
    }

    /// <summary>
    /// 切换 “没有展示任何内容 tip”
    /// </summary>
    private void SettingNoneTipShowState(bool showState = false)
    {
        // The tip object is created only once; later calls only rewrite its text, which uses the
        // current grade's name.
        if (None_go == null)
            None_go = UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("LW_NONE_TIP", curSelectItem.GetGradeDB()._name), this.not_tf);
        None_go.GetComponent<NotEnoughTipsData>().SetTips(Global.GetTip("LW_NONE_TIP", curSelectItem.GetGradeDB()._name));
        // The tip and the youData_go content are shown as opposites, so exactly one of them is
        // visible.
        youData_go.SetActive(!showState);
        None_go.SetActive(showState);
    }

    private void ShowCaltureData()
    {
        // The cost row is chosen by the selected column's posId and level.
        RaiseDragonsCultureDB capeTrainDB = JsonDB.Get_RaiseDragonsCultureDB(InterItemDef.GetRaiseDragonCulturelDBId(selectAttrItem.posId, selectAttrItem.level));
        if (capeTrainDB != null)
        {
            // Only the first consume entry is shown and priced.
            if (capeTrainDB._consume.Length > 0)
            {
                DBVector2 nextCapeReqDBVector2 = capeTrainDB._consume[0];
                List<int> itemPriceInShop = InterItemDef.GetItemPriceInShop(nextCapeReqDBVector2._key);
                // The code uses index 0 of the shop entry as the cost sprite name when it is
                // positive, and index 1 as the unit price below.
                if (itemPriceInShop[0] > 0)
                {
                    needMoney_spr.spriteName = itemPriceInShop[0].ToString();
                }

                UtilItemParam itemParam = new UtilItemParam();
                itemParam.mParent = matItem_tf;
                itemParam.mTypeID = nextCapeReqDBVector2._key;
                itemParam.mZipNum = nextCapeReqDBVector2._value;
                itemParam.ShowNumInBag = true;
                itemParam.freshNum = true;

                // The first call creates the item view under matItem_tf; later calls reuse it.
                if (matItemView == null)
                {
                    matItemView = Global.uiMsgReceive.CreatPubItem(itemParam);
                }
                else
                {
                    matItemView.Create(itemParam);
                }

                if (autoBuyMatFlag_go.activeSelf)
                {
                    //自动购买原料
                    int buyNum = nextCapeReqDBVector2._value - InterItemDef.GetItemNumInBag(nextCapeReqDBVector2._key);
                    // Holding more than needed would give a negative count, so it is clamped to 0
                    // and the cost becomes 0.
                    if (buyNum < 0)
                    {
                        buyNum = 0;
                    }

                    // When index 0 is not positive, the label keeps its previous text.
                    if (itemPriceInShop[0] > 0)
                    {
                        needMoney_lbl.text = (itemPriceInShop[1] * buyNum).ToString();
                    }
                }
                else
                {
                    // With auto-buy off, no purchase cost is shown.
                    needMoney_lbl.text = "0";
                }
            }
        }
    }

    void OnUpdateRedPointTip(object param)
    {
        RefreshRedPoint();
    }

    void RefreshRedPoint()
    {
        // One shared red-point flag is read and handed to every item view, and each view decides
        // its own dot from it.
        bool hasEnhanceTip = RedPointTipsData.HasRedPoint(222501);
        for (int i = 0; i < raiseDragonItemList.Count; i++)
        {
            raiseDragonItemList[i].CheckCapTrainRP(hasEnhanceTip);
        }
    }

    private void ShowModel(int avata)
    {
        // A model id of 0 loads nothing and leaves lastModelId unchanged.
        if (avata == 0) return;
        lastModelId = avata;

        if (ui3DModel != null)
        {
            InterCharacter till_m = Global.mInterClient.mMainCharacter;
            // The model is built from the main character's job, gender, cloth and weapon, with the
            // dragon model set in the RaiseDragon field.
            PlayerSculptParam param = new PlayerSculptParam();
            param.job = till_m.mJob;
            param.gender = till_m.mGender;
            param.RaiseDragon = avata;
            param.clothID = till_m.mCloth;
            param.lWeaponID = till_m.mWeapon;
            param.systemUId = 2225;
            param.centerSprite = model_spr;

            ui3DModel.LoadClothModel(param);
        }
    }

    /// <summary>
    /// Sorts by ascending dragon id; this order fixes which pooled view shows which dragon.
    /// </summary>
    public int SortComparison(RaiseDragons.CultureInfo left, RaiseDragons.CultureInfo right)
    {
        if (left.nDragonId < right.nDragonId) return -1;
        else if (left.nDragonId > right.nDragonId) return 1;
        else return 0;
    }

    public void AutoTrainClick(GameObject go)
    {
        // The same method both starts and stops auto-train. Other handlers call it with null only
        // when they want the flag flipped.
        isAutoClickTrain = !isAutoClickTrain;

        if (isAutoClickTrain)
        {
            autoTrain_lbl.text = Global.GetTip("P&E_C_T_P&7");
            // Turning auto on sends the first request at once. Later requests come from
            // AutoClickTrainBtn after each success reply.
            TrainClick(null);
        }
        else
        {
            autoTrain_lbl.text = Global.GetTip("P&E_C_T_P&1");
        }
    }

    public void ChangeSelectItem(object param)
    {
        // Reset on every call so that only an explicit reselect of the same view counts as a data
        // refresh.
        refreshData = false;

        if (param != null)
        {
            if (curSelectItem == null)
            {
                curSelectItem = param as RaiseDragonItemView;
            }
            else
            {
                RaiseDragonItemView itemView = param as RaiseDragonItemView;
                // Reference equality marks a reselect of the same view, which keeps the column
                // choice and auto-train in SelectUpgradeEquipItem.
                if (itemView == curSelectItem)
                {
                    refreshData = true;
                }
                curSelectItem = itemView;
            }
            // The selection frame is moved under the chosen view and its local transform is reset.
            itemSelect_tf.parent = curSelectItem.transform;
            TransformExpand.AFReset(itemSelect_tf);

            GameObjectExpand.AFHideShow(itemSelect_tf.gameObject);

            RefreshPanel();
        }
    }

    public void ChangeHuanHuaBtnState()
    {
        if (curSelectItem != null)
        {
            // An unactivated dragon greys out the huanHua button; otherwise the label shows one of
            // two tips depending on nHuanHuaState.
            if (curSelectItem.GetCultureInfo().nState == 0)
            {
                Global.SetGreyRecursively(huanHua_go, true);
            }
            else
            {
                Global.SetGreyRecursively(huanHua_go, false);
                if (curSelectItem.GetCultureInfo().nHuanHuaState == 0)
                {
                    huanHua_lbl.text = Global.GetTip("G_S_M_L_I_D_3");
                }
                else
                {
                    huanHua_lbl.text = Global.GetTip("G_S_M_L_I_D_4");
                }
            }
        }
    }

    /// <summary>
    /// Hides every pooled row first, then shows only as many rows as the merged attribute list
    /// needs.
    /// </summary>
    public void ShowBasisAttr()
    {
        for (int i = 0; i < BasicsAttrList.Count; i++)
        {
            GameObjectExpand.AFHide(BasicsAttrList[i].gameObject);
        }
        if (curSelectItem != null)
        {
            int num = BasicsAttrList.Count;
            if (curSelectItem.GetCultureInfo().nState == 0)
            {
                // Merges level attributes with grade attributes by attribute id and adds their
                // values. For example, level (1,100),(2,50) with grade (1,20),(3,5) gives
                // (1,120),(2,50),(3,5).
                List<Vector2> Attrs = Global.SplitItemConfig(curSelectItem.GetRaiseDragonsUpLevelDB()._attr);
                List<Vector2> GradeAttrs = Global.SplitItemConfig(curSelectItem.GetGradeDB()._attr);
                // count is taken before appending, so a grade attribute appended here is not
                // matched against later grade entries.
                int count = Attrs.Count;
                bool hasAdd = false;
                for (int i = 0; i < GradeAttrs.Count; i++)
                {
                    hasAdd = false;
                    for (int j = 0; j < count; j++)
                    {
                        if (GradeAttrs[i].x == Attrs[j].x)
                        {
                            Attrs[j] = new Vector2(Attrs[j].x, GradeAttrs[i].y + Attrs[j].y);
                            hasAdd = true;
                        }
                    }
                    if (!hasAdd)
                    {
                        Attrs.Add(new Vector2(GradeAttrs[i].x, GradeAttrs[i].y));
                    }
                }
                // Rows are ordered by each attribute's _sort field in character_attributeDB.
                Attrs.Sort(SorAttriList);

                for (int i = 0; i < Attrs.Count; i++)
                {
                    string left = StringHelper.BuildString(Global.GetAttributeNameWithSpace((int)Attrs[i].x), " ", Global.GetAttributeNum((int)Attrs[i].x, (int)Attrs[i].y));
                    if (i < num)
                    {
                        BasicsAttrList[i].Init(left, "", 1, 1);
                        GameObjectExpand.AFShow(BasicsAttrList[i].gameObject);
                    }
                    else
                    {
                        RaiseDragonAttrItemView item = Global.AddWidget<RaiseDragonAttrItemView>(jcsx_grid.transform, RaiseDragonAttrItem_pre.gameObject);

                        item.Init(left, "", 1, 1);
                        BasicsAttrList.Add(item);
                    }
                }
            }
            else
            {
                List<Vector2> Attrs = Global.SplitItemConfig(curSelectItem.GetRaiseDragonsUpLevelDB()._attr);
                List<Vector2> GradeAttrs = Global.SplitItemConfig(curSelectItem.GetGradeDB()._attr);
                int count = Attrs.Count;
                bool hasAdd = false;
                for (int i = 0; i < GradeAttrs.Count; i++)
                {
                    hasAdd = false;
                    for (int j = 0; j < count; j++)
                    {
                        if (GradeAttrs[i].x == Attrs[j].x)
                        {
                            Attrs[j] = new Vector2(Attrs[j].x, GradeAttrs[i].y + Attrs[j].y);
                            hasAdd = true;
                        }
                    }
                    if (!hasAdd)
                    {
                        Attrs.Add(new Vector2(GradeAttrs[i].x, GradeAttrs[i].y));
                    }
                }
                Attrs.Sort(SorAttriList);

                // The next level's row is taken as the current row's _id + 1, so rows for
                // consecutive levels of a dragon are expected to have consecutive ids.
                RaiseDragonsUpLevelDB DB = JsonDB.Get_RaiseDragonsUpLevelDB(curSelectItem.GetRaiseDragonsUpLevelDB()._id + 1);
                if (DB != null)
                {
                    List<Vector2> pAttrs = Global.SplitItemConfig(DB._attr);
                    int pCount = pAttrs.Count;
                    bool pHasAdd = false;
                    // The next row gets the same grade merge, so both sides include grade bonuses
                    // and the difference below shows only the level gain.
                    for (int i = 0; i < GradeAttrs.Count; i++)
                    {
                        pHasAdd = false;

                        for (int j = 0; j < pCount; j++)
                        {
                            LoggerHelper.Error("i==" + i + "==gradeAtt==" + GradeAttrs[i].x + "==j==" + j + "==Attrs==" + pAttrs[j].x);
                            LoggerHelper.Error("i==" + i + "==gradeAtt==" + GradeAttrs[i].y + "==j==" + j + "==Attrs==" + pAttrs[j].y);

                            if (GradeAttrs[i].x == pAttrs[j].x)
                            {
                                pAttrs[j] = new Vector2(pAttrs[j].x, GradeAttrs[i].y + pAttrs[j].y);
                                pHasAdd = true;
                            }
                        }

                        if (!pHasAdd)
                        {
                            pAttrs.Add(new Vector2(GradeAttrs[i].x, GradeAttrs[i].y));
                        }
                    }

                    for (int i = 0; i < Attrs.Count; i++)
                    {
                        string left = StringHelper.BuildString(Global.GetAttributeNameWithSpace((int)Attrs[i].x), " ", Global.GetAttributeNum((int)Attrs[i].x, Attrs[i].y));
                        // When the attribute is missing from the next row, Find returns a zero
                        // vector, and the gain is computed from 0.
                        Vector2 pv = pAttrs.Find(vector => { return Attrs[i].x == vector.x; });
                        // The right column shows the gain to the next level; for example, 120 now
                        // and 150 next gives 30.
                        string right = Global.GetAttributeNum((int)pv.x, pv.y - Attrs[i].y);
                        

                        if (i < num)
                        {
                            // An attribute whose value does not change at the next level passes 1
                            // as the last argument; one that grows passes 0.
                            if (pv.y == Attrs[i].y)
                            {
                                BasicsAttrList[i].Init(left, "", 0, 1);
                            }
                            else
                            {
                                BasicsAttrList[i].Init(left, right, 0, 0);
                            }
                            GameObjectExpand.AFShow(BasicsAttrList[i].gameObject);
                        }
                        else
                        {
                            RaiseDragonAttrItemView item = Global.AddWidget<RaiseDragonAttrItemView>(jcsx_grid.transform, RaiseDragonAttrItem_pre.gameObject);

                            if (pv.y == Attrs[i].y)
                            {
                                item.Init(left, right, 0, 1);
                            }
                            else
                            {
                                item.Init(left, right, 0, 0);
                            }

                            BasicsAttrList.Add(item);
                        }
                    }
                }
                else
                {
                    // At the top level there is no next row, so only current values are shown, the
                    // same way as for unactivated dragons.
                    for (int i = 0; i < Attrs.Count; i++)
                    {
                        string left = StringHelper.BuildString(Global.GetAttributeNameWithSpace((int)Attrs[i].x), " ", Global.GetAttributeNum((int)Attrs[i].x, (int)Attrs[i].y));
                        if (i < num)
                        {
                            BasicsAttrList[i].Init(left, "", 1, 1);
                            GameObjectExpand.AFShow(BasicsAttrList[i].gameObject);
                        }
                        else
                        {
                            RaiseDragonAttrItemView item = Global.AddWidget<RaiseDragonAttrItemView>(jcsx_grid.transform, RaiseDragonAttrItem_pre.gameObject);

                            item.Init(left, "", 1, 1);
                            BasicsAttrList.Add(item);
                        }
                    }
                }
            }
            // Reposition runs once after all rows are set, covering both shown and newly cloned
            // rows.
            jcsx_grid.Reposition();
        }
    }

    public int SorAttriList(Vector2 left, Vector2 right)
    {
        // Both attribute ids must have a character_attributeDB row; the comparison reads _sort
        // from each.
        character_attributeDB leftPro = JsonDB.Get_character_attributeDB((int)left.x);
        character_attributeDB rightPro = JsonDB.Get_character_attributeDB((int)right.x);
        return leftPro._sort.CompareTo(rightPro._sort);
    }

    public void ChangeLevel()
    {
        if (curSelectItem != null)
        {
            // For an unactivated dragon, the panel hides the train buttons and lists the
            // requirements instead. Each requirement is coloured by whether it is met.
            if (curSelectItem.GetCultureInfo().nState == 0)
            {
                capeLevel_lbl.text = Global.GetTip("PET_U_A_T", curSelectItem.GetDB()._name);
                progress_lbl.text = "";
                progress_spr.fillAmount = 0;

                GameObjectExpand.AFHide(autoTrain_go);
                GameObjectExpand.AFHide(train_go);

                GameObjectExpand.AFShow(Desp_lbl.gameObject);
                // 激活状态
                SettingNoneTipShowState(true);
                // For example, a needLevel of 30 is shown in the first colour at character level
                // 30 or above, and in the second colour below it.
                if (Global.mInterClient.mMainCharacter.mLevel >= curSelectItem.GetDB()._needLevel)
                {
                    Desp_lbl.text = StringHelper.BuildString("[0eac00]", Global.GetTip("PetTeam_14", curSelectItem.GetDB()._needLevel));
                }
                else
                {
                    Desp_lbl.text = StringHelper.BuildString("[d32f1d]", Global.GetTip("PetTeam_14", curSelectItem.GetDB()._needLevel));
                }

                // Only the first activation cost entry is checked against the bag count.
                itemdefDB itemDB = JsonDB.Get_itemdefDB(curSelectItem.GetDB()._actConsume[0]._key);
                if (InterItemDef.GetItemNumInBag(curSelectItem.GetDB()._actConsume[0]._key) >= curSelectItem.GetDB()._actConsume[0]._value)
                {
                    Desp_lbl.text = StringHelper.BuildString(Desp_lbl.text, "\n", "[0eac00]",
                    Global.GetTip("Market_Tip_2", itemDB._name, curSelectItem.GetDB()._actConsume[0]._value));
                }
                else
                {
                    Desp_lbl.text = StringHelper.BuildString(Desp_lbl.text, "\n", "[d32f1d]",
                    Global.GetTip("Market_Tip_2", itemDB._name, curSelectItem.GetDB()._actConsume[0]._value));
                }
            }
            else
            {
                // The row for nLevel + 1 is used only to test for the maximum level; the current
                // row supplies the exp shown.
                int cultureDBId = InterItemDef.GetRaiseDragonUpLevelDBId(curSelectItem.GetDB()._id, curSelectItem.cultureInfo.nLevel + 1);
                RaiseDragonsUpLevelDB cultureDB = JsonDB.Get_RaiseDragonsUpLevelDB(cultureDBId);

                if (cultureDB == null)
                {
                    progress_lbl.text = StringHelper.BuildString("[CB0A05]", Global.GetTip("P&E_C_T_P&6"));
                    progress_spr.fillAmount = 1;
                }
                else
                {
                    progress_lbl.text = StringHelper.BuildString("[CC8D63]",
                    curSelectItem.GetCultureInfo().nLevelExp, "[927A71]/", curSelectItem.GetRaiseDragonsUpLevelDB()._exp);
                }

                capeLevel_lbl.text = Global.GetTip("P_S_A_P_M_3", curSelectItem.GetCultureInfo().nLevel);
                progress_spr.fillAmount = (float)curSelectItem.GetCultureInfo().nLevelExp / (float)curSelectItem.GetRaiseDragonsUpLevelDB()._exp;

                GameObjectExpand.AFShow(autoTrain_go);
                GameObjectExpand.AFShow(train_go);
                GameObjectExpand.AFHide(Desp_lbl.gameObject);

                // The default false hides the empty tip and shows the normal content.
                SettingNoneTipShowState();
            }
        }
    }

    public void RefreshPanel()
    {
        // The name label is coloured by the grade's quality.
        ChangeSelectName(StringHelper.BuildString(StringHelper.BuildString(EquipUtil.GetEffectLabelColor(curSelectItem.GetGradeDB()._quality), curSelectItem.GetGradeDB()._name)));

        // The model is reloaded only when the grade's model id differs from the last one loaded,
        // which avoids reloading on each refresh.
        if (lastModelId != curSelectItem.GetGradeDB()._model) ShowModel(curSelectItem.GetGradeDB()._model);
        // The column items run before ChangeLevel. ChangeLevel runs last and rewrites the level
        // label and progress that this step also sets.
        SelectUpgradeEquipItem(curSelectItem);

        ChangeHuanHuaBtnState();
        ShowBasisAttr();
        ChangeLevel();
    }

    void ChangeSelectName(string _name)
    {
        itemName_lbl.text = _name;
    }

    public void TrainClick(GameObject go)
    {
        // Button clicks pass their object and are ignored while auto-train runs. The auto loop
        // passes null, so it still gets through.
        if (go != null && isAutoClickTrain)
        {
            return;
        }

        // A dragon, its derived data and a chosen column are all required before anything is sent.
        if (curSelectItem == null || curSelectItem.dataParam == null || selectAttrItem == null)
        {
            return;
        }

        levelBeforeClickTrain = curSelectItem.dataParam.level;
        RaiseDragons.C_S_ReqCulture msg = new RaiseDragons.C_S_ReqCulture();
        msg.nDragonId = curSelectItem.GetDB()._id;
        msg.nColumnId = selectAttrItem.posId;
        // The auto-buy choice goes with each request as 1 or 0, read from the marker's active
        // state.
        msg.nAutoBuy = autoBuyMatFlag_go.activeSelf ? 1 : 0;
        Global.SendLuaMsg("RaiseDragons", 101, msg);
    }

    public void AutoBuyMatClick(GameObject go)
    {
        // Auto-buy can be toggled only for an activated dragon, and the cost is then recalculated
        // at once.
        if (curSelectItem.cultureInfo.nState != 0)
        {
            autoBuyMatFlag_go.SetActive(!autoBuyMatFlag_go.activeSelf);
            ShowCaltureData();
        }
    }

    public void WenhaoClick(GameObject go)
    {
        Global.ShowHelp(293);
    }

    public void HuanHuaClick(GameObject go)
    {
        // The request carries only the selected dragon's id; the reply is handled by
        // UpdateRaiseDragonHuanHua.
        RaiseDragons.C_S_HuanHua msg = new RaiseDragons.C_S_HuanHua();
        msg.nDragonId = curSelectItem.GetDB()._id;
        Global.SendLuaMsg("RaiseDragons", 105, msg);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
