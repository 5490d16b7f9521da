/*
 * Runs the egg-smashing activity panel. The constructor listens for a named awake message and for
 * message 219, and Awake binds the callback slots on EggBreakPanelData to this object's methods.
 * Start sends request 910, and replies on window 61 fill the count labels, the countdown, the
 * reward grid and each egg's state, which is kept in mStateDic. A click sends request 911 either
 * directly or after a confirm window, and the reply drives the hammer tween and animation, whose
 * two animation events show the crack and then the won item. mIsClickingEgg and mIsLimitClickEgg
 * block further clicks while a request or animation is pending.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CommonSpace;
using GameActivity;
using GameActivity2;
using static GarteRel.StaticData;
using XLua;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// The XLua Hotfix attribute lets Lua code replace this class's methods at runtime.
    /// </summary>
    [Hotfix]
    public class EggBreakPanelLogic
    {
        //数据
        public EggBreakPanelData mData;
        //活页图标配置表
        GameActivity.IconPic iconPic;
        //倒计时协程
        Coroutine mCountTimeCor;
        //帮助文本
        string mHelpDesc;
        //选择的锤子索引
        int mSelectIndex;
        //锤子状态
        Dictionary<int, int> mStateDic;
        //是否正在点击锤子
        private bool mIsClickingEgg;
        //是否限制点击
        private bool mIsLimitClickEgg;
        //限制点击的协程
        Coroutine mLimitClickCor;
        //点击锤子的结果
        GameActivity.S_2_C_SmashGoldEgg_Action_Res mEggAwardRes;
        //选择锤子的tran
        Transform mSelectEggTran;
        //已获得的tip对象
        Dictionary<int, GameObject> mGetTipDic;
        //是否勾选
        bool mIsGouSelect;
        //动态图标入口ID
        private int enterId;

        /// <summary>
        /// Both listeners stay registered until the panel calls OnDestroy. Awake ignores every call
        /// after the first one that sets mData.
        /// </summary>
        public EggBreakPanelLogic()
        {
            mStateDic = new Dictionary<int, int>();
            mGetTipDic = new Dictionary<int, GameObject>();
            // The named message carries the EggBreakPanelData as its parameter.
            MsgDispatch.AddListener("EggBreakPanelLogic_Awake", Awake);
            // Every message 219 goes to CommonLuaMsg, which returns early until Awake has set
            // mData.
            MsgDispatch.AddListener(219, CommonLuaMsg);
        }

        //锤子界面启动
        void Awake(object param)
        {   
            if(mData != null)
                return;
            // The panel invokes the Logic* slots assigned below, so this assignment must come
            // before any of them can fire.
            mData = (EggBreakPanelData)param;
            mData.LogicStart = Start;
            mData.LogicOnDestroy = OnDestroy;
            mData.LogicClickEgg = ClickEgg;
            mData.LogicClose = Close;
            mData.LogicShowHelp = ShowHelp;
            mData.LogicHideHammer = HideHammer;
            mData.LogicAnimEvent_1 = AnimEvent_1;
            mData.LogicAnimEvent_2 = AnimEvent_2;
            // Setting repositionNow on the reward grid in CommonLuaMsg triggers this handler,
            // which resets the scroll view.
            mData.reward_grid.onReposition = delegate()
            {
                mData.reward_sv.ResetPosition();
            };
            // This must run after mData is set, because SetIconPic reads mData.iconId.
            SetIconPic();
        }

        /// <summary>
        /// 设置图标数据
        /// </summary>
        void SetIconPic()
        {
            // The loop does not break, so if several entry IDs contain the icon, the last one
            // enumerated sets iconPic and enterId.
            var iconEnterIdDic = Global.mInterClient.iconEnterIdDic;
            foreach (var keyvalue in iconEnterIdDic)
            {
                if (keyvalue.Value.ContainsKey(mData.iconId))
                {
                    iconPic = keyvalue.Value[mData.iconId];
                    enterId = keyvalue.Key;
                    // A flag of exactly 1 shows the red point, and any other value hides it.
                    ShowRedPoint(iconPic.nPanelAwardFlag == 1);
                }
            }
        }

        /// <summary>
        /// 设置红点
        /// </summary>
        public void ShowRedPoint(bool showRP)
        {
            mData.getRp_go.SetActive(showRP);
        }

        /// <summary>
        /// 更新红点
        /// </summary>
        void OnUpdateRedPoint(S_C_GetActivityFreeAwardsSucc result = null)
        {
            // Replies with talkid 148 reach here for every icon, so a null result or one for a
            // different icon is ignored.
            if(result == null)
                return;
            if(result.nIconId != mData.iconId)
                return;
            mData.getRp_go.SetActive(result.nPanelAwardFlag == 1);
        }

        //启动
        void Start(object param)
        {
            // Unity's legacy Animation component only plays clips marked legacy, so the flag is
            // set before hammerAnim.Play is ever called.
            mData.hammerAnim.clip.legacy = true;
            // Sends 910 with an empty payload. Labels and eggs stay unset until a talkid 21 reply
            // is handled.
            Global.mInterClient.LuaMsg("GameActivity", (ushort)(910), "");
        }

        //关闭
        private void OnDestroy(object param)
        {
            MsgDispatch.RemoveListener("EggBreakPanelLogic_Awake", Awake);
            MsgDispatch.RemoveListener(219, CommonLuaMsg);
        }

        /// <summary>
        /// 点击锤子
        /// </summary>
        void ClickEgg(object param)
        {
            // The parameter is the clicked egg's GameObject.
            if(param == null)
                return;
            if (mIsClickingEgg || mIsLimitClickEgg)
                return;
            // Case 21 renames each egg to the server's nIndex, so this reads the server index
            // rather than the list position.
            mSelectIndex = ((GameObject)param).name.AFToInt(0);
            // State 1 is the smashed state, which case 21 draws with the img_zjd_danzk sprite, so
            // smashed eggs ignore clicks.
            if (mStateDic.ContainsKey(mSelectIndex) && mStateDic[mSelectIndex] == 1)
                return;
            // The default is -1 and DayOfYear runs from 1 to 366, so with no saved value the
            // confirm window is always shown. For example, ticking the box on day 45 stores 45,
            // and any later click on a day-45 date skips the window.
            var nowInt = PlayerPrefs.GetInt("EggBreakDate", -1);
            DateTime now = DateTime.Now;
            if (nowInt == now.DayOfYear)
            {
                // The lock timer is restarted here so only one SetLimitClick coroutine runs at a
                // time.
                mIsLimitClickEgg = true;
                if (mLimitClickCor != null)
                {
                    mData.StopCoroutine(mLimitClickCor);
                    mLimitClickCor = null;
                }
                mLimitClickCor = mData.StartCoroutine(SetLimitClick());
                C_S_SmashGoldEgg_Action req = new C_S_SmashGoldEgg_Action();
                req.nIndex = mSelectIndex;
                Global.SendLuaMsg("GameActivity", (ushort)(911), req);
                return;
            }
            
            // Reset before opening the window so a tick from an earlier window does not carry
            // over.
            mIsGouSelect = false;
            TipParam tip = new TipParam();
            tip.Title = Global.GetTip("A_U_G_P_L_10119");
            tip.Text = Global.GetTip("E_B_P_L_10603", mSelectIndex);
            tip.LButtonFont = Global.GetTip("C_cancel2");
            tip.RButtonFont = Global.GetTip("Sure_tip2");
            tip.GouFont = Global.GetTip("C_no_tip_today");
            // Only the right button sends the request. Cancel leaves all state unchanged.
            tip.RCallBack = ClickSureBtn;
            tip.GCallBack = delegate(bool gou)
            {
                mIsGouSelect = gou;
            };
            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tip, true);
        }

        /// <summary>
        /// 收到消息
        /// </summary>
        void CommonLuaMsg(object param)
        {
            if (mData == null)
            { 
                return;
            }
            // The dictionary must hold windowid, talkid and msg keys, or the indexer throws
            // KeyNotFoundException.
            Dictionary<object, object> winfo = (Dictionary<object, object>)param;
            int windowid = (int)winfo["windowid"];
            int talkid = (int)winfo["talkid"];
            System.IO.Stream msg = (System.IO.Stream)winfo["msg"];
            // Only window 61 is handled. Every other message still runs the pivot and scroll reset
            // at the end.
            if (msg != null && windowid == 61)
            { 
                switch (talkid)
                {
                    //返回砸蛋界面数据
                    case 21:
                        S_2_C_SmashGoldEgg_Base_Data data = Global.ProtoDeserialize<GameActivity.S_2_C_SmashGoldEgg_Base_Data>(msg);
                        string rechargeStr = "";
                        // With a positive single-recharge amount the text includes the sum and the
                        // amount. Otherwise the need label is centred and a fixed tip is used.
                        if(data.nSingleRecharge > 0)
                        {
                            rechargeStr = Global.GetTip("TIP_EGGBREAK_6", data.nRechargeSum, data.nSingleRecharge);
                        }
                        else
                        { 
                            mData.needGetDia_lbl.pivot = UIWidget.Pivot.Center;
                            rechargeStr = Global.GetTip("TIP_EGGBREAK_4");
                        }
                        mData.breakNum_lbl.text = Global.GetTip("TIP_EGGBREAK_5", data.nRemainCount) + rechargeStr;
                        mHelpDesc = data.strDesc;
                        // The old countdown is stopped so two countdowns never write the timer
                        // label together.
                        if (mCountTimeCor != null)
                        {
                            mData.StopCoroutine(mCountTimeCor);
                        }
                        if (data.nRemainTime > 0)
                        {
                            // CountTime decrements once per WaitForSeconds_1 wait and requests 910
                            // again when it reaches zero.
                            mCountTimeCor = mData.StartCoroutine(CountTime(data.nRemainTime));
                        }
                        else
                        {
                            mData.countTime_lbl.text = StringExpand.AFConcat("[F1F0D6]", Global.GetTip("E_B_P_L_10604"));
                        }
                        // Each award gets an item view under reward_grid with getPrefab_go
                        // attached. mGetTipDic records only the first view for each item ID.
                        for (int i = 0; i < data.awards.Count; i++)
                        {
                            ItemNode eggAward = data.awards[i];
                            UtilItemParam param2 = new UtilItemParam();
                            param2.mTypeID = eggAward.nItemID;
                            param2.mZipNum = eggAward.nCount;
                            param2.mParent = mData.reward_grid.transform;
                            Transform tf = Global.AddWidget<Transform>(Global.uiMsgReceive.CreatPubItem(param2).transform, mData.getPrefab_go);
                            if(!mGetTipDic.ContainsKey(eggAward.nItemID))
                            {
                                mGetTipDic.Add(eggAward.nItemID, tf.gameObject);
                            }
                        }
                        // Egg states are rebuilt from scratch on each reply.
                        mStateDic.Clear();
                        for (int j = 0; j < data.eggList.Count; j++)
                        {
                            var egg = data.eggList[j];
                            // Server eggs beyond the panel's eggList count are skipped and get no
                            // mStateDic entry.
                            if (j < mData.eggList.Count)
                            {
                                // ClickEgg and case 22 read this name back to find the egg's
                                // server index.
                                mData.eggList[j].name = egg.nIndex.ToString();
                                if (egg.nState == 1)
                                {
                                    mData.eggList[j].spriteName = "img_zjd_danzk";
                                    if (egg.award != null)
                                    {
                                        mData.eggAwardParentList[j].gameObject.AFShow();
                                        UtilItemParam param2 = new UtilItemParam();
                                        param2.mTypeID = egg.award.nItemID;
                                        param2.mZipNum = egg.award.nCount;
                                        param2.mParent = mData.eggAwardParentList[j].transform;
                                        // An existing item view under the parent is re-filled
                                        // instead of creating a second one.
                                        if (mData.eggAwardParentList[j].transform.childCount > 0)
                                        {
                                            mData.eggAwardParentList[j].GetChild(0).transform.GetComponent<PubItemView>().Create(param2);
                                        }
                                        else
                                        {
                                            Global.uiMsgReceive.CreatPubItem(param2);
                                        }
                                        // Shows the obtained marker on the reward-grid entry for
                                        // the same item.
                                        if(mGetTipDic.ContainsKey(egg.award.nItemID))
                                        {
                                            mGetTipDic[egg.award.nItemID].AFShow();
                                        }
                                    }
                                }
                                else
                                {
                                    mData.eggList[j].spriteName = "img_zjd_dan";
                                }
                                mData.eggList[j].MakePixelPerfect();
                                if(!mStateDic.ContainsKey(egg.nIndex))
                                {
                                    mStateDic.Add(egg.nIndex, egg.nState);
                                }
                                else
                                {
                                    mStateDic[egg.nIndex] = egg.nState;
                                }
                            }
                        }
                        // Both grids lay out again, which fires the onReposition handler set in
                        // Awake.
                        mData.reward_grid.repositionNow = true;
                        mData.hasGet_grid.repositionNow = true;
                        break;
                    //返回点击砸蛋数据
                    case 22:
                        {
                            // Stays true until the end of DelayShowAward, so clicks are blocked
                            // for the whole animation.
                            mIsClickingEgg = true;
                            // The reply has arrived, so the one-second lock is cancelled early.
                            if (mLimitClickCor != null)
                            {
                                mData.StopCoroutine(mLimitClickCor);
                                mLimitClickCor = null;
                            }
                            mIsLimitClickEgg = false;
                            mEggAwardRes = Global.ProtoDeserialize<GameActivity.S_2_C_SmashGoldEgg_Action_Res>(msg);
                            if (mEggAwardRes.nSingleRecharge > 0)
                            {
                                mData.needGetDia_lbl.text = Global.GetTip("TIP_EGGBREAK_2", mEggAwardRes.nSingleRecharge);
                            }
                            else
                            {
                                mData.needGetDia_lbl.pivot = UIWidget.Pivot.Center;
                                mData.needGetDia_lbl.text = Global.GetTip("TIP_EGGBREAK_4");
                            }
                            // The label joins the remaining count with the need text in
                            // parentheses.
                            mData.breakNum_lbl.text = Global.GetTip("TIP_EGGBREAK_1", mEggAwardRes.nRemainCount) + '(' + mData.needGetDia_lbl.text + ')';
                            for (int i = 0; i < mData.eggList.Count; i++)
                            {
                                // The egg is matched by the index stored in its name, not by list
                                // position.
                                if (mData.eggList[i].name.AFToInt(0) == mEggAwardRes.nIndex)
                                {
                                    DoClickEggAnim(mData.eggList[i].transform);
                                    break;
                                }
                            }
                            break;
                        }
                    //返回完成度更新
                    case 148:
                        S_C_GetActivityFreeAwardsSucc icon_dynamic_des = Global.ProtoDeserialize<S_C_GetActivityFreeAwardsSucc>(msg);
                        OnUpdateRedPoint(icon_dynamic_des);
                        break;
                }
            }
            // Runs for every message that passes the mData check, whatever its window or talkid.
            mData.needGetDia_lbl.pivot = UIWidget.Pivot.Left;
            mData.reward_sv.ResetPosition();
        }

        /// <summary>
        /// 执行砸锤子动效
        /// </summary>
        void DoClickEggAnim(Transform tran)
        {
            // AnimEvent_1 and AnimEvent_2 use this saved egg.
            mSelectEggTran = tran;
            // Once the hammer is parented under the egg, the offset 80.6, 144.5 is local to that
            // egg.
            mData.hammer_ta.transform.parent = tran;
            mData.hammer_ta.transform.AFSetXY(80.6f, 144.5f);
            mData.hammer_ta.gameObject.AFShow();
            // The tween is rewound here and played forward again at the end of DelayShowAward.
            mData.hammer_ta.ResetToBeginning();
            mData.hammerAnim.Play();
        }

        /// <summary>
        /// 砸下时事件
        /// </summary>
        void AnimEvent_1(object param)
        {
            // Animation events that fire before any egg has been smashed do nothing.
            if(mSelectEggTran == null)
                return;
            // The crack object is moved under the current egg at local offset 7, 63.
            mData.liewen_go.transform.parent = mSelectEggTran;
            mData.liewen_go.transform.AFSetXY(7f, 63f);
            mData.liewen_go.AFShow();
        }

        /// <summary>
        /// 砸完事件
        /// </summary>
        /// <param name="param"></param>
        void AnimEvent_2(object param)
        {
            if(mSelectEggTran == null)
                return;
            // The coroutine runs on mData and its handle is not kept.
            mData.StartCoroutine(DelayShowAward());
        }

        /// <summary>
        /// 延时显示奖励
        /// </summary>
        IEnumerator DelayShowAward()
        {
            mData.liewen_go.AFHide();
            // Null if no talkid 22 reply has been handled. In that case only the hammer reset and
            // unlock run.
            if (mEggAwardRes != null)
            {
                var sp = mSelectEggTran.GetComponent<UISprite>();
                // Only an egg showing img_zjddi03 gets the effect. Case 21 gives eggs other sprite
                // names.
                if (sp.spriteName.Equals("img_zjddi03")){
                    UIEffectParam param = new UIEffectParam();
                    param.effectName = "eggbreak_effect";
                    param.parentTf = mSelectEggTran;
                    UIEffectManager.Instance.LoadUIEffect(param, SourceLoderType.EFECT);
                }
                sp.spriteName = "img_zjd_danzk";
                
                sp.MakePixelPerfect();
                // Only an index already present from the last case 21 reply is marked smashed. A
                // missing index is not added.
                if(mStateDic.ContainsKey(mEggAwardRes.nIndex))
                {
                    mStateDic[mEggAwardRes.nIndex] = 1;
                }
                // The position in eggList is used to pick the matching entry in
                // eggAwardParentList.
                int index = mData.eggList.IndexOf(mSelectEggTran.GetComponent<UISprite>());
                mData.eggAwardParentList[index].gameObject.AFShow();
                // The award parent is shown before the wait and filled after it.
                yield return WaitForSecondsCache.WaitForSeconds_01;
                UtilItemParam param1 = new UtilItemParam();
                param1.mTypeID = mEggAwardRes.award.nItemID;
                param1.mZipNum = mEggAwardRes.award.nCount;
                param1.mParent = mData.eggAwardParentList[index];
                if (mData.eggAwardParentList[index].childCount > 0)
                {
                    var view = mData.eggAwardParentList[index].GetChild(0).transform.GetComponent<PubItemView>();
                    view.Create(param1);
                }
                else
                {
                    Global.uiMsgReceive.CreatPubItem(param1);
                }
                if(mGetTipDic.ContainsKey(mEggAwardRes.award.nItemID))
                {
                    mGetTipDic[mEggAwardRes.award.nItemID].AFShow();
                }
            }
            // After a further wait the hammer tween plays forward, and only then are clicks
            // unlocked.
            yield return WaitForSecondsCache.WaitForSeconds_03;
            mData.hammer_ta.ResetToBeginning();
            mData.hammer_ta.PlayForward();
            mIsClickingEgg = false;
        }

        /// <summary>
        /// 隐藏锤子
        /// </summary>
        /// <param name="param"></param>
        public void HideHammer(object param)
        {
            // Bound to LogicHideHammer in Awake.
            mData.hammer_ta.gameObject.AFHide();
        }

        /// <summary>
        /// Counts down and redraws the timer label each step. For example, time 3 shows 3, 2 and 1,
        /// then sends 910 again to refresh the panel.
        /// </summary>
        IEnumerator CountTime(int time)
        {
            Global.GetTip("");
            while (time > 0)
            {
                mData.countTime_lbl.text = Global.GetTip("P&S_P&1", TimeFormatHelper.ConvertTime(time, false, false));
                yield return WaitForSecondsCache.WaitForSeconds_1;
                time--;
            }
            // Waits one extra frame after the count reaches zero.
            yield return null;
            Global.mInterClient.LuaMsg("GameActivity", (ushort)(910), "");
        }

        /// <summary>
        /// 关闭
        /// </summary>
        void Close(object param)
        {
            UIManager.GetInstance().Close("eggbreakpanel");
        }

        /// <summary>
        /// 显示帮助
        /// </summary>
        void ShowHelp(object param) 
        {
            // Uses the description from the last case 21 reply, and is null before one arrives.
            Global.ShowHelp(mHelpDesc);
        }

        /// <summary>
        /// 点击确定按钮
        /// </summary>
        void ClickSureBtn()
        {
            // The date is saved only when the box was ticked, so later clicks on that day skip the
            // confirm window.
            if(mIsGouSelect)
            {
                PlayerPrefs.SetInt("EggBreakDate", DateTime.Now.DayOfYear);
            }

            // Follows the same steps as the direct path in ClickEgg: lock clicks, restart the
            // timer, then send 911.
            mIsLimitClickEgg = true;
            if (mLimitClickCor != null)
            {
                mData.StopCoroutine(mLimitClickCor);
                mLimitClickCor = null;
            }
            mLimitClickCor = mData.StartCoroutine(SetLimitClick());
            C_S_SmashGoldEgg_Action req = new C_S_SmashGoldEgg_Action();
            req.nIndex = mSelectIndex;
            Global.SendLuaMsg("GameActivity", (ushort)(911), req);
        }

        /// <summary>
        /// 限制点击
        /// </summary>
        /// <returns></returns>
        IEnumerator SetLimitClick()
        {
            // Unlocks after the wait unless a talkid 22 reply or a new click has stopped this
            // coroutine first.
            yield return WaitForSecondsCache.WaitForSeconds_1;
            mIsLimitClickEgg = false;
        }
    }
}
