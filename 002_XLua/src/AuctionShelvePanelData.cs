/*
 * Forwards the auction shelve panel's button and lifecycle calls to its logic object, which is
 * loaded by name in Awake and receives this component in a message so it can set the Logic*
 * delegates. The panel covers several views through its fields: the shelve list, the equipment and
 * slot grids, the sale-record panel, the retrieve panel prefab, and tabs for all, equipment,
 * materials and box items. Each public method calls its delegate with no argument except Init,
 * which passes its parameter through. Because Init is an override, callers that hold the
 * CustomBehavior base type reach this panel's logic through it.
 */
using UnityEngine;
using AllaNor;

public class AuctionShelvePanelData : CustomBehavior
{
    public Transform shelveItemParent_tf;
    public GameObject close_go;
    public Transform selectPage_tf;
    public GameObject last_go;
    public GameObject next_go;
    public Transform page_tf;
    public UILabel bagNum_lbl;
    public GameObject allbtn_go;
    public GameObject equipbtn_go;
    public GameObject materialsbtn_go;
    public GameObject boxbtn_go;
    public GameObject star_go;
    public UILabel mTitleLab;
    public UIScrollView mShelveItemSV;
    public UIGrid mShelveItemGrid;
    public GameObject mShelveItem;
    public GameObject mNoShelveItemTips;
    public UIScrollView mEquipItemSV;
    public UIGrid mEquipItemGrid;
    public GameObject mEquipItem;
    public UIGrid mSlotItemGrid;
    public GameObject mSlotItem;
    public GameObject mMainPanel;
    public GameObject mAuctionRetrievePrefab;
    public GameObject mRetrieveBtn;
    public GameObject mBackBtn;
    /// <summary>
    /// Page objects used alongside the page transform and the previous and next buttons.
    /// </summary>
    public GameObject[] pageObj;
    public GameObject mRecordPanel;
    public GameObject mRecordItem;
    public UIScrollView mRecordItemSV;
    public UIGrid mRecordItemGrid;
    public Transform mRecordBgParent;
    public GameObject mShelvePanel;
    public UITexture mItemIcon;
    public UISprite mItemIconQuaBg;
    public UILabel mItemNameLab;
    public UILabel mItemNumLab;
    public UILabel mMaxPriceLab;
    public Transform mBgParent;
    public DataCallLogic LogicStart;
    public DataCallLogic LogicOnDestroy;
    public DataCallLogic LogicInit;
    public DataCallLogic LogicCloseItemMsg;
    public DataCallLogic LogicUpItemEvent;
    public DataCallLogic LogicSetUpItemNum;
    public DataCallLogic LogicSetUpItemMaxPrice;
    public DataCallLogic LogicAddUpItemNum;
    public DataCallLogic LogicReduceUpItemNum;
    public DataCallLogic LogicSetMaxUpItemNum;
    public DataCallLogic LogicReqSaleRecord;
    public DataCallLogic LogicCloseSaleRecord;
    public DataCallLogic LogicShowHelpMsg;
    public DataCallLogic LogicShowRetrievePanel;
    public DataCallLogic LogicCloseRetrievePanel;
    public DataCallLogic LogicShowAllItemPanel;
    public DataCallLogic LogicShowEquipItemPanel;
    public DataCallLogic LogicShowMaterialsItemPanel;
    public DataCallLogic LogicShowBoxItemPanel;
    public DataCallLogic LogicShowShelveItemTips;

    private void Awake()
    {
        this.LoadLogic("AuctionShelvePanelLogic");
        MsgDispatch.SendMsg("AuctionShelvePanelLogic_Awake", this, true);
    }

    private void Start()
    {
        // Start follows Awake, so the delegates that the logic sets in reply to the Awake message
        // are in place by this point.
        this.LogicStart(null);
    }

    private void OnDestroy()
    {
        this.LogicOnDestroy(null);
    }

    public override void Init(object param)
    {
        // The only forwarder that passes a caller's argument to the logic.
        this.LogicInit(param);
    }

    public void CloseItemMsg()
    {
        this.LogicCloseItemMsg(null);
    }

    public void UpItemEvent()
    {
        this.LogicUpItemEvent(null);
    }

    public void SetUpItemNum()
    {
        // The item count and maximum price for shelving have separate setter delegates, plus add,
        // reduce and set-to-max count delegates below.
        this.LogicSetUpItemNum(null);
    }

    public void SetUpItemMaxPrice()
    {
        this.LogicSetUpItemMaxPrice(null);
    }

    public void AddUpItemNum()
    {
        this.LogicAddUpItemNum(null);
    }

    public void ReduceUpItemNum()
    {
        this.LogicReduceUpItemNum(null);
    }

    public void SetMaxUpItemNum()
    {
        this.LogicSetMaxUpItemNum(null);
    }

    public void ReqSaleRecord()
    {
        // The sale-record request and close calls are paired with the record panel and record grid
        // fields.
        this.LogicReqSaleRecord(null);
    }

    public void CloseSaleRecord()
    {
        this.LogicCloseSaleRecord(null);
    }

    public void ShowHelpMsg()
    {
        this.LogicShowHelpMsg(null);
    }

    public void ShowRetrievePanel()
    {
        // The show and close calls for the retrieve panel are paired with the
        // mAuctionRetrievePrefab field.
        this.LogicShowRetrievePanel(null);
    }

    public void CloseRetrievePanel()
    {
        this.LogicCloseRetrievePanel(null);
    }

    public void ShowAllItemPanel()
    {
        // Each of the four category tabs has its own delegate, so the logic decides how each tab
        // filters items.
        this.LogicShowAllItemPanel(null);
    }

    public void ShowEquipItemPanel()
    {
        this.LogicShowEquipItemPanel(null);
    }

    public void ShowMaterialsItemPanel()
    {
        this.LogicShowMaterialsItemPanel(null);
    }

    public void ShowBoxItemPanel()
    {
        this.LogicShowBoxItemPanel(null);
    }

    public void ShowShelveItemTips()
    {
        this.LogicShowShelveItemTips(null);
    }

    public void CloseClick(GameObject go)
    {
    }

    public void LastClick(GameObject go)
    {
    }

    public void NextClick(GameObject go)
    {
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
