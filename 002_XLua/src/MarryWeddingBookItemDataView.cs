/*
 * Shows one wedding booking time slot and tracks whether the player has selected it. SetData
 * clears the row, then shows the date and, depending on the slot's nState, the open or booked
 * panels, status sprite and couple names. SelectStatus keeps select_go's visibility in step with
 * the flag. CheckClick toggles the selection and reports the row, or null, through the message
 * dispatcher so the owner can see the current choice.
 */
using AllaNor;
using UnityEngine;

public class MarryWeddingBookItemDataView : MonoBehaviour
{
    public UILabel date_lbl;

    public GameObject noBooking_go;
    public UIButton check_btn;
    public GameObject select_go;
    public GameObject booking_go;
    public UISprite bookStatus_spr;
    public UILabel maleName_lbl;
    public UILabel femaleName_lbl;

    public UILabel yuyue_lbl;
    public GameObject check_go;

    private bool selectStatus;
    private MarrySystem.BookWeddingInfo bookWeddingInfo;

    /// <summary>
    /// Writing the property both stores the flag and shows or hides the highlight, so code should
    /// set it rather than the field.
    /// </summary>
    private bool SelectStatus
    {
        get { return selectStatus; }
        set 
        {
            if(value == true)
            {
                GameObjectExpand.AFShow(this.select_go);
            }
            else
            {
                GameObjectExpand.AFHide(this.select_go);
            }
            selectStatus = value;
        }
    }
    /// <summary>
    /// Read-only access to the slot data last passed to SetData, which may be null.
    /// </summary>
    public MarrySystem.BookWeddingInfo BookWeddingInfo { get { return bookWeddingInfo; } }
    // Use this for initialization
    void Awake()
    {
        AddUIListeners();
        AddListeners();
        // Clears the widgets so a row shows nothing before its first SetData.
        Reset();
    }

    //系统退出机制
    private void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// 数据的初始化
    /// </summary>
    private void Reset()
    {
        //清空初始数据
        this.date_lbl.text = "";
        this.maleName_lbl.text = "";
        this.femaleName_lbl.text = "";
        this.yuyue_lbl.text = "";
        GameObjectExpand.AFHide(this.check_go);
        GameObjectExpand.AFHide(this.select_go);
        GameObjectExpand.AFHide(this.noBooking_go);
        GameObjectExpand.AFHide(this.booking_go);
        this.bookStatus_spr.spriteName = "null";
    }

    /// <summary>
    /// 界面UI的消息监听
    /// </summary>
    private void AddUIListeners()
    {
        
    }

    /// <summary>
    /// 逻辑消息监听的添加
    /// </summary>
    private void AddListeners()
    {
    }

    /// <summary>
    /// 逻辑信息监听的移除
    /// </summary>
    void RemoveListeners()
    {
    }

    #region 动作实现
    
    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="bookWeddingInfo"></param>
    public void SetData(MarrySystem.BookWeddingInfo bookWeddingInfo)
    {
        // Reset runs first so widgets from a previous slot never leak into this one; a null slot
        // is still stored and leaves the row blank.
        Reset();
        this.bookWeddingInfo = bookWeddingInfo;
        if (bookWeddingInfo == null)
        {
            LoggerHelper.Debug("MarryWeddingBookItemData.SetData，bookWeddingInfo为空", null, false);
            return;
        }
        date_lbl.text = bookWeddingInfo.strClock;
        // States other than 0 to 3 show only the date. noBooking_go is shown in all four handled
        // states.
        switch(bookWeddingInfo.nState)
        {
            case 0:
                GameObjectExpand.AFShow(noBooking_go);
                GameObjectExpand.AFShow(check_go);
                // The bracketed hex prefix is an NGUI colour tag that tints the tip text.
                this.yuyue_lbl.text = "[A34D2F]" + Global.GetTip("Marry_keyuyue");
                GameObjectExpand.AFHide(booking_go);
                break;
            // State 1 shows only the unbooked panel, with check_go and yuyue_lbl left cleared by
            // Reset.
            case 1:
                GameObjectExpand.AFShow(noBooking_go);
                GameObjectExpand.AFHide(booking_go);
                break;
            case 2:
                GameObjectExpand.AFShow(noBooking_go);
                this.yuyue_lbl.text = "[A34D2F]" + Global.GetTip("Marry_wedding");
                GameObjectExpand.AFHide(check_go);
                GameObjectExpand.AFShow(booking_go);
                // States 2 and 3 both show the booked panel with shortened names and differ in
                // sprite, tip text and colour.
                this.bookStatus_spr.spriteName = "img_hlz";
                this.maleName_lbl.text = StringHelper.GetShortName(bookWeddingInfo.strHusband);
                this.femaleName_lbl.text = StringHelper.GetShortName(bookWeddingInfo.strWife);
                break;
            case 3:
            {
                GameObjectExpand.AFShow(noBooking_go);
                GameObjectExpand.AFShow(booking_go);
                this.yuyue_lbl.text = "[367B3A]" + Global.GetTip("Marry_yiYuYue");
                GameObjectExpand.AFHide(check_go);
                this.bookStatus_spr.spriteName = "img_yyy";
                this.maleName_lbl.text = StringHelper.GetShortName(bookWeddingInfo.strHusband);
                this.femaleName_lbl.text = StringHelper.GetShortName(bookWeddingInfo.strWife);
                break;
            }
        }
    }

    /// <summary>
    /// 设置是否被选中
    /// </summary>
    /// <param name="isSelect"></param>
    public void SetSelectStatus(bool isSelect)
    {
        // Changes the highlight without sending the click message, unlike CheckClick.
        this.SelectStatus = isSelect;
    }

    #region 按钮点击
    
    /// <summary>
    /// 被点击
    /// </summary>
    public void CheckClick()
    {
        // Flipping first means the message reflects the new state: the listener gets this row when
        // it becomes selected and null when it is deselected.
        this.SelectStatus = !this.SelectStatus;
        if(this.SelectStatus)
        {
            MsgDispatch.SendMsg("MarrySystemLogic_CLICK_WEDDING_BOOK_ITEM", this, false);
        }
        else
        {
            MsgDispatch.SendMsg("MarrySystemLogic_CLICK_WEDDING_BOOK_ITEM", null, false);
        }
    }

    /// <summary>
    /// 按钮点击播放声音
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
    #endregion

}
