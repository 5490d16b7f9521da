/*
 * Forwards the Unity lifecycle and item calls of the auction match list to the delegates that its
 * loaded logic fills in after the Awake message. Update calls its delegate every frame and
 * OnDisable calls its own, so both must be set once Awake has finished.
 */
using UnityEngine;
using AllaNor;

public class AuctionMatchItemData : AFBaseData
{
    public UIScrollView mItemSV;
    public UIGrid mItemGrid;
    public GameObject mBtnItemPrefab;
    public TweenHeight mBgTH;
    public DataCallLogic LogicUpdate;
    public DataCallLogic LogicOnDestroy;
    public DataCallLogic LogicOnDisable;
    public DataCallLogic LogicInitData;
    public DataCallLogic LogicRelease;
    public DataCallLogic LogicFinishRelease;

    private void Awake()
    {
        this.LoadLogic("AuctionMatchItemLogic");
        MsgDispatch.SendMsg("AuctionMatchItemLogic_Awake", this, true);
    }

    private void Update()
    {
        // Runs once per frame while the component is enabled.
        this.LogicUpdate(null);
    }

    private void OnDestroy()
    {
        this.LogicOnDestroy(null);
    }

    private void OnDisable()
    {
        this.LogicOnDisable(null);
    }

    public void InitData(object param)
    {
        this.LogicInitData(param);
    }

    public void Release()
    {
        // Release and FinishRelease forward to separate delegates, which lets the logic split a
        // release into two steps.
        this.LogicRelease(null);
    }

    public void FinishRelease()
    {
        this.LogicFinishRelease(null);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
