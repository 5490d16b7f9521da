/*
 * Drives a bulletin panel through named messages. The constructor subscribes the handlers. Init
 * takes the view and a list of BullentinData, builds one list item per entry and calls
 * CheckDetail_Click on the first. ShowDetail_Click then shows the chosen entry's title and
 * recoloured content, and ChangeButton highlights its item. OnDestroy, DestroyPrefabs and
 * PlaySound ignore messages whose view differs from the stored bullentinController, and
 * ShowDetail_Click does the same when its message has a "this" entry. Long text can be cut into
 * 3900-character pages in AllmContent, which a chain of CreatLabel coroutines turns into one label
 * per page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace LogicLibrary
{
    class BullentinControllerLogic
    {
        BullentinControllerView bullentinController;
        /// <summary>
        /// Number of pages in AllmContent after the last split; it is 1 for empty or short text.
        /// </summary>
        int TotalPage = 0;
        UIMsgReceive mUIMsgReceive;
        /// <summary>
        /// Maximum characters per page; text of exactly this length still fits on a single page.
        /// </summary>
        int PageLength = 3900;
        /// <summary>
        /// Extra real-time delay, added to 0.05 s, before each page after the first is created.
        /// </summary>
        float FreshTime = 0.1f;
        Dictionary<string, string> mBullentinString = new Dictionary<string, string>();
        List<BullentinData> mDataList = new List<BullentinData>();
        /// <summary>
        /// Page text keyed from 1 up to TotalPage; CreatLabel looks pages up by consecutive keys,
        /// so a gap ends the label chain.
        /// </summary>
        Dictionary<int, string> AllmContent = new Dictionary<int, string>();
        UIButton mLastClickButton;
        /// <summary>
        /// Handle of the newest CreatLabel coroutine, kept so SetContentLabels and DestroyLabels
        /// can stop a running chain.
        /// </summary>
        Coroutine mCreateLabCor;
        /// <summary>
        /// Item views in creation order; ChangeButton compares a position in this list with
        /// ShowIndex, and DestroyPrefabs clears it together with the grid children.
        /// </summary>
        List<BullebtinItemView> mPrefabs = new List<BullebtinItemView>();

        public BullentinControllerLogic()
        {
            // Handlers stay registered until an OnDestroy message carries this logic's own view.
            AllaNor.MsgDispatch.AddListener("BullentinController_OnDestroy", OnDestroy);
            AllaNor.MsgDispatch.AddListener("BullentinController_Init", Init);
            AllaNor.MsgDispatch.AddListener("BullentinController_DestroyPrefabs", DestroyPrefabs);
            AllaNor.MsgDispatch.AddListener("BullentinController_PlaySound", PlaySound);
            AllaNor.MsgDispatch.AddListener("BullentinController_ShowDetail_Click", ShowDetail_Click);
            AllaNor.MsgDispatch.AddListener("BullentinController_Close", Close);
        }

        void OnDestroy(System.Object param)
        {
            // Before Init has stored a view the field is null, so a destroy message carrying a
            // view returns here and the listeners stay registered.
            if (bullentinController != (BullentinControllerView)param)
                return;
            AllaNor.MsgDispatch.RemoveListener("BullentinController_OnDestroy", OnDestroy);
            AllaNor.MsgDispatch.RemoveListener("BullentinController_Init", Init);
            AllaNor.MsgDispatch.RemoveListener("BullentinController_DestroyPrefabs", DestroyPrefabs);
            AllaNor.MsgDispatch.RemoveListener("BullentinController_PlaySound", PlaySound);
            AllaNor.MsgDispatch.RemoveListener("BullentinController_ShowDetail_Click", ShowDetail_Click);
            AllaNor.MsgDispatch.RemoveListener("BullentinController_Close", Close);
        }
        public void Init(System.Object param)
        {
            // A null payload has nothing to show and closes the panel instead.
            if (param == null)
            {
                Close(null);
                return;
            }

            Dictionary<string, object> objs = (Dictionary<string, object>)param;
            // Only the first Init binds the view; later Init calls reuse it and do not compare
            // objs["this"] with it.
            if (bullentinController == null)
            {
                bullentinController = (BullentinControllerView)objs["this"];
            }

            mUIMsgReceive = Global.mUIReceive.GetComponent<UIMsgReceive>();

            // The data sits under objs["param"]["content"]; if it is not a List<BullentinData>,
            // the as-cast yields null and nothing is built.
            object tempCont = ((Dictionary<string, object>)objs["param"])["content"];
            mDataList = tempCont as List<BullentinData>;
            if (mDataList != null)
            {
                // Reset so the first entry's id 0 is not taken for an entry already on show.
                ShowIndex = -1;
                InitBullentin();
            }

        }

        public void InitBullentin()
        {
            // An empty list leaves the grid untouched.
            if (mDataList.Count > 0)
            {
                SetGongGaoPrefab();
            }
        }
        /// <summary>
        /// Id of the entry on show, or -1 when none is shown.
        /// </summary>
        int ShowIndex = -1;
        private void ShowDetail_Click(System.Object param)
        {
            Dictionary<string, object> objs = (Dictionary<string, object>)param;
            // A message without a "this" entry skips the instance check and is handled by
            // whichever logic receives it.
            if (objs.ContainsKey("this"))
            {
                if (bullentinController != (BullentinControllerView)objs["this"])
                    return;
            }
            if (null != mLastClickButton)
            {
                mLastClickButton.isEnabled = true;
            }
            // Clicking the entry already shown returns early, so its scroll position is not reset;
            // the (int) unboxing needs the id stored as a boxed int.
            if (ShowIndex == (int)objs["id"])
            {
                return;
            }
            ShowIndex = (int)objs["id"];
            BullentinData mData = (BullentinData)objs["param"];
            bullentinController.title_lbl.text = mData.Title;
            SetCotent(mData.Content);
            // The scroll view is reset after the text changes so the new content starts from its
            // initial position.
            bullentinController.content_sv.ResetPosition();
            ChangeButton();
        }

        void SetCotent(string content)
        {
            // Rewrites the [DDDDDD] and [FFFFFF] tags, in upper or lower case, to [927A71] and
            // also prefixes that tag, so untagged text and those parts share one color; content
            // must not be null because Replace is called on it directly.
            bullentinController.content_lbl.text = "[927A71]" + content.Replace("[DDDDDD]", "[927A71]").Replace("[dddddd]", "[927A71]").Replace("[FFFFFF]", "[927A71]").Replace("[ffffff]", "[927A71]");
        }
        void SetOtherContent(string date)
        {
            TotalPage = 0;
            AllmContent.Clear();
            // Empty text becomes the B_C_L_10964 tip as page 1. Example: 8000 characters give 8000
            // / 3900 = 2 with remainder 200, so TotalPage is 3 and the pages hold 3900, 3900 and
            // 200 characters, while 7800 characters divide evenly into exactly 2 pages.
            if (string.IsNullOrEmpty(date))
            {
                TotalPage = 1;
                AllmContent.Add(1, Global.GetTip("B_C_L_10964"));
            }
            else if (date.Length <= PageLength)
            {
                TotalPage = 1;
                AllmContent.Add(1, date);
            }
            else
            {
                if (date.Length % PageLength == 0)
                {
                    TotalPage = date.Length / PageLength;
                }
                else
                {
                    TotalPage = date.Length / PageLength + 1;
                }
                // Pages run from 1 to TotalPage inclusive; the last one takes everything left, so
                // its Substring never runs past the end.
                for (int i = 1; i < TotalPage + 1; i++)
                {
                    if (i == TotalPage)
                    {
                        AllmContent.Add(i, date.Substring(PageLength * (i - 1)));
                    }
                    else
                    {
                        AllmContent.Add(i, date.Substring(PageLength * (i - 1), PageLength));
                    }
                }
            }
            SetContentLabels();

        }
        void SetContentLabels()
        {
            // With nothing to show no coroutine is started, and any chain already running is left
            // as it is.
            if (AllmContent == null || AllmContent.Count == 0)
            {
                return;
            }
            // Stopping the previous chain keeps two page sequences from adding labels to the same
            // table at once.
            if (null != mCreateLabCor)
            {
                bullentinController.StopCoroutine(mCreateLabCor);
            }
            // Always restarts from page 1 after the default 0.05 s wait.
            mCreateLabCor = bullentinController.StartCoroutine(CreatLabel(1));
        }
        IEnumerator CreatLabel(int page = 1, float waittime = 0.05f)
        {


            // Real-time waits keep pages coming even while Time.timeScale is 0.
            yield return new WaitForSecondsRealtime(waittime);

            // A missing page ends the chain without creating a label.
            if (AllmContent.ContainsKey(page))
            {
                BullentinLabel mLabel;
                //创建NGUILABLE
                mLabel = Global.AddWidget<BullentinLabel>(bullentinController.content_tb.transform, bullentinController.ContentLabel_pref);
                bullentinController.content_sv.ResetPosition();
                // [br] markers become newlines before the text is assigned.
                mLabel.mContent.text = Replacebr(AllmContent[page]);

                //修复图片表情不显示问题
                if (mLabel.mContent.bitmapFont != null)
                {
                    mLabel.mContent.UpdateNGUIText();
                }



                // The label is given another 0.05 s before its BoxCollider is fitted to the
                // widget.
                yield return new WaitForSecondsRealtime(0.05f);

                //调整碰撞区
                BoxColliderExpand.AFAdjustToMatchNGUIWidget(mLabel.mContent.GetComponent<BoxCollider>());

                //创建下一段NGUILABLE
                if (AllmContent.Count > page)
                {
                    // Page n starts page n + 1 only while Count > n, each after FreshTime + 0.05 =
                    // 0.15 s; for example, page 1 appears at 0.05 s, starts page 2 at 0.10 s, and
                    // page 2 appears at about 0.25 s.
                    if (null != mCreateLabCor)
                    {
                        bullentinController.StopCoroutine(mCreateLabCor);
                    }
                    mCreateLabCor = bullentinController.StartCoroutine(CreatLabel(page + 1, FreshTime + 0.05f));
                }
                // Flags the table to lay out its children again, including the label just added.
                bullentinController.content_tb.repositionNow = true;
                mLabel = null;
            }
        }




        string Replacebr(string desp)
        {
            // Null or empty text is returned unchanged.
            if (!string.IsNullOrEmpty(desp))
            {
                desp = desp.Replace("[br]", "\n");
            }

            return desp;
        }
        IEnumerator GetBullebtinContent(BullentinData mData)
        {
            // The two GameConfig values are the defaults; if OperAtingActivityNew splits on '_'
            // into at least two parts, as "x_y" does, the first two parts replace operating and
            // platform.
            string operating = GameConfig.OperAtingActivity;
            string platform = GameConfig.PlatformActivity;
            // uid and extra are sent as empty strings.
            string uid = "";
            string extra = "";
            if (!string.IsNullOrEmpty(GameConfig.OperAtingActivityNew))
            {
                string[] resultStrs = GameConfig.OperAtingActivityNew.Split('_');
                if (resultStrs.Length > 1)
                {
                    operating = resultStrs[0];
                    platform = resultStrs[1];
                }
            }
            WWWForm form = new WWWForm();
            form.AddField("func", "getNoticeContent");
            form.AddField("operating", operating);
            form.AddField("platform", platform);
            form.AddField("uid", uid);
            form.AddField("extra", extra);
            // Posts the form to /client/notice/getContent on the host from
            // NetworkHelper.GetBestIP; the using block disposes the WWW once the response is
            // handled.
            using (WWW getData = new WWW(config.GetHttpsUrlTitle() + NetworkHelper.GetBestIP() + "/client/notice/getContent", form))
            {
                yield return getData;
                if (getData != null)
                {
                    // On a request error only a debug line is logged and the existing pages stay
                    // as they are.
                    if (getData.error != null)
                    {
                        LoggerHelper.Debug("getData.error = " + getData.error);
                    }
                    else
                    {

                        // The response body is split into pages by the same rules as in
                        // SetOtherContent, and then labels are created.
                        TotalPage = 0;
                        AllmContent.Clear();
                        if (string.IsNullOrEmpty(getData.text))
                        {
                            TotalPage = 1;
                            AllmContent.Add(1, Global.GetTip("B_C_L_10964"));
                        }
                        else if (getData.text.Length <= PageLength)
                        {
                            TotalPage = 1;
                            AllmContent.Add(1, getData.text);
                        }
                        else
                        {
                            if (getData.text.Length % PageLength == 0)
                            {
                                TotalPage = getData.text.Length / PageLength;
                            }
                            else
                            {
                                TotalPage = getData.text.Length / PageLength + 1;
                            }
                            for (int i = 1; i < TotalPage + 1; i++)
                            {
                                if (i == TotalPage)
                                {
                                    AllmContent.Add(i, getData.text.Substring(PageLength * (i - 1)));
                                }
                                else
                                {
                                    AllmContent.Add(i, getData.text.Substring(PageLength * (i - 1), PageLength));
                                }
                            }
                        }
                        SetContentLabels();
                    }
                }
            }

        }
        void SetGongGaoPrefab()
        {
            int count = mDataList.Count;
            for (int i = 0; i < count; i++)
            {
                // Items are added in list order and receive index i, so mPrefabs[i] matches
                // mDataList[i] while mPrefabs starts empty.
                BullebtinItemView oneBullebtinItem = Global.AddWidget<BullebtinItemView>(bullentinController.bullentinItem_grid.transform, bullentinController.BullebtinItem_pref);
                oneBullebtinItem.SetData(bullentinController.gameObject, mDataList[i], i);
                mPrefabs.Add(oneBullebtinItem);
                // Only the first item has CheckDetail_Click called while the list is built.
                if (i == 0)
                {
                    oneBullebtinItem.CheckDetail_Click();
                }
            }
            // Grid layout and the scroll reset run once, after every item exists.
            bullentinController.bullentinItem_grid.Reposition();
            bullentinController.bullentinItem_sv.ResetPosition();
        }
        /// <summary>
        /// 清空显示
        /// </summary>
        void DestroyLabels()
        {
            // The chain is stopped first so no later page adds a label after the clearing.
            if (null != mCreateLabCor)
            {
                bullentinController.StopCoroutine(mCreateLabCor);
            }
            foreach (Transform child in bullentinController.content_tb.transform)
            {
                // Destroy takes effect at the end of the frame, so iterating the children while
                // destroying them is fine.
                GameObject.Destroy(child.gameObject);
            }
        }
        void DestroyPrefabs(System.Object param)
        {
            if (bullentinController != (BullentinControllerView)param)
                return;
            foreach (Transform child in bullentinController.bullentinItem_grid.transform)
            {
                GameObject.Destroy(child.gameObject);
            }
            // Clearing the list keeps ChangeButton from touching destroyed items and lets
            // positions restart at 0.
            mPrefabs.Clear();
        }
        public void PlaySound(System.Object param)
        {
            if (bullentinController != (BullentinControllerView)param)
                return;
            Global.OpenCloseSound();
        }
        void Close(System.Object param)
        {
            // Closes the panel by name whatever param is.
            UIManager.GetInstance().Close("bullentinpanel");
        }

        void ChangeButton()
        {
            // Only the item at position ShowIndex shows select_go and gets selectColor; all others
            // are hidden and get unSelectColor, and with ShowIndex -1 none is selected.
            for (int i = 0; i < mPrefabs.Count; i++)
            {
                if (ShowIndex == i)
                {
                    GameObjectExpand.AFShow(mPrefabs[i].select_go);
                    mPrefabs[i].name_lbl.color = bullentinController.selectColor;
                }
                else
                {
                    GameObjectExpand.AFHide(mPrefabs[i].select_go);
                    mPrefabs[i].name_lbl.color = bullentinController.unSelectColor;
                }
            }
        }
    }
}
