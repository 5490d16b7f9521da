/*
 * Forwards creation, setup and destruction of a sale-record row to delegates set by its logic
 * after the Awake message.
 */
using AllaNor;

public class AuctionSaleRecordItemData : AFBaseData
{
    public UILabel mNameLab;
    public UILabel mResultLab;
    public UILabel mMoneyLab;
    public UISprite mMoneyIcon;
    public DataCallLogic LogicOnDestroy;
    public DataCallLogic LogicInitData;

    private void Awake()
    {
        this.LoadLogic("AuctionSaleRecordItemLogic");
        MsgDispatch.SendMsg("AuctionSaleRecordItemLogic_Awake", this, true);
    }

    private void OnDestroy()
    {
        this.LogicOnDestroy(null);
    }

    public void InitData(object param)
    {
        this.LogicInitData(param);
    }
}
