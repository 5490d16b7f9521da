/*
 * Runs a drop-down list of filter buttons for an auction buy panel, bound to an
 * AuctionMatchItemData view object that arrives through the "AuctionMatchItemLogic_Awake" message.
 * On the first Awake it installs delegates on the view, and the view then calls back into
 * InitData, Update, Release, FinishRelease, OnDisable and OnDestroy. InitData either builds
 * buttons from a packed option string and opens the list with Show, closes an open list, or
 * revives a list that is still closing. A button click sends the selection to the buy panel. That
 * click, or a mouse press outside the cached background bounds, calls Release, which animates the
 * list shut and hides the view after a short delay. The flags mIsInit, mIsRelease and
 * mClickReqData decide which path InitData takes.
 */
namespace LogicLibrary
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;
    using AllaNor;

    public class AuctionMatchItemLogic
    {
        /// <summary>
        /// View object holding the grid, scroll view, prefab and tweens. It is set once by the
        /// first Awake, and every other method dereferences it, so they rely on Awake having run
        /// first.
        /// </summary>
        private AuctionMatchItemData mData;
        private int mReqItemType;
        /// <summary>
        /// Pool of button objects under the item grid. Entries are reused by index across rebuilds
        /// and the list only grows; unused entries are deactivated rather than destroyed.
        /// </summary>
        private List<GameObject> mItemList = new List<GameObject>();
        /// <summary>
        /// Set when a button is clicked, so later InitData calls are ignored until CloseMatch or
        /// FinishRelease clears it.
        /// </summary>
        private bool mClickReqData;
        /// <summary>
        /// True while the close animation runs. It blocks clicks, outside-click detection and
        /// corner caching, and makes InitData reopen the list instead of rebuilding it.
        /// </summary>
        private bool mIsRelease;
        /// <summary>
        /// Pending delayed hide started on mData; it is kept so that reopening or an immediate
        /// close can cancel it.
        /// </summary>
        private Coroutine mCloseMatchCor;
        /// <summary>
        /// True when the buttons need rebuilding. It starts true, is cleared by a build in InitData
        /// and is set again in OnDisable.
        /// </summary>
        private bool mIsInit = true;
        /// <summary>
        /// World corners of the background sprite, cached by FinishMove once an opening height
        /// tween ends. Update reads index 0 and index 2 as the bottom-left and top-right corners of
        /// the hit area.
        /// </summary>
        private Vector3[] mBgCorners;
        private UISprite BtnSpr;

        /// <summary>
        /// Only registers for the Awake message; the instance has no view until that message
        /// delivers one.
        /// </summary>
        public AuctionMatchItemLogic()
        {
            MsgDispatch.AddListener("AuctionMatchItemLogic_Awake", new Action<object>(this.Awake));
        }

        /// <summary>
        /// Binds only the first view delivered, since later messages are ignored once mData is set.
        /// It also hooks the end of the background height tween to FinishMove.
        /// </summary>
        private void Awake(object param)
        {
            if (this.mData == null)
            {
                this.mData = (AuctionMatchItemData) param;
                this.mData.LogicUpdate = new DataCallLogic(this.Update);
                this.mData.LogicInitData = new DataCallLogic(this.InitData);
                this.mData.LogicRelease = new DataCallLogic(this.Release);
                this.mData.LogicOnDestroy = new DataCallLogic(this.OnDestroy);
                this.mData.LogicOnDisable = new DataCallLogic(this.OnDisable);
                this.mData.LogicFinishRelease = new DataCallLogic(this.FinishRelease);
                EventDelegate.Add(this.mData.mBgTH.onFinished, new EventDelegate.Callback(this.FinishMove));
            }
        }

        /// <summary>
        /// Hides the view 0.12 seconds of real time after Release, unaffected by Time.timeScale,
        /// and clears both flags so the next InitData is accepted.
        /// </summary>
        private IEnumerator CloseMatch()
        {
            yield return new WaitForSecondsRealtime(0.12f);
            this.mIsRelease = false;
            this.mClickReqData = false;
            this.mData.gameObject.SetActive(false);
        }

        /// <summary>
        /// The button's name holds its numeric value, set in InitData, and is parsed with 0 as the
        /// fallback. The label text is sent along with it. Clicks are ignored while closing, so a
        /// selection cannot be sent twice.
        /// </summary>
        private void ClickLevel(GameObject go)
        {
            if (!this.mIsRelease)
            {
                int param = StringExpand.AFToInt(go.name, 0);
                this.mClickReqData = true;
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                dictionary.Add("type", "level");
                dictionary.Add("value", param);
                dictionary.Add("text", go.GetComponentInChildren<UILabel>().text);
                MsgDispatch.SendMsg("AuctionBuyPanelLogic_SelectMatchBtn", dictionary, true);
                this.Release(null);
            }
        }

        /// <summary>
        /// Works like ClickLevel but tags the selection as "quality"; the button names come from
        /// the value list in a type 1 option string.
        /// </summary>
        private void ClickQuality(GameObject go)
        {
            if (!this.mIsRelease)
            {
                int param = StringExpand.AFToInt(go.name, 0);
                this.mClickReqData = true;
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                dictionary.Add("type", "quality");
                dictionary.Add("value", param);
                dictionary.Add("text", go.GetComponentInChildren<UILabel>().text);
                MsgDispatch.SendMsg("AuctionBuyPanelLogic_SelectMatchBtn", dictionary, true);
                this.Release(null);
            }
        }

        /// <summary>
        /// Runs whenever the background height tween ends. Only a tween that ends while the list is
        /// not releasing caches the corners, so Update tests presses against the fully grown
        /// background.
        /// </summary>
        private void FinishMove()
        {
            if (!this.mIsRelease)
            {
                this.mBgCorners = this.mData.mBgTH.GetComponent<UISprite>().worldCorners;
            }
        }

        /// <summary>
        /// Closes at once without animation. It cancels any pending delayed hide, snaps the buttons
        /// back to the origin and collapses the background, so the next Show starts from the
        /// collapsed state.
        /// </summary>
        private void FinishRelease(object param)
        {
            if (this.mCloseMatchCor != null)
            {
                this.mData.StopCoroutine(this.mCloseMatchCor);
                this.mCloseMatchCor = null;
            }
            for (int i = 0; i < this.mItemList.Count; i++)
            {
                this.mItemList[i].transform.localPosition = Vector3.zero;
            }
            this.mData.mBgTH.GetComponent<UISprite>().height = 0;
            this.mIsRelease = false;
            this.mClickReqData = false;
            this.mData.gameObject.SetActive(false);
        }

        /// <summary>
        /// Ignores null input and does nothing once a selection has been made. A list that is still
        /// closing is reopened as it is, an open list is closed, and a list marked for rebuild is
        /// built from the dictionary keys "reqType", "str" and "type".
        /// </summary>
        private void InitData(object param)
        {
            if ((param != null) && !this.mClickReqData)
            {
                if (this.mIsRelease)
                {
                    // Cancelling the delayed hide stops the view from being deactivated right
                    // after it is shown again.
                    if (this.mCloseMatchCor != null)
                    {
                        this.mData.StopCoroutine(this.mCloseMatchCor);
                        this.mCloseMatchCor = null;
                    }
                    this.Show();
                    this.mIsRelease = false;
                }
                else if (!this.mIsInit)
                {
                    this.Release(null);
                }
                else
                {
                    // Keeps the scroll view's panel drawn one depth above the view's own panel.
                    this.mData.mItemSV.GetComponent<UIPanel>().depth = this.mData.GetComponent<UIPanel>().depth + 1;
                    this.mIsInit = false;
                    Dictionary<string, object> dictionary = (Dictionary<string, object>) param;
                    this.mReqItemType = (int) dictionary["reqType"];
                    string options = (string) dictionary["str"];
                    switch (((int) dictionary["type"]))
                    {
                        case 1:
                        {
                            // A type 1 string holds two '|' lists joined by '&': values before it
                            // and labels after it, matched by index. For "1|2&A|B", button 0 is
                            // named 1 and labelled A. The label list must be at least as long as
                            // the value list.
                            string[] strArray = options.Split(new char[] { '&' });
                            string[] strArray3 = strArray[0].Split(new char[] { '|' });
                            string[] strArray4 = strArray[1].Split(new char[] { '|' });
                            for (int i = 0; i < strArray3.Length; i++)
                            {
                                // Reuses the pooled button at this index, or creates a new one
                                // from the prefab under the grid when the pool is too short.
                                if (i < this.mItemList.Count)
                                {
                                    this.mItemList[i].SetActive(true);
                                }
                                else
                                {
                                    this.mItemList.Add(Global.AddWidget<Transform>(this.mData.mItemGrid.transform, this.mData.mBtnItemPrefab).gameObject);
                                }
                                Transform transform = this.mItemList[i].transform;
                                transform.name = strArray3[i];
                                transform.localPosition = Vector3.zero;
                                transform.GetComponentInChildren<UILabel>().text = strArray4[i];
                                // Values of 0 or less get a fixed dark red-brown label; positive
                                // values take the colour the helper gives for that quality.
                                if (int.Parse(strArray3[i]) <= 0)
                                {
                                    transform.GetComponentInChildren<UILabel>().color = new Color(0.2196078f, 0.07843138f, 0.07843138f, 1f);
                                }
                                else
                                {
                                    transform.GetComponentInChildren<UILabel>().color = ColorFormatHelper.GetRBGColorByQuality(int.Parse(strArray3[i]), false, true);
                                }
                                UIEventListener.Get(transform.gameObject).onClick = new UIEventListener.VoidDelegate(this.ClickQuality);
                            }
                            // Deactivates buttons left over from an earlier, longer list, so Show
                            // and Release skip them.
                            if (strArray3.Length < this.mItemList.Count)
                            {
                                for (int j = strArray3.Length; j < this.mItemList.Count; j++)
                                {
                                    this.mItemList[j].SetActive(false);
                                }
                            }
                            UIEventListener.Get(this.mData.mBtnItemPrefab).onClick = new UIEventListener.VoidDelegate(this.ClickQuality);
                            // Collapses the background so the height tween in Show grows from 0.
                            this.mData.mBgTH.GetComponent<UISprite>().height = 0;
                            this.Show();
                            break;
                        }
                        case 2:
                        case 3:
                        {
                            int num5;
                            int slot;
                            // Types 2 and 3 accept either a '|' list of values or a single
                            // "start_end" range.
                            string[] strArray2 = options.Split(new char[] { '|' });
                            int rangeStart = 0;
                            int rangeEnd = 0;
                            if (strArray2.Length > 1)
                            {
                                rangeStart = 0;
                                // With a "|" list, rangeStart and rangeEnd only mark how many buttons were
                                // filled (Length - 1 past the first), so the hide loop below
                                // leaves exactly that many active.
                                rangeEnd = strArray2.Length - 1;
                                int index = 0;
                                for (num5 = 0; num5 < strArray2.Length; num5++)
                                {
                                    if (index < this.mItemList.Count)
                                    {
                                        this.mItemList[index].SetActive(true);
                                    }
                                    else
                                    {
                                        this.mItemList.Add(Global.AddWidget<Transform>(this.mData.mItemGrid.transform, this.mData.mBtnItemPrefab).gameObject);
                                    }
                                    Transform transform3 = this.mItemList[index].transform;
                                    transform3.name = strArray2[num5];
                                    transform3.localPosition = Vector3.zero;
                                    // In a list, type 3 labels come from the total-level
                                    // formatter, and type 2 appends the "p_10181" tip to the raw
                                    // value.
                                    if (((int) dictionary["type"]) == 3)
                                    {
                                        transform3.GetComponentInChildren<UILabel>().text = Global.GetTotalLevelString(AFUtil.ParseInt(strArray2[num5], 0), true, false, false);
                                    }
                                    else
                                    {
                                        transform3.GetComponentInChildren<UILabel>().text = StringHelper.BuildString(new object[] { strArray2[num5], Global.GetTip("p_10181", new object[0]) });
                                    }
                                    UIEventListener.Get(transform3.gameObject).onClick = new UIEventListener.VoidDelegate(this.ClickLevel);
                                    index++;
                                }
                            }
                            else if (!string.IsNullOrEmpty(options) && !options.Equals("0"))
                            {
                                // A single entry is read as "start_end". For "3_7", buttons 0 to 4
                                // are named 3 to 7. An empty string or "0" skips this branch and
                                // builds no buttons.
                                string[] strArray5 = strArray2[0].Split(new char[] { '_' });
                                rangeStart = StringExpand.AFToInt(strArray5[0], 0);
                                rangeEnd = StringExpand.AFToInt(strArray5[1], 0);
                                for (num5 = rangeStart; num5 <= rangeEnd; num5++)
                                {
                                    // Pool slot of this value, counted from the start of the
                                    // range.
                                    slot = num5 - rangeStart;
                                    if (slot < this.mItemList.Count)
                                    {
                                        this.mItemList[slot].SetActive(true);
                                    }
                                    else
                                    {
                                        this.mItemList.Add(Global.AddWidget<Transform>(this.mData.mItemGrid.transform, this.mData.mBtnItemPrefab).gameObject);
                                    }
                                    Transform transform4 = this.mItemList[slot].transform;
                                    transform4.name = num5.ToString();
                                    transform4.localPosition = Vector3.zero;
                                    // For a range, type 2 appends the "p_10181" tip and type 3
                                    // appends "G_10437".
                                    if (((int) dictionary["type"]) == 2)
                                    {
                                        transform4.GetComponentInChildren<UILabel>().text = StringHelper.BuildString(new object[] { num5, Global.GetTip("p_10181", new object[0]) });
                                    }
                                    else
                                    {
                                        transform4.GetComponentInChildren<UILabel>().text = StringHelper.BuildString(new object[] { num5, Global.GetTip("G_10437", new object[0]) });
                                    }
                                    UIEventListener.Get(transform4.gameObject).onClick = new UIEventListener.VoidDelegate(this.ClickLevel);
                                }
                            }
                            // Hides pooled buttons past the last one used. For a range "3_7", rangeEnd
                            // - rangeStart is 4, so buttons 0 to 4 stay active and index 5 onward is
                            // hidden. For the "|" list, rangeEnd - rangeStart is Length - 1. For an empty or
                            // "0" string both are 0, so button 0 keeps whatever state it had.
                            if ((rangeEnd - rangeStart) < (this.mItemList.Count - 1))
                            {
                                for (slot = (rangeEnd - rangeStart) + 1; slot < this.mItemList.Count; slot++)
                                {
                                    this.mItemList[slot].SetActive(false);
                                }
                            }
                            UIEventListener.Get(this.mData.mBtnItemPrefab).onClick = new UIEventListener.VoidDelegate(this.ClickLevel);
                            this.mData.mBgTH.GetComponent<UISprite>().height = 0;
                            this.Show();
                            break;
                        }
                    }
                    // Resets the scroll view so a rebuilt list is shown from its start.
                    this.mData.mItemSV.ResetPosition();
                }
            }
        }

        /// <summary>
        /// Unhooks what the constructor and Awake hooked, using delegates built from the same
        /// methods on this instance.
        /// </summary>
        private void OnDestroy(object param)
        {
            MsgDispatch.RemoveListener("AuctionMatchItemLogic_Awake", new Action<object>(this.Awake));
            EventDelegate.Remove(this.mData.mBgTH.onFinished, new EventDelegate.Callback(this.FinishMove));
        }

        /// <summary>
        /// After the view is disabled, for example by CloseMatch or FinishRelease, the next
        /// InitData builds fresh buttons instead of closing the list.
        /// </summary>
        private void OnDisable(object param)
        {
            this.mIsInit = true;
        }

        /// <summary>
        /// Reverses the view slide, shrinks the background from its current height to 0, and pulls
        /// each active button back to the origin. The delayed hide is restarted so that only one is
        /// pending. It is started only while the view is active, because Unity cannot start a
        /// coroutine on an inactive object. The buy panel is told about the release in every case.
        /// </summary>
        private void Release(object param)
        {
            this.mIsRelease = true;
            this.mData.GetComponent<TweenPosition>().PlayReverse();
            this.mData.mBgTH.from = this.mData.mBgTH.GetComponent<UISprite>().height;
            this.mData.mBgTH.to = 0;
            this.mData.mBgTH.ResetToBeginning();
            this.mData.mBgTH.PlayForward();
            for (int i = 0; i < this.mItemList.Count; i++)
            {
                if (this.mItemList[i].activeSelf)
                {
                    TweenPosition component = this.mItemList[i].GetComponent<TweenPosition>();
                    component.from = component.transform.localPosition;
                    component.to = Vector3.zero;
                    component.ResetToBeginning();
                    component.PlayForward();
                }
            }
            if (this.mCloseMatchCor != null)
            {
                this.mData.StopCoroutine(this.mCloseMatchCor);
                this.mCloseMatchCor = null;
            }
            if (this.mData.gameObject.activeSelf)
            {
                this.mCloseMatchCor = this.mData.StartCoroutine(this.CloseMatch());
            }
            MsgDispatch.SendMsg("AuctionBuyPanelLogic_ReleaseMatchItem", null, true);
        }

        /// <summary>
        /// Slides the view in, moves each active button to its row and grows the background to fit
        /// up to four rows.
        /// </summary>
        private void Show()
        {
            this.mData.GetComponent<TweenPosition>().PlayForward();
            int rowCount = 0;
            for (int i = 0; i < this.mItemList.Count; i++)
            {
                if (this.mItemList[i].activeSelf)
                {
                    TweenPosition component = this.mItemList[i].GetComponent<TweenPosition>();
                    component.from = component.transform.localPosition;
                    // The target uses the pool index i, so button i sits (i + 1) cell heights
                    // above the origin. This lines up because InitData activates buttons from
                    // index 0 upward.
                    component.to = new Vector3(0f, this.mData.mItemGrid.cellHeight * (i + 1));
                    component.ResetToBeginning();
                    component.PlayForward();
                    // Counts active buttons but stops at 4: once rowCount passes 3 it no longer
                    // grows.
                    rowCount = (rowCount > 3) ? rowCount : (rowCount + 1);
                }
            }
            // With a cellHeight of 50, 2 rows give 160, and 6 rows count as 4 and give 260. The
            // cap of 373 applies whatever the cellHeight is.
            float height = 60f + (this.mData.mItemGrid.cellHeight * rowCount);
            if (height > 373f)
            {
                height = 373f;
            }
            this.mData.mBgTH.from = this.mData.mBgTH.GetComponent<UISprite>().height;
            this.mData.mBgTH.to = (int) height;
            this.mData.mBgTH.ResetToBeginning();
            this.mData.mBgTH.PlayForward();
        }

        /// <summary>
        /// Called each frame through the view's callback. It only acts once FinishMove has cached
        /// the corners and no release is under way.
        /// </summary>
        private void Update(object param)
        {
            if (!this.mIsRelease && ((this.mBgCorners != null) && (this.mBgCorners.Length >= 4)))
            {
                if (Input.GetMouseButtonDown(0))
                {
                    Vector3 vector = CameraManager.NguiCamera.ScreenToWorldPoint(Input.mousePosition);
                    // Tests the press against the rectangle from corner 0 (bottom-left) to corner
                    // 2 (top-right), in NGUI's world-corner order. A press outside closes the
                    // list, and a press inside is left to the buttons.
                    if (((vector.x < this.mBgCorners[0].x) || (vector.x > this.mBgCorners[2].x)) || ((vector.y < this.mBgCorners[0].y) || (vector.y > this.mBgCorners[2].y)))
                    {
                        this.Release(null);
                    }
                }
            }
        }
    }
}
