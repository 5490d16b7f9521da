/*
 * Drives the weekly sign-in window: Awake stores the view data and requests sign-in info, taken
 * from the window cache when present and otherwise through a Lua message to the server. Replies on
 * the shared numeric channel are filtered by window id and split by talk id into a full refresh
 * (Init and SetDayInfo), a single-day state change and an updated diamond cost. SetDayInfo
 * rebuilds one tile per ordinary day under ItemGrid and fills the separate weekly panel for the
 * last entry, keeping each day's state in DayState. Button clicks read DayState to choose between
 * claiming, a paid-sign confirmation dialog and an alert, and send the chosen request back through
 * SendLuaMsg.
 */
namespace LogicLibrary
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;
    using WeekSignSpace;
    using XLua;

    [Hotfix]
    public class QianDaoLogic
    {
        private int nChoiceWeek;
        private int nSignWeek;
        private int nNeedDiamond;
        /// <summary>
        /// Day index to last known server state; the click handlers read it to decide what a button
        /// press does.
        /// </summary>
        private Dictionary<int, int> DayState = new Dictionary<int, int>();
        private int mWindowid = 0x31;
        private string luaName = "WeekSignIn";
        private Dictionary<int, string> DayDic = new Dictionary<int, string>();
        /// <summary>
        /// Day index to the instantiated tile for that day; SetDayInfo destroys and repopulates it
        /// on each full refresh.
        /// </summary>
        private Dictionary<int, Transform> mObjs = new Dictionary<int, Transform>();
        private Dictionary<string, Transform> weeklyRewards = new Dictionary<string, Transform>();

        private QianDaoData QianDao;
        private int ClickDay;

        public QianDaoLogic()
        {
            AllaNor.MsgDispatch.AddListener("QianDao_Awake", new Action<object>(this.Awake));
            AllaNor.MsgDispatch.AddListener("QianDao_OnDestroy", new Action<object>(this.OnDestroy));
            AllaNor.MsgDispatch.AddListener("QianDao_LeftItem_Click", new Action<object>(this.LeftItem_Click));
            AllaNor.MsgDispatch.AddListener("QianDao_RightItem_Click", new Action<object>(this.RightItem_Click));
            AllaNor.MsgDispatch.AddListener("QianDao_LeftButton_Click", new Action<object>(this.LeftButton_Click));
            AllaNor.MsgDispatch.AddListener("QianDao_RightButton_Click", new Action<object>(this.RightButton_Click));
            AllaNor.MsgDispatch.AddListener(0xdb, new Action<object>(this.CommonLuaMsg));
        }

        private void Awake(object param)
        {
            // The view data must be stored before any reply arrives, since CommonLuaMsg ignores
            // messages until it is set.
            this.QianDao = (QianDaoData) param;
            this.DayDic.Add(1, Global.GetTip("Q_D_L_10695"));
            this.DayDic.Add(2, Global.GetTip("Q_D_L_10696"));
            this.DayDic.Add(3, Global.GetTip("Q_D_L_10697"));
            this.DayDic.Add(4, Global.GetTip("Q_D_L_10698"));
            this.DayDic.Add(5, Global.GetTip("Q_D_L_10699"));
            this.DayDic.Add(6, Global.GetTip("Q_D_L_10700"));
            this.DayDic.Add(7, Global.GetTip("Q_D_L_10701"));
            // Message 100 requests the full sign-in info; SendLuaMsg may satisfy it at once from
            // the cache, so Init can run inside Awake.
            this.SendLuaMsg(100, "");
        }

        private void OnDestroy(object param)
        {
            // Unlike the row logic, there is no ownership check here: any QianDao_OnDestroy
            // message unregisters this instance.
            AllaNor.MsgDispatch.RemoveListener("QianDao_Awake", new Action<object>(this.Awake));
            AllaNor.MsgDispatch.RemoveListener("QianDao_OnDestroy", new Action<object>(this.OnDestroy));
            AllaNor.MsgDispatch.RemoveListener("QianDao_LeftItem_Click", new Action<object>(this.LeftItem_Click));
            AllaNor.MsgDispatch.RemoveListener("QianDao_RightItem_Click", new Action<object>(this.RightItem_Click));
            AllaNor.MsgDispatch.RemoveListener("QianDao_LeftButton_Click", new Action<object>(this.LeftButton_Click));
            AllaNor.MsgDispatch.RemoveListener("QianDao_RightButton_Click", new Action<object>(this.RightButton_Click));
            AllaNor.MsgDispatch.RemoveListener(0xdb, new Action<object>(this.CommonLuaMsg));
        }

        /// <summary>
        /// Only message 100 consults the cache; when a cached WeekSignInfo exists it is applied
        /// synchronously and no request goes out. Claim (200) and paid-sign (300) requests are
        /// always sent.
        /// </summary>
        private void SendLuaMsg(int msgid, string data = "")
        {
            if (msgid == 100)
            {
                WeekSignInfo cache = AfWindowCacheMgr.GetInstance().GetCache<WeekSignInfo>(this.luaName);
                if (null != cache)
                {
                    this.Init(cache);
                    return;
                }
            }
            Global.mInterClient.LuaMsg(this.luaName, msgid, data);
        }

        private void CommonLuaMsg(object param)
        {
            // Skips replies until Awake has stored the view data, since every branch below builds
            // or changes its widgets.
            if (!QianDao)
            {
                return;
            }
            Dictionary<object, object> dictionary = (Dictionary<object, object>) param;
            // The numeric channel carries replies for many windows; only those whose window id
            // equals mWindowid are handled here.
            if (((int) dictionary["windowid"]) == this.mWindowid)
            {
                int talkId = (int) dictionary["talkid"];
                System.IO.Stream stream = (System.IO.Stream) dictionary["msg"];
                if (stream != null)
                {
                    switch (talkId)
                    {
                        case 0:
                            break;

                        case 1:
                        {
                            WeekSignInfo signInfo = Global.ProtoDeserialize<WeekSignInfo>(stream);
                            if (signInfo != null)
                            {
                                this.Init(signInfo);
                            }
                            break;
                        }
                        case 2:
                        {
                            // A single-day update: the state is stored only for days already known
                            // from a full refresh, and index 7 drives the weekly panel rather than
                            // a tile.
                            SignState state = Global.ProtoDeserialize<SignState>(stream);
                            if (this.DayState.ContainsKey(state.nWeekIndex))
                            {
                                this.DayState[state.nWeekIndex] = state.nState;
                            }
                            if (state.nWeekIndex == 7)
                            {
                                this.SetWeeklyButton(state.nState);
                            }
                            else
                            {
                                // Passes change=true, which always shows the ylq sprite and hides
                                // the button whatever nState is.
                                this.SetLQState(this.mObjs[state.nWeekIndex], state.nState, true);
                            }
                            break;
                        }
                        case 3:
                        {
                            RemedySignDiamond diamond = Global.ProtoDeserialize<RemedySignDiamond>(stream);
                            this.nNeedDiamond = diamond.nNeedDiamond;
                            break;
                        }
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// tabNeed and vecWeekInfo are both optional; without vecWeekInfo the week and cost fields
        /// change but no tiles are rebuilt.
        /// </summary>
        private void Init(WeekSignInfo signInfo)
        {
            this.nChoiceWeek = signInfo.nChoiceWeek;
            this.nSignWeek = signInfo.nSignWeek;
            if (signInfo.tabNeed != null)
            {
                this.nNeedDiamond = signInfo.tabNeed.nNeedDiamond;
            }
            if (signInfo.vecWeekInfo != null)
            {
                this.SetDayInfo(signInfo);
            }
        }

        private void SetDayInfo(WeekSignInfo signInfo)
        {
            // Every existing tile is destroyed and the map cleared, so a refresh never leaves
            // tiles from a previous week in the grid.
            foreach (Transform transform in this.mObjs.Values)
            {
                UnityEngine.Object.Destroy(transform.gameObject);
            }
            this.mObjs.Clear();
            foreach (SignState current in signInfo.vecWeekInfo)
            {
                bool isVip;
                // DayState is updated for every entry, even one whose config record is missing and
                // so gets no tile.
                if (this.DayState.ContainsKey(current.nWeekIndex))
                {
                    this.DayState[current.nWeekIndex] = current.nState;
                }
                else
                {
                    this.DayState.Add(current.nWeekIndex, current.nState);
                }
                // The config key joins the chosen week and the day; choice week 3, day 5 looks up
                // record 35.
                week_sign_inDB dayInfo = JsonDB.Get_week_sign_inDB(this.nChoiceWeek * 10 + current.nWeekIndex);
                if (dayInfo == null)
                {
                    continue;
                }
                // Entries whose index is below the list length get a tile; with seven entries,
                // days 1 to 6 become tiles and day 7 fills the weekly panel in the else branch.
                if (current.nWeekIndex < signInfo.vecWeekInfo.Count)
                {
                    Transform item = null;
                    // After the Clear above, this only finds a tile when the list repeats a day
                    // index.
                    if (this.mObjs.ContainsKey(current.nWeekIndex))
                    {
                        item = this.mObjs[current.nWeekIndex];
                    }
                    else
                    {
                        item = UnityEngine.Object.Instantiate<GameObject>(this.QianDao.mObjPrefab1).transform;
                        this.mObjs.Add(current.nWeekIndex, item);
                    }
                    item.gameObject.AFShow();
                    item.parent = this.QianDao.ItemGrid.transform;
                    item.localScale = Vector3.one * 0.92f;
                    // LeftButton_Click parses a clicked object's name as a DayState key, so the
                    // tile name holds the day index.
                    item.name = current.nWeekIndex.ToString();
                    // Only the first two ';' fields are read: type id, then count.
                    string[] rewardParts = dayInfo._reward.Split(new char[] { ';' });
                    var mItemDesp = InterClient.mItemDesp2[AFUtil.ParseInt(rewardParts[0], 0)];
                    UtilItemParam param = new UtilItemParam();
                    param.mParent = item;
                    param.mLocalScale = Vector3.one * 0.95f;
                    param.mLocalPos = (Vector3.up * -92f);
                    param.mTypeID = AFUtil.ParseInt(rewardParts[0], 0);
                    param.mZipNum = AFUtil.ParseInt(rewardParts[1], 0);
                    AllaNor.MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, false);
                    this.SetLQState(item, current.nState, false);
                    // The badge shows only when the day has a nonzero VIP requirement and the
                    // character's VIP level reaches it; a requirement of 0 always hides it.
                    isVip = true;
                    if (dayInfo._vip == 0)
                    {
                        isVip = false;
                    }
                    else
                    {
                        isVip = Global.mInterClient.mMainCharacter.mVipLevel >= dayInfo._vip;
                    }
                    Global.GetComponentInChild<Transform>(item, "8_LTTip").gameObject.SetActive(isVip);
                    Global.GetComponentInChild<Transform>(item, "11_Today").gameObject.SetActive(current.nWeekIndex == this.nSignWeek);
                    UILabel label = Global.GetComponentInChild<UILabel>(item, "day_num");
                    string week = Global.NumberToCharacter[dayInfo._week];
                    label.text = Global.GetTip("H_B_L_10688", week);
                }
                else
                {
                    isVip = true;
                    if (dayInfo._vip == 0)
                    {
                        isVip = false;
                    }
                    else
                    {
                        isVip = Global.mInterClient.mMainCharacter.mVipLevel >= dayInfo._vip;
                    }
                    this.QianDao.shuangbei.SetActive(isVip);
                    this.QianDao.Today.SetActive(current.nWeekIndex == this.nSignWeek);
                    string _reward = dayInfo._reward;
                    // Makes sure the string contains a '|' before splitting; "1001;2" becomes
                    // "1001;2|", splits into "1001;2" and an empty piece, and the empty piece is
                    // skipped.
                    if (!_reward.Contains("|"))
                    {
                        _reward = _reward + "|";
                    }
                    string[] rewardList = _reward.Split(new char[] { '|' });
                    for (int i = 0; i < rewardList.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(rewardList[i]))
                        {
                            string[] itemParts = rewardList[i].Split(new char[] { ';' });
                            var itemDesp = InterClient.mItemDesp2[AFUtil.ParseInt(itemParts[0], 0)];
                            UtilItemParam weeklyParam = new UtilItemParam();
                            weeklyParam.mParent = this.QianDao.mGrid.transform;
                            // Rewards are stacked 76 units apart downward: the third item (i = 2)
                            // is placed at y = -152 before mGrid.Reposition.
                            weeklyParam.mLocalPos = (76 * i) * Vector3.down;
                            weeklyParam.mLocalScale = Vector3.one;
                            weeklyParam.mTypeID = AFUtil.ParseInt(itemParts[0], 0);
                            weeklyParam.mZipNum = AFUtil.ParseInt(itemParts[1], 0);
                            AllaNor.MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, weeklyParam, false);
                        }
                    }
                    this.QianDao.mGrid.Reposition();
                    this.SetWeeklyButton(current.nState);
                    // Repositions the day grid here only when the weekly entry is reached;
                    // DelayRepostion below runs after every refresh.
                    this.QianDao.ItemGrid.Reposition();
                }
            }
            // The scroll view is reset in a coroutine after the cached wait rather than
            // immediately, once this refresh's tiles and grid layout are in place.
            this.QianDao.StartCoroutine(this.DelayRepostion());
        }

        private IEnumerator DelayRepostion()
        {
            yield return WaitForSecondsCache.WaitForSeconds_03;
            this.QianDao.mDragPanel.GetComponent<UIScrollView>().ResetPosition();
        }

        /// <summary>
        /// With change = true, the live-update path, the button is hidden and ylq shown for any
        /// state. Otherwise the button stays visible unless the state is 2, and each case sets
        /// sprite, label, colour and red point; any other state leaves the button at its prefab
        /// look and the red point untouched.
        /// </summary>
        private void SetLQState(Transform obj, int nState, bool change = false)
        {
            if (change)
            {
                Global.GetComponentInChild<Transform>(obj, "5_Button").gameObject.AFHide();
                Global.GetComponentInChild<UISprite>(obj, "ylq").gameObject.AFShow();
            }
            else
            {
                // ylq is hidden first so only case 2 turns it back on.
                Global.GetComponentInChild<Transform>(obj, "5_Button").gameObject.SetActive(nState != 2);
                UISprite buttonBg = Global.GetComponentInChild<UISprite>(obj, "6_ButtonBG");
                UILabel label = Global.GetComponentInChild<UILabel>(obj, "7_ButtonFont");
                UISprite ylqSprite = Global.GetComponentInChild<UISprite>(obj, "ylq");
                ylqSprite.gameObject.AFHide();
                switch (nState)
                {
                    case 1:
                        Global.SetGrey(buttonBg, label, false, false, UILabel.Effect.None);
                        buttonBg.spriteName = "btn_gb004";
                        label.text = Global.GetTip("Q_D_L_10702");
                        label.color = AFUtil.BuildColor(96f, 7f, 2f, 255f);
                        Global.GetComponentInChild<Transform>(obj, "RedPoint").gameObject.SetActive(true);
                        return;

                    // Uses the same label as state 1 but greyed and without the red point; Alert
                    // in LeftButton_Click handles clicks in this state.
                    case 3:
                        label.color = AFUtil.BuildColor(96f, 7f, 2f, 255f);
                        buttonBg.spriteName = "btn_gb004";
                        Global.SetGrey(buttonBg, label, true, false, UILabel.Effect.None);
                        label.text = Global.GetTip("Q_D_L_10702");
                        Global.GetComponentInChild<Transform>(obj, "RedPoint").gameObject.SetActive(false);
                        return;

                    // State 4 is the only one LeftButton_Click answers with the diamond
                    // confirmation dialog.
                    case 4:
                        Global.SetGrey(buttonBg, label, false, false, UILabel.Effect.None);
                        label.text = Global.GetTip("Q_D_retroactive");
                        label.color = AFUtil.BuildColor(5f, 41f, 96f, 255f);
                        buttonBg.spriteName = "btn_gb003";
                        Global.GetComponentInChild<Transform>(obj, "RedPoint").gameObject.SetActive(false);
                        return;

                    case 2:
                        Global.GetComponentInChild<Transform>(obj, "5_Button").gameObject.AFHide();
                        ylqSprite.gameObject.AFShow();
                        return;
                }
            }
        }

        /// <summary>
        /// State 1 shows the claim button, state 2 the finished marker, and every other value hides
        /// both.
        /// </summary>
        private void SetWeeklyButton(int nState)
        {
            switch (nState)
            {
                case 1:
                    this.QianDao.LingQuButton.AFShow();
                    this.QianDao.seventDayFinish.AFHide();
                    break;

                case 2:
                    this.QianDao.LingQuButton.AFHide();
                    this.QianDao.seventDayFinish.AFShow();
                    break;

                case 3:
                    this.QianDao.LingQuButton.AFHide();
                    this.QianDao.seventDayFinish.AFHide();
                    break;

                default:
                    this.QianDao.LingQuButton.AFHide();
                    this.QianDao.seventDayFinish.AFHide();
                    break;
            }
        }

        private void LeftItem_Click(object param)
        {
            this.ButtonSound();
            // The clicked object's name is parsed as an item type id; a result of 0 or less opens
            // no tips.
            int typeID = AFUtil.ParseInt(((GameObject) param).name, 0);
            Debug.Log("---------->");
            if (typeID > 0)
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("typeid", typeID);
                AllaNor.MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dic, true);
            }
        }

        private void RightItem_Click(object param)
        {
            this.ButtonSound();
            // Unlike LeftItem_Click, errors such as a failed cast are logged here instead of
            // propagating.
            try
            {
                int typeID = AFUtil.ParseInt(((GameObject) param).name, 0);
                if (typeID > 0)
                {
                    Dictionary<string, object> dic = new Dictionary<string, object>();
                    dic.Add("typeid", typeID);
                    AllaNor.MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dic, true);
                }
            }
            catch (Exception exception)
            {
                LoggerHelper.Error("!!! RightItem_Click " + exception.Message, null, false);
            }
        }

        private void LeftButton_Click(object param)
        {
            this.ButtonSound();
            // ClickDay is cleared first so the confirm callback can only act on a day chosen by
            // this click.
            this.ClickDay = 0;
            int key = AFUtil.ParseInt(((GameObject) param).name, 0);
            // The name must be a day already in DayState; an unknown key makes the indexer throw
            // before any request is sent.
            if (this.DayState[key] == 4)
            {
                this.ClickDay = key;
                TipParam tipParam = new TipParam();
                tipParam.Width = 0x1d4;
                tipParam.Height = 330;
                tipParam.Title = Global.GetTip("A_U_G_P_L_10119");
                tipParam.Text = Global.GetTip("Q_D_L_10703", new object[] { this.nNeedDiamond });
                tipParam.LButtonFont = Global.GetTip("C_cancel2");
                tipParam.RButtonFont = Global.GetTip("Sure_tip2");
                // The right-hand confirm button calls SureSendMsg, which reads ClickDay saved
                // above.
                tipParam.RCallBack = new CommTipData.ButtonClick(this.SureSendMsg);
                AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam, true);
            }
            else if (this.DayState[key] == 3)
            {
                Global.Alert(Global.GetTip("QianDaoLogic_ClickSignIn_Tips"));
            }
            else
            {
                // Any state other than 3 and 4 sends a claim request (200) for the clicked day.
                this.SendLuaMsg(200, key.ToString());
            }
        }

        private void SureSendMsg()
        {
            // ClickDay is zeroed after use, so a repeated confirm without a new click sends
            // nothing.
            if (this.ClickDay > 0)
            {
                // The diamond check runs on the client against nNeedDiamond from the latest reply;
                // when it fails, a panel opens instead of sending 300.
                if (Global.mInterClient.mMainCharacter.mDiamond < this.nNeedDiamond)
                {
                    SystemOpenUtil.OpenPanel(0x454, 2, false, null, 0);
                }
                else
                {
                    this.SendLuaMsg(300, this.ClickDay.ToString());
                }
                this.ClickDay = 0;
            }
        }

        private void RightButton_Click(object param)
        {
            this.ButtonSound();
            // The weekly reward is claimed with the same request as a day, using day index 7, the
            // index CommonLuaMsg routes to the weekly panel.
            this.SendLuaMsg(200, "7");
        }

        private void ButtonSound()
        {
            Global.OpenCloseSound();
        }
    }
}
