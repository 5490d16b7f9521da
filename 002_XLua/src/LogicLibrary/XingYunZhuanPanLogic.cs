/*
 * Drives a lucky-wheel prize panel by responding to messages sent through MsgDispatch. The
 * constructor subscribes the handlers. Awake stores the panel data, and Start asks the server for
 * the wheel state. CommonLuaMsg then decodes the server replies into prices, reward slots, a
 * record log and a countdown. A click sends a spin request. The matching notify message records
 * the rewards and spins the hand with DOTween, and AniEnd shows the prizes and the log. The
 * isStart flag is shared across these steps and blocks new clicks until the current spin finishes.
 */
using ChouJiang;
using DG.Tweening;
using GameActivity;
using LitJson;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
    class XingYunZhuanPanLogic
    {
        /// <summary>
        /// Panel references received in Awake; most handlers return early while this is null.
        /// </summary>
        XingYunZhuanPanData mData;
        float mSpeed;
        float mTotalTime;
        /// <summary>
        /// Seconds left in the activity, taken from the server's nCountDown and decremented locally
        /// by ShowTime.
        /// </summary>
        int mCountDownTime;
        bool mStartRotate;
        /// <summary>
        /// Zero-based result slot ids parsed from the HTTP lottery reply, with duplicates removed.
        /// </summary>
        List<int> mResultIds = new List<int>();
        int mAnimationIndex;
        ChouJiangHelper mHelper = new ChouJiangHelper();
        List<Transform> mItemList = new List<Transform>();
        /// <summary>
        /// Pool of log labels reused by CreateLog1; labels are added when a record list is longer
        /// than the pool and hidden when it is shorter.
        /// </summary>
        List<UILabel> mLogItemList = new List<UILabel>();
        Coroutine mAnimationCoroutine;
        Coroutine mCountDownCoroutine;
        Coroutine mReqLogCoroutine;
        Coroutine mTweenEventCoroutine;

        /// <summary>
        /// Remaining free spins, refreshed from server messages only when the wheel is not a
        /// diamond type.
        /// </summary>
        int mHaveTimes = 0;

        /// <summary>
        /// Wheel kind from nLuckWheelType: 3 pays with mDiamond, 2 pays with mDiamondBind, and
        /// other values use the free count in mHaveTimes.
        /// </summary>
        int mType = 0;
        /// <summary>
        /// Price of button 1 and button 2, copied from the first and second server button entries.
        /// </summary>
        int mNeedDiamond = 0;
        int mTenTimesNeedDiamond = 0;

        int rewardTimes = 0;
        
        List<GameObject> mSelectEffectList = new List<GameObject>();

        #region 服务器http协议相关字段

        /// <summary>
        /// Reward item ids and counts of the last notify, kept as parallel lists; duplicates are
        /// kept so that each reward gets its own popup.
        /// </summary>
        List<int> itemId = new List<int>();
        List<int> itemCount = new List<int>();
        /// <summary>
        /// One-based wheel slots hit by the last notify, without duplicates; AniEnd subtracts one
        /// to index itemsFrame.
        /// </summary>
        List<int> indexs = new List<int>();

        /// <summary>
        /// True from DoAni until AniEnd, so clicks during a spin only raise an alert.
        /// </summary>
        bool isStart = false;

        /// <summary>
        /// Help entry id as a string; HelpClick parses it and uses 0 while it is still null before
        /// the first reply.
        /// </summary>
        private string desStr = null;
        #endregion

        #region 服务器http协议相关字段

        /// <summary>
        /// Price and spin count of the first and second buttons, as reported in listButtonInfo.
        /// </summary>
        int nFristNeedMoney = 0;
        int nLastNeedMoney = 0;

        int nFristTimes = 0;
        int nLastNeedtimes = 0;

        System.Collections.Generic.List<RecordInfo> recordList = new System.Collections.Generic.List<RecordInfo>();
        #endregion

        /// <summary>
        /// Full turns added before the final angle, and the tween length in seconds.
        /// </summary>
        int loopTimes= 3;
        float duration = 2.5f;

        /// <summary>
        /// Set by AniEnd so that a second completion cannot repeat the reward popups; DoAni clears
        /// it at each spin.
        /// </summary>
        bool showGetTip;

        /// <summary>
        /// Each subscription added here has a matching RemoveListener in OnDestroy; the two lists
        /// must stay in step, or handlers stay registered after the panel is gone.
        /// </summary>
        public XingYunZhuanPanLogic()
        {
            MsgDispatch.AddListener("XingYunZhuanPanLogic_Awake", Awake);
            MsgDispatch.AddListener("XingYunZhuanPanLogic_Start", Start);
            MsgDispatch.AddListener("XingYunZhuanPanLogic_OnDestroy", OnDestroy);
            MsgDispatch.AddListener("XingYunZhuanPanLogic_ClickButton", ClickButton);
            MsgDispatch.AddListener("XingYunZhuanPanLogic_LabelEvent", LabelEvent);
            MsgDispatch.AddListener("XingYunZhuanPanLogic_Close", Close);
            MsgDispatch.AddListener("XingYunZhuanPanLogic_HelpClick", HelpClick);
            MsgDispatch.AddListener((Int32)EVENT_TYPE.LUA_MSG, CommonLuaMsg);
            MsgDispatch.AddListener((Int32)EVENT_TYPE.GAME_MONEYCHANGE, Process_GameMoneyChange);
        }

        /// <summary>
        /// The parameter must be XingYunZhuanPanData; the cast throws on any other type.
        /// </summary>
        void Awake(object param)
        {
            mData = (XingYunZhuanPanData)param;
        }

        /// <summary>
        /// Sends the wheel-info request tagged with the panel's iconId; the reply arrives later in
        /// CommonLuaMsg as EGA_LUCKWHEEL_ACK.
        /// </summary>
        void Start(object param)
        {
            if(null == mData)
            {
                return;
            }
            Global.mInterClient.LuaMsg("GameActivity", (int)EGAMEACTIVITY.EGA_LUCKWHEEL_REQ, mData.iconId.ToString());
            
        }

        void OnDestroy(object param)
        {
            MsgDispatch.RemoveListener("XingYunZhuanPanLogic_Awake", Awake);
            MsgDispatch.RemoveListener("XingYunZhuanPanLogic_Start", Start);
            MsgDispatch.RemoveListener("XingYunZhuanPanLogic_OnDestroy", OnDestroy);
            MsgDispatch.RemoveListener("XingYunZhuanPanLogic_ClickButton", ClickButton);
            MsgDispatch.RemoveListener("XingYunZhuanPanLogic_LabelEvent", LabelEvent);
            MsgDispatch.RemoveListener("XingYunZhuanPanLogic_Close", Close);
            MsgDispatch.RemoveListener("XingYunZhuanPanLogic_HelpClick", HelpClick);
            MsgDispatch.RemoveListener((Int32)EVENT_TYPE.LUA_MSG, CommonLuaMsg);
            MsgDispatch.RemoveListener((Int32)EVENT_TYPE.GAME_MONEYCHANGE, Process_GameMoneyChange);
        }


        /// <summary>
        /// A null or non-numeric desStr is parsed as 0, so the help is still requested before the
        /// wheel info arrives.
        /// </summary>
        void HelpClick(object obj)
        {
            MsgDispatch.SendMsg("PubHelp_ShowHelp", AFUtil.ParseInt(desStr, 0));
        }

        /// <summary>
        /// Only waits five real-time seconds and yields nothing else.
        /// </summary>
        IEnumerator PostLog()
        {
            yield return new WaitForSecondsRealtime(5);
        }

        /// <summary>
        /// The parameter is the button index as a string: "1" selects the first price and "2" the
        /// second. Any other value leaves needMoney at 0, so the balance check passes.
        /// </summary>
        void ClickButton(object param)
        {
            if (!isStart)
            {
                if (null == mData)
                {
                    return;
                }

                string str = (string)param;
                int times = AFUtil.ParseInt(str, 0);
                //钻石转盘
                if(3 == mType || 2 == mType)
                {
                    int needMoney = 0;
                    switch (times)
                    {
                        case 1:
                            needMoney = mNeedDiamond;
                            break;
                        case 2:
                            needMoney = mTenTimesNeedDiamond;
                            break;
                    }

                    if((mType == 3 && Global.mInterClient.mMainCharacter.mDiamond >= needMoney)
                        || (mType == 2 && Global.mInterClient.mMainCharacter.mDiamondBind >= needMoney))
                    {
                        // When tips are enabled, the request is sent only from the dialog's
                        // confirm callback. Its checkbox goes through SetShowTipsFlag, so ticking
                        // it skips this dialog on later clicks.
                        if (UIMsgReceive.instance.mIfShowZhuanPanTips)
                        {
                            var data = new TipParam();
                            data.Width = 590;
                            data.Height = 370;
                            if (3 == mType)
                            {
                                data.Text = Global.GetTip("TIP_CJZP_BUYTIP",needMoney);
                            }
                            else
                            {
                                data.Text = Global.GetTip("TIP_XYZP_BUY_1", needMoney);
                            }
                            data.LButtonFont = Global.GetTip("C_cancel2");
                            data.RButtonFont = Global.GetTip("Sure_tip2");
                            data.GouFont = Global.GetTip("TIP_CJZP_TIP_4");
                            // The lambda captures times and reads mData when it runs, so it uses
                            // the panel data current at confirm time.
                            data.RCallBack = () =>
                            {
                                var pack = new C_S_ClickLuckWheel();
                                pack.nButtonIndex = times;
                                pack.nIconId = mData.iconId;
                                Global.SendLuaMsg("GameActivity", 401, pack);
                            };
                            data.GCallBack = this.SetShowTipsFlag;
                            MsgDispatch.SendMsg((Int32)EVENT_TYPE.SHOW_TIP, data);
                        }
                        else
                        {
                            #region 直接发包
                            var pack = new C_S_ClickLuckWheel();
                            pack.nButtonIndex = times;
                            pack.nIconId = mData.iconId;
                            Global.SendLuaMsg("GameActivity", 401, pack);
                            #endregion
                        }
                        
                        // Returning here keeps the not-enough-diamonds dialog below from also
                        // opening after a request.
                        return;
                    }

                    // Reached only when the balance is below the price; the confirm button leads
                    // to GotoCharge.
                    var data2 = new TipParam();
                    data2.Width = 468;
                    data2.Height = 330;
                    data2.Title = Global.GetTip("A_U_G_P_L_10119");
                    data2.isOneButton = false;
                    data2.LButtonFont = Global.GetTip("C_cancel2");
                    data2.RButtonFont = Global.GetTip("Sure_tip2");
                    if (3 == mType)
                    {
                        data2.Text = Global.GetTip("TIP_CJZP_TIP_1");
                        data2.RCallBack = GotoCharge;
                    }
                    else
                    {
                        data2.Text = Global.GetTip("TIP_XYZP_BUY_2");
                        data2.RCallBack = GotoCharge;
                    }
                    MsgDispatch.SendMsg((Int32)EVENT_TYPE.SHOW_TIP, data2);
                    return;
                }

                //免费转盘
                if (mHaveTimes >= 1)
                {
                    GameActivity.C_S_ClickLuckWheel pack = new GameActivity.C_S_ClickLuckWheel();
                    pack.nButtonIndex = times;
                    pack.nIconId = mData.iconId;
                    Global.SendLuaMsg("GameActivity", 401, pack);
                    return;
                }

                // With no free uses left, only type 1 gets the dialog text and the recharge
                // callback. Other types get a dialog with just the title and buttons.
                var data1 = new TipParam();
                data1.Width = 468;
                data1.Height = 330;
                data1.Title = Global.GetTip("A_U_G_P_L_10119");
                data1.isOneButton = false;
                data1.LButtonFont = Global.GetTip("C_cancel2");
                data1.RButtonFont = Global.GetTip("Sure_tip2");
                if (1 == mType)
                {
                    data1.RCallBack = GotoCharge;
                    data1.Text = Global.GetTip("TIP_XYZP_BUY_3");
                }
                MsgDispatch.SendMsg((Int32)EVENT_TYPE.SHOW_TIP, data1);
            }
            else
            {
                Global.Alert(Global.GetTip("TIP_CJZP_TIP_2"));
            }
        }


        /// <summary>
        /// Closes the panel first, then opens the charge panel with argument 2 only for types 1, 2
        /// and 3. Any other type just closes.
        /// </summary>
        void GotoCharge()
        {
            Close(null); 
            if (1 == mType || 3 == mType || 2 == mType)
            {               
                SystemOpenUtil.OpenPanel((int)FunctionID.FUNC_CHARGE_PANEL , 2);
            }
        }
        
        /// <summary>
        /// Closes this panel before opening the shop panel.
        /// </summary>
        void GotoShop()
        {
            Close(null);
            SystemOpenUtil.OpenPanel((int)FunctionID.FUNC_SHOP_PANEL);
        }

        /// <summary>
        /// Handles an HTTP JSON reply. Code 0 shows the description. Code 1 renders each "jpdef"
        /// entry into the parent at the same position in mItemParentList. Any parse error, missing
        /// key or index overflow lands in the catch, which hides the mask. The network loading icon
        /// is hidden on every path.
        /// </summary>
        void PostLotteryDataComplete(object retValue, object param)
        {
            if (retValue != null)
            {
                string text = retValue as string;
                if (!string.IsNullOrEmpty(text))
                {
                    try
                    {
                        JsonData json = JsonMapper.ToObject(text);
                        int code = AFUtil.ParseInt(json["code"].ToString());
                        switch (code)
                        {
                            case 0:
                                Global.Alert(json["description"].ToString());
                                break;
                            case 1:
                                JsonData data = json["jpdef"];
                                int jpCount = data.Count;
                                for (int i = 0; i < jpCount; ++i)
                                {
                                    // Entry i goes to mItemParentList[i], so the reply must not
                                    // list more entries than there are parents.
                                    InterMsg.InterItemDef item = InterClient.mItemDesp2[AFUtil.ParseInt(data[i]["itemid"].ToString())];
                                    UtilItemParam param2 = new UtilItemParam();
                                    param2.mParent = mData.mItemParentList[i];
                                    param2.mTypeID = item._DB._item_id;
                                    param2.mZipNum = AFUtil.ParseInt(data[i]["itemnum"].ToString());
                                    param2.mLocalScale = Vector3.one;
                                    param2.ShowTag = false;
                                    MsgDispatch.SendMsg((Int32)EVENT_TYPE.UPDATE_PUB_ITEM, param2);
                                }
                                // Rebuilds mItemList from the first child of each parent; this
                                // expects the items rendered above to be those children, and the
                                // move effect then starts on the first one.
                                mItemList.Clear();
                                foreach (var tf in mData.mItemParentList)
                                {
                                    mItemList.Add(tf.GetChild(0));
                                }
                                mData.mMoveEffect.transform.position = mItemList[0].position;
                                GameObjectExpand.AFShow(mData.mMoveEffect);

                                break;
                        }

                    }
                    catch
                    {
                        GameObjectExpand.AFHide(mData.mMask);
                    }
                }
                else
                {
                    LoggerHelper.Error("!!! www PostLotteryResult parse text null or empty: " + param);
                    GameObjectExpand.AFHide(mData.mMask);
                }
             }
            else
            {
                LoggerHelper.Error("!!! www error PostLotteryResult url: " + param);
                GameObjectExpand.AFHide(mData.mMask);
            }
            GameObjectExpand.AFHide(UIMsgReceive.instance.mNetLoadingIcon);
        }

        /// <summary>
        /// Starts an HTTP lottery draw. It resets the spin state, shows the mask, destroys old
        /// selection effects and posts a signed form. The reply goes to PostLotteryComplete, with
        /// the URL passed back as the parameter for error logs.
        /// </summary>
        void PostLotteryResult(int times)
        {
            mResultIds.Clear();
            mTotalTime = 0;
            mSpeed = 0.3f;
            GameObjectExpand.AFShow(mData.mMask);
            mTotalTime = 0;
            for (int i = 0; i < mSelectEffectList.Count; ++i)
            {
                GameObject.Destroy(mSelectEffectList[i]);
            }
            mSelectEffectList.Clear();
            string Account = DisplayMap.mLoginName;
            string RoleID = Global.mInterClient.mMainCharacter.roleID.ToString();
            string RoleName = Global.mInterClient.mMainCharacter.mName;
            string ServerID = DisplayMap.mServerId;
            string TimeStamp = mHelper.GetTimeStamp(true);
            string MultiTag = "0";
            // multi is "1" for any count above one, so 2 and 10 are sent the same way.
            if (times > 1)
            {
                MultiTag = "1";
            }
            // The signature is an MD5 over the fields in this exact order plus a fixed suffix;
            // reordering the parts or changing the form values changes the hash.
            string sign = mHelper.GetMD5(Account + RoleID + RoleName + ServerID + MultiTag + TimeStamp + "SIGN_SALT_PLACEHOLDER");
            WWWForm form = new WWWForm();
            form.AddField("account", Account);
            form.AddField("roleid", RoleID);
            form.AddField("chrname", RoleName);
            form.AddField("serverid", ServerID);
            form.AddField("tstamp", TimeStamp);
            form.AddField("sign", sign);
            form.AddField("multi", MultiTag);
            string url = config.GetHttpsUrlTitle() + NetworkHelper.GetBestIP() + "/client/choujiang/cj";
            LoadInfo info = new LoadInfo(url, WWWEnum.POST_WWW);
            info.Callback = this.PostLotteryComplete;
            info.Form = form;
            info.DownloadNow = true;
            info.Param = url;
            Loader.Instance.Load(info);
        }

        /// <summary>
        /// The checkbox value is inverted: selected means stop showing the confirm dialog.
        /// </summary>
        private void SetShowTipsFlag(bool select)
        {
            UIMsgReceive.instance.mIfShowZhuanPanTips = !select;
        }

        /// <summary>
        /// Code 0 or 1 shows the server message and hides the mask. Code 2 carries the result ids.
        /// Every failure path hides the mask, but code 2 leaves it shown.
        /// </summary>
        void PostLotteryComplete(object retValue, object param)
        {
            if (retValue != null)
            {
                string text = retValue as string;
                if (!string.IsNullOrEmpty(text))
                {
                    try
                    {
                        JsonData data = JsonMapper.ToObject(text);
                        int code = AFUtil.ParseInt(data["code"].ToString());
                        string msg = data["description"].ToString();
                        switch (code)
                        {
                            case 0:
                            case 1:
                                Global.Alert(msg);
                                GameObjectExpand.AFHide(mData.mMask);
                                break;
                            case 2:
                                // Ids arrive one-based and separated by '|'. For example, "3|3|7"
                                // becomes [2, 6], because the repeated 3 is kept once.
                                string[] arr = data["id"].ToString().Split('|');
                                for (int i = 0, length = arr.Length; i < length; ++i)
                                {
                                    int id = AFUtil.ParseInt(arr[i]) - 1;
                                    if (!mResultIds.Contains(id))
                                    {
                                        mResultIds.Add(id);
                                    }
                                }
                                // Marks that a rotation should begin, and stops any running
                                // animation coroutine so two do not run at once.
                                mStartRotate = true;
                                if (null != mAnimationCoroutine)
                                {
                                    mData.StopCoroutine(mAnimationCoroutine);
                                }
                                break;
                        }
                    }
                    catch
                    {
                        GameObjectExpand.AFHide(mData.mMask);
                    }
                }
                else
                {
                    LoggerHelper.Error("!!! www PostLotteryResult parse text null or empty: " + param);
                    GameObjectExpand.AFHide(mData.mMask);
                }
            }
            else
            {
                LoggerHelper.Error("!!! www error PostLotteryResult url: " + param);
                GameObjectExpand.AFHide(mData.mMask);
            }
        }



        /// <summary>
        /// Decodes server messages delivered as a dictionary with windowid, talkid and msg entries.
        /// Only window 0x3d is handled, and talkid chooses between the wheel info, the use-count
        /// update and the spin result.
        /// </summary>
        void CommonLuaMsg(object param)
        {
            if (null == mData)
            {
                return;
            }

            var dic = (System.Collections.Generic.Dictionary<System.Object, System.Object>)param;
            int windowId = (int)dic["windowid"];
            int param2 = (int)dic["talkid"];
            if (windowId == 0x3d)//活动Id：61  
            {
                var iStream = (System.IO.Stream)dic["msg"];
                if (iStream == null)
                    return;
                switch (param2)
                {
                    case (int)EGAMEACTIVITY.EGA_LUCKWHEEL_ACK:
                        LuckWheelInfo info = Global.ProtoDeserialize<LuckWheelInfo>(iStream);

                        // Only the first two button entries are kept; index 0 fills the nFrist
                        // fields and index 1 the nLast fields, and any further entries are
                        // ignored.
                        for (int i = 0; i < info.listButtonInfo.Count; i++)
                        {
                            switch (i)
                            {
                                case 0:
                                    nFristTimes = info.listButtonInfo[i].nTimes;
                                    nFristNeedMoney = info.listButtonInfo[i].nNeedMoney;
                                    break;
                                case 1:
                                    nLastNeedtimes = info.listButtonInfo[i].nTimes;
                                    nLastNeedMoney = info.listButtonInfo[i].nNeedMoney;
                                    break;
                            }
                        }

                        desStr = info.strDes;

                        mType = info.nLuckWheelType;
                        mNeedDiamond = nFristNeedMoney;
                        mTenTimesNeedDiamond = nLastNeedMoney;

                        //钻石转盘
                        if (3 == mType)
                        {
                            mData.mTimesLab.text = Global.GetTip("TIP_CJZP_TIP_8", Global.mInterClient.mMainCharacter.mDiamond);
                            GameObjectExpand.AFShow(mData.mOneDiamondLab.gameObject);
                            mData.mOneDiamondLab.text = mNeedDiamond.ToString();
                            GameObjectExpand.AFShow(mData.mTenDiamondLab.gameObject);
                            mData.mTenDiamondLab.text = mTenTimesNeedDiamond.ToString();
                            mData.leftBtnLab.text = Global.GetTip("X_Y_Z_P_L_11139", nFristTimes.ToString());
                            mData.rightBtnLab.text = Global.GetTip("X_Y_Z_P_L_11139", nLastNeedtimes.ToString());
                            mData.mOneDiamondIcon.spriteName = "19008";
                            mData.mTenDiamondIcon.spriteName = "19008";
                        }
                        else if (2 == mType)
                        {
                            mData.mTimesLab.text = Global.GetTip("TIP_CJZP_TIP_9", Global.mInterClient.mMainCharacter.mDiamondBind);
                            GameObjectExpand.AFShow(mData.mOneDiamondLab.gameObject);
                            mData.mOneDiamondLab.text = mNeedDiamond.ToString();
                            GameObjectExpand.AFShow(mData.mTenDiamondLab.gameObject);
                            mData.mTenDiamondLab.text = mTenTimesNeedDiamond.ToString();
                            mData.leftBtnLab.text = Global.GetTip("X_Y_Z_P_L_11139", nFristTimes.ToString());
                            mData.rightBtnLab.text = Global.GetTip("X_Y_Z_P_L_11139", nLastNeedtimes.ToString());
                            mData.mOneDiamondIcon.spriteName = "19009";
                            mData.mTenDiamondIcon.spriteName = "19009";
                        }
                        else
                        {
                            // Only the free branch reads mNum.nCanUse, so diamond wheels keep
                            // whatever mHaveTimes held before.
                            mHaveTimes = info.mNum.nCanUse;
                            mData.mTimesLab.text = Global.GetTip("TIP_CJZP_TIP_10", mHaveTimes);
                            mData.leftBtnLab.text = Global.GetTip("X_Y_Z_P_L_11139", nFristTimes.ToString());
                            mData.rightBtnLab.text = Global.GetTip("X_Y_Z_P_L_11139", nLastNeedtimes.ToString());
                            GameObjectExpand.AFHide(mData.mOneDiamondLab.gameObject);
                            GameObjectExpand.AFHide(mData.mTenDiamondLab.gameObject);
                        }

                        // Reward i is placed under itemsParent[i], so the panel needs at least as
                        // many parents as the server sends rewards.
                        for (int i = 0; i < info.ListRewardInfo.Count; i++)
                        {
                            CreateReward(info.ListRewardInfo[i].nRewardID, info.ListRewardInfo[i].nRewardCount, i);
                        }

                        CreateLog1(info.ListRecord);
                        mData.mLogItemGrid.Reposition();
                        mCountDownTime = info.nCountDown;
                        // Stops the previous countdown before starting a new one, so a repeated
                        // info reply does not make the timer tick twice per second.
                        if(null != mCountDownCoroutine)
                        {
                            mData.StopCoroutine(mCountDownCoroutine);
                        }
                        mCountDownCoroutine = mData.StartCoroutine(ShowTime());
                        break;
                    case (int)EGAMEACTIVITY.EGA_USELUCKWHEEL_ACK:
                        // For types 3 and 4 the stream is not read and the count label is left
                        // alone.
                        if (3 == mType || 4 == mType)
                        {
                            break;
                        }
                        UseInfo UseInfo = Global.ProtoDeserialize<UseInfo>(iStream);
                        mHaveTimes = UseInfo.nCanUse;
                        mData.mTimesLab.text = Global.GetTip("TIP_CJZP_TIP_10", mHaveTimes);
                        break;
                    case (int)EGAMEACTIVITY.EGA_LUCKWHEEL_NOTIFY:
                        // Clears the previous spin's highlight frames and result lists before the
                        // new rewards are filled in.
                        HideFrame();                       

                        itemId.Clear();
                        itemCount.Clear();
                        indexs.Clear();
                        recordList.Clear();

                        SingleInfo notifyInfo = Global.ProtoDeserialize<SingleInfo>(iStream);
                        int index = 0;
                        if (notifyInfo != null)
                        {
                            if(mType == 1)
                            {
                                mHaveTimes = notifyInfo.mNum.nCanUse;
                                mData.mTimesLab.text = Global.GetTip("TIP_CJZP_TIP_10", mHaveTimes);
                            }
                            // One reward records its slot directly. Several rewards keep every id
                            // and count, store each slot once, and spin to the slot of the last
                            // reward. With slots 2, 5, 2 the hand stops on 2 and frames 2 and 5
                            // light up.
                            if(notifyInfo.ListReward.Count == 1)
                            {
                                itemId.Add(notifyInfo.ListReward[0].nRewardID);
                                itemCount.Add(notifyInfo.ListReward[0].nRewardCount);
                                index = notifyInfo.ListReward[0].nRewardItem;
                                indexs.Add(index);
                            }
                            else
                            {
                                for(int i = 0; i < notifyInfo.ListReward.Count; ++i)
                                {
                                    itemId.Add(notifyInfo.ListReward[i].nRewardID);
                                    itemCount.Add(notifyInfo.ListReward[i].nRewardCount);
                                    if (!indexs.Contains(notifyInfo.ListReward[i].nRewardItem))
                                    {
                                        indexs.Add(notifyInfo.ListReward[i].nRewardItem);
                                    }

                                    if (i == notifyInfo.ListReward.Count - 1)
                                    {
                                        index = notifyInfo.ListReward[notifyInfo.ListReward.Count - 1].nRewardItem;
                                    }
                                }
                            }

                            // The records are copied now but shown only in AniEnd, after the spin
                            // has finished.
                            notifyInfo.ListRecord.ForEach((RecordInfo i) => {
                                recordList.Add(i);
                            });
                            // If ListReward is empty, index stays 0 and the hand turns an extra
                            // 360 degrees.
                            DoAni(index);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Has an empty body and changes nothing.
        /// </summary>
        private void FreshTimes(SingleInfo singleInfo)
        {
        }

        /// <summary>
        /// Fills the pooled labels with one line per record. For example, with five pooled labels
        /// and three records, labels 0 to 2 are filled and 3 and 4 are hidden. The grid is
        /// repositioned at the end so that hidden rows close up.
        /// </summary>
        void CreateLog1(List<RecordInfo> lis)
        {
            int len = lis.Count;
            for(int i = 0; i < len; ++i)
            {
                string roleName = lis[i].strName;
                int itemId = lis[i].nReward;
                string itemName = "";
                // The entry is checked for null, and an item without a definition is shown with
                // the fallback tip text instead of a coloured name.
                InterMsg.InterItemDef item = InterClient.mItemDesp2[itemId];
                if (item != null)
                {
                    itemName = StringHelper.BuildString(ColorFormatHelper.GetHexColorByQuality(item._DB._quality), "【", item._DB._name, "】[-]");
                }
                else
                {
                    itemName = Global.GetTip("X_Y_Z_P_L_11140");
                }
                     
                int count = lis[i].nCount;
                UILabel label = null;
                // New labels are created only past the pool's end, so the list grows to the
                // largest record count seen.
                if (i >= mLogItemList.Count)
                {
                    label = GameObject.Instantiate(mData.mLogPrefab);
                    GameObjectExpand.AFShow(label.gameObject);
                    label.transform.parent = mData.mLogItemGrid.transform;
                    label.transform.localScale = Vector3.one;
                    label.transform.position = Vector3.zero;
                    mLogItemList.Add(label);
                }
                else
                {
                    GameObjectExpand.AFShow(mLogItemList[i].gameObject);
                }
                // The leading spaces indent each line before the formatted tip.
                mLogItemList[i].text = StringHelper.BuildString("       ", Global.GetTip("X_Y_Z_P_L_11141", roleName, itemName, count));
            }

            if(len < mLogItemList.Count)
            {
                int count = mLogItemList.Count;
                for (int i = len; i < count; ++i)
                {
                    GameObjectExpand.AFHide(mLogItemList[i].gameObject);
                }
            }
            mData.mLogItemGrid.Reposition();
        }

        /// <summary>
        /// Adds one new label per call without reusing the pool, with the plain item name and no
        /// quality colour.
        /// </summary>
        void CreateLog(string RoleName, int itemId, int Count)
        {
            InterMsg.InterItemDef item = InterClient.mItemDesp2[itemId];
            string itemName = "";
            if (item != null)
            {
                itemName = item._DB._name;
            }
            UILabel label = GameObject.Instantiate(mData.mLogPrefab);
            label.transform.parent = mData.mLogItemGrid.transform;
            label.transform.localScale = Vector3.one;
            label.text = Global.GetTip("X_Y_Z_P_L_11141", RoleName, itemName, Count);
            GameObjectExpand.AFShow(label.gameObject);
        }

        /// <summary>
        /// Renders one clickable reward item under itemsParent[index], which ties reward order to
        /// slot position.
        /// </summary>
        void CreateReward(int itemId, int num, int index)
        {
            UtilItemParam param = new UtilItemParam();
            param.mTypeID = itemId;
            param.mParent = mData.itemsParent[index];
            param.mZipNum = num;
            param.CanClick = true;
            Global.uiMsgReceive.CreatPubItem(param);
        }

        /// <summary>
        /// Refreshes the balance label when money changes, using the same tips as the info reply;
        /// the free type is not affected.
        /// </summary>
        void Process_GameMoneyChange(System.Object param)
        {
            //钻石转盘
            if (3 == mType)
            {
                mData.mTimesLab.text = Global.GetTip("TIP_CJZP_TIP_8", Global.mInterClient.mMainCharacter.mDiamond);
            }else if (2 == mType)
            {
                mData.mTimesLab.text = Global.GetTip("TIP_CJZP_TIP_9", Global.mInterClient.mMainCharacter.mDiamondBind);
            }
        }

        /// <summary>
        /// Ticks once per real-time second and formats the remaining time with GetTimeStr until it
        /// reaches 0.
        /// </summary>
        IEnumerator StartCountDown()
        {
            while (mCountDownTime > 0)
            {
                yield return new WaitForSecondsRealtime(1);
                mCountDownTime--;
                mData.mActivityTimeLab.text = GetTimeStr(mCountDownTime);
            }
        }

        /// <summary>
        /// Hides the end-of-move effect 1.5 real-time seconds after it starts.
        /// </summary>
        IEnumerator TweenEvent()
        {
            yield return new WaitForSecondsRealtime(1.5f);
            GameObjectExpand.AFHide(mData.mMoveEndEffect.gameObject);
        }

        /// <summary>
        /// The parameter is the clicked label's GameObject. The link under the last UICamera hit
        /// point is resolved and passed to the link parser. Links containing local_treasuredig
        /// close the chat panel first.
        /// </summary>
        public void LabelEvent(System.Object param)
        {
            if (null == mData)
            {
                return;
            }

            GameObject activeObj = (GameObject)param;
            UILabel activeLabel = activeObj.GetComponent<UILabel>();
            string url = activeLabel.GetUrlAtPosition(UICamera.lastHit.point);
            if (!string.IsNullOrEmpty(url))
            {
                if (url.Contains("local_treasuredig"))
                {
                    UIManager.GetInstance().Close("chatpanel");
                }
                XmlDataParse.mInstance.ParseLinkText(url, "", false, 0, false);
            }
        }

        /// <summary>
        /// Closes the panel through UIManager; the stored data is not cleared here.
        /// </summary>
        void Close(object param)
        {
            if(null == mData)
            {
                return;
            }
            UIManager.GetInstance().Close("xingyunzhuanpanpanel");
        }

        /// <summary>
        /// Builds a text such as "1D01H..M" from seconds. The day part appears from 86400 seconds
        /// up, the hour part above 3600 and the minute part above 60, so 60 seconds or less gives
        /// an empty string.
        /// </summary>
        public static string GetTimeStr(int seconds)
        {
            int day = 24 * 60 * 60;
            int hour = 60 * 60;
            string timeStr = "";
            string day_str = "";
            string hour_str = "";
            string min_str = "";

            if (seconds >= day)
            {
                int day1 = seconds / day;
                day_str = day1.ToString();
            }

            if (seconds > hour)
            {
                // Hours are taken after removing whole days and padded to two digits. For 90061
                // seconds: day 1, then (90061 % 86400) / 3600 = 1, giving "01".
                int hour1 = (seconds % day) / hour;
                if (hour1 >= 10)
                {
                    hour_str = hour1.ToString();
                }
                else
                {
                    hour_str = "0" + hour1.ToString();
                }
            }

            if (seconds > 60)
            {
                int min = (seconds % hour) / 60;
                if (min == 59)
                {
                    min_str = "00";
                }
                else if (min >= 9)
                {
                    int min1 = min + 1;
                    min_str = min1.ToString();
                }
                else
                {
                    int min1 = min + 1;
                    min_str = "0" + min1.ToString();
                }
            }

            // Only non-empty parts are appended, in day, hour, minute order, each with its letter
            // suffix.
            if (!string.IsNullOrEmpty(day_str))
            {
                timeStr += day_str + "D";
            }
            if (!string.IsNullOrEmpty(hour_str))
            {
                timeStr += hour_str + "H";
            }
            if (!string.IsNullOrEmpty(min_str))
            {
                timeStr += min_str + "M";
            }

            return timeStr;
        }

        /// <summary>
        /// Each slot spans 45 degrees, so eight slots make a full circle. For index 3 the angle is
        /// |8-3|*45 = 225, and the target z is -(3*360+225) = -1305. FastBeyond360 makes the hand
        /// rotate the whole amount rather than the shortest path.
        /// </summary>
        private void DoAni(int index)
        {
            showGetTip = false;
            isStart = true;
            float angle = Mathf.Abs(8 - index) * 45;
            Vector3 startEulerAngles = new Vector3(0, 0, -(360 * loopTimes + angle));

            // The tween eases out over duration seconds and calls AniEnd when it finishes.
            mData.mHand.transform.DOLocalRotate(startEulerAngles, duration, RotateMode.FastBeyond360).
                SetEase(Ease.OutSine).
                OnComplete(AniEnd);
        }

        /// <summary>
        /// Shows one popup per reward, lights the frame of each hit slot and refreshes the log,
        /// guarded by showGetTip. It then clears isStart so the buttons work again.
        /// </summary>
        private void AniEnd()
        {
            if (!showGetTip)
            {
                for (int i = 0; i < itemId.Count; i++)
                {
                    System.Collections.Generic.Dictionary<string, int> data = new System.Collections.Generic.Dictionary<string, int>();
                    data["typeId"] = itemId[i];
                    data["num"] = itemCount[i];
                    MsgDispatch.SendMsg((Int32)EVENT_TYPE.SHOW_GETTIP, data, false);
                }

                for(int i = 0; i < indexs.Count; i++)
                {
                    // Slots are one-based, so slot 1 lights itemsFrame[0].
                    GameObjectExpand.AFShow(mData.itemsFrame[indexs[i] - 1].gameObject);
                }

                CreateLog1(recordList);
            }
            isStart = false;
            showGetTip = true;
        }

        /// <summary>
        /// Hides every highlight frame so that only the next result's frames are shown.
        /// </summary>
        void HideFrame()
        {
            for (int i = 0; i < mData.itemsFrame.Count; i++)
            {
                GameObjectExpand.AFHide(mData.itemsFrame[i].gameObject);
            }
        }

        IEnumerator ShowTime()
        {
            //计时的机制有问题，经常会漂移。所以计时改到前端计时
            string day_str = "";
            // Counts down mCountDownTime once per second of accumulated frame time and writes
            // days, hours, minutes and seconds into the activity label.
            string hour_str = "";
            string min_str = "";

            // Starting at 1 makes the first update happen on the first frame instead of a second
            // later.
            float time = 1;
            while (true)
            {
                time += Time.deltaTime;
                if (time >= 1)
                {
                    // Subtracting 1 instead of resetting to 0 carries the extra frame time into
                    // the next second.
                    time -= 1;
                    // Splits the total into parts. For 90061: day1 = 1, hour1 = 3661/3600 = 1, min
                    // = 61/60 = 1, s = 61 % 60 = 1.
                    int day1 = mCountDownTime / 86400;
                    int hour1 = (mCountDownTime - day1 * 86400) / 3600;
                    int min = (mCountDownTime - day1 * 86400 - hour1 * 3600) / 60;
                    int s = (mCountDownTime - day1 * 86400 - hour1 * 3600) % 60;

                    // Each part is set only while it is above zero. Once the value drops to zero,
                    // the part is cleared.
                    day_str = day1 > 0 ? day1.ToString() + Global.GetTip("p_10161") : "";
                    hour_str = hour1 > 0 ? hour1.ToString() + Global.GetTip("T_F_H_10534") : "";
                    min_str = min > 0 ? min.ToString() + Global.GetTip("P_S_10284") : "";

                    mData.mActivityTimeLab.text = Global.GetTip("TIP_XYZP_BUY_4", day_str, hour_str, min_str, s);
                    // The label shows the value before this decrement, and the loop ends once the
                    // count drops to 0 or below.
                    mCountDownTime--;
                    if (mCountDownTime <= 0)
                        break;
                }
                // Yielding a plain value waits one frame, so time advances by Time.deltaTime per
                // loop.
                yield return 1;
            }

        }

    }


}
