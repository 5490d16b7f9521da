/*
 * Backs one row in the auction shelve list: Awake loads and caches the logic, sends itself in a
 * message so the logic can fill the Logic* delegates, and resets a shared tips flag. The click and
 * up/down methods forward to those delegates, and GetSignId reads the consignment id from the
 * cached logic's goods data.
 */
using LogicLibrary;
using UnityEngine;
using AllaNor;

public class AuctionShelveItemData : AFBaseData
{
    public Transform itemParent_tf;
    public UISprite goldIcon_spr;
    public GameObject timeBg_go;
    public UILabel lv_lbl;
    public UILabel mItemLv_lbl;
    public UILabel mNameLab;
    public UILabel mTimeLab;
    public UILabel mTimeLab2;
    public UILabel mMaxPriceLab;
    public GameObject mUpBtn;
    public GameObject mDownBtn;
    public UILabel mDownBtnLab;
    public GameObject publicityBtn;
    private AuctionShelveItemLogic mLogic;
    /// <summary>
    /// The flag is static and shared by every shelve row, and each row's Awake sets it back to
    /// false.
    /// </summary>
    public static bool showTipsIs;
    public DataCallLogic LogicInitData;
    public DataCallLogic LogicDownItemEvent;
    public DataCallLogic LogicUpItemEvent;
    public DataCallLogic LogicClickItem;
    public DataCallLogic LogicOnDestroy;

    private void Awake()
    {
        this.LoadLogic("AuctionShelveItemLogic");
        this.mLogic = base.GetLogic<AuctionShelveItemLogic>();
        MsgDispatch.SendMsg("AuctionShelveItemLogic_Awake", this, true);
        // A new row resets the flag for all rows, not only for itself.
        AuctionShelveItemData.showTipsIs = false;
    }

    private void OnDestroy()
    {
        this.LogicOnDestroy(null);
    }

    public void InitData(object param)
    {
        this.LogicInitData(param);
    }

    public void DownItemEvent()
    {
        this.LogicDownItemEvent(null);
    }

    public void UpItemEvent()
    {
        this.LogicUpItemEvent(null);
    }

    public void ClickItem()
    {
        this.LogicClickItem(null);
    }

    public long GetSignId()
    {
        // There is no guard on this read, so it needs the logic loaded and its goods data set, for
        // example by InitData.
        return (long)this.mLogic.mGoodData.dConsignmentItemID;
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
