/*
 * Drives the mount bloodline panel: it shows one item view per bloodline node, lets the player
 * pick a node and a cost item, and sends upgrade, break and set-main requests through
 * MountBasePanelViewData. Awake hides the upgrade and full areas, loads effects, wires button
 * clicks and MsgDispatch listeners, asks for the panel data and then builds the mount showcase.
 * The "MountBlood_OpenInfo" reply sorts the nodes and fills pooled views, and selection always
 * goes through the "MountBlood_SelectItem" message into UpdateSelectItem. Shared state is
 * selectItem, upItemIndex, isAutoBuy and AutoSJ, and AutoSJ also controls the AutoSendMsg
 * coroutine loop. Listeners are removed in OnDestroy, and OnDisable turns auto upgrade off.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using DataLibrary;
using AllaNor;
using InterMsg;

/// <summary>
/// 坐骑血脉界面
/// </summary>
public class MountBloodlinesView : MonoBehaviour
{
    #region 参数
    /// <summary>
    /// Prefab instantiated under bloodItem_tf whenever the node list is longer than the pool in
    /// bloodItemList.
    /// </summary>
    public GameObject bloodItemGo;
    private MountAdvancedCfgDB advacedDB = null;
    private PubMountShowView mountShow = null;
    private Mount.S_C_MountData MountInfo = null;
    private Mount.S_C_BloodlinePanel bloodInfo = null;
    /// <summary>
    /// Values come from config _setMainConsume as "itemId;count", split on ';' by CheckRp and
    /// SetBook; for "101;3" the item id is 101 and 3 are needed.
    /// </summary>
    private Dictionary<int, string> changeItemdic = new Dictionary<int, string>();// key , 进阶id   参数一 商店消费 id  参数二  个数
    /// <summary>
    /// Pooled views whose index matches the sorted node list; CreatBloodItem reuses them on each
    /// refresh and adds new ones only when the list grows.
    /// </summary>
    private List<mountBloodItemView> bloodItemList = new List<mountBloodItemView>();
    private mountBloodItemView selectItem = null;
    /// <summary>
    /// Either 0 or 1, flipped by 1 - isAutoBuy; it is sent with upgrade and break requests and
    /// decides how AutoSendMsg treats a shortage.
    /// </summary>
    private int isAutoBuy = 0;
    private int veinCount;
    private bool isShowRp = false;
    private bool _AutoSJ = false;
    /// <summary>
    /// Setting the flag relabels the auto button and shows stop_go only while auto is off;
    /// AutoSendMsg checks it on each pass, so setting false ends the loop after its current wait.
    /// </summary>
    private bool AutoSJ {
        get { return _AutoSJ; }
        set {
            _AutoSJ = value;
            if (_AutoSJ)
            {
                autobtn_lbl.text = Global.GetTip("T_T_P_L_10223");
            }
            else {
                autobtn_lbl.text = Global.GetTip("P&M_B&2"); //自动升级;
            }
            stop_go.SetActive(!AutoSJ);
        }
    }
    /// <summary>
    /// Index into selectItem.upItemList of the chosen upgrade cost item; it is taken from the
    /// view's upIdex on selection and then moved by the arrows or ClickItem.
    /// </summary>
    private int upItemIndex = 0;
    private List<PubItemView> itemViewList = new List<PubItemView>();
    /// <summary>
    /// Config key built as grade * 1000 + star, so grade 3 star 7 gives 3007.
    /// </summary>
    private int dbId=0;

    public Transform itemSelect_tf;
    public GameObject stop_go;
    public GameObject redPoint_go;
    public UISprite breakEff_spr;
    public UISprite eff_spr;
    public Transform book_tf;
    public GameObject upBtn_go;
    public GameObject l_go, r_go;
    public UIScrollView bloodItem_sv;
    public GameObject gou_go, gouSpr_go;
    public UILabel autoTip_lbl;
    public Transform item_tf;
    public GameObject upGo_go;
    public GameObject breakRp_go;
    public GameObject autoUp_go;
    public UILabel autobtn_lbl;
    public GameObject autoRp_go;
    public GameObject break_go;
    public UILabel break_lbl;
    public GameObject up_go;
    public UILabel upBtn_lbl;
    public GameObject upRp_go;
    public GameObject change_go;
    public GameObject full_go;
    public GameObject select_go;
    public UILabel name_lbl;
    public GameObject help_go;
    public UILabel tip_lbl;
    public Transform bloodItem_tf;

    #endregion

    #region 系统函数
    /// <summary>
    /// Listeners are registered before the open request is sent so the reply handlers are in place,
    /// and UpdateInfo then fills MountInfo, which those handlers read.
    /// </summary>
    private void Awake()
    {
        GameObjectExpand.AFHide(upGo_go);
        GameObjectExpand.AFHide(full_go);
        CreateEff();
        AddUIListeners();
        AddListeners();
        ModelManager.Instance.Get<MountBasePanelViewData>().Send_BloodOpenPanel();
        UpdateInfo();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// Turning AutoSJ off here also restores the auto button label; the upgrade effect is hidden so
    /// it does not replay on reopen.
    /// </summary>
    void OnDisable()
    {
        if (AutoSJ)
        {
            AutoSJ = false;
        }
        GameObjectExpand.AFHide(eff_spr.gameObject);
    }
    #endregion

    /// <summary>
    /// Builds the shared mount showcase under this panel and caches the mount data from the model
    /// for later reads.
    /// </summary>
    private void CreatPubShow()
    {
        PubMountShowParam pubMountShowParam = new PubMountShowParam(transform, 0, "", 0, null, 0, true, true, true);
        mountShow = Global.uiMsgReceive.ShowPubMountShowPrefab(pubMountShowParam);
        MountInfo = ModelManager.Instance.Get<MountBasePanelViewData>().mountInfo;
    }

    #region ui回调
    /// <summary>
    /// The skill book panel gets its list from SetBook and is anchored at book_tf; the open
    /// callback does nothing.
    /// </summary>
    private void OnClickChangeBtn() {
        UIManager.GetInstance().Open("skillbookpanel",
         SetBook(),
         0,
         book_tf,
         (go,param)=> {
             
         }, false, UIManager.UILayerType.Default);
    }

    /// <summary>
    /// Returns 1 when the item is in the bag, else 0; SetBook sorts by it descending so owned cost
    /// items come first.
    /// </summary>
    private int CheckHave(int id) {
        if (InterMsg.InterItemDef.GetItemNumInBag(id) > 0)
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Shows the set-main red point when at least one affordable cost belongs to a node with
    /// quality above zero and the mount has no main bloodline quality. Item.Key - 1 indexes the
    /// node list sorted by attribute type, so attribute type 3 reads bloodInfo.list[2]. Once
    /// isShowRp is true, later entries are skipped by the condition.
    /// </summary>
    private void CheckRp() {
        isShowRp = false;

        int self = 0;
        int num = 0;
        int mainid = 0;
        foreach (KeyValuePair<int, string> item in changeItemdic)
        {
            string[] arr = item.Value.Split(';');
            self = Convert.ToInt32(arr[0]);
            num = Convert.ToInt32(arr[1]);

            if (!isShowRp && InterMsg.InterItemDef.GetItemNum(self) >= num)
            {
                mainid = item.Key - 1;
                if (bloodInfo.list.Count > mainid)
                {
                    isShowRp = bloodInfo.list[mainid].nQuality > 0;
                }
            }
        }

        // MountInfo.mainBlooblineInfo must be non-null here, since it is dereferenced directly.
        redPoint_go.SetActive(isShowRp && !(MountInfo.mainBlooblineInfo.nQuality>0));
    }
    private SkillBookDate SetBook() {
        SkillBookDate data;

        // Sorts owned costs first, then by attribute type ascending, and copies the result into a
        // new dictionary for the book panel.
        Dictionary<int, string> dic = changeItemdic.OrderByDescending(o => CheckHave(int.Parse(o.Value.Split(';')[0]))).ThenBy(o => o.Key)
            .ToDictionary(pair => pair.Key, pair => pair.Value);
        // Only the button tip differs: one key when a main bloodline already has an attribute
        // type, another when none is set.
        if (MountInfo.mainBlooblineInfo.nAttrType > 0)
        {
            data = new SkillBookDate(dic, UtilBookType.MountBlood, Global.GetTip("S_M_B_T"), Global.GetTip("P&N_I_T&6"), Global.GetTip("BTN_TYPE_6"),
                OnClickChangeItem);
        }
        else {
            data = new SkillBookDate(dic, UtilBookType.MountBlood, Global.GetTip("S_M_B_T"), Global.GetTip("P&N_I_T&6"), Global.GetTip("BTN_TYPE_4"),
                OnClickChangeItem);
        }

        return data;
    }
    private void OnCloseBtn() {
        UIManager.GetInstance().Close("skillbookpanel");
    }

    /// <summary>
    /// The book item's GameObject name is parsed as the attribute type to make main, so it must be
    /// an integer string.
    /// </summary>
    private void OnClickChangeItem(BookItemView param) {
        BookItemView o = param;
        ModelManager.Instance.Get<MountBasePanelViewData>().Send_BloodSetMainBtn(int.Parse(o.name));
        OnCloseBtn();
    }
    /// <summary>
    /// 创建血脉道具
    /// </summary>
    private void CreatBloodItem(List<Mount.BloodlineNode> list) {
        veinCount = 0;
        for (int i = 0; i < list.Count; i++)
        {
            // The config key joins the digits of attribute type and quality: type 2 quality 5
            // gives "25" and 25, and type 1 quality 12 gives 112.
            MountBloodlineCfgDB db = JsonDB.Get_MountBloodlineCfgDB(int.Parse(list[i].nAttrType + "" + list[i].nQuality));
            // The set-main cost is refreshed for every node on each panel update, overwriting any
            // earlier value.
            if (changeItemdic.ContainsKey(list[i].nAttrType))
            {
                changeItemdic[list[i].nAttrType] = db._setMainConsume;
            }
            else
            {
                changeItemdic.Add(list[i].nAttrType, db._setMainConsume);
            }
            mountBloodItemView mbiv;
            // Reuses the pooled view at this index and instantiates only beyond the pool, so views
            // stay aligned with list indices.
            if (i < bloodItemList.Count)
            {
                mbiv = bloodItemList[i];
            }
            else
            {
                mbiv = Global.AddWidget<mountBloodItemView>(bloodItem_tf, bloodItemGo);
                bloodItemList.Add(mbiv);
            }
            mbiv.SetInfo(list[i]);
            // The view for the current main bloodline is selected through the message, which
            // reaches UpdateSelectItem.
            if (MountInfo.mainBlooblineInfo.nAttrType == list[i].nAttrType)
            {
                
                MsgDispatch.SendMsg("MountBlood_SelectItem", mbiv);
            }

            if (list[i].nQuality > 0) {
                veinCount++;
            }
        }
        // With nothing selected yet, the first view is selected, so bloodItemList must hold at
        // least one view here.
        if (selectItem == null) {
            if (MountInfo.mainBlooblineInfo == null)
            {
                MsgDispatch.SendMsg("MountBlood_SelectItem", bloodItemList[0]);
            }
            else {
                MsgDispatch.SendMsg("MountBlood_SelectItem", bloodItemList[0]);
            }
        }


        // Reposition so NGUI lays out views added in this pass.
        bloodItem_tf.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// 更新界面信息
    /// </summary>
    private void UpdateInfo()
    {
        // Runs its setup only the first time: showcase, checkbox state and the selection marker.
        if (mountShow == null)
        {
            CreatPubShow();
            Reset();
            GameObjectExpand.AFShow(select_go);
        }
        if (MountInfo != null)
        {
            dbId = MountInfo.nGrade * 1000 + MountInfo.nStar;
            advacedDB = JsonDB.Get_MountAdvancedCfgDB(dbId);
            if (advacedDB == null)
            {
                // On a missing config the method logs and returns, leaving advacedDB null.
                LoggerHelper.Info("advacedDB  不存在 key :" + MountInfo.nGrade, null, true);
                return;
            }
      
        }
    }

    /// <summary>
    /// A null config shows the default title in a fixed color; otherwise the quality tip is colored
    /// by quality and joined with the name through the "BLOOD_NAME" tip.
    /// </summary>
    private void SetName(MountBloodlineCfgDB DB = null) { 
        if (DB == null) {
            name_lbl.text = StringHelper.BuildString("[583E2CFF]" , Global.GetTip("N_B_T"));
            return;
        }
        string str = "";
        string qualityStr = "";

        qualityStr = StringHelper.BuildString(EquipUtil.GetEffectLabelColor(DB._quality), Global.GetTip("MOUNT_Q_" + DB._quality));
        str = Global.GetTip("BLOOD_NAME",qualityStr,DB._name);
        name_lbl.text = str;

    }

    /// <summary>
    /// Syncs the auto-buy checkmark with isAutoBuy.
    /// </summary>
    private void Reset()
    {
        gouSpr_go.SetActive(isAutoBuy == 1);
    }
    #endregion

    #region 功能函数
    /// <summary>
    /// 自动升级
    /// </summary>
    private void OnClickAutoUp()
    {
        // Turning it on starts the coroutine; turning it off starts nothing and lets the running
        // loop end at its next check.
        AutoSJ = !AutoSJ;
        if (AutoSJ)
        {
            StartCoroutine(AutoSendMsg());
        }
    }

    /// <summary>
    /// 升级
    /// </summary>
    private void OnClickUp()
    {
        // A manual upgrade stops auto mode, then sends the selected node's attribute type with the
        // current cost item; selectItem must be set.
        AutoSJ = false;
        ModelManager.Instance.Get<MountBasePanelViewData>().Send_BloodUpBtn(selectItem.Node.nAttrType, isAutoBuy,selectItem.upItemList[upItemIndex].mTypeID);
    }

    /// <summary>
    /// 一键够买
    /// </summary>
    private void OnClickGou()
    {
        // Changing the buy mode stops any auto run so the loop does not continue under the old
        // setting.
        if (AutoSJ)
        {
            AutoSJ = false;
        }
        isAutoBuy = 1 - isAutoBuy;
        gouSpr_go.SetActive(isAutoBuy == 1);
    }

    /// <summary>
    /// 排序方法
    /// </summary>
    /// <param name="left">一个比较的对象</param>
    /// <param name="right">另一个比较的对象</param>
    /// <returns>返回比较结果（1：大于，0：等于，-1：小于)</returns>
    private int ComparedItem(Mount.BloodlineNode left, Mount.BloodlineNode right)
    {
        // Orders by attribute type, then by quality; List.Sort uses it so node positions match the
        // Key - 1 and nMainId - 1 indexing elsewhere.
        int result = 0;
        result = left.nAttrType.CompareTo(right.nAttrType);
        if (result == 0)
        {
            result = left.nQuality.CompareTo(right.nQuality);
        }      
        return result;
    }

    /// <summary>
    /// 创建道具
    /// </summary>
    private void CreateNeedItem(UtilItemParam item)
    {
        // pubItemParam is the same object as item (the type can be null, so it is a reference
        // type), so these settings are written onto the caller's param, such as
        // selectItem.breakItem.
        UtilItemParam pubItemParam = item;
        pubItemParam.mParent = item_tf;
        pubItemParam.mLocalScale = Vector3.one;
        pubItemParam.mLocalPos = Vector3.zero;
        pubItemParam.mTypeID = item.mTypeID;
        pubItemParam.mZipNum = item.mZipNum;
        pubItemParam.freshNum = true;
        pubItemParam.ShowNumInBag = item.ShowNumInBag;
        pubItemParam.mAlwaysShowNum = item.mAlwaysShowNum;
        // Only the first pooled view is used for the single break cost; the loop below hides every
        // other view.
        if (itemViewList.Count == 0)
        {
            itemViewList.Add(Global.uiMsgReceive.CreatPubItem(pubItemParam));
        }
        else
        {
            itemViewList[0].Create(pubItemParam);
            GameObjectExpand.AFShow(itemViewList[0].gameObject);
        }
        // The selection marker follows the single shown cost item.
        itemSelect_tf.SetParent(itemViewList[0].transform);
        TransformExpand.AFReset(itemSelect_tf);
        GameObjectExpand.AFHideShow(itemSelect_tf.gameObject);
        for (int i = 1; i < itemViewList.Count; i++)
        {
            GameObjectExpand.AFHide(itemViewList[i].gameObject);
        }
        item_tf.GetComponent<UIGrid>().Reposition();
    }

    private void ClickItem(PubItemView view) {
        Global.ShowItemTips(view.itemParam.mTypeID);

        // The view's GameObject name holds its index, set when the list overload creates it, and
        // is parsed back to choose the upgrade cost.
        upItemIndex = Convert.ToInt32(view.transform.name);
        itemSelect_tf.SetParent(view.transform);
        TransformExpand.AFReset(itemSelect_tf);
        GameObjectExpand.AFHideShow(itemSelect_tf.gameObject);
    }

    /// <summary>
    /// 创建道具
    /// </summary>
    private void CreateNeedItem(List<UtilItemParam> itemList,int index)
    {
        // Shows itemList[i] in view i, hides surplus views and puts the marker on view index;
        // views reused from the pool keep the index name they got when created.
        UtilItemParam item = null;
        for (int i = 0; i < itemList.Count; i++)
        {
            item = itemList[i];
            UtilItemParam pubItemParam = item;
            pubItemParam.mParent = item_tf;
            pubItemParam.mLocalScale = Vector3.one;
            pubItemParam.mLocalPos = Vector3.zero;
            pubItemParam.mTypeID = item.mTypeID;
            pubItemParam.mZipNum = item.mZipNum;
            pubItemParam.freshNum = true;
            pubItemParam.ShowNumInBag = item.ShowNumInBag;
            pubItemParam.mAlwaysShowNum = item.mAlwaysShowNum;
            // Clicking the item background calls ClickItem, which changes upItemIndex.
            pubItemParam.BgClick = ClickItem;
            if (i < itemViewList.Count)
            {
                itemViewList[i].Create(pubItemParam);
                GameObjectExpand.AFShow(itemViewList[i].gameObject);
            }
            else
            {
                itemViewList.Add(Global.uiMsgReceive.CreatPubItem(pubItemParam));
                itemViewList[i].gameObject.name = i.ToString();
            }
            if (index == i)
            {
                itemSelect_tf.SetParent(itemViewList[i].transform);
                TransformExpand.AFReset(itemSelect_tf);
                GameObjectExpand.AFHideShow(itemSelect_tf.gameObject);
            }
        }
        for (int i = itemList.Count; i < itemViewList.Count; i++)
        {
            GameObjectExpand.AFHide(itemViewList[i].gameObject);
        }
        item_tf.GetComponent<UIGrid>().Reposition();
    }
    /// <summary>
    /// Builds a fresh param, leaving the caller's item untouched, and redraws the first child of
    /// item_tf or creates one if empty; used by the arrow buttons.
    /// </summary>
    private void SetUpInfo(UtilItemParam item) {
        UtilItemParam pubItemParam = new UtilItemParam();
        pubItemParam.mParent = item_tf;
        pubItemParam.mLocalScale = Vector3.one;
        pubItemParam.mLocalPos = Vector3.zero;
        pubItemParam.mTypeID = item.mTypeID;
        pubItemParam.mZipNum = item.mZipNum;
        pubItemParam.freshNum = true;
        pubItemParam.ShowNumInBag = item.ShowNumInBag;
        pubItemParam.mAlwaysShowNum = item.mAlwaysShowNum;
        if (item_tf.childCount > 0)
        {
            item_tf.GetChild(0).GetComponent<PubItemView>().Create(pubItemParam);
        }
        else
        {
            Global.uiMsgReceive.CreatPubItem(pubItemParam);
        }
    }


    /// <summary>
    /// The default param lets this run both directly and as the notify listener; it refreshes the
    /// selected view's flags, then the set-main red point.
    /// </summary>
    private void SetRedPoint(object param = null) {
        if (selectItem != null) {
            selectItem.CheckRedPoint();
            autoRp_go.SetActive(selectItem.isUpRp);
            upRp_go.SetActive(selectItem.isUpRp);
            breakRp_go.SetActive(selectItem.isBreakRp);
            CheckRp();
        }
    }
    #endregion

    #region 协程
    /// <summary>
    /// 自动升阶
    /// </summary>
    /// <returns></returns>
    private IEnumerator AutoSendMsg()
    {
        while (AutoSJ)
        {
            // Have and need are read again on each pass, so bag changes from the previous request
            // are seen.
            int have = InterMsg.InterItemDef.GetItemNumInBag(selectItem.upItemList[upItemIndex].mTypeID);
            int need = (int)selectItem.upItemList[upItemIndex].mZipNum;
            if (isAutoBuy == 0)
            {
                // Without auto-buy, a shortage clears AutoSJ but this pass still sends its
                // request, and the loop ends after the wait.
                if (have < need)
                {
                    AutoSJ = false;
                }
                ModelManager.Instance.Get<MountBasePanelViewData>().Send_BloodUpBtn(selectItem.Node.nAttrType, isAutoBuy, selectItem.upItemList[upItemIndex].mTypeID);
            }
            else
            {
                if (have < need)
                {
                    // The price covers only the shortfall: need 10 and have 4 prices 6 items; the
                    // run stops only when both diamond and bound diamond are below that price.
                    int cost = CheckFuncHelper.GetShopPrice((int)MsgDefine.ShopType.Item, selectItem.upItemList[upItemIndex].mTypeID, (need - have));
                    if (Global.mInterClient.mMainCharacter.mDiamond < cost
                        && Global.mInterClient.mMainCharacter.mDiamondBind < cost)
                    {
                        AutoSJ = false;
                    }
                }
                ModelManager.Instance.Get<MountBasePanelViewData>().Send_BloodUpBtn(selectItem.Node.nAttrType, isAutoBuy, selectItem.upItemList[upItemIndex].mTypeID);
            }
            // Wait between requests so one is sent per cached interval.
            yield return WaitForSecondsCache.WaitForSeconds_03;
            
        }

    }
    #endregion

    private void UpdateItemInfo() {
        // A _next_id of 0 marks the last level: the full marker replaces the upgrade area.
        if (selectItem.DB._next_id == 0)
        {
            GameObjectExpand.AFShow(full_go);
            GameObjectExpand.AFHide(upGo_go);
            return;
        }
        UtilItemParam item = new UtilItemParam();
        GameObjectExpand.AFShow(upGo_go);
        GameObjectExpand.AFHide(full_go);

        // When experience reaches the level threshold (e.g. 100 of 100) break mode replaces
        // upgrade, showing the break cost and stopping auto upgrade.
        if (selectItem.Node.nExp >= selectItem.DB._exp)
        {
            GameObjectExpand.AFHide(upBtn_go);
            GameObjectExpand.AFShow(break_go);
            item = selectItem.breakItem;
            CreateNeedItem(selectItem.breakItem);
            if (AutoSJ)
            {
                AutoSJ = false;
            }
        }
        else
        {
            item = selectItem.upItemList[upItemIndex];
            GameObjectExpand.AFHide(break_go);
            GameObjectExpand.AFShow(upBtn_go);
            CreateNeedItem(selectItem.upItemList, upItemIndex);
        } 
    }

    #region 特效
    /// <summary>
    /// Moves the effect sprite under the target, resets its scale and position, then toggles it
    /// through AFHideShow.
    /// </summary>
    private void ShowEff(UISprite spr,Transform parent) {
        spr.transform.SetParent(parent);
        TransformExpand.AFSetScaleAll(spr.transform, 1);
        spr.transform.localPosition = Vector3.zero;
        GameObjectExpand.AFHideShow(spr.gameObject);
    }
    /// <summary>
    /// Both sprites start hidden and load the same effect; the upgrade result uses eff_spr and the
    /// break result uses breakEff_spr.
    /// </summary>
    private void CreateEff() {
        GameObjectExpand.AFHide(breakEff_spr.gameObject);
        GameObjectExpand.AFHide(eff_spr.gameObject);

        Global.LoadEffect("zuoqi_jindutiaoshanguang_effect",eff_spr);
        Global.LoadEffect("zuoqi_jindutiaoshanguang_effect", breakEff_spr);
    }
    #endregion


    /// <summary>
    /// At the first cost item nothing changes; otherwise auto stops, the index steps down and the
    /// first cost view is redrawn.
    /// </summary>
    private void OnClickL()
    {
        if (upItemIndex == 0)
        {
            return;
        }
        if (AutoSJ)
        {
            AutoSJ = false;
        }
        upItemIndex--;
        UtilItemParam item = selectItem.upItemList[upItemIndex];
        SetUpInfo(item);
    }

    private void OnClickR()
    {
        // The upper bound is upItemList.Count - 1, so selectItem must be set.
        if (upItemIndex == selectItem.upItemList.Count - 1)
        {
            return;
        }
        if (AutoSJ)
        {
            AutoSJ = false;
        }
        upItemIndex++;
        UtilItemParam item = selectItem.upItemList[upItemIndex];
        SetUpInfo(item);
    }

    #region 消息回调
    private void UpdateSelectItem(object param)
    {

        mountBloodItemView o = param as mountBloodItemView;

        // Reselecting the current view is ignored, which keeps a running auto upgrade going.
        if (selectItem == o)
        {
            return;
        }
        if (AutoSJ)
        {
            AutoSJ = false;
        }
        // The selection marker is parented to the chosen view and reset to its origin.
        select_go.transform.SetParent(o.transform);
        TransformExpand.AFSetXYZ(select_go.transform, 0, 0, 0);
        selectItem = o;
        
        upItemIndex = selectItem.upIdex;
        UpdateItemInfo();
        SetRedPoint();
    }

    /// <summary>
    /// 更新血脉界面信息
    /// </summary>
    /// <param name="param"></param>
    private void UpdateBloodPanelInfo(object param) {
        // The list is sorted in place before views are built. nMainId is a 1-based view index, so
        // nMainId 2 names bloodItemList[1].
        bloodInfo = param as Mount.S_C_BloodlinePanel;
        bloodInfo.list.Sort(ComparedItem);
        CreatBloodItem(bloodInfo.list);
        if (bloodInfo.nMainId > 0) {
            SetName(bloodItemList[bloodInfo.nMainId - 1].DB);
        } else {
            SetName();            
        }
    }

    /// <summary>
    /// 更血脉升阶返回
    /// </summary>
    /// <param name="param"></param>
    private void ResultUpInfo(object param) {
        Mount.S_C_SmeltResult result = param as Mount.S_C_SmeltResult;
        // A zero nSucc stops auto mode and skips the view refresh.
        if (result.nSucc == 0)
        {
            if (AutoSJ)
            {
                AutoSJ = false;
            }
            return;
        }
        // The view whose config attribute type matches the result is updated and flashes; the loop
        // stops at the first match.
        for (int i = 0; i < bloodItemList.Count; i++)
        {
            if (bloodItemList[i].DB._attrType == result.info.nAttrType)
            {
                bloodItemList[i].SetInfo(result.info);
                ShowEff(eff_spr, bloodItemList[i].bg_go.transform);
                break;
            }
        }

        UpdateItemInfo();
    }

    /// <summary>
    /// 统驭血脉设置主要血脉
    /// </summary>
    /// <param name="param"></param>
    private void ResultSetMainInfo(object param)
    {

        // The mount data is reloaded from the model, and the title config key is built from the
        // main bloodline as in CreatBloodItem.
        MountInfo = ModelManager.Instance.Get<MountBasePanelViewData>().mountInfo;
        SetName(JsonDB.Get_MountBloodlineCfgDB(int.Parse(MountInfo.mainBlooblineInfo.nAttrType + "" + MountInfo.mainBlooblineInfo.nQuality)));
    }

    /// <summary>
    /// 更新血脉突污返回
    /// </summary>
    /// <param name="param"></param>
    private void ResultBreakInfo(object param) {
        // Same update as ResultUpInfo but with the break effect; the title is also rebuilt from
        // the model's main bloodline.
        Mount.S_C_BloodlineBreakResult result = param as Mount.S_C_BloodlineBreakResult;
        for (int i = 0; i < bloodItemList.Count; i++)
        {
            if (bloodItemList[i].DB._attrType == result.info.nAttrType)
            {
                bloodItemList[i].SetInfo(result.info);
                ShowEff(breakEff_spr, bloodItemList[i].bg_go.transform);
                break;
            }
        }

        MountInfo = ModelManager.Instance.Get<MountBasePanelViewData>().mountInfo;
        SetName(JsonDB.Get_MountBloodlineCfgDB(int.Parse(MountInfo.mainBlooblineInfo.nAttrType + "" + MountInfo.mainBlooblineInfo.nQuality)));
        UpdateItemInfo();
    }


    #endregion

    #region 按钮回调

    private void AddUIListeners()
    {
        // Assigning onClick replaces any earlier handler on these objects.
        UIEventListener.Get(change_go).onClick = ChangeClick;
        UIEventListener.Get(help_go).onClick = HelpClick;
        UIEventListener.Get(l_go).onClick = LClick;
        UIEventListener.Get(r_go).onClick = RClick;
        UIEventListener.Get(gou_go).onClick = GouClick;
        UIEventListener.Get(up_go).onClick = UpClick;
        UIEventListener.Get(autoUp_go).onClick = AutoUpClick;
        UIEventListener.Get(break_go).onClick = BreakClick;
    }

    #endregion

    #region 消息回调
    private void AddListeners()
    {
        // Each string key here must match the one in RemoveListeners, or a destroyed panel would
        // keep receiving messages.
        MsgDispatch.AddListener("MountBlood_OpenInfo", UpdateBloodPanelInfo);
        MsgDispatch.AddListener("MountBlood_UpResult", ResultUpInfo);
        MsgDispatch.AddListener("MountBlood_BreakResult", ResultBreakInfo);

        MsgDispatch.AddListener("MountBlood_SetMainResult", ResultSetMainInfo);

        MsgDispatch.AddListener("MountBlood_SelectItem", UpdateSelectItem);
        // Bloodline notifications refresh the red points through SetRedPoint with its param.
        MsgDispatch.AddListener((int)Notify_Type.NType_MountBallood, SetRedPoint);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("MountBlood_OpenInfo", UpdateBloodPanelInfo);
        MsgDispatch.RemoveListener("MountBlood_UpResult", ResultUpInfo);
        MsgDispatch.RemoveListener("MountBlood_BreakResult", ResultBreakInfo);

        MsgDispatch.RemoveListener("MountBlood_SetMainResult", ResultSetMainInfo);

        MsgDispatch.RemoveListener("MountBlood_SelectItem", UpdateSelectItem);
        MsgDispatch.RemoveListener((int)Notify_Type.NType_MountBallood, SetRedPoint);
    }

    public void LClick(GameObject go)
    {
        OnClickL();
        PlaySound();
    }

    public void RClick(GameObject go)
    {
        OnClickR();
        PlaySound();
    }

    public void GouClick(GameObject go)
    {
        OnClickGou();
        PlaySound();
    }

    public void AutoUpClick(GameObject go)
    {
        OnClickAutoUp();
        PlaySound();
    }

    public void BreakClick(GameObject go)
    {
        // A break request uses the selected node's attribute type and the auto-buy flag; the break
        // result arrives through "MountBlood_BreakResult".
        ModelManager.Instance.Get<MountBasePanelViewData>().Send_BloodBreakBtn(selectItem.Node.nAttrType, isAutoBuy);
        PlaySound();
    }

    public void UpClick(GameObject go)
    {
        OnClickUp();
        PlaySound();
    }


    public void ChangeClick(GameObject go)
    {
        // Auto upgrade stops before the book panel opens.
        if (AutoSJ)
        {
            AutoSJ = false;
        }
        OnClickChangeBtn();
        PlaySound();
    }

    public void HelpClick(GameObject go)
    {
        Global.ShowHelp(230);
        PlaySound();
    }


    /// <summary>
    /// 打开界面音效
    /// </summary>
    public void PlaySound()
    {
        // Every button handler calls this after its action.
        Global.OpenCloseSound();
    }

    #endregion
}
