/*
 * Shows the wedding time slots that can be booked on one day and sends a booking request for the
 * slot the player picks. Awake registers message handlers and requests slots for today. The server
 * reply reaches UpdateWeddingData, which fills a pool of reused item views and skips expired
 * slots. Item clicks arrive as messages, and OnBookItemSelect keeps a single selection. The page
 * buttons clear the list and request the day before or after, and ConfirmClick sends the shown
 * date, the selected time index and the id of the record passed to Init.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using MarrySystem;

public class MarryWeddingBookPanelDataView : CustomBehavior
{
    public UIButton close_btn;
    public UILabel nullTime_lbl;
    public UILabel date_lbl;
    public UIScrollView item_sv;
    public UIGrid item_grid;
    public GameObject marryWeddingBookItem_pref;
    public UIButton prePage_btn;
    public UIButton confirm_btn;
    public UIButton nextPage_btn;

    private wedding_bookDB weddingDB;
    private DateTime currentNow;
    private DateTime currentDateTime;
    private MarryWeddingBookItemDataView currentBookItem;
    /// <summary>
    /// Pool of item views kept across pages; views beyond the current slot count are hidden, not
    /// destroyed.
    /// </summary>
    private List<MarryWeddingBookItemDataView> bookItemList = new List<MarryWeddingBookItemDataView>();

    private void Awake()
    {
        AddUIListeners();
        AddListeners();
        Reset();
        // Fixed reference day for paging; reqBookWedding measures every requested date from it.
        currentNow = System.DateTime.Now;
        this.reqBookWedding(this.currentNow);
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    private void Reset()
    {
        date_lbl.text = "";
        // The tip text is set once here; later code only shows or hides the label.
        nullTime_lbl.text = Global.GetTip("TIP_MARRY_WEDDING_BOOK_EXPIRED");
        GameObjectExpand.AFHide(nullTime_lbl.gameObject);
    }

    private void AddUIListeners()
    {

    }

    private void AddListeners()
    {
        // OnDestroy removes the same handlers, so the dispatcher keeps no callbacks into a
        // destroyed panel.
        MsgDispatch.AddListener("MarrySystemLogic_UPDATE_WEDDING_DATA", UpdateWeddingData);
        MsgDispatch.AddListener("MarrySystemLogic_CLICK_WEDDING_BOOK_ITEM", OnBookItemSelect);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("MarrySystemLogic_UPDATE_WEDDING_DATA", UpdateWeddingData);
        MsgDispatch.RemoveListener("MarrySystemLogic_CLICK_WEDDING_BOOK_ITEM", OnBookItemSelect);
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <param name="param"></param>
    public override void Init(object param)
    {
        // The as-cast gives null for any other type, and ConfirmClick later reads weddingDB._id.
        weddingDB = param as wedding_bookDB;
    }

    private void UpdateWeddingData(object cmd)
    {
        S_C_BookWedding sc = cmd as S_C_BookWedding;
        if (sc != null)
        {
            int listCount = 0;
            for (int i = 0; i < sc.listInfo.Count; i++)
            {
                BookWeddingInfo info = sc.listInfo[i];
                // listCount counts only shown slots, so rows pack without gaps; states [open,
                // expired, open] fill pool views 0 and 1.
                if (info.nState != (int)enWeddingBookState.enhasExpired)
                {
                    MarryWeddingBookItemDataView item;
                    // Reuse a pooled view if one exists, otherwise instantiate one and add it to
                    // the pool.
                    if (listCount < bookItemList.Count)
                    {
                        item = bookItemList[listCount];
                    }
                    else
                    {
                        item = Global.AddWidget<MarryWeddingBookItemDataView>(item_grid.transform, marryWeddingBookItem_pref);
                        bookItemList.Add(item);
                    }
                    // Rows stack downward by cell height, so the third shown row sits at y = -2 *
                    // cellHeight.
                    item.transform.localPosition = new Vector3(0, -listCount * item_grid.cellHeight);
                    item.SetData(info);
                    GameObjectExpand.AFShow(item.gameObject);
                    listCount++;
                }
            }

            // The empty tip appears when the list is empty or every slot has expired.
            if (listCount == 0)
            {
                GameObjectExpand.AFShow(nullTime_lbl.gameObject);
            }
            else
            {
                GameObjectExpand.AFHide(nullTime_lbl.gameObject);
            }
        }
        // Runs even when cmd is not an S_C_BookWedding.
        item_sv.ResetPosition();
    }


#region User Methods

    private void OnBookItemSelect(object param)
    {
        MarryWeddingBookItemDataView sel_item = param as MarryWeddingBookItemDataView;
        // Deselect the previous item first so only one stays highlighted; a null param clears the
        // selection.
        if (currentBookItem != null)
        {
            currentBookItem.SetSelectStatus(false);
        }
        if (sel_item != null)
        {
            sel_item.SetSelectStatus(true);
        }
        currentBookItem = sel_item;
    }

    private void reqBookWedding(DateTime dateTime)
    {
        // Days truncates to whole days, so 0 means today and 1 means tomorrow.
        int detaDay = (dateTime - currentNow).Days;

        // Today hides the previous button, tomorrow shows both, and any other offset hides the
        // next button, so the buttons reach days 0 to 2.
        if (detaDay == 0)
        {
            GameObjectExpand.AFHide(prePage_btn.gameObject);
            GameObjectExpand.AFShow(nextPage_btn.gameObject);
        }
        else if (detaDay == 1)
        {
            GameObjectExpand.AFShow(prePage_btn.gameObject);
            GameObjectExpand.AFShow(nextPage_btn.gameObject);
        }
        else
        {
            GameObjectExpand.AFShow(prePage_btn.gameObject);
            GameObjectExpand.AFHide(nextPage_btn.gameObject);
        }
        // Stored so the page buttons and ConfirmClick work from the day on display.
        currentDateTime = dateTime;
        // The same string is shown and sent, so the label matches the request.
        string strDate = dateTime.ToString("yyyy-MM-dd");
        date_lbl.text = strDate;
        C_S_BookWedding msg = new C_S_BookWedding();
        msg.strDate = strDate;
        Global.SendLuaMsg<C_S_BookWedding>("marrySystem", 105, msg);
    }

    /// <summary>
    /// Hides every pooled view and drops the selection before a new day is requested, so the
    /// previous day's slots cannot be confirmed while waiting.
    /// </summary>
    private void ResetItemStatus()
    {
        item_sv.ResetPosition();
        for (int i = 0; i < bookItemList.Count; i++)
        {
            GameObjectExpand.AFHide(bookItemList[i].gameObject);
        }
        if (currentBookItem != null)
        {
            currentBookItem = null;
        }
        GameObjectExpand.AFHide(nullTime_lbl.gameObject);
    }

#endregion User Methods

#region AF Methods

    /// <summary>
    /// 关闭界面
    /// </summary>
    private void Close()
    {
        UIManager.GetInstance().Close("marryweddingbookpanel");
    }


#endregion AF Methods

#region Click Methods

    public void CloseClick()
    {
        Close();
    }

    public void PrePageClick()
    {
        ResetItemStatus();
        // Steps from the day on display, not from currentNow.
        DateTime curDateTime = currentDateTime.AddDays(-1);
        reqBookWedding(curDateTime);
    }

    public void ConfirmClick()
    {
        // A slot must be selected; otherwise an alert asks for one.
        if(currentBookItem != null)
        {
            C_S_ClickBook msg = new C_S_ClickBook();
            msg.nWeddingType = weddingDB._id;
            msg.strDate = currentDateTime.ToString("yyyy-MM-dd");
            // The time index comes from the BookWeddingInfo held by the selected item.
            msg.nTimeIndex = currentBookItem.BookWeddingInfo.nTimeIndex;
            Global.SendLuaMsg<C_S_ClickBook>("marrySystem", 106, msg);
        }
        else
        {
            Global.Alert(Global.GetTip("ALERT_MARRY_BOOK_NEED_SELECT"));
        }
    }

    public void NextPageClick()
    {
        ResetItemStatus();
        DateTime curDateTime = currentDateTime.AddDays(1);
        reqBookWedding(curDateTime);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

#endregion Click Methods
}
