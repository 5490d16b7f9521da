/*
 * Drives the wing spirit washing panel. On Awake it takes a pooled 3D model for `model_spr`, wires
 * button clicks and `MsgDispatch` listeners, and asks the panel logic to prepare quality data. An
 * "InitPanelShow" message builds the left list from the sorted unlocked spirits, plus one
 * placeholder for the next locked id. Selection changes and server results then redraw the middle
 * area (name, model, suit attributes), the power widget, the right attribute slots and the two
 * cost items. These redraws share state kept in fields: the selected node, the chosen right-side
 * cost item as "typeId;count", the shown model id and the auto-buy flag. Wash requests go to the
 * panel logic, sometimes after a confirm dialog whose reminder is kept per day in PlayerPrefs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LogicLibrary;
using AllaNor;

public class WingWashSpiritPanelView : MonoBehaviour
{
    public GameObject gou_go;
    public UISprite gou_spr;

    public UISprite model_spr;

    public Transform power_tf;

    public Transform leftItem_tf;

    public GameObject rightAddItem_go;
    public Transform rightItem_tf;
    public UILabel rightItemDown_lbl;

    public GameObject attributePreview_go;

    public GameObject washSpirit_go;
    public UILabel washSpiritBtn_lbl;
    public GameObject washSpiritBtnRp_go;

    public UIScrollView rightItem_sv;
    public UIGrid rightItem_grid;

    public UIScrollView suitAttributeItem_sv;
    public UIGrid suitAttributeItem_grid;

    public GameObject help_go;

    public UILabel curSpiritName_lbl;

    public UIScrollView leftItem_sv;
    public UIGrid leftItem_grid;

    public GameObject leftItem_prefab;
    public GameObject rightItem_prefab;
    public GameObject suitAttributePrefab;

    public GameObject PubPower_pref;

    /// <summary>
    /// Help entry id passed to `Global.ShowHelp` by `HelpClick`.
    /// </summary>
    public const int helpId = 287;

    /// <summary>
    /// Created on the first `SetPowerShow` call and reused after that.
    /// </summary>
    PubPowerData mPubPowerData;
    private UI3DModel uI3DModel;

    private WingWashSpiritPanelLogic panelLogic;
    /// <summary>
    /// Fetches the logic object from `ModelManager` on first access and caches it, so every method
    /// below shares one instance.
    /// </summary>
    public WingWashSpiritPanelLogic GetPanelLogic {
        get
        {
            if (panelLogic == null)
            {
                panelLogic = ModelManager.Instance.Get<WingWashSpiritPanelLogic>();
            }
            return panelLogic;
        }
    }

    private WingWashSpirit.singWashleSpiritNode curSelectWashSpirit;
    /// <summary>
    /// The getter refreshes the cached node. If the logic still holds a node with the same `nId`,
    /// the field is replaced by that instance, so readers see data updated by the server. If the
    /// logic holds none, as for the locked placeholder, the stored node is returned unchanged.
    /// </summary>
    public WingWashSpirit.singWashleSpiritNode GetCurSelectWashSpirit {
        get
        {
            if (curSelectWashSpirit != null && GetPanelLogic.GetSingWashleSpiritNode(curSelectWashSpirit.nId) != null)
            {
                curSelectWashSpirit = GetPanelLogic.GetSingWashleSpiritNode(curSelectWashSpirit.nId);
            }
            return curSelectWashSpirit;
        }
        set
        {
            curSelectWashSpirit = value;
        }
    }

    /// <summary>
    /// Id last handed to `LoadOtherModel`; `ShowModel` compares against it to avoid reloading the
    /// same model.
    /// </summary>
    int curShowModelId = 0;
    public int GetCurShowModelId {
        get
        {
            return curShowModelId;
        }
        set
        {
            curShowModelId = value;
        }
    }
    /// <summary>
    /// Set only by the non-empty branch of `UpdateCostItemShowR`; the empty branch leaves it as it
    /// was.
    /// </summary>
    private int curCostItemIdR = 0;
    public int GetCurCostItemIdR
    {
        get
        {
            return curCostItemIdR;
        }
        set
        {
            curCostItemIdR = value;
        }
    }
    /// <summary>
    /// Right-side cost item as "typeId;count", or empty when none is chosen. It is sent to the
    /// selection panel, parsed for the wash request, and recomputed on each refresh of the current
    /// spirit.
    /// </summary>
    private string curCostItemInfoR = "";
    public string GetCurCostItemInfoR
    {
        get
        {
            return curCostItemInfoR;
        }
        set
        {
            curCostItemInfoR = value;
        }
    }
    /// <summary>
    /// Tells `UpdateMiddleShow` which model id to show: the node's `nModelId` when true, or the
    /// table row's `_modelId` when false.
    /// </summary>
    private bool showModelIsTemp = true;
    public bool GetShowModelIsTemp
    {
        get
        {
            return showModelIsTemp;
        }
        set
        {
            showModelIsTemp = value;
        }
    }
    /// <summary>
    /// Auto-buy flag, 0 or 1, sent with each wash request. The setter also updates the checkmark,
    /// so any assignment keeps the UI in step.
    /// </summary>
    private int autoBuyIs = 0;
    public int GetAutoBuyIs
    {
        get
        {
            return autoBuyIs;
        }
        set
        {
            autoBuyIs = value;
            SetGouSpriteShowState();
        }
    }

    /// <summary>
    /// Assigning `onClick` replaces any earlier handler on each object instead of adding another
    /// one.
    /// </summary>
    private void AddUIListeners() {
        UIEventListener.Get(rightAddItem_go).onClick = RightAddItemClick;
        UIEventListener.Get(attributePreview_go).onClick = AttributePreviewClick;
        UIEventListener.Get(washSpirit_go).onClick = WashSpiritClick;
        UIEventListener.Get(help_go).onClick = HelpClick;

        UIEventListener.Get(gou_go).onClick = GouClick;
    }

    /// <summary>
    /// 添加监听事件
    /// </summary>
    void AddListeners()
    {
        // These names must match those in `RemoveListeners`, which runs in `OnDestroy`, or the
        // dispatcher keeps calling into a destroyed view.
        AllaNor.MsgDispatch.AddListener("InitPanelShow", InitPanelShow);
        AllaNor.MsgDispatch.AddListener("ClickLeftItem", SelectLeftItemUpdateShow);
        AllaNor.MsgDispatch.AddListener("UpdateLeftItemData", UpdateLeftItemData);
        AllaNor.MsgDispatch.AddListener("WingWashSpiritPanel_UpdateCostItemShowR", UpdateCostItemShowR);
    }

    void RemoveListeners()
    {
        AllaNor.MsgDispatch.RemoveListener("InitPanelShow", InitPanelShow);
        AllaNor.MsgDispatch.RemoveListener("ClickLeftItem", SelectLeftItemUpdateShow);
        AllaNor.MsgDispatch.RemoveListener("UpdateLeftItemData", UpdateLeftItemData);
        AllaNor.MsgDispatch.RemoveListener("WingWashSpiritPanel_UpdateCostItemShowR", UpdateCostItemShowR);
    }

    // Use this for initialization
    void Awake()
    {
        // `ShowModel` returns early if this pool call gave nothing back.
        uI3DModel = UI3DModelMgr.Pool(model_spr.gameObject);

        AddUIListeners();
        AddListeners();
        // Runs after the listeners are in place, so messages raised while the data is prepared can
        // reach this view.
        InitData();
    }

    void Start()
    {

    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    void InitData()
    {
        GetPanelLogic.InitRandQualityData();
    }

    void InitPanelShow(object param)
    {
        InitLeftItemShow();
    }

    void InitLeftItemShow()
    {
        // Every grid fill here follows one pattern: hide all existing children, reuse them by
        // index, and instantiate the prefab only for slots beyond the current child count.
        int neededChildCount = leftItem_grid.transform.childCount;
        List<GameObject> childObjList = new List<GameObject>();
        for (int i = 0; i < neededChildCount; i++)
        {
            GameObject childObj = leftItem_grid.transform.GetChild(i).gameObject;
            childObj.SetActive(false);
            childObjList.Add(childObj);
        }

        // After this loop, `index` and `unlockMaxWashSpiritId` hold the last entry's position and
        // `nId`. Each entry goes through `UpdateCurSelectItemInfoData`: the first one becomes the
        // selection if none exists, and later ones redraw only when they match the selected id.
        List<WingWashSpirit.singWashleSpiritNode> SortUnlockWashSpiritData = GetPanelLogic.SortUnlockWashSpiritData();
        int unlockMaxWashSpiritId = 0;
        int index = 0;
        for (int i = 0; i < SortUnlockWashSpiritData.Count; i++)
        {
            index = i;
            unlockMaxWashSpiritId = SortUnlockWashSpiritData[i].nId;
            GameObject childObj = null;
            if (index < childObjList.Count)
            {
                childObj = childObjList[i];
                childObj.SetActive(true);
            }
            else
            {
                childObj = GameObject.Instantiate(leftItem_prefab) as GameObject;
                childObj.name = leftItem_prefab.name;
                childObj.transform.SetParent(leftItem_grid.transform, false);
            }
            childObj.transform.GetComponent<WingWashSpiritLeftItemView>().InitShowInfo(leftItem_sv, SortUnlockWashSpiritData[i]);
            UpdateCurSelectItemInfoData(SortUnlockWashSpiritData[i]);
        }

        int nextLockWashSpiritId = 0;
        // Takes the first id, in list order, that is greater than the last unlocked id. With
        // `allIdList` [1,2,3,5] and a last unlocked id of 2, this picks 3.
        for (int i = 0; i < GetPanelLogic.allIdList.Count; i++)
        {
            if (GetPanelLogic.allIdList[i] > unlockMaxWashSpiritId)
            {
                nextLockWashSpiritId = GetPanelLogic.allIdList[i];
                break;
            }
        }

        if (nextLockWashSpiritId > 0)
        {
            GameObject childObj = null;
            // The placeholder goes into the slot right after the last unlocked item.
            if (index + 1 < childObjList.Count)
            {
                childObj = childObjList[index + 1];
                childObj.SetActive(true);
            }
            else
            {
                childObj = GameObject.Instantiate(leftItem_prefab) as GameObject;
                childObj.name = leftItem_prefab.name;
                childObj.transform.SetParent(leftItem_grid.transform, false);
            }
            // Only `nId` is set and `nCe` is 0; the left item view receives this bare node to show
            // the locked spirit.
            WingWashSpirit.singWashleSpiritNode node = new WingWashSpirit.singWashleSpiritNode();
            node.nId = nextLockWashSpiritId;
            node.nCe = 0;
            childObj.transform.GetComponent<WingWashSpiritLeftItemView>().InitShowInfo(leftItem_sv, node);
            UpdateCurSelectItemInfoData(node);
        }

        leftItem_grid.Reposition();
        leftItem_sv.ResetPosition();

        // `childCount` includes the hidden children, so every left item, shown or not, gets the
        // current selection.
        neededChildCount = leftItem_grid.transform.childCount;
        for (int i = 0; i < neededChildCount; i++)
        {
            leftItem_grid.transform.GetChild(i).gameObject.transform.GetComponent<WingWashSpiritLeftItemView>().SetSelectState(GetCurSelectWashSpirit);
        }
    }

    /// <summary>
    /// There are three cases. With no selection yet, the data is only stored, with no redraw. With
    /// the same `nId` as the selection, the node is replaced and the middle, power, right and cost
    /// displays are redrawn. Any other non-null node is ignored.
    /// </summary>
    void UpdateCurSelectItemInfoData(object param)
    {
        WingWashSpirit.singWashleSpiritNode data = param as WingWashSpirit.singWashleSpiritNode;

        if (GetCurSelectWashSpirit == null)
        {
            GetCurSelectWashSpirit = data;
        }else if (data != null && GetCurSelectWashSpirit.nId == data.nId)
        {
            GetCurSelectWashSpirit = data;
            UpdateMiddleShow();
            SetPowerShow(GetCurSelectWashSpirit.nCe);
            UpdateRightShow();

            // Passes the stored right cost string back in, so its count is recomputed for the
            // current number of locked attributes.
            UpdateCostItemShowR(GetCurCostItemInfoR);
        }
        else
        {
            if (data == null)
            {
                GetPanelLogic.MyDebug("data==空异常");
            }
        }

    }

    /// <summary>
    /// Handles a single wash result from the server. The middle and right sides are redrawn only if
    /// `newInfo` is the selected spirit, but every left item receives `newInfo` through
    /// `UpdateItemData`.
    /// </summary>
    public void UpdateLeftItemData(object param)
    {
        WingWashSpirit.S_C_WashSpirit data = param as WingWashSpirit.S_C_WashSpirit;
        GetPanelLogic.MyDebug("单个数据返回==attributeList-->" + data.newInfo.attributeList.Count);

        UpdateCurSelectItemInfoData(data.newInfo);

        int neededChildCount = leftItem_grid.transform.childCount;
        for (int i = 0; i < neededChildCount; i++)
        {
            leftItem_grid.transform.GetChild(i).gameObject.transform.GetComponent<WingWashSpiritLeftItemView>().UpdateItemData(data.newInfo);
        }
    }

    void UpdateMiddleShow()
    {
        // The table row gives the display name and, when `GetShowModelIsTemp` is false, the model
        // id.
        washSpiritDB wsdbNode = GetPanelLogic.GetWashSpiritDB(GetCurSelectWashSpirit.nId);
        if (wsdbNode != null)
        {
            curSpiritName_lbl.text = wsdbNode._name;
            if (GetShowModelIsTemp)
            {
                ShowModel(GetCurSelectWashSpirit.nModelId); 
            }
            else
            {
                ShowModel(wsdbNode._modelId);
            }
        }

        int neededChildCount = suitAttributeItem_grid.transform.childCount;
        List<GameObject> childObjList = new List<GameObject>();
        for (int i = 0; i < neededChildCount; i++)
        {
            GameObject childObj = suitAttributeItem_grid.transform.GetChild(i).gameObject;
            childObj.SetActive(false);
            childObjList.Add(childObj);
        }

        int neededItemNum = 0;
        // The number of suit labels equals the number of non-empty '|' segments. For example,
        // "3|5|" gives 2 labels, and label i gets its text from `GetSuitAttribute(nId, i)`.
        string[] neededAttrArr = wsdbNode._attrActiveLimtNum.Split('|');
        foreach (string str in neededAttrArr)
        {
            if (string.IsNullOrEmpty(str))
            {
                continue;
            }
            neededItemNum++;
        }
        for (int i = 0; i < neededItemNum; i++)
        {
            GameObject childObj = null;
            if (i < childObjList.Count)
            {
                childObj = childObjList[i];
                childObj.SetActive(true);
            }
            else
            {
                childObj = GameObject.Instantiate(suitAttributePrefab) as GameObject;
                childObj.name = suitAttributePrefab.name;
                childObj.transform.SetParent(suitAttributeItem_grid.transform, false);
            }
            childObj.transform.GetComponent<UILabel>().text = GetPanelLogic.GetSuitAttribute(GetCurSelectWashSpirit.nId, i);
        }

        suitAttributeItem_grid.Reposition();
        suitAttributeItem_sv.ResetPosition();
    }

    /// <summary>
    /// Shows one item per attribute, then empty slots (null attribute) up to five in total. For
    /// example, 3 attributes give 2 empty slots; 5 or more attributes give none.
    /// </summary>
    void UpdateRightShow(bool initItemLockIcon = false)
    {
        int neededChildCount = rightItem_grid.transform.childCount;
        List<GameObject> childObjList = new List<GameObject>();
        for (int i = 0; i < neededChildCount; i++)
        {
            GameObject childObj = rightItem_grid.transform.GetChild(i).gameObject;
            childObj.SetActive(false);
            childObjList.Add(childObj);
        }
        
        GetPanelLogic.MyDebug("属性数量==attributeList-->" + GetCurSelectWashSpirit.attributeList.Count);
        for (int i = 0; i < GetCurSelectWashSpirit.attributeList.Count; i++)
        {
            GameObject childObj = null;
            if (i < childObjList.Count)
            {
                childObj = childObjList[i];
                childObj.SetActive(true);
            }
            else
            {
                childObj = GameObject.Instantiate(rightItem_prefab) as GameObject;
                childObj.name = rightItem_prefab.name;
                childObj.transform.SetParent(rightItem_grid.transform, false);
            }
            childObj.transform.GetComponent<WingWashSpiritRightItemView>().InitShowInfo(rightItem_sv, GetCurSelectWashSpirit.nId, GetCurSelectWashSpirit.attributeList[i]);
        }

        for (int i = GetCurSelectWashSpirit.attributeList.Count; i < 5; i++)
        {
            GameObject childObj = null;
            if (i < childObjList.Count)
            {
                childObj = childObjList[i];
                childObj.SetActive(true);
            }
            else
            {
                childObj = GameObject.Instantiate(rightItem_prefab) as GameObject;
                childObj.name = rightItem_prefab.name;
                childObj.transform.SetParent(rightItem_grid.transform, false);
            }
            childObj.transform.GetComponent<WingWashSpiritRightItemView>().InitShowInfo(rightItem_sv, GetCurSelectWashSpirit.nId, null);
        }

        rightItem_grid.Reposition();
        rightItem_sv.ResetPosition();

        //更新一下左侧数据显示
        UpdateCostItemShowL();
    }

    /// <summary>
    /// `_ordinary_clear` holds '|'-separated "typeId;count" entries indexed by the locked attribute
    /// count. For "101;1|101;2|101;4" with one locked attribute, the entry is "101;2": item 101,
    /// count 2. The existing `PubItemView` is rebuilt if one exists; otherwise a new one is created
    /// under `leftItem_tf`.
    /// </summary>
    void UpdateCostItemShowL()
    {
        washSpiritDB wsdbNode = GetPanelLogic.GetWashSpiritDB(GetCurSelectWashSpirit.nId);
        if (wsdbNode != null)
        {
            string[] costArr = wsdbNode._ordinary_clear.Split('|');
            int attributeNum = GetPanelLogic.GetLockAttributeNum(GetCurSelectWashSpirit.nId);
            string[] costItemTypeIdArr = costArr[attributeNum].Split(';');

            UtilItemParam itemPara = new UtilItemParam();
            itemPara.mTypeID = AFUtil.ParseInt(costItemTypeIdArr[0]);                   //构造物品tpid  
            itemPara.mParent = leftItem_tf;                                             //父对象  
            itemPara.mZipNum = AFUtil.ParseInt(costItemTypeIdArr[1]);                   //构造物品数量  
            itemPara.ShowNumInBag = true;                                               //是否显示拥有数量  
            itemPara.ShowNumInDown = true;

            itemPara.freshNum = true;
            if (leftItem_tf.childCount > 0)
            {
                leftItem_tf.GetChild(0).gameObject.GetComponent<PubItemView>().Create(itemPara);
            }
            else
            {
                Global.uiMsgReceive.CreatPubItem(itemPara);
            }
        }
    }

    /// <summary>
    /// A null or empty argument clears the choice and shows the add button with a hint. Otherwise
    /// the argument is "typeId;count". When the table row exists, the count is replaced with the
    /// one for the current locked attribute count: from `_orange_clear` if the type id matches the
    /// first orange entry's, otherwise from `_red_clear`.
    /// </summary>
    void UpdateCostItemShowR(object param = null)
    {
        if (param == null || (param != null && string.IsNullOrEmpty(param.ToString())))
        {
            GetCurCostItemInfoR = "";
            rightItem_tf.gameObject.SetActive(false);
            rightAddItem_go.SetActive(true);

            rightItemDown_lbl.text = Global.GetTip("WingWashSpiritPanel_Tip_4");
        }
        else{
            GetPanelLogic.MyDebug("param-->" + param.ToString());
            rightAddItem_go.SetActive(false);
            rightItem_tf.gameObject.SetActive(true);

            string[] param_Arr = param.ToString().Split(';');
            int num = AFUtil.ParseInt(param_Arr[1]);
            int typeId = AFUtil.ParseInt(param_Arr[0]);

            int attributeNum = GetPanelLogic.GetLockAttributeNum(GetCurSelectWashSpirit.nId);
            washSpiritDB wsdbNode = GetPanelLogic.GetWashSpiritDB(GetCurSelectWashSpirit.nId);
            if (wsdbNode != null)
            {
                string[] orangeCostArr = wsdbNode._orange_clear.Split('|');
                string[] redCostArr = wsdbNode._red_clear.Split('|');

                // Only a type id matching the first orange entry counts as orange; anything else
                // takes its count from the red list.
                if (typeId == AFUtil.ParseInt(orangeCostArr[0].Split(';')[0]))
                {
                    num = AFUtil.ParseInt(orangeCostArr[attributeNum].Split(';')[1]);
                }else
                {
                    num = AFUtil.ParseInt(redCostArr[attributeNum].Split(';')[1]);
                }
            }

            // The stored string carries the recomputed count, not the one passed in.
            GetCurCostItemInfoR = typeId + ";" + num;
            GetCurCostItemIdR = typeId;
            rightItemDown_lbl.text = "";

            UtilItemParam itemPara = new UtilItemParam();
            itemPara.mTypeID = typeId;                                  //构造物品tpid  
            itemPara.mParent = rightItem_tf;                            //父对象  
            itemPara.mZipNum = num;                                     //构造物品数量  
            itemPara.ShowNumInBag = true;                               //是否显示拥有数量  
            // Clicking the item's background reopens the selection panel, just like the add
            // button.
            itemPara.BgClick = (PubItemView go) => { RightAddItemClick(null); };
            itemPara.freshNum = true;
            if (rightItem_tf.childCount > 0)
            {
                rightItem_tf.GetChild(0).gameObject.GetComponent<PubItemView>().Create(itemPara);
            }
            else
            {
                Global.uiMsgReceive.CreatPubItem(itemPara);
            }

            // Only qualities 4 and 5 get a hint line; for any other quality the label stays empty
            // from the reset above.
            itemdefDB idefDB = JsonDB.Get_itemdefDB(typeId);
            if (idefDB._quality == 4)
            {
                rightItemDown_lbl.text = Global.GetTip("WingWashSpiritPanel_Tip_14");
            }
            else if (idefDB._quality == 5)
            {
                rightItemDown_lbl.text = Global.GetTip("WingWashSpiritPanel_Tip_15");
            }
        }
    }

    /// <summary>
    /// Handles a click on a left item. The selection is replaced, the middle, power and right
    /// displays are redrawn, and the right cost item is cleared by calling with no argument, so a
    /// choice made for one spirit does not carry over to another. Then each left item updates its
    /// highlight.
    /// </summary>
    void SelectLeftItemUpdateShow(object param = null)
    {
        WingWashSpirit.singWashleSpiritNode selectItem = param as WingWashSpirit.singWashleSpiritNode;
        GetCurSelectWashSpirit = selectItem;
        UpdateMiddleShow();
        SetPowerShow(GetCurSelectWashSpirit.nCe);
        UpdateRightShow(true);

        UpdateCostItemShowR();

        int neededChildCount = leftItem_grid.transform.childCount;
        for (int i = 0; i < neededChildCount; i++)
        {
            leftItem_grid.transform.GetChild(i).gameObject.transform.GetComponent<WingWashSpiritLeftItemView>().IsSelect(GetCurSelectWashSpirit.nId);
        }
    }

    /// <summary>
    /// Creates the power widget under `power_tf` on first use, then only updates its value.
    /// </summary>
    void SetPowerShow(long power = 0)
    {
        if (mPubPowerData == null)
		{
			mPubPowerData = Global.AddWidget<PubPowerData>(power_tf, PubPower_pref);
		}
        mPubPowerData.SetPower(power);
    }

    /// <summary>
    /// Skips ids of zero or less, a missing model, and an id that is already shown. The id is
    /// recorded just before loading, and the other `pParam` values are passed as given.
    /// </summary>
    void ShowModel(int avata = 0)
    {
        if (avata <= 0)
        {
            return;
        }

        if (uI3DModel == null)
        {
            return;
        }
        if (uI3DModel != null && GetCurShowModelId != avata)
        {
            PlayerSculptParam pParam = new PlayerSculptParam();
            GetCurShowModelId = avata;
            pParam.instanceID = avata;
            pParam.systemUId = 123403;
            pParam.defaultAni = 4;
            pParam.centerSprite = model_spr;
            uI3DModel.LoadOtherModel(pParam);
        }

    }

    /// <summary>
    /// The checkmark shows only when auto-buy equals 1.
    /// </summary>
    void SetGouSpriteShowState()
    {
        gou_spr.gameObject.SetActive(GetAutoBuyIs == 1);
    }
    #region View 层事件处理

    /// <summary>
    /// A value of 0 becomes 1; any other value becomes 0.
    /// </summary>
    public void GouClick(GameObject go)
    {
        if (GetAutoBuyIs == 0)
        {
            GetAutoBuyIs = 1;
        }
        else
        {
            GetAutoBuyIs = 0;
        }
    }

    public void RightAddItemClick(GameObject go)
    {
        PlaySound();

        // Sends "nId|typeId;count", for example "7|101;2", or "7|" when no right cost item is
        // chosen.
        UIManager.GetInstance().Open("wingwashspiritselectitempanel", 
            GetCurSelectWashSpirit.nId + "|" + GetCurCostItemInfoR);
    }

    public void AttributePreviewClick(GameObject go)
    {
        PlaySound();

        UIManager.GetInstance().Open("wingwashspiritattributepreviewpanel", GetCurSelectWashSpirit.nId);
    }

    public void WashSpiritClick(GameObject go)
    {
        PlaySound();

        // The reminder flag is read from a key built from the day of the year. It defaults to "1",
        // and only a stored "0" turns the reminder off.
        GetPanelLogic.callBugCountTip = PlayerPrefs.GetString("WingWashSpiritPanel_TiXing" + DateTime.Now.DayOfYear, "1") == "0" ? 0 : 1;
        // The confirm dialog appears only if `AttributeQualityIsLock` reports true for quality 4
        // or 5, and the reminder is on.
        bool showTip = GetPanelLogic.AttributeQualityIsLock(GetCurSelectWashSpirit, 4) || GetPanelLogic.AttributeQualityIsLock(GetCurSelectWashSpirit, 5);
        if (GetPanelLogic.callBugCountTip == 1 && showTip)
        {
            TipParam tipParam = new TipParam();
            tipParam.Width = 600;
            tipParam.Height = 370;
            tipParam.Title = Global.GetTip("WingWashSpiritPanel_Tip_18");
            tipParam.Text = Global.GetTip("WingWashSpiritPanel_Tip_19");
            tipParam.GouFont = Global.GetTip("WingWashSpiritPanel_Tip_20");
            tipParam.TextPivot = UIWidget.Pivot.Center;
            // On confirm, the request is sent and the current `callBugCountTip` is saved under
            // today's key. `GCallBack` hands the checkbox state to the logic before that, so the
            // saved value is whatever the logic holds at confirm time.
            tipParam.RCallBack = () =>
            {
                int typeId = 0;
                if (!string.IsNullOrEmpty(GetCurCostItemInfoR))
                {
                    typeId = AFUtil.ParseInt(GetCurCostItemInfoR.Split(';')[0]);
                }
                GetPanelLogic.RequestWashSpirit(GetCurSelectWashSpirit.nId, typeId, GetAutoBuyIs);
                PlayerPrefs.SetString("WingWashSpiritPanel_TiXing" + DateTime.Now.DayOfYear, GetPanelLogic.callBugCountTip.ToString());
            };
            tipParam.GCallBack = (bool param) =>
            {
               GetPanelLogic.GRequestWashSpiritConfirm(param);
            };
            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam);
        }
        else{
            // With no right cost item chosen, type id 0 is sent.
            int typeId = 0;
            if (!string.IsNullOrEmpty(GetCurCostItemInfoR))
            {
                typeId = AFUtil.ParseInt(GetCurCostItemInfoR.Split(';')[0]);
            }
            GetPanelLogic.RequestWashSpirit(GetCurSelectWashSpirit.nId, typeId, GetAutoBuyIs);
        }
    }

    public void HelpClick(GameObject go)
    {
        PlaySound();

        Global.ShowHelp(helpId);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
