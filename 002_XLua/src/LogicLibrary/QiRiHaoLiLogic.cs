/*
 * Runs a daily-reward window whose cards show each day's state: not reached (0), claimable (1) or
 * claimed (2). Awake stores the view data and prepares a pooled model holder, and Start asks for
 * the states with message 100. That request is served from the window cache when a cached
 * SevenStateInfo exists, and otherwise goes to the Lua side. Replies arrive on message 219 as
 * protobuf streams for window 50: talk 1 replaces every state and talk 2 updates one day. Cards
 * are built once from seven_days_rewardDB, and selecting a card fills the detail panel and claim
 * button. Button_Click sends message 101 with the selected day.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;
using qrhl;
namespace LogicLibrary
{
    /// <summary>
    /// 七日豪礼
    /// </summary>
    public class QiRiHaoLiLogic : ModelBase
    {
        /// <summary>
        /// View data received in Awake; nearly every method reads it, so it must be set before any
        /// state message is handled.
        /// </summary>
        private QiRiHaoLiData QiRiHaoLi; //卡片管理器，方便查找卡片里的物件
        //窗口id
        private int mWindowid = 50;
        //lua名字
        private string luaName = "qrhl";
        /// <summary>
        /// Pending scroll coroutine from SetPage, stopped before a new one starts so only the
        /// latest scroll request takes effect.
        /// </summary>
        private Coroutine co;
        //里面包含逻辑层，可以遍历改变状态，根据序号找到
        private List<QiRiHaoLiUpItemLogic> mItemLogicList = new List<QiRiHaoLiUpItemLogic>();
        //选中物体
        private QiRiHaoLiUpItemLogic selectTarget;
        //传入参数
        private Dictionary<string, string> openParamDic;

        private UI3DModel m_3DModel;
        //<天数，状态>
        private Dictionary<int, int> idStateDic = new Dictionary<int, int>();
        Coroutine cor;
        private GameObject dieff;
        /// <summary>
        /// Ring effect object; it stays null until the asynchronous load callback in OnItemClick
        /// assigns it.
        /// </summary>
        private GameObject quanEff = null;
        /// <summary>
        /// Loaded day effects keyed by effect name, reused by showing and hiding instead of loading
        /// again.
        /// </summary>
        private Dictionary<string, GameObject> leftEffObjs = new Dictionary<string, GameObject>();
        /// <summary>
        /// Handlers are registered when the logic object is built, not in Awake; OnDestroy removes
        /// the same five registrations.
        /// </summary>
        public QiRiHaoLiLogic()
        {
            MsgDispatch.AddListener("QiRiHaoLi_Awake", Awake);
            MsgDispatch.AddListener("QiRiHaoLi_Start", Start);
            MsgDispatch.AddListener("QiRiHaoLi_OnDestroy", OnDestroy);
            MsgDispatch.AddListener("QiRiHaoLi_Button_Click", Button_Click);//其他按钮类的监听

            MsgDispatch.AddListener(219, CommonLuaMsg);
        }


        /// <summary>
        /// Awake是当一个脚本实例被载入时调用，Unity在游戏开始之前初始化场景时调用Awake函数，按任意顺序执行
        /// </summary>
        ///
        private void Awake(object param)
        {
            // The cast throws if the message carries anything other than QiRiHaoLiData.
            QiRiHaoLi = (QiRiHaoLiData)param;
            // Lets the view hand open parameters back to this logic through LogicInit.
            QiRiHaoLi.LogicInit = new DataCallLogic(LogicInit);
            m_3DModel = UI3DModelMgr.Pool(QiRiHaoLi.modeTran.gameObject);
            m_3DModel.SetRotateStatus(false);
        }

        /// <summary>
        /// 传入逻辑层初始化，传入参数
        /// </summary>
        /// <param name="param"></param>
        private void LogicInit(object param)
        {
            // A null call keeps any earlier parameters; a non-dictionary value becomes null
            // through the as-cast, which TrySelect treats as no target day.
            if (param == null)
            {
                return;
            }
            openParamDic = param as Dictionary<string, string>;
        }

        /// <summary>
        /// Start用于其他对象的初始化
        /// </summary>
        void Start(object param)
        {
            // Message 100 requests the full state of every day.
            SendLuaMsg(100);
        }

        void OnDestroy(object param)
        {
            MsgDispatch.RemoveListener("QiRiHaoLi_Awake", Awake);
            MsgDispatch.RemoveListener("QiRiHaoLi_Start", Start);
            MsgDispatch.RemoveListener("QiRiHaoLi_OnDestroy", OnDestroy);
            MsgDispatch.RemoveListener("QiRiHaoLi_Button_Click", Button_Click);//按钮消息
            MsgDispatch.RemoveListener(219, CommonLuaMsg);
        }

        /// <summary>
        /// 发送lua消息
        /// </summary>
        /// <param name="msgid"></param>
        /// <param name="data"></param>
        private void SendLuaMsg(int msgid, string data = "")
        {
            try
            {
                // Only message 100 may be answered from the cache: a cached SevenStateInfo is
                // applied at once and no request is sent.
                if (msgid == 100)
                {
                    SevenStateInfo cacheInfo = AfWindowCacheMgr.GetInstance().GetCache<SevenStateInfo>(luaName);
                    if (cacheInfo != null)
                    {
                        SetDic(cacheInfo);
                        return;
                    }
                }

                // Every other message, and 100 without a cache entry, goes to the Lua module; for
                // 101 the data is the day number as text.
                Global.mInterClient.LuaMsg(luaName, msgid, data);
            }
            catch
            {

            }
        }
        ///下面的是响应lua Server 的消息然后根据lua返回的参数刷新状态
        void CommonLuaMsg(System.Object param)
        {
            // Unity's object test is false both for null and for a destroyed view, so replies
            // after teardown are dropped.
            if (!QiRiHaoLi)
            {
                return;
            }
            try
            {
                // Missing keys or wrong value types throw here and end in the log call of the
                // catch block.
                Dictionary<object, object> objDic = (Dictionary<object, object>)param;
                int windowID = (int)objDic["windowid"];
                int talkId = (int)objDic["talkid"];
                Stream msgStream = (Stream)objDic["msg"];
                if (windowID != mWindowid)
                {
                    return;
                }

                switch (talkId)
                {
                    case 1:
                        // Full state: SetDic rebuilds the map, the cards and the selection.
                        SevenStateInfo allinfo = Global.ProtoDeserialize<SevenStateInfo>(msgStream);
                        SetDic(allinfo);
                        break;
                    case 2:
                        OneStateInfo onestate = Global.ProtoDeserialize<OneStateInfo>(msgStream);
                        // Single-day update: the map entry changes and the matching card is
                        // refreshed; for example nID 3 refreshes mItemLogicList[2].
                        idStateDic[onestate.nID] = onestate.nState;
                        mItemLogicList[onestate.nID - 1].FreshButton(GetState(onestate.nID));
                        // Chooses the page to scroll to: the lowest claimable day, else the lowest
                        // unreached day. For {1:2, 2:1, 4:1} min is 2, so SetPage(1) runs.
                        int min = int.MaxValue;
                        foreach (KeyValuePair<int, int> kvp in idStateDic)
                        {
                            var id = kvp.Key;
                            if (kvp.Value == 1)
                            {
                                //可领取
                                if (min > id)
                                    min = id;
                            }
                        }
                        if (min == int.MaxValue)
                        {
                            foreach (KeyValuePair<int, int> kvp in idStateDic)
                            {
                                var id = kvp.Key;
                                if (kvp.Value == 0)
                                {
                                    //未达成
                                    if (min > id)
                                        min = id;
                                }
                            }
                        }
                        if (min == int.MaxValue)
                        {
                            // No claimable or unreached day remains, so the fallback is 15 and
                            // SetPage(14) runs.
                            min = 7 * 2 + 1;
                        }
                        SetPage(min - 1);
                        break;
                }
            }
            catch (Exception e)
            {
                LoggerHelper.Error("七日壕礼错误 msg:" + e.Message + "  StackTrace:" + e.StackTrace);
            }
        }

        /// <summary>
        /// Waits a short cached delay, then computes the scrollbar value that brings the card at
        /// showIndex into view. Index 0 or below leaves the scrollbar unchanged.
        /// </summary>
        IEnumerator SetSv(int showIndex)
        {
            yield return WaitForSecondsCache.WaitForSeconds_01;
            if (showIndex > 0)
            {
                QiRiHaoLi.m_ScrollBar.value = Global.GetScrollBarValue(QiRiHaoLi.itemGrid, QiRiHaoLi.m_ScrollView, mItemLogicList[showIndex].data.transform);
            }
        }

        /// <summary>
        /// 得到一个天数的状态
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        public int GetState(int day)
        {
            // An unknown day reports 0, the same as not reached.
            int stateInt = 0;
            if (idStateDic.ContainsKey(day))
            {
                stateInt = idStateDic[day];
            }
            return stateInt;
        }

        private void SetDic(SevenStateInfo allinfo)
        {
            // Dictionary.Add below throws on a duplicate nID, so a message listing one day twice
            // aborts the refresh. Callers are the cache path in SendLuaMsg and talk 1.
            idStateDic.Clear();

            foreach (OneStateInfo oneState in allinfo.vecStateInfo)
            {
                idStateDic.Add(oneState.nID, oneState.nState);
            }

            //更改状态
            TrySelect(allinfo);
            RefreshUpItemYiLingQu();
            QiRiHaoLi.objContent.AFShow();
        }

        /// <summary>
        /// 显示哪一天
        /// </summary>
        /// <param name="allinfo"></param>
        private void TrySelect(SevenStateInfo allinfo)
        {
            // Cards are created lazily on the first state message, so Init already receives real
            // states.
            if (mItemLogicList.Count <= 0)
            {
                CreatObjs();
            }
            //查找是否需要显示的奖励
            if (openParamDic != null && openParamDic.ContainsKey("to_day"))
            {
                //打开指定几天的
                int day = StringExpand.AFToInt(openParamDic["to_day"]);
                // An open parameter such as to_day "3" selects mItemLogicList[2] and skips both
                // automatic selection and scrolling. The parameter persists, so every later full
                // refresh selects that day again.
                int pos = day - 1;
                if (pos < 0 || mItemLogicList.Count <= pos)
                {
                    LoggerHelper.Error("TrySelect----->>to_day:" + day + "   mItemLogicList:" + mItemLogicList.Count);
                    return;
                }
                QiRiHaoLiUpItemLogic target = mItemLogicList[pos];
                OnItemClick(target);
                return;
            }
            int maxday = int.MaxValue;
            //判断可领取状态
            foreach (OneStateInfo oneState in allinfo.vecStateInfo)
            {
                // Days are visited in message order, and OnItemClick runs each time a lower
                // claimable day appears. Claimable days listed as 5 then 2 select day 5 and then
                // day 2, ending on the lowest.
                if (oneState.nState == 1)
                {
                    //可领取
                    if (maxday > oneState.nID)
                    {
                        QiRiHaoLiUpItemLogic item = mItemLogicList[oneState.nID - 1];
                        OnItemClick(item);
                        maxday = oneState.nID;
                    }
                }
            }
            if (maxday == int.MaxValue)
            {
                //未达成
                foreach (OneStateInfo oneState in allinfo.vecStateInfo)
                {
                    // Same rule for unreached days, used only when nothing is claimable.
                    if (oneState.nState == 0)
                    {
                        //未达成
                        if (maxday > oneState.nID)
                        {
                            QiRiHaoLiUpItemLogic item = mItemLogicList[oneState.nID - 1];
                            OnItemClick(item);
                            maxday = oneState.nID;
                        }
                    }
                }
            }
            int ison = 0;
            if (maxday == int.MaxValue)
            {
                //已领取
                foreach (OneStateInfo oneState in allinfo.vecStateInfo)
                {
                    // Reached only when every day is claimed; maxday is still int.MaxValue, so
                    // each state-2 entry is counted.
                    if (oneState.nState == 2)
                    {
                        //已领取
                        if (maxday > oneState.nID)
                        {
                            ison++;
                        }
                    }
                }
                // Only a count of exactly 15 selects the first card and marks maxday 0; any other
                // count leaves maxday at int.MaxValue.
                if (ison == 7 * 2 + 1)
                {
                    OnItemClick(mItemLogicList[0]);
                    maxday = 0;
                }
            }

            if (maxday == 0)
            {
                SetPage(0);
            }
            else
            {
                // When maxday is still int.MaxValue this requests SetPage(int.MaxValue - 1). The
                // block below then calls SetPage(0), which stops that coroutine during its initial
                // delay, before it reaches the card list.
                SetPage(maxday - 1);
            }
            if (maxday == int.MaxValue)
            {
                OnItemClick(mItemLogicList[0]);
                SetPage(0);
            }
        }

        /// <summary>
        /// 刷新已领取
        /// </summary>
        private void RefreshUpItemYiLingQu()
        {

            LoggerHelper.Debug("____________1----------");

            foreach (var item in mItemLogicList)
            {
                int day = item.GetDay();

                // State 2 marks the card claimed, 0 and 1 clear the mark, and any other value
                // leaves it as it was.
                switch (idStateDic[day])
                {
                    case 0:
                        item.SetYiLingQu(false);
                        break;
                    case 1:
                        item.SetYiLingQu(false);
                        break;
                    case 2:
                        item.SetYiLingQu(true);
                        break;
                }
            }
        }



        /// <summary>
        /// 创建卡片
        /// </summary>
        private void CreatObjs()
        {
            try
            {
                // Builds one card per table row in dictionary enumeration order, which therefore
                // decides which card answers to which day index.
                foreach (seven_days_rewardDB oneinfo in JsonDB.seven_days_rewardDBDict.Values)
                {
                    QiRiHaoLiUpItemData upItemData = GameObject.Instantiate(QiRiHaoLi.mUpItemPrefab);
                    QiRiHaoLi.itemGrid.AddChild(upItemData.transform);

                    // The transform is reset after parenting, so the grid's Reposition below
                    // places every card.
                    upItemData.transform.AFReset();

                    QiRiHaoLiUpItemLogic upItemLogic = upItemData.GetLogic<QiRiHaoLiUpItemLogic>();
                    mItemLogicList.Add(upItemLogic);
                    upItemLogic.Init(oneinfo, this, GetState(oneinfo._day));
                }
                QiRiHaoLi.itemGrid.Reposition();
            }
            catch (Exception e)
            {
                // An error stops the loop; cards already added stay in the list and are not
                // repositioned.
                LoggerHelper.Error(e.Message);
            }
        }

        /// <summary>
        /// 点击了某个按钮
        /// </summary>
        /// <param name="target"></param>
        public void OnItemClick(QiRiHaoLiUpItemLogic target)
        {
            selectTarget = target;
            // pos + 1 is the table key for the selected card; a card missing from the list gives
            // pos -1 and key 0.
            int pos = mItemLogicList.IndexOf(target);

            // The ring effect is loaded only while quanEff is null, so once loaded it is shared by
            // all later selections.
            if (quanEff == null)
            {
                UIEffectParam upParam = new UIEffectParam();
                upParam.uiCenterSprite = QiRiHaoLi.quanEffTrans;
                upParam.effectName = "vip_down_effect";
                upParam.parentTf = QiRiHaoLi.quanEffTrans.transform;
                upParam.loadDoneAction = (GameObject all_effect1) =>
                {
                    quanEff = all_effect1;
                };
                UIEffectManager.Instance.LoadUIEffect(upParam, GarteRel.StaticData.SourceLoderType.EFECT);
            }
            seven_days_rewardDB rs = JsonDB.Get_seven_days_rewardDB(pos + 1);

            string[] item = rs._reward.Split('|')[0].Split(';');

            QiRiHaoLi.rewardname.text = target.dic._down_text;

            //大图
            string big = rs._big_icon;
            // _big_icon is split on '|' into name and mode. Mode "1" shows a texture from the
            // common texture path instead of the model. Fewer than two parts throws at temps[1].
            QiRiHaoLi.textureBig.gameObject.AFHide();
            QiRiHaoLi.modeTran.gameObject.AFShow();
            string[] temps = big.Split('|');
            if (temps[1] == "1")
            {
                QiRiHaoLi.textureBig.gameObject.AFShow();
                QiRiHaoLi.modeTran.gameObject.AFHide();
                UITextureParam param = new UITextureParam(QiRiHaoLi.textureBig.gameObject);
                param.texturePath = AssetsManager.data_CommonTexPath + temps[0];
                param.texture = QiRiHaoLi.textureBig;
                param.isMakePixelPerfect = true;
                UITextureManager.Instance.LoadTexture(param);
            }
            else if (temps[1] == "2")
            {
                // Mode "2" needs a third part; otherwise the method returns here, skipping the
                // effect, rewards and button refresh.
                if (temps.Length < 3)
                {
                    return;
                }
                if (m_3DModel != null)
                {
                    string str = temps[0];
                    int nSystemUId = Global.mInterClient.mMainCharacter.mJob;
                    // The model instance comes from the first part, and job and gender come from
                    // the main character.
                    int nInstanceId = AFUtil.ParseInt(str);
                    int gender = Global.mInterClient.mMainCharacter.mGender;
                    int job = Global.mInterClient.mMainCharacter.mJob;
                    PlayerSculptParam param = new PlayerSculptParam();
                    param.centerSprite = QiRiHaoLi.modeTran;
                    param.job = job;
                    param.gender = gender;
                    param.systemUId = 13310;
                    param.instanceID = nInstanceId;
                    m_3DModel.LoadOtherModel(param);
                }



            }


            //特效
            string effName = "";
            // The literal text "null" means the day has no effect, and every loaded effect is
            // hidden.
            if (rs._effect_day != "null")
            {
                effName = rs._effect_day;
                if (leftEffObjs.ContainsKey(effName))
                {
                    leftEffObjs[effName].AFShow();
                }
                else
                {

                    UIEffectParam upParam = new UIEffectParam();
                    upParam.uiCenterSprite = QiRiHaoLi.textureEff;
                    upParam.effectName = effName;
                    upParam.parentTf = QiRiHaoLi.textureEff.transform;
                    // The callback adds the effect under its name when loading finishes, so a
                    // later selection of the same day shows it instead of loading it again.
                    upParam.loadDoneAction = (GameObject all_effect1) =>
                    {
                        leftEffObjs.Add(effName, all_effect1);
                    };
                    UIEffectManager.Instance.LoadUIEffect(upParam, GarteRel.StaticData.SourceLoderType.EFECT);
                }

                // Hides every other loaded effect; one still loading is not in the map yet and is
                // not affected.
                foreach (KeyValuePair<string, GameObject> kvp in leftEffObjs)
                {
                    if (kvp.Key != effName)
                    {
                        kvp.Value.AFHide();
                    }
                }
            }
            else
            {
                foreach (KeyValuePair<string, GameObject> kvp in leftEffObjs)
                {
                    kvp.Value.AFHide();
                }
            }

            //奖励
            NGUITools.DestroyChildren(QiRiHaoLi.rewardGrid.transform);
            // Rewards come from the card's own reward string, while the name and big picture come
            // from the table row at pos + 1.
            CreatItems(target.GetReward());
            // FreshButton reads selectTarget, which must be assigned first, as done at the top of
            // this method.
            FreshButton();
        }

        /// <summary>
        /// Waits one frame, then rebuilds the reward grid in the same way as the end of
        /// OnItemClick.
        /// </summary>
        IEnumerator ClearAndCreate(string reward)
        {
            yield return 1;
            NGUITools.DestroyChildren(QiRiHaoLi.rewardGrid.transform);
            CreatItems(reward);
        }

        private void CreatItems(string reward)
        {
            // Entries use the form "typeId;count[;profession]" separated by '|'. For
            // "1001;5|2002;1;3" the first entry always shows, and the second shows only when the
            // character's job is 3.
            string[] split = reward.Split('|');
            int profession = 0;
            int j = 0;
            for (int i = 0; i < split.Length; i++)
            {
                try
                {
                    string[] split2 = split[i].Split(';');
                    profession = 0;

                    if (split2.Length > 2)
                    {
                        profession = AFUtil.ParseInt(split2[2]);
                    }

                    //判断职业,显示
                    if (profession == 0 || profession == Global.mInterClient.mMainCharacter.mJob)
                    {
                        UtilItemParam param = new UtilItemParam();
                        param.mParent = QiRiHaoLi.rewardGrid.transform;
                        param.mLocalScale = Vector3.one;
                        // j counts only the items shown, so visible items sit at x 0, 110, 220
                        // with no gaps; a malformed entry is skipped by the empty catch.
                        param.mLocalPos = new Vector3(110 * j, 0);
                        param.mTypeID = AFUtil.ParseInt(split2[0]);
                        param.mZipNum = AFUtil.ParseInt(split2[1]);
                        MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param);
                        j++;

                    }
                }
                catch
                {
                }
            }
            QiRiHaoLi.rewardGrid.Reposition();
        }

        /// <summary>
        /// 刷新按钮
        /// </summary>
        private void FreshButton()
        {
            int day = selectTarget.GetDay();
            int status = 0;
            if (idStateDic.ContainsKey(day))
            {
                status = idStateDic[day];
            }
            // Claimable shows an active button. Claimed hides it. Not reached, or no entry, shows
            // it greyed but with the collider still enabled, so it can still be clicked.
            switch (status)
            {
                case 1:
                    QiRiHaoLi.objButtonGet.AFShow();
                    QiRiHaoLi.buttonCollider.enabled = true;
                    Global.SetGrey(QiRiHaoLi.buttonBG, false);
                    QiRiHaoLi.buttonFont.text = Global.GetTip("B_P_Get");
                    break;
                case 2:
                    QiRiHaoLi.objButtonGet.AFHide();
                    break;
                default:
                    QiRiHaoLi.objButtonGet.AFShow();
                    QiRiHaoLi.buttonCollider.enabled = true;
                    Global.SetGrey(QiRiHaoLi.buttonBG, true);
                    QiRiHaoLi.buttonFont.text = Global.GetTip("B_P_Get");
                    break;
            }
        }




        void Button_Click(object param)
        {
            // The sound plays on every click, even when nothing is selected.
            ButtonSound();
            try
            {
                if (selectTarget == null)
                {
                    return;
                }
                // Claim request for the selected day; the resulting single-day change is the talk
                // 2 reply handled in CommonLuaMsg.
                int msg = 101;
                int day = selectTarget.GetDay();
                SendLuaMsg(msg, day.ToString());
            }
            catch (Exception e)
            {
                LoggerHelper.Error(e.Message);
            }

        }
        /// <summary>
        /// 音效
        /// </summary>
        private void ButtonSound()
        {
            Global.OpenCloseSound();
        }

        private void SetPage(int index)
        {
            if (co != null)
            {
                QiRiHaoLi.StopCoroutine(co);
            }
            // The index is reduced by one again, so SetPage(k) scrolls to card k - 1. For day 4,
            // CommonLuaMsg calls SetPage(3), which scrolls to mItemLogicList[2].
            co = QiRiHaoLi.StartCoroutine(SetSv(index - 1));
        }
    }
}
