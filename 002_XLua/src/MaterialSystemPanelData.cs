/*
 * Runs a material crafting panel: the player picks a category, then a recipe in it, sets a
 * quantity and sends a merge request. Init builds the category rows from config, skipping
 * equipment categories, and selects one, preferring one whose recipes consume the item id passed
 * in. Selecting a category expands its recipe rows under it. The panel then auto-selects a recipe,
 * which fills the material, target and cost views and derives maxNum from bag counts. The quantity
 * buttons and numeric keyboard all pass through SetKeyboardStatus, which greys controls and
 * refreshes the count and total cost. Dispatcher listeners added in Awake and removed in OnDestroy
 * handle keyboard input, merge results and bag changes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
using AllaNor;
using InterMsg;

public class MaterialSystemPanelData : CustomBehavior {
    public UI3DModel ui3DModel;
    public UISprite model_spr;
    [Tooltip("合成按钮")]
    public GameObject merge_go;
    //所需资源显示
    public UISprite needMoney_spr;
    public UILabel needMoney_lbl;
    //数量增减
    public GameObject reduce_go;
    public GameObject keyboard_go;
    public GameObject add_go;
    public GameObject max_go;
    //右边的底图特效
    public UISprite rbEffect_spr;
    //成功后的特效(数据源)
    public GameObject effect_go;
    //左边列表
    public UIScrollView item_sv;
    public UIGrid item_grid;
    public UIGrid typeItem_grid;
    public GameObject materialItem_pref;
    public GameObject materialTypeItem_pref;
    //选中框
    public GameObject select_go;
    //当前选中材料信息
    public Transform matItem_tf;
    public UILabel matItemName_lbl;
    //合成的目标物信息
    public Transform targetItem_tf;
    public UILabel targetItemName_lbl;
    public UILabel mixNum_lbl;

    //偏移值
    private float offsetY = 0;
    /// <summary>
    /// Per-merge amount of the resource-type cost entry, taken from the recipe in ShowConsumeData
    /// and multiplied by mergeNum for the cost label.
    /// </summary>
    private int basePrice;

    //材料类型列表
    private List<MaterialTypeItemData> matTypeItemList = new List<MaterialTypeItemData>();
    //材料列表
    private List<MaterialItemData> matItemList = new List<MaterialItemData>();

    private FusionSystemDB currentMatConfig;//当前选择的材料
    private FusionSystemDB currentEquipConfig;//当前选择装备
    /// <summary>
    /// Remembers the last clicked category row so it can be deselected when a different row is
    /// clicked.
    /// </summary>
    private MaterialTypeItemData preMatTypeItem;//上一个选择装备
    private int currentMatTypeID = -1;//当前选择材料类型
    private int currentEquipIndex = -1;//当前选择装备index

    //当前道具列表
    private List<PubItemView> consumeItemDataList = new List<PubItemView>();//合成道具需要的材料List
    /// <summary>
    /// Created on the first recipe selection and refilled with Create afterwards.
    /// </summary>
    private PubItemView megerItemData;//合成道具ViewData

    //合成个数
    private int mergeNum = 1;
    //可以合成的最大个数
    private int maxNum = 0;

    //需要道具的位置列表
    private List<int> want2MixPosList = new List<int>();

    /// <summary>
    /// The success effect is loaded only once; later successes only toggle effect_go.
    /// </summary>
    private bool isInitEffect = false;

    /// <summary>
    /// Item id passed through Init. It picks the starting category and recipe whose consume list
    /// contains it; 0 means no preference.
    /// </summary>
    private int initItemId = 0;

    /// <summary>
    /// An avatar id of 0 means no model. Otherwise a UI3DModel is pooled onto model_spr on first
    /// use and the instance is loaded with rotation enabled.
    /// </summary>
    private void ShowMode(int avata) {
        if (0 == avata) {
            return;
        }

        if (null == ui3DModel) {
            ui3DModel = UI3DModelMgr.Pool(model_spr.gameObject);
        }

        if (null != ui3DModel) {
            PlayerSculptParam param = new PlayerSculptParam();
            param.instanceID = avata;
            param.systemUId = PublicEnumLib.UI_SYSTEM_ID.ID_1047;
            param.centerSprite = model_spr;
            ui3DModel.SetRotateStatus(true);
            ui3DModel.LoadOtherModel(param);
        }
    }

    /// <summary>
    /// The model id comes from a global config string; int.Parse throws FormatException if it is
    /// not numeric.
    /// </summary>
    void Awake() {
        Reset();
        AddUIListeners();
        AddListeners();
        ShowMode(int.Parse(Global.GetGlobalConfig("MaterialPanel_ModelID")));
    }

    /// <summary>
    /// Removes every listener added in AddListeners, so the dispatcher does not call back into a
    /// destroyed panel.
    /// </summary>
    void OnDestroy() {
        RemoveListeners();
    }

    void Start() {
    }

    private void Reset() {
        GameObjectExpand.AFHide(select_go);
        matItemName_lbl.text = "";
        targetItemName_lbl.text = "";
        mixNum_lbl.text = "";
        item_sv.verticalScrollBar = null;
    }

    private void AddUIListeners() {
        UIEventListener.Get(reduce_go).onClick = ReduceClick;
        UIEventListener.Get(add_go).onClick = AddClick;
        UIEventListener.Get(max_go).onClick = MaxClick;
        UIEventListener.Get(keyboard_go).onClick = KeyboardClick;
        UIEventListener.Get(merge_go).onClick = MergeClick;
    }

    /// <summary>
    /// The string messages come from the numeric keyboard and the material logic; the numeric
    /// message 1000003 is handled by Process_Item_Change.
    /// </summary>
    private void AddListeners() {
        MsgDispatch.AddListener("Numkeyboard_CompleteEnter", CompleteEnter);
        MsgDispatch.AddListener("Numkeyboard_MaxInputAlert", MaxInputAlert);

        MsgDispatch.AddListener("MaterialSystemLogic_CLICK_MAT_TYPE_ITEM", OnMatTypeItemSelect);
        MsgDispatch.AddListener("MaterialSystemLogic_CLICK_MAT_ITEM", OnMatItemSelect);
        MsgDispatch.AddListener("MaterialSystemLogic_MEDICAL_RESULT", UpdateMaterialResult);
        MsgDispatch.AddListener(1000003, Process_Item_Change);
    }

    private void RemoveListeners() {
        MsgDispatch.RemoveListener("Numkeyboard_CompleteEnter", CompleteEnter);
        MsgDispatch.RemoveListener("Numkeyboard_MaxInputAlert", MaxInputAlert);

        MsgDispatch.RemoveListener("MaterialSystemLogic_CLICK_MAT_TYPE_ITEM", OnMatTypeItemSelect);
        MsgDispatch.RemoveListener("MaterialSystemLogic_CLICK_MAT_ITEM", OnMatItemSelect);
        MsgDispatch.RemoveListener("MaterialSystemLogic_MEDICAL_RESULT", UpdateMaterialResult);
        MsgDispatch.RemoveListener(1000003, Process_Item_Change);
    }

    /// <summary>
    /// A non-null param must be a boxed int, otherwise the cast throws. Categories are built before
    /// CheckRedPoint runs, because red points are set per row in matTypeItemList.
    /// </summary>
    public override void Init(System.Object param) {
        if (null != param) {
            initItemId = (int)param;
        }

        InitMatTypeItems();
        CheckRedPoint();
    }

    //加载右边底框特效
    private void LoadRightBgEffect() {
        UIEffectParam param = new UIEffectParam();
        param.effectName = "material_effect";
        param.parentTf = rbEffect_spr.transform;
        param.uiCenterSprite = rbEffect_spr;
        UIEffectManager.Instance.LoadUIEffect(param, GarteRel.StaticData.SourceLoderType.EFECT);
    }

    /// <summary>
    /// First scans the recipes for one whose consume list holds initItemId and takes its _type as
    /// the category to preselect. The scan stops at the first match in dictionary iteration order.
    /// </summary>
    private void InitMatTypeItems() {
        int initSelectMatType = 0;
        if (initItemId > 0) {
            bool isFind = false;
            foreach (var item in JsonDB.FusionSystemDBDict.Values) {
                for (int i = 0; i < item._consume.Length; i++) {
                    if (item._consume[i]._key == initItemId) {
                        initSelectMatType = item._type;
                        isFind = true;
                        break;
                    }
                }
                if (isFind) { break; }
            }
        }

        //根据配置表循环创建材料类型列表
        int selectIndex = -1;
        List<FusionTypeSystemDB> matTypeItem_datas = new List<FusionTypeSystemDB>(JsonDB.FusionTypeSystemDBDict.Values);
        for (int i = 0; i < matTypeItem_datas.Count; i++) {
            FusionTypeSystemDB itemData = matTypeItem_datas[i];
            //判断是否为装备类型玩法，如果是装备类型，那么不创建该项
            if (ModelManager.Instance.Get<LogicLibrary.MaterialSystemLogic>().IsEquipType(itemData._id)) {
                continue;
            }
            MaterialTypeItemData item = Global.AddWidget<MaterialTypeItemData>(typeItem_grid.transform, materialTypeItem_pref);
            item.SetData(itemData);
            matTypeItemList.Add(item);
            // Only the first matching row is kept. With no initItemId, initSelectMatType stays 0,
            // so a category whose TypeID is 0 would be matched.
            if (selectIndex == -1 && initSelectMatType == item.TypeID) {
                selectIndex = matTypeItemList.Count - 1;
            }
        }
        // Falls back to the first row; an empty row list would make the next line throw.
        if (selectIndex == -1) { selectIndex = 0; }
        // Calls the click handler directly, so the first selection runs the same path as a user
        // click.
        OnMatTypeItemSelect(matTypeItemList[selectIndex]);
    }

    private void OnEnable() {
    }

    #region IN PARAM NumKeyboard_CompleteEnter
    //确定数字
    void CompleteEnter(System.Object param) {
        // Zero, negative or unchanged values are ignored. Values above maxNum are accepted here
        // and shown in the warning colour by SetKeyboardStatus.
        int count = (int)param;
        if (mergeNum != count && count > 0) {
            mergeNum = count;
            SetKeyboardStatus();
        }
    }
    #endregion

    #region IN PARAM NumKeyboard_MaxInputAlert
    //最大值提示
    void MaxInputAlert(System.Object param) {
        // The keyboard reported input over its limit, so the count is clamped to maxNum.
        mergeNum = maxNum;
        SetKeyboardStatus();
    }
    #endregion

    #region IN PARAM MaterialSystemLogic_MEDICAL_RESULT
    //合成结果处理
    private void UpdateMaterialResult(System.Object cmd) {
        Fusionsystem.Fusionsystem msg = cmd as Fusionsystem.Fusionsystem;
        if (null != msg) {
            // Only windowparam 1 plays the sound and effect; any other value leaves the panel
            // unchanged.
            if (msg.windowparam == 1) {
                MsgDispatch.SendMsg(LocalMsgType.PLAY_SOUND, "materialsuccess", true);

                //播放成功特效
                if (!isInitEffect) {
                    UIEffectParam param = new UIEffectParam();
                    param.effectName = "material_success_effect";
                    param.parentTf = effect_go.transform;
                    param.uiCenterSprite = effect_go.GetComponent<UISprite>();
                    UIEffectManager.Instance.LoadUIEffect(param, GarteRel.StaticData.SourceLoderType.EFECT);
                    isInitEffect = true;
                }
                GameObjectExpand.AFHideShow(effect_go);
            }
        }
    }
    #endregion

    //监听道具改变：如果改变的那个道具时候玩法中需要的道具, 需要刷新所需道具的背包数量
    private void Process_Item_Change(System.Object param) {
        // The payload must carry "clientmsg" and "typeID" keys, otherwise the indexer throws
        // KeyNotFoundException. A clientmsg of 1 is ignored.
        Dictionary<string, int> resultDict = param as Dictionary<string, int>;
        if (null != resultDict) {
            if (resultDict["clientmsg"] != 1) {
                int itemID = resultDict["typeID"];
                // Counts are recomputed only when the changed item is a material of the current
                // recipe; that also resets mergeNum to 1.
                for (int i = 0; i < currentMatConfig._consume.Length; i++) {
                    if (itemID == currentMatConfig._consume[i]._key) {
                        SetSelectItemInfo();
                        break;
                    }
                }

                //刷新红点
                if (!InterItemDef.IsEquip(itemID)) {
                    CheckRedPoint();
                }
            }
        }
    }

    #region OUT PARAM MaterialSystemLogic_CLICK_MAT_TYPE_ITEM
    //材料类型选中
    private void OnMatTypeItemSelect(object param) {
        // The bool from ChangeSelectStatus decides whether this category's recipe rows are
        // expanded (true) or collapsed (false).
        MaterialTypeItemData item = param as MaterialTypeItemData;

        if (null == item) {
            return;
        }
        //将之前选中的修改状态
        if (null != preMatTypeItem && preMatTypeItem != item) {
            preMatTypeItem.SetSelectStatus(false);
        }
        preMatTypeItem = item;
        currentMatTypeID = item.TypeID;
        bool isSelect = item.ChangeSelectStatus();
        ShowMaterialData(isSelect);
    }
    #endregion

    /// <summary>
    /// Hides all pooled recipe rows, then refills them for the expanded category. It then pushes
    /// the later category rows down to make room and moves the grid and scroll panel to the
    /// selected row.
    /// </summary>
    private void ShowMaterialData(bool isSelect) {
        //隐藏当前材料
        for (int i = 0; i < matItemList.Count; i++) {
            GameObjectExpand.AFHide(matItemList[i].gameObject);
        }

        int curIndex = 0;
        int initSelectIndex = 0;
        if (isSelect) {
            List<int> list = new List<int>();
            foreach (FusionSystemDB item in JsonDB.FusionSystemDBDict.Values) {
                // Recipes sharing a _showItemID get only one row, the first met in dictionary
                // order.
                if (item._type == currentMatTypeID && !list.Contains(item._showItemID)) {
                    MaterialItemData matItem;
                    if (curIndex < matItemList.Count) {
                        matItem = matItemList[curIndex];
                        GameObjectExpand.AFShow(matItem.gameObject);
                    } else {
                        matItem = Global.AddWidget<MaterialItemData>(item_grid.transform, materialItem_pref);
                        matItemList.Add(matItem);
                    }
                    // Rows stack by cell height; with cellHeight 80, the third row (curIndex 2)
                    // sits at y = -160.
                    matItem.transform.localPosition = new Vector3(0, -curIndex * item_grid.cellHeight, 0);
                    matItem.SetData(item);
                    list.Add(item._showItemID);

                    //检测给新手指引需要用的坐标
                    if (0 == initSelectIndex && initItemId > 0) {
                        for (int i = 0; i < item._consume.Length; i++) {
                            if (initItemId == item._consume[i]._key) {
                                initSelectIndex = curIndex;
                                break;
                            }
                        }
                    }

                    curIndex++;
                }
            }

            // Goes through the click handler, so if this recipe is already current nothing is
            // refreshed.
            OnMatItemSelect(matItemList[initSelectIndex]);
        }

        bool isAfter = false;
        // Rows after the selected category drop by the expanded recipe height. Example with type
        // and item cell heights of 60 and 80, rows A B C, B selected with 3 recipes: A y=0, B
        // y=-60, C y=-120-240=-360.
        for (int i = 0; i < matTypeItemList.Count; i++) {
            if (i > 0 && matTypeItemList[i - 1].TypeID == currentMatTypeID) {
                isAfter = true;
            }
            if (!isAfter) {
                matTypeItemList[i].transform.localPosition = new Vector3(0, -i * typeItem_grid.cellHeight, 0);
            } else {
                matTypeItemList[i].transform.localPosition = new Vector3(0, -i * typeItem_grid.cellHeight - curIndex * item_grid.cellHeight, 0);
            }
        }

        //修改选中框跟节点位置
        offsetY = 0;
        if (isSelect) {
            int index = matTypeItemList.FindIndex((item) => item.TypeID == currentMatTypeID);
            offsetY = matTypeItemList[index].transform.localPosition.y;
        }
        // The panel moves by -offsetY while clipOffset moves by +offsetY, so the grid and clip
        // region follow the selected row together.
        item_grid.transform.localPosition = new Vector3(0, offsetY + 150, 0);
        item_sv.panel.transform.localPosition = new Vector3(281, -24 - offsetY, 0);
        item_sv.panel.clipOffset = new Vector2(0, offsetY);
    }

    #region OUT PARAM MaterialSystemLogic_CLICK_MAT_ITEM
    //材料选中
    private void OnMatItemSelect(object param) {
        MaterialItemData item = param as MaterialItemData;
        //排除以选中的
        if (null == item || null == item.FusionDB || currentMatConfig == item.FusionDB) {
            return;
        }

        // The selection frame is reparented onto the clicked row so it moves with that row when
        // the list shifts.
        select_go.transform.parent = item.transform;
        select_go.transform.localPosition = new Vector3(0, 2, 0);
        select_go.transform.localScale = Vector3.one;
        GameObjectExpand.AFShow(select_go);

        currentMatConfig = item.FusionDB;
        currentEquipConfig = item.FusionDB;

        // ShowConsumeData must run before SetSelectItemInfo, because it sets basePrice, which
        // SetKeyboardStatus uses for the cost label.
        ShowConsumeData();
        ShowTargetData();
        SetSelectItemInfo();
    }
    #endregion

    /// <summary>
    /// Each arrow click scrolls 200 units; down (isAdd) scrolls in the negative direction.
    /// </summary>
    private void SetScrollPos(bool isAdd) {
        int factor = 1;
        if (isAdd) {
            factor = -1;
        }
        item_sv.Scroll(200f * factor);
    }

    //设置数据
    private void SetSelectItemInfo() {
        // Only the first non-resource material limits the count; resource costs do not affect
        // maxNum.
        int count = 0;
        int zipCount = 0;
        for (int i = 0; i < currentMatConfig._consume.Length; i++) {
            int type = currentMatConfig._consume[i]._key;
            int zip = (int)currentMatConfig._consume[i]._value;
            if (!InterItemDef.IsResourcesItem(type)) {
                count = InterItemDef.GetItemNumInBag(type);
                zipCount = zip;
                break;
            }
        }

        //物品数/价格数
        mergeNum = 1;
        // Example: 7 in bag and 3 per merge gives maxNum = 2.
        maxNum = (count / zipCount);

        SetKeyboardStatus();
    }

    /// <summary>
    /// Resource entries fill the cost sprite, label and basePrice. The loop breaks after the first
    /// non-resource entry, so consume [resource, material] shows both, while [material, resource]
    /// leaves the cost label hidden.
    /// </summary>
    private void ShowConsumeData() {
        GameObjectExpand.AFHide(needMoney_lbl.gameObject);
        int cosumeIndex = 0;
        for (int i = 0; i < currentMatConfig._consume.Length; i++) {
            if (InterItemDef.IsResourcesItem(currentMatConfig._consume[i]._key)) {
                GameObjectExpand.AFShow(needMoney_lbl.gameObject);
                // The sprite name is the resource item's key written as a string.
                needMoney_spr.spriteName = currentMatConfig._consume[i]._key + "";
                needMoney_lbl.text = currentMatConfig._consume[i]._value + "";
                basePrice = currentMatConfig._consume[i]._value;
            } else {
                UtilItemParam param = new UtilItemParam();
                param.mParent = matItem_tf;
                param.mTypeID = currentMatConfig._consume[i]._key;
                param.mZipNum = (int)currentMatConfig._consume[i]._value;
                param.ShowNumInBag = true;
                param.freshNum = true;
                if (cosumeIndex >= consumeItemDataList.Count) {
                    PubItemView viewData = UIMsgReceive.instance.CreatPubItem(param);
                    consumeItemDataList.Add(viewData);
                } else {
                    GameObjectExpand.AFShow(consumeItemDataList[cosumeIndex].gameObject);
                    consumeItemDataList[cosumeIndex].Create(param);
                }

                //名称设置
                InterItemDef desp = Global.mInterClient.TryGetItemDesp(currentMatConfig._consume[i]._key);
                if (null != desp) {
                    // A quality colour tag, the name, then "[-]" to close the colour in NGUI label
                    // markup.
                    matItemName_lbl.text = StringHelper.BuildString(EquipUtil.GetEffectLabelColor(desp._DB._quality), desp._DB._name, "[-]");
                }

                cosumeIndex++;
                if (cosumeIndex >= 1) {
                    break;
                }
            }
        }
        for (int i = cosumeIndex; i < consumeItemDataList.Count; i++) {
            GameObjectExpand.AFHide(consumeItemDataList[i].gameObject);
        }
    }

    /// <summary>
    /// One target view is kept and refilled with the recipe's _mergeID on every selection.
    /// </summary>
    private void ShowTargetData() {
        //道具图标
        UtilItemParam param = new UtilItemParam();
        param.mParent = targetItem_tf;
        param.mTypeID = currentMatConfig._mergeID;
        if (null == megerItemData) {
            megerItemData = UIMsgReceive.instance.CreatPubItem(param);
        } else {
            megerItemData.Create(param);
        }

        //名称设置
        InterItemDef desp = Global.mInterClient.TryGetItemDesp(currentMatConfig._mergeID);
        if (null != desp) {
            targetItemName_lbl.text = StringHelper.BuildString(EquipUtil.GetEffectLabelColor(desp._DB._quality), desp._DB._name, "[-]");
        }
    }

    /// <summary>
    /// When maxNum is 0 or 1, every quantity control is greyed and its collider disabled. Otherwise
    /// the bounds decide: with maxNum 5 and mergeNum 1, add and max are active and reduce is off.
    /// </summary>
    private void SetKeyboardStatus() {
        if (maxNum > 1) {
            bool isAdd = mergeNum < maxNum;
            bool isReduce = mergeNum > 1;
            Global.SetGreyRecursively(add_go, !isAdd);
            Global.SetGreyRecursively(reduce_go, !isReduce);
            Global.SetGreyRecursively(max_go, !isAdd);
            reduce_go.GetComponent<BoxCollider>().enabled = (isReduce);
            keyboard_go.GetComponent<BoxCollider>().enabled = (isAdd || isReduce);
            add_go.GetComponent<BoxCollider>().enabled = (isAdd);
            max_go.GetComponent<BoxCollider>().enabled = (isAdd);
        } else {
            Global.SetGreyRecursively(add_go.gameObject, true);
            Global.SetGreyRecursively(reduce_go.gameObject,true);
            Global.SetGreyRecursively(max_go.gameObject,true);
            reduce_go.GetComponent<BoxCollider>().enabled = (false);
            keyboard_go.GetComponent<BoxCollider>().enabled = (false);
            add_go.GetComponent<BoxCollider>().enabled = (false);
            max_go.GetComponent<BoxCollider>().enabled = (false);
        }

        // A count above maxNum, reachable through keyboard entry, is shown in the not-enough
        // colour.
        if (mergeNum <= maxNum) {
            mixNum_lbl.color = ColorFormatHelper.GetDefaultColor();
        } else {
            mixNum_lbl.color = ColorFormatHelper.GetEnoughColor(false, true);
        }
        mixNum_lbl.text = mergeNum.ToString();
        // Total cost label; for example basePrice 200 and mergeNum 3 shows 600.
        needMoney_lbl.text = (basePrice * mergeNum).ToString();
    }

    //红点
    private void CheckRedPoint() {
        // A category is red when any non-equipment bag item appears in its required-amount map and
        // the bag holds at least that amount. A TypeID missing from mergeType_materialTypeIDNum
        // throws.
        for (int typeIndex = 0; typeIndex < matTypeItemList.Count; typeIndex++) {
            bool isRed = false;
            foreach (KeyValuePair<int, InterMsg.InterItem> pair in Global.mInterClient.BagItemDic) {
                //排除装备
                if (!InterItemDef.IsEquip(pair.Value.mTypeID) && ModelManager.Instance.Get<LogicLibrary.MaterialSystemLogic>().mergeType_materialTypeIDNum[matTypeItemList[typeIndex].TypeID].ContainsKey(pair.Value.mTypeID) && InterItemDef.GetItemNumInBag(pair.Value.mTypeID) >= ModelManager.Instance.Get<LogicLibrary.MaterialSystemLogic>().mergeType_materialTypeIDNum[matTypeItemList[typeIndex].TypeID][pair.Value.mTypeID]) {
                    isRed = true;
                    break;
                }
            }
            matTypeItemList[typeIndex].SetRedPoint(isRed);
        }
    }

    /// <summary>
    /// Lower bound is 1.
    /// </summary>
    public void ReduceClick(GameObject go) {
        if (mergeNum > 1) {
            mergeNum--;
            SetKeyboardStatus();
        }
    }

    /// <summary>
    /// Opens the numeric keyboard with the current count, the limit and the label position; the
    /// result comes back through CompleteEnter or MaxInputAlert.
    /// </summary>
    public void KeyboardClick(GameObject go) {
        Dictionary<string, System.Object> paramDic = new Dictionary<string, System.Object>();
        paramDic.Add("default", mergeNum);
        paramDic.Add("max", maxNum);
        paramDic.Add("pos", mixNum_lbl.transform.position);
        MsgDispatch.SendMsg(LocalMsgType.NUM_KEY_BOARD, paramDic, false);
    }

    public void AddClick(GameObject go) {
        if (mergeNum < maxNum) {
            mergeNum++;
            SetKeyboardStatus();
        }
    }

    /// <summary>
    /// Also lowers the count to maxNum when keyboard entry left it above the limit.
    /// </summary>
    public void MaxClick(GameObject go) {
        if (mergeNum != maxNum) {
            mergeNum = maxNum;
            SetKeyboardStatus();
        }
    }

    //合成道具
    public void MergeClick(GameObject go) {
        if (currentMatConfig == null) {
            Global.Alert(Global.GetTip("M_S_P_D_11544"), false);
            return;
        }

        //材料不足
        if (maxNum == 0) {
            Dictionary<string, System.Object> paramDic = new Dictionary<string, System.Object>();
            for (int i = 0; i < currentMatConfig._consume.Length; i++) {
                int type = currentMatConfig._consume[i]._key;
                if (!InterItemDef.IsResourcesItem(type)) {
                    paramDic.Add("typeid", currentMatConfig._consume[i]._key);
                    break;
                }
            }
            MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", paramDic, false);
            return;
        }

        Global.mInterClient.MaterialSynthesis(currentMatConfig._type, currentMatConfig._id, mergeNum);
    }

    public void PlaySound() {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// Scrolls the list by +200 units.
    /// </summary>
    public void UpArrowClick() {
        SetScrollPos(false);
    }

    /// <summary>
    /// Scrolls the list by -200 units.
    /// </summary>
    public void DownArrowClick() {
        SetScrollPos(true);
    }
}
