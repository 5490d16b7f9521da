/*
 * Runs a fusion panel for two spirit-symbol items. The item passed to Init fills the left slot,
 * and a second item picked through the "shenbinglingfuselectpanel" selection panel fills the right
 * slot, each listing its extra attributes as rows in a grid. Messages carrying a row's GameObject
 * name lock left rows or check right rows, and the lock count chooses the consumable tier and the
 * prices shown at the bottom. The fusion button sends both item positions, the checked right row
 * name, the locked left row names and the auto-buy flag to the panel logic. A reply with result 1
 * reloads the left item from its slot and empties the right slot; listeners live from Awake to
 * OnDestroy, and the refresh paths read selectInterItem, leftItemData and selectPanelData, which
 * Init sets.
 */
using InterMsg;
using LogicLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using AllaNor;
using static UIEventListener;

/// <summary>
/// ==================神兵==========
/// ========================================
/// // 功能：// 神兵灵符融合界面
/// </summary>
public class ShenBingLingFuRhPanelView : CustomBehavior
{
    //界面===关闭按钮
    public GameObject close_go;
    //界面===帮助按钮
    public GameObject help_go;

    /// <summary>
    /// Parent for the left item's icon; its first child, when present, is reused instead of
    /// instantiating another copy of fuItem.
    /// </summary>
    public Transform item1_tf;
    public UILabel nameItem1_lbl;
    public UIGrid leftAttr_grid;

    public Transform item2_tf;
    /// <summary>
    /// Clickable placeholder shown while no right item is chosen; clicking it opens the selection
    /// panel, and it is hidden once rightItemData is set.
    /// </summary>
    public GameObject addIconBg_go;
    public UILabel nameItem2_lbl;
    public UIGrid rightAttr_grid;

    /// 下部左侧

    public Transform lItem_tf;
    public UILabel lItemName_lbl;
    /// <summary>
    /// Left price block, visible only while auto-buy is on (see RefreshAutoBuyShow).
    /// </summary>
    public GameObject costInfoL_go;
    public UILabel costNumL_lbl;
    public UISprite costIconL_spr;
    public UITexture costIconL_tex;

    /// 下部右侧

    public GameObject costInfoR_go;
    public UILabel costNumR_lbl;
    public UISprite costIconR_spr;
    public UITexture costIconR_tex;

    public Transform rItem_tf;
    public UILabel rItemName_lbl;

    /// <summary>
    /// 是否自动购买
    /// </summary>
    public GameObject autoBuy_go;
    /// <summary>
    /// Check mark whose visibility mirrors GetAutoIsBuy.
    /// </summary>
    public UISprite autoBuyGou_spr;

    //融合GameObject
    public GameObject rongHe_go;

    //界面===遮罩关闭按钮
    public GameObject maskClose_go;

    //左侧属性预制
    public GameObject leftAttrPrefab;

    //右侧属性预制
    public GameObject rightAttrPrefab;

    /// <summary>
    /// Item prefab instantiated into item1_tf or item2_tf when they have no child yet; it must
    /// carry a ShenBingPracticeSpiritRItemView component.
    /// </summary>
    public GameObject fuItem;

    #region  字段

    // 此处的唯一打开界面名称不可改变，否则可能会打不开界面或者加载出现其它错误
    public const string panelName = "shenbinglingfurhpanel";

    //帮助界面ID
    public const int helpId = 289;
    public const string suoIconName1 = "img_suo3";
    public const string suoIconName2 = "img_suo4";

    /// <summary>
    /// Message names whose payload is compared with row GameObject names: the left grid reacts to
    /// refreshLockState and the right grid to refreshGouState. Rows created here are named by their
    /// 1-based index, so row 3 matches the payload "3".
    /// </summary>
    public const string refreshLockState = "refreshLockState";
    public const string refreshGouState = "refreshGouState";
    //监听选择界面回调刷新
    public const string ShenBingLianLingRuHeSelectRefresh = "ShenBingLianLingRuHeSelectRefresh";

    /// <summary>
    /// Copy of selectPanelData.selectPos, reset whenever the selection data is rebuilt in Init or
    /// after a fusion reply with result 1.
    /// </summary>
    public int targetPos = 0;

    //选择数据
    private ShenBingLianLingSelectPanelData selectPanelData;
    /// <summary>
    /// Item in the left slot; Init takes it from the panel parameter and a fusion reply with result
    /// 1 replaces it with the reloaded item's dataItem.
    /// </summary>
    private InterItem selectInterItem;
    /// <summary>
    /// Slot position of the left item, fixed by Init and used to reload leftItemData after fusion.
    /// </summary>
    public int mPosition;
    /// <summary>
    /// leftItemData is looked up by mPosition; rightItemData stays null until a position arrives
    /// through the selection message, and RefreshRightPanelInfo sets it back to null.
    /// </summary>
    ShenBingLianLingItemData leftItemData;
    ShenBingLianLingItemData rightItemData;

    private ShenBingPracticeSpiritPanelLogic _panelLogic;

    /// <summary>
    /// Resolves the logic model from ModelManager on first access and caches it for later calls.
    /// </summary>
    public ShenBingPracticeSpiritPanelLogic GetPanelLogic
    {
        get
        {
            if (_panelLogic == null)
            {
                _panelLogic = ModelManager.Instance.Get<ShenBingPracticeSpiritPanelLogic>();
            }
            return _panelLogic;
        }
    }

    private bool autoIsBuy = false;

    /// <summary>
    /// The setter redraws the auto-buy widgets and copies the flag into selectPanelData, so it
    /// needs the selection data that Init creates.
    /// </summary>
    public bool GetAutoIsBuy
    {
        get
        {
            return autoIsBuy;
        }
        set
        {
            autoIsBuy = value;
            RefreshAutoBuyShow();
        }
    }

    /// <summary>
    /// Upper bound for left locks; ShowLeftDownAttribute ends by loading it from the public config
    /// entry, and SelectLockRefreshShow allows at most one fewer lock than this value.
    /// </summary>
    int lockMaxNum = 0;

    public int GetLockMaxNum
    {
        get
        {
            return lockMaxNum;
        }
        set
        {
            lockMaxNum = value;
        }
    }

    private int curLockNum = 0;

    /// <summary>
    /// Assigning goes through RefreshLockNumShow, so each change of the lock count re-evaluates
    /// whether the right price block is visible.
    /// </summary>
    public int GetCurLockNum
    {
        get
        {
            return curLockNum;
        }
        set
        {
            curLockNum = value;
            RefreshLockNumShow();
        }
    }

    private int gouMaxNum = 1;

    public int GetGouMaxNum
    {
        get
        {
            return gouMaxNum;
        }
        set
        {
            gouMaxNum = value;
        }
    }

    /// <summary>
    /// Set to 1 when the first right row is checked by default; SelectGouRefreshShow lets a checked
    /// row be unchecked only while this is above 1.
    /// </summary>
    private int curGouNum = 0;

    public int GetCurGouNum
    {
        get
        {
            return curGouNum;
        }
        set
        {
            curGouNum = value;
        }
    }
    #endregion

    #region 方法
    /// <summary>
    /// 刷新自动购买开关显示
    /// </summary>
    void RefreshAutoBuyShow()
    {
        // The left cost follows auto-buy alone, while the right cost also needs at least one
        // locked left row; for example, auto-buy on with zero locks shows only the left price.
        autoBuyGou_spr.gameObject.SetActive(GetAutoIsBuy);
        costInfoL_go.SetActive(GetAutoIsBuy);
        costInfoR_go.SetActive(LeftAttributeIsBeLock() && GetAutoIsBuy);
        // Keeps the flag on the shared selection data, which AddIconBgClick hands to the selection
        // panel.
        selectPanelData.bSelectAutoBuy = GetAutoIsBuy;
    }

    void RefreshLockNumShow()
    {
        // Same visibility rule as in RefreshAutoBuyShow, reapplied when only the lock count
        // changed.
        costInfoR_go.SetActive(LeftAttributeIsBeLock() && GetAutoIsBuy);
    }

    /// <summary>
    /// First display after Init: left slot and rows, right slot and rows, then the costs, which
    /// depend on the lock count that the left rows reset.
    /// </summary>
    void ShowPanelInfo()
    {
        ShowLeftPanelInfo();
        ShowRightPanelInfo();
        ShowDownInfo();
    }

    /// <summary>
    /// Used after a fusion reply; unlike ShowPanelInfo, the right side is emptied instead of being
    /// redrawn from rightItemData.
    /// </summary>
    void RefreshPanelInfo()
    {

        RefreshLeftPanelInfo();
        RefreshRightPanelInfo();
        RefreshDownInfo();
    }

    //融合界面左侧部分显示
    void ShowLeftPanelInfo()
    {
        // Reuses the first child under item1_tf when present, so repeated calls update one icon
        // instead of stacking copies.
        int itemID = selectInterItem.mTypeID;
        int num = InterItemDef.GetItemNum(itemID);
        int leftNum = (int)num;

        UtilItemParam data = new UtilItemParam();
        data.mParent = item1_tf.transform;
        data.mTypeID = itemID;
        data.mZipNum = 0;
        if (item1_tf.childCount > 0)
        {
            GameObject itemObj = item1_tf.transform.GetChild(0).gameObject;
            if (itemObj != null)
            {
                itemObj.transform.GetComponent<ShenBingPracticeSpiritRItemView>().InitShow(leftItemData, false);
            }
        }
        else
        {
            GameObject item = GameObject.Instantiate(fuItem) as GameObject;
            item.name = fuItem.name;
            item.transform.SetParent(item1_tf, false);
            item.transform.GetComponent<ShenBingPracticeSpiritRItemView>().InitShow(leftItemData, false);
        }

        itemdefDB itemData = JsonDB.Get_itemdefDB(itemID);
        // The name is wrapped in the quality's colour code and closed with "[-]", the NGUI tag
        // that ends a colour run.
        string hexColor = ColorFormatHelper.GetHexColorByQuality(itemData._quality, false);
        nameItem1_lbl.text = $"{hexColor}{itemData._name}[-]";

        // Rebuilding the rows also resets the lock count to zero, so locks from an earlier display
        // are dropped.
        ShowLeftDownAttribute();
    }

    /// <summary>
    /// 显示左侧下部分属性
    /// </summary>
    void ShowLeftDownAttribute()
    {
        // Zero locks matches the rows re-initialized below; through the setter this also hides the
        // right price block.
        GetCurLockNum = 0;
        GetLockMaxNum = 0;

        List<GameObject> existItemObjList = new List<GameObject>();
        int grid_childCount = leftAttr_grid.transform.childCount;
        // Hides every existing row and keeps it in a pool; rows are reused by index and created
        // only when the attribute list is longer than the pool. For example, 2 existing rows and 4
        // attributes reuse rows 1 and 2 and instantiate rows 3 and 4.
        for (int gridChildCountIndex = 0; gridChildCountIndex < grid_childCount; gridChildCountIndex++)
        {
            var gridChildItemObj = leftAttr_grid.transform.GetChild(gridChildCountIndex).gameObject;
            gridChildItemObj.AFHide();
            existItemObjList.Add(gridChildItemObj);
        }

        //副
        var attrInfoDataList = GetPanelLogic.GetFuJiaAttrInfos(leftItemData, false);
        for (int index = 0; index < attrInfoDataList.Count; index++)
        {
            //属性对象
            GameObject itemObj;
            //从已有的属性对象中选择显示出来作为当前显示的显示对象
            if (index < existItemObjList.Count)
            {
                itemObj = existItemObjList[index];
                itemObj.AFShow();
            }
            else
            {
                //可显示的对象数不够了，只能新建
                itemObj = UnityEngine.Object.Instantiate(leftAttrPrefab) as GameObject;
                // The lock message and the fusion request both identify a row by this 1-based
                // index name.
                itemObj.name = $"{index + 1}";
                itemObj.transform.SetParent(leftAttr_grid.transform, false);
            }

            // Each row receives its attribute and the left item's slot position.
            itemObj.transform.GetComponent<ShenBingLingFuRhItemLView>().InitShowInfo(attrInfoDataList[index], leftItemData.mPosition);

            GetLockMaxNum++;
        }

        // Asks the grid to lay out its children again, since row count and visibility may have
        // changed.
        leftAttr_grid.repositionNow = true;

        // Ends with the configured maximum, the value SelectLockRefreshShow checks against.
        SetLockMaxNum();
    }

    void SetLockMaxNum()
    {
        // Reads the maximum appended-attribute count from the public config entry chosen by
        // ShenBingLianLingSetting.suo_PublicDB.
        GetLockMaxNum = GetPanelLogic.GetRefineSpirit_PublicDB((int)ShenBingLianLingSetting.suo_PublicDB)._spirit_appAttr_max_num;
    }

    //融合界面左侧部分刷新显示
    void RefreshLeftPanelInfo()
    {
        // Same slot and name update as ShowLeftPanelInfo, run after fusion when leftItemData may
        // have been replaced.
        int itemID = selectInterItem.mTypeID;
        int num = InterItemDef.GetItemNum(itemID);
        int leftNum = (int)num;

        UtilItemParam data = new UtilItemParam();
        data.mParent = item1_tf.transform;
        data.mTypeID = itemID;
        data.mZipNum = 0;
        if (item1_tf.childCount > 0)
        {
            GameObject itemObj = item1_tf.transform.GetChild(0).gameObject;
            if (itemObj != null)
            {
                itemObj.transform.GetComponent<ShenBingPracticeSpiritRItemView>().InitShow(leftItemData, false);
            }
        }
        else
        {
            GameObject item = GameObject.Instantiate(fuItem) as GameObject;
            item.name = fuItem.name;
            item.transform.SetParent(item1_tf, false);
            item.transform.GetComponent<ShenBingPracticeSpiritRItemView>().InitShow(leftItemData, false);
        }

        itemdefDB itemData = JsonDB.Get_itemdefDB(itemID);
        string hexColor = ColorFormatHelper.GetHexColorByQuality(itemData._quality, false);
        nameItem1_lbl.text = $"{hexColor}{itemData._name}[-]";

        var attrData = leftItemData.attrData;
        var extraData = leftItemData.extraData;

        ShowLeftDownAttribute();
    }

    //显示右侧部分
    void ShowRightPanelInfo()
    {
        // Starts in the empty-slot state: placeholder tip, add button shown, item slot hidden; a
        // chosen right item overrides all three.
        nameItem2_lbl.text = Global.GetTip("WingLianLing_Tip_10");

        addIconBg_go.AFShow();
        item2_tf.gameObject.AFHide();

        if (rightItemData != null)
        {
            itemdefDB itemData = JsonDB.Get_itemdefDB(rightItemData.dataItem.mTypeID);
            string hexColor = ColorFormatHelper.GetHexColorByQuality(itemData._quality, false);
            nameItem2_lbl.text = $"{hexColor}{itemData._name}[-]";
            addIconBg_go.AFHide();
            item2_tf.gameObject.AFShow();

            if (item2_tf.childCount > 0)
            {
                GameObject itemObj = item2_tf.transform.GetChild(0).gameObject;
                if (itemObj != null)
                {
                    // Clicking the right item opens the selection panel again so it can be
                    // swapped. The local named selectPanelData shadows the field, hence the this.
                    // prefix when copying selectPos and leftItemId from the panel's own selection
                    // data.
                    itemObj.transform.GetComponent<ShenBingPracticeSpiritRItemView>().InitShow(rightItemData, false, () =>
                    {
                        ShenBingLianLingSelectPanelData selectPanelData = new ShenBingLianLingSelectPanelData();
                        selectPanelData.msgId = 107;
                        selectPanelData.msgId_Type = (int)ShenBingLianLingSelectPanelDataType.RongHeType;
                        selectPanelData.selectPos = this.selectPanelData.selectPos;
                        selectPanelData.leftItemId = this.selectPanelData.leftItemId;
                        UIManager.GetInstance().Open("shenbinglingfuselectpanel", selectPanelData);
                    });
                }
            }
            else
            {
                GameObject item = GameObject.Instantiate(fuItem) as GameObject;
                item.name = fuItem.name;
                item.transform.SetParent(item2_tf, false);
                item.transform.GetComponent<ShenBingPracticeSpiritRItemView>().InitShow(rightItemData, false, () =>
                {
                    ShenBingLianLingSelectPanelData selectPanelData = new ShenBingLianLingSelectPanelData();
                    selectPanelData.msgId = 107;
                    selectPanelData.msgId_Type = (int)ShenBingLianLingSelectPanelDataType.RongHeType;
                    selectPanelData.selectPos = this.selectPanelData.selectPos;
                    selectPanelData.leftItemId = this.selectPanelData.leftItemId;
                    UIManager.GetInstance().Open("shenbinglingfuselectpanel", selectPanelData);
                });
            }

            var attrData = rightItemData.attrData;
        }

        // Runs with or without a right item; existing rows are hidden first in either case.
        ShowRightDownAttribute();
    }

    /// <summary>
    /// 显示右侧下部分属性
    /// </summary>
    void ShowRightDownAttribute()
    {
        // Row pooling works as on the left; in addition the first row starts checked and
        // GetCurGouNum becomes 1.
        GetCurGouNum = 0;
        GetGouMaxNum = 0;

        List<GameObject> existItemObjList = new List<GameObject>();
        int grid_childCount = rightAttr_grid.transform.childCount;
        for (int gridChildCountIndex = 0; gridChildCountIndex < grid_childCount; gridChildCountIndex++)
        {
            var gridChildItemObj = rightAttr_grid.transform.GetChild(gridChildCountIndex).gameObject;
            gridChildItemObj.AFHide();
            existItemObjList.Add(gridChildItemObj);
        }

        //副
        var attrInfoDataList = GetPanelLogic.GetFuJiaAttrInfos(rightItemData, false);
        for (int index = 0; index < attrInfoDataList.Count; index++)
        {
            //属性对象
            GameObject itemObj;
            //从已有的属性对象中选择显示出来作为当前显示的显示对象
            if (index < existItemObjList.Count)
            {
                itemObj = existItemObjList[index];
                itemObj.AFShow();
            }
            else
            {
                //可显示的对象数不够了，只能新建
                itemObj = UnityEngine.Object.Instantiate(rightAttrPrefab) as GameObject;
                itemObj.name = $"{index + 1}";
                itemObj.transform.SetParent(rightAttr_grid.transform, false);
            }

            itemObj.transform.GetComponent<ShenBingLingFuRhItemRView>().InitShowInfo(attrInfoDataList[index], rightItemData.mPosition);
            if (index == 0)
            {
                // When the list is not empty, row 1 is the default pick, so the fusion request has
                // a checked right row even if the grid is never touched.
                GetCurGouNum = 1;
                itemObj.transform.GetComponent<ShenBingLingFuRhItemRView>().GetGouState = true;
            }

            GetGouMaxNum++;
        }

        rightAttr_grid.repositionNow = true;
    }

    //显示右侧刷新显示置空部分
    void RefreshRightPanelInfo()
    {
        // Clearing the right item first means the rebuilt rows and the fusion button see an empty
        // slot; RongHeClick shows an alert until a new item is chosen.
        rightItemData = null;

        nameItem2_lbl.text = Global.GetTip("WingLianLing_Tip_10");

        addIconBg_go.AFShow();
        item2_tf.gameObject.AFHide();

        ShowRightDownAttribute();
    }

    /// <summary>
    /// 设置中部数据
    /// </summary>
    void ShowDownInfo()
    {
        // Cost data comes from the symbol table entry for the left item's type; with no entry the
        // bottom section keeps its previous contents.
        godWeapon_spiritSymbolDB spiritSymbolDB = GetPanelLogic.GetSymbolDB(selectInterItem.mTypeID);
        if (spiritSymbolDB != null)
        {
            // Each cost field holds tiers separated by '|', each tier an item ID and a count
            // separated by ';'. The tier index is the lock count, clamped to the last tier: with
            // three tiers and four locks, index 2 is used.
            string[] moneyInfo4 = spiritSymbolDB._costInfo4.Split('|');
            string[] item4 = moneyInfo4[GetCurLockNum >= moneyInfo4.Length ? moneyInfo4.Length - 1 : GetCurLockNum].Split(';');
            // A tier that does not parse as two integers leaves the left icon, name and price as
            // they were.
            if (int.TryParse(item4[0], out int lItemID4) && int.TryParse(item4[1], out int lNum4))
            {
                int itemID = lItemID4;
                int num = InterItemDef.GetItemNum(itemID);
                int leftNum = (int)num;
                int needNum = lNum4;

                UtilItemParam data = new UtilItemParam();
                data.mParent = lItem_tf.transform;
                data.mTypeID = itemID;
                data.mZipNum = needNum;
                // mZipNum carries the required count for this tier; these flags control how counts
                // are displayed.
                data.freshNum = true;
                data.ShowNumInBag = true;
                if (lItem_tf.childCount > 0)
                {
                    GameObject itemObj = lItem_tf.transform.GetChild(0).gameObject;
                    if (itemObj != null)
                    {
                        // An existing icon object is refreshed in place and shown again; otherwise
                        // the same data, with lItem_tf as mParent, is sent as a BUILDPUBLICITEM
                        // message.
                        itemObj.GetComponent<PubItemView>().Create(data);

                        if (!itemObj.activeSelf)
                        {
                            itemObj.AFShow();
                        }
                    }
                }
                else
                {
                    MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, data);
                }

                itemdefDB itemData = JsonDB.Get_itemdefDB(itemID);
                string hexColor = ColorFormatHelper.GetHexColorByQuality(itemData._quality, false);
                lItemName_lbl.text = $"{hexColor}{itemData._name}[-]";

                shop_itemDB shopItemDB4 = GetPanelLogic.GetShop_ItemDB(lItemID4);
                if (shopItemDB4 != null)
                {
                    string costSprName = shopItemDB4._moneyicon.ToString();
                    // Uses the currency sprite when the atlas has it; otherwise it loads a texture
                    // from the goods icon path and clears the sprite name so only the texture
                    // shows.
                    if (costIconL_spr.atlas != null && costIconL_spr.atlas.GetSprite(costSprName) != null)
                    {
                        costIconL_spr.spriteName = costSprName;
                        costIconL_tex.gameObject.AFHide();
                    }
                    else
                    {
                        UITextureParam textureParam = new UITextureParam(costIconL_tex.gameObject);
                        textureParam.texturePath = $"{AssetsManager.data_GoodIconPath}{costSprName}";
                        textureParam.texture = costIconL_tex;
                        UITextureManager.Instance.LoadTexture(textureParam);
                        costIconL_tex.gameObject.AFShow();
                        costIconL_spr.spriteName = "";
                    }
                    // Price grows linearly with locks as price × (locks + 1); a price of 10 with 2
                    // locked rows shows 30.
                    costNumL_lbl.text = $"{shopItemDB4._price + GetCurLockNum * shopItemDB4._price}";
                }
            }

            //右侧
            string[] moneyInfo5 = spiritSymbolDB._costInfo5.Split('|');
            // The right cost reads _costInfo5 with the same tier selection, clamping and parse
            // check as the left cost.
            string[] item5 = moneyInfo5[GetCurLockNum >= moneyInfo5.Length ? moneyInfo5.Length - 1 : GetCurLockNum].Split(';');
            if (int.TryParse(item5[0], out int lItemID5) && int.TryParse(item5[1], out int lNum5))
            {
                int itemID = lItemID5;
                int num = InterItemDef.GetItemNum(itemID);
                int leftNum = (int)num;
                int needNum = lNum5;

                UtilItemParam data = new UtilItemParam();
                data.mParent = rItem_tf.transform;
                data.mTypeID = itemID;
                data.mZipNum = needNum;
                data.freshNum = true;
                data.ShowNumInBag = true;
                if (rItem_tf.childCount > 0)
                {
                    GameObject itemObj = rItem_tf.transform.GetChild(0).gameObject;
                    if (itemObj != null)
                    {
                        itemObj.GetComponent<PubItemView>().Create(data);

                        if (!itemObj.activeSelf)
                        {
                            itemObj.AFShow();
                        }
                    }
                }
                else
                {
                    MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, data);
                }

                itemdefDB itemData = JsonDB.Get_itemdefDB(itemID);
                string hexColor = ColorFormatHelper.GetHexColorByQuality(itemData._quality, false);
                rItemName_lbl.text = $"{hexColor}{itemData._name}[-]";

                shop_itemDB shopItemDB5 = GetPanelLogic.GetShop_ItemDB(lItemID5);
                if (shopItemDB5 != null)
                {
                    string costSprName = shopItemDB5._moneyicon.ToString();
                    if (costIconR_spr.atlas != null && costIconR_spr.atlas.GetSprite(costSprName) != null)
                    {
                        costIconR_spr.spriteName = costSprName;
                        costIconR_tex.gameObject.AFHide();
                    }
                    else
                    {
                        UITextureParam textureParam = new UITextureParam(costIconR_tex.gameObject);
                        textureParam.texturePath = $"{AssetsManager.data_GoodIconPath}{costSprName}";
                        textureParam.texture = costIconR_tex;
                        UITextureManager.Instance.LoadTexture(textureParam);
                        costIconR_tex.gameObject.AFShow();
                        costIconR_spr.spriteName = "";
                    }
                    // Same formula as on the left: a price of 10 with 1 lock shows 20.
                    costNumR_lbl.text = $"{shopItemDB5._price + GetCurLockNum * shopItemDB5._price}";
                }
            }
        }
    }

    //显示中部部分刷新显示
    void RefreshDownInfo()
    {
        // Recomputes tier, icons and prices from the current lock count.
        ShowDownInfo();
    }
    #endregion

    #region 初始化

    //提供给界面元素的事件监听
    private void AddUIListeners()
    {
        
        // Handlers are assigned, not added, so each button keeps only these delegates.
        UIEventListener.Get(close_go).onClick = CloseClick;
        
        UIEventListener.Get(help_go).onClick = HelpClick;
        
        UIEventListener.Get(addIconBg_go).onClick = AddIconBgClick;
        UIEventListener.Get(autoBuy_go).onClick = AutoBuyClick;
        UIEventListener.Get(rongHe_go).onClick = RongHeClick;
        
        UIEventListener.Get(maskClose_go).onClick = MaskCloseClick;
    }

    //提供给服务器回馈的事件监听
    private void AddListeners()
    {
        //消息监听服务器回包
        MsgDispatch.AddListener(ShenBingLianLingRuHeSelectRefresh, SelectLingFuRefreshShow);
        // Server reply to a fusion request, handled by OperateBackRefresh.
        MsgDispatch.AddListener("RefreshShenBingRhPanel", OperateBackRefresh);

        // Payloads of these two messages are compared with the row GameObject names in the left
        // and right grids.
        MsgDispatch.AddListener(refreshLockState, SelectLockRefreshShow);
        MsgDispatch.AddListener(refreshGouState, SelectGouRefreshShow);
    }


    //移除事件监听
    private void RemoveListeners()
    {
        //消息监听服务器回包
        MsgDispatch.RemoveListener(ShenBingLianLingRuHeSelectRefresh, SelectLingFuRefreshShow);
        // Mirrors AddListeners, so that no handler stays registered after the panel is destroyed.
        MsgDispatch.RemoveListener("RefreshShenBingRhPanel", OperateBackRefresh);

        MsgDispatch.RemoveListener(refreshLockState, SelectLockRefreshShow);
        MsgDispatch.RemoveListener(refreshGouState, SelectGouRefreshShow);
    }

    private void Awake()
    {
        // Listeners are set once per instance and removed in OnDestroy, so the panel reacts to
        // messages for its whole lifetime.
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    #endregion

    #region 逻辑
    //界面初始化
    public override void Init(object param)
    {
        //获取界面参数（选中物品）
        InterItem intterItem = param as InterItem;
        // The parameter must be an InterItem; any other type gives null here, and the member
        // access on the next line then fails.
        selectInterItem = intterItem;

        mPosition = selectInterItem.mPosition;
        // leftItemData is read from the logic by slot position, and its dataItem type ID seeds
        // selectPanelData.leftItemId for the selection panel.
        leftItemData = GetPanelLogic.GetLianLingItemData(mPosition);

        // Fresh selection data on each Init; its bSelectAutoBuy is filled only when the auto-buy
        // setter runs.
        selectPanelData = new ShenBingLianLingSelectPanelData();
        selectPanelData.selectPos = selectInterItem.mPosition;
        selectPanelData.leftItemId = leftItemData.dataItem.mTypeID;

        targetPos = selectPanelData.selectPos;

        ShowPanelInfo();
    }

    /// <summary>
    /// Handles the fusion reply; a null payload or a result other than 1 is ignored and the panel
    /// stays as it was.
    /// </summary>
    void OperateBackRefresh(object param = null)
    {
        if (param == null)
        {
            return;
        }

        if ((param as GodWeapon.S_C_SpiritSymbolFusionTransform).nResult == 1)
        {
            // The fused item is reloaded from the same slot; if the slot now yields null, the
            // previous left data is kept.
            ShenBingLianLingItemData newLeftItemData = GetPanelLogic.GetLianLingItemData(mPosition);
            if (newLeftItemData != null)
            {
                leftItemData = newLeftItemData;
                selectInterItem = leftItemData.dataItem;
            }

            // Rebuilds the selection data from the possibly new left item, as Init does.
            selectPanelData = new ShenBingLianLingSelectPanelData();
            selectPanelData.selectPos = selectInterItem.mPosition;
            selectPanelData.leftItemId = leftItemData.dataItem.mTypeID;

            targetPos = selectPanelData.selectPos;

            RefreshPanelInfo();
        }
    }

    /// <summary>
    /// Receives the slot position picked in the selection panel, as any object whose ToString
    /// parses to an int.
    /// </summary>
    void SelectLingFuRefreshShow(object param = null)
    {
        if (param == null)
        {
            return;
        }

        if (int.TryParse(param.ToString(), out int selectPos))
        {
            rightItemData = GetPanelLogic.GetLianLingItemData(selectPos);
            // leftItemId is overwritten with the right item's type ID, and the next opening of the
            // selection panel carries that value.
            selectPanelData.leftItemId = rightItemData.dataItem.mTypeID;
        }

        // Runs even when parsing fails, redrawing whatever right item was already set.
        ShowRightPanelInfo();
    }

    /// <summary>
    /// Toggles the lock on the active left row whose name matches the payload, then recomputes
    /// costs. Locking needs GetCurLockNum + 1 &lt;= GetLockMaxNum - 1: with a maximum of 3, the
    /// first and second locks pass (1 &lt;= 2, 2 &lt;= 2) and the third is refused (3 &lt;= 2
    /// fails), so at most max - 1 rows can be locked.
    /// </summary>
    void SelectLockRefreshShow(object param = null)
    {
        if (param == null)
        {
            return;
        }

        var selectName = param.ToString();

        int grid_childCount = leftAttr_grid.transform.childCount;
        for (int gridChildCountIndex = 0; gridChildCountIndex < grid_childCount; gridChildCountIndex++)
        {
            var gridChildItemObj = leftAttr_grid.transform.GetChild(gridChildCountIndex).gameObject;
            if (gridChildItemObj.activeSelf == true && gridChildItemObj.name == selectName)
            {
                var state = gridChildItemObj.transform.GetComponent<ShenBingLingFuRhItemLView>().GetLockState;
                if (state == false)
                {
                    if (GetCurLockNum + 1 <= GetLockMaxNum - 1)
                    {
                        gridChildItemObj.transform.GetComponent<ShenBingLingFuRhItemLView>().GetLockState = !state;
                        GetCurLockNum++;
                    }
                    else
                    {
                        //显示提示语
                        SelectLockTip();
                    }
                }
                else
                {
                    // Unlocking has no limit check; the setter refreshes the right price
                    // visibility.
                    gridChildItemObj.transform.GetComponent<ShenBingLingFuRhItemLView>().GetLockState = !state;
                    GetCurLockNum--;
                }

                // Rows created here have unique index names, so the first match ends the search.
                break;
            }
        }

        // Runs whether or not a row matched or the lock was refused.
        ShowDownInfo();
    }

    /// <summary>
    /// The tip only goes to the logic's debug log.
    /// </summary>
    void SelectLockTip()
    {
        //显示提示语
        GetPanelLogic.MyDebugLog("超出最大锁定数量");
    }

    /// <summary>
    /// Behaves as a single selection: the matching active row is toggled and every other row,
    /// active or not, is unchecked. A checked row is unchecked only while GetCurGouNum is above 1;
    /// otherwise the tip is logged and the row stays checked.
    /// </summary>
    void SelectGouRefreshShow(object param = null)
    {
        if (param == null)
        {
            return;
        }

        var selectName = param.ToString();

        int grid_childCount = rightAttr_grid.transform.childCount;
        for (int gridChildCountIndex = 0; gridChildCountIndex < grid_childCount; gridChildCountIndex++)
        {
            var gridChildItemObj = rightAttr_grid.transform.GetChild(gridChildCountIndex).gameObject;
            GetPanelLogic.MyDebugLog($"融合==设置勾选状态==selectName{selectName}=={gridChildItemObj.name}");
            if (gridChildItemObj.activeSelf == true && gridChildItemObj.name == selectName)
            {
                GetPanelLogic.MyDebugLog($"融合==设置勾选状态==111=={gridChildItemObj.transform.GetComponent<ShenBingLingFuRhItemRView>().GetGouState}");
                if (gridChildItemObj.transform.GetComponent<ShenBingLingFuRhItemRView>().GetGouState == true)
                {
                    if (GetCurGouNum > 1)
                    {
                        gridChildItemObj.transform.GetComponent<ShenBingLingFuRhItemRView>().GetGouState =
                     !gridChildItemObj.transform.GetComponent<ShenBingLingFuRhItemRView>().GetGouState;
                    }
                    else
                    {
                        //显示提示语
                        SetGouSelectTip();
                    }
                }
                else
                {
                    gridChildItemObj.transform.GetComponent<ShenBingLingFuRhItemRView>().GetGouState =
                        !gridChildItemObj.transform.GetComponent<ShenBingLingFuRhItemRView>().GetGouState;
                }
            }
            else
            {
                GetPanelLogic.MyDebugLog($"融合==设置勾选状态==222");
                // Clearing every non-matching row means that checking a new row moves the
                // selection to it.
                gridChildItemObj.transform.GetComponent<ShenBingLingFuRhItemRView>().GetGouState = false;
            }
        }
    }

    void SetGouSelectTip()
    {
        //显示提示語
        GetPanelLogic.MyDebugLog($"勾选不能小于1");
    }

    void ClosePanel()
    {
        UIManager.GetInstance().Close(panelName);
    }

    /// <summary>
    /// True when at least one left row is locked; together with auto-buy this decides whether the
    /// right price block is shown.
    /// </summary>
    public bool LeftAttributeIsBeLock()
    {
        bool ret = false;

        if (GetCurLockNum > 0)
        {
            ret = true;
        }

        return ret;
    }
    #endregion

    #region 回调
    /// <summary>
    /// 关闭按钮
    /// </summary>
    /// <param name="go"></param>
    public void CloseClick(GameObject go)
    {
        PlaySound();
        ClosePanel();
    }

    /// <summary>
    /// 帮助按钮
    /// </summary>
    /// <param name="go"></param>
    public void HelpClick(GameObject go)
    {
        PlaySound();

        // Opens the help entry numbered helpId.
        Global.ShowHelp(helpId);
    }

    /// <summary>
    /// 添加Icon背景按钮
    /// </summary>
    /// <param name="go"></param>
    public void AddIconBgClick(GameObject go)
    {
        PlaySound();

        // Marks the shared selection data as a fusion-type request with message id 107 before the
        // selection panel opens with it.
        selectPanelData.msgId = 107;
        selectPanelData.msgId_Type = (int)ShenBingLianLingSelectPanelDataType.RongHeType;

        UIManager.GetInstance().Open("shenbinglingfuselectpanel", selectPanelData);
    }

    /// <summary>
    /// 是否自动购买
    /// </summary>
    /// <param name="go"></param>
    public void AutoBuyClick(GameObject go)
    {
        PlaySound();

        // The setter updates the check mark, both price blocks and selectPanelData.
        GetAutoIsBuy = !GetAutoIsBuy;
    }

    /// <summary>
    /// 融合
    /// </summary>
    /// <param name="go"></param>
    public void RongHeClick(GameObject go)
    {
        PlaySound();

        // Without a right item only an alert is shown and no request is sent.
        if (rightItemData != null)
        {
            GetPanelLogic.MyDebugLog("请求融合");

            #region 请求组合
            //右侧勾选的ID
            var rightSelectGray = "";
            // Only the first active checked right row is sent; the loop stops there, so
            // rightSelectGray holds one row name or stays empty.
            List<string> rightSelectList = new List<string>();
            int grid_rightChildCount = rightAttr_grid.transform.childCount;
            for (int gridRightChildCountIndex = 0; gridRightChildCountIndex < grid_rightChildCount; gridRightChildCountIndex++)
            {
                var gridChildItemObj = rightAttr_grid.transform.GetChild(gridRightChildCountIndex).gameObject;
                if (gridChildItemObj.activeSelf == true)
                {
                    var state = gridChildItemObj.transform.GetComponent<ShenBingLingFuRhItemRView>().GetGouState;
                    if (state == true)
                    {
                        rightSelectGray = gridChildItemObj.name;
                        rightSelectList.Add(gridChildItemObj.name);

                        break;
                    }
                }
            }

            //左侧锁中的有序ID
            var leftSelectGray = "";
            // Each active locked left row is collected in grid order.
            List<string> leftSelectList = new List<string>();
            int grid_leftChildCount = leftAttr_grid.transform.childCount;
            for (int gridLeftChildCountIndex = 0; gridLeftChildCountIndex < grid_leftChildCount; gridLeftChildCountIndex++)
            {
                var gridChildItemObj = leftAttr_grid.transform.GetChild(gridLeftChildCountIndex).gameObject;
                if (gridChildItemObj.activeSelf == true)
                {
                    var state = gridChildItemObj.transform.GetComponent<ShenBingLingFuRhItemLView>().GetLockState;
                    if (state == true)
                    {
                        leftSelectList.Add(gridChildItemObj.name);
                    }
                }
            }
            // Every name except the last goes through StringHelper.BuildString with "_", and the
            // last is appended as is; with no locks leftSelectGray stays empty. The result is sent
            // with the right row name, both item positions and the auto-buy flag under
            // ShenBingRongHeType.Fu_Type.
            for (int i = 0; i < leftSelectList.Count; i++)
            {
                if (i != leftSelectList.Count - 1)
                {
                    leftSelectGray = leftSelectGray + StringHelper.BuildString(leftSelectList[i], "_");
                }
                else
                {
                    leftSelectGray = leftSelectGray + leftSelectList[i];
                }
            }

            //融合类型，左侧槽中唯一ID，右侧槽中唯一ID，选择右侧可用的索引，选择左侧可用的索引，是否自动购买
            GetPanelLogic.RequestSpiritSymbolFusionTransform((int)ShenBingRongHeType.Fu_Type, leftItemData.dataItem.mPosition, rightItemData.dataItem.mPosition, rightSelectGray, leftSelectGray, GetAutoIsBuy);
            #endregion
        }
        else
        {
            // Alert text comes from tip key WingLianLing_Tip_24.
            Global.Alert(Global.GetTip("WingLianLing_Tip_24"));
        }
    }

    /// <summary>
    /// 遮罩层关闭按钮
    /// </summary>
    /// <param name="go"></param>
    public void MaskCloseClick(GameObject go)
    {
        // Closes without the click sound that the close button plays.
        ClosePanel();
    }

    /// <summary>
    /// 界面打开关闭声音
    /// </summary>
    public void PlaySound()
    {
        // Shared click sound played by the panel's buttons.
        Global.OpenCloseSound();
    }
    #endregion
}
