/*
 * Connects the auction retrieve panel's bag and retrieve grids to its logic object: Awake loads
 * the logic and sends itself in a message, and Start, OnDestroy and the retrieve request then call
 * the delegates that the logic has set.
 */
using UnityEngine;
using AllaNor;

public class AuctionRetrievePanelData : AFBaseData
{
    public GameObject mBagItem;
    public UIScrollView mBagItemSV;
    public UIGrid mBagItemGrid;
    public GameObject mBagNullItem;
    public UIGrid mBagNullItemGrid;
    public UIScrollView mRetrieveItemSV;
    public UIGrid mRetrieveItemGrid;
    public UIGrid mRetrieveNullItemGrid;
    public UILabel mMoneyLab;
    public DataCallLogic LogicStart;
    public DataCallLogic LogicOnDestroy;
    public DataCallLogic LogicReqRetrieveItem;

    private void Awake()
    {
        this.LoadLogic("AuctionRetrievePanelLogic");
        MsgDispatch.SendMsg("AuctionRetrievePanelLogic_Awake", this, true);
    }

    private void Start()
    {
        // Start runs after Awake, so the logic can fill the delegates in response to the Awake
        // message before this call.
        this.LogicStart(null);
    }

    private void OnDestroy()
    {
        this.LogicOnDestroy(null);
    }

    public void ReqRetrieveItem()
    {
        this.LogicReqRetrieveItem(null);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
