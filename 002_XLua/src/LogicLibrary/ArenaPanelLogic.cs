/*
 * Drives the arena screen: it renders the player's rank, remaining challenge count, challenge
 * targets, rank list, battle history and rank rewards, and turns button clicks into "arena"
 * requests. The panel's ArenaPanelData raises named lifecycle messages through MsgDispatch, and
 * the first Awake binds that instance; the other handlers ignore any other sender. Server replies
 * come through channel 219 into CommonLuaMsg, which keeps each reply in a field and calls the
 * matching refresh method. Challenge-target rows are pooled between two queues. The
 * buyIsIntoFighting flag and the static prompt switches decide whether buying attempts leads
 * straight into a fight.
 */
using System.Collections;
using System.Collections.Generic;
using Arena;
using Transform = UnityEngine.Transform;
using Vector3 = UnityEngine.Vector3;
using GameObject = UnityEngine.GameObject;
using Coroutine = UnityEngine.Coroutine;
using WaitForSeconds = UnityEngine.WaitForSeconds;
using AllaNor;
using System;
namespace LogicLibrary
{
    /// <summary>
    /// Keeps no Unity component of its own; the constructor registers every handler with
    /// MsgDispatch, and OnDestroy removes them again.
    /// </summary>
    public class ArenaPanelLogic
    {
        /// <summary>
        /// Bound by the first Awake message. Every lifecycle handler compares its sender to this
        /// instance, so messages from another panel do nothing here.
        /// </summary>
        public ArenaPanelData ArenaPanelDataMono;

        /// <summary>
        /// Power display created in Awake on the panel's power transform.
        /// </summary>
        private PubPowerData mPubPowerData;

        /// <summary>
        /// Holds the last reply deserialized for each talk id, so a view can be redrawn without a
        /// new request. Each is null until its reply arrives, and OnDestroy clears most of them.
        /// </summary>
        private Msg_S_C_Arena_Answer_Main Arena_Answer_Main;
        private Msg_S_C_Arena_Answer_Change_Target Arena_Answer_Change_Target;
        private Msg_S_C_Arena_Answer_Rank Arena_Answer_Rank;
        private Msg_S_C_Arena_Answer_History Arena_Answer_History;
        private Msg_S_C_Arena_Answer_Enter_Count Arena_Answer_Enter_Count;
        private Msg_S_C_Arena_Update_Award_Info Arena_Update_Award_Info;
        private Msg_S_C_Arena_Update_RedPoint_Info Arena_Update_RedPoint_Info;
        /// <summary>
        /// The target list the challenge grid shows on the "my rank" view. Talk 1 and talk 2
        /// replace it; the rank reply (talk 3) does not, so MyRankButtonClick can go back to it.
        /// </summary>
        private List<sArenaPlayerInfo> sArenaPlayerInfoCache;

        #region 二次确认使用
        /// <summary>
        /// Static, so the choice made in the use-all-times prompt is shared by every instance and
        /// lasts as long as the type does.
        /// </summary>
        private static bool showChallengeAllConfirm = true;
        /// <summary>
        /// Public and static. A value of 1 shows the buy-attempts confirm dialog. A value of 0
        /// sends the purchase with no dialog. Both the challenge path and the reset path set it
        /// through GRequestBuyCountConfirm.
        /// </summary>
        public static int callBugCountTip = 1;
        /// <summary>
        /// Minimum character level for the use-all-times prompt. With the Int32.MaxValue default,
        /// no ordinary level qualifies until Awake reads a value from the config.
        /// </summary>
        private int challengeAllLevel = Int32.MaxValue ;
        //标记是否查看战报
        private bool isWarReport;
        //记录挑战目标信息, 用以二次确认弹窗使用
        private sArenaPlayerInfo ItemChallengeParam;
        #endregion

        #region 隐藏和显示优化功能相关
        /// <summary>
        /// 引用挑战目标对象池
        /// </summary>
        private Queue<Transform> cacheTfs;
        /// <summary>
        /// 使用中的挑战目标对象队列
        /// </summary>
        private Queue<Transform> usingTfs;
        #endregion

        #region 刷新倒计时相关字段

        /// <summary>
        /// Set to false while the change-targets cooldown coroutine runs, so clicks during the
        /// countdown send no request.
        /// </summary>
        private bool canChange;

        #endregion

        #region 领取奖励相关字段

        /// <summary>
        /// 是否能领取奖励(服务器领取时判断)
        /// </summary>
        private bool canGetReward;
        /// <summary>
        /// 是否已经生成奖励
        /// </summary>
        private bool isCreateReward;
        /// <summary>
        /// The finger effect on the reward button. It is assigned only when the async load
        /// finishes, and is toggled rather than reloaded after that.
        /// </summary>
        private GameObject curEffect;

        #endregion

        /// <summary>
        /// Both pools must exist before any show or recycle call. canChange starts true so the
        /// first change-targets click goes through.
        /// </summary>
        public ArenaPanelLogic()
        {
            cacheTfs = new Queue<Transform>();
            usingTfs = new Queue<Transform>();
            // The lifecycle message names are matched by strings the panel side sends, and each
            // one carries the ArenaPanelData as its parameter.
            AllaNor.MsgDispatch.AddListener("ArenaPanelLogic_Awake", Awake);
            AllaNor.MsgDispatch.AddListener("ArenaPanelLogic_Start", Start);
            AllaNor.MsgDispatch.AddListener("ArenaPanelLogic_OnEnable", OnEnable);
            AllaNor.MsgDispatch.AddListener("ArenaPanelLogic_OnDestroy", OnDestroy);
            // Channel 219 carries socket messages as a dictionary with windowid, talkid and msg.
            // CommonLuaMsg handles only window 39.
            AllaNor.MsgDispatch.AddListener(219, CommonLuaMsg);
            AllaNor.MsgDispatch.AddListener("ArenaChangeItemLogic_ChallengeClick", ItemChallengeClickHandle);
            canChange = true;
        }

        /// <summary>
        /// Runs once per panel. It binds the panel, creates the power display, requests the main
        /// info (answered as talk 1) and reads the use-all-times level threshold.
        /// </summary>
        private void Awake(object param)
        {
            // The first Awake adopts whatever panel sent it. A second panel's Awake then fails the
            // equality check below and returns.
            if (ArenaPanelDataMono == null)
            {
                ArenaPanelDataMono = (ArenaPanelData)param;
            }
            if (ArenaPanelDataMono != (ArenaPanelData)param) return;

            mPubPowerData = UIMsgReceive.instance.AddPubPower(ArenaPanelDataMono.power_tf, 0);

            // Sent before the config read. The reply arrives asynchronously through CommonLuaMsg,
            // so the order does not matter for the threshold.
            ReqArenaMainInfo();
            // If the config entry is missing or empty, challengeAllLevel keeps its Int32.MaxValue
            // default.
            var global = JsonDB.Get_global_configDB("ARENA_CHALLENGE_ALL_LEVEL");
            if (global != null && !string.IsNullOrEmpty(global._var))
            {
                challengeAllLevel = global._var.AFToInt(0);
            }
        }

        /// <summary>
        /// Wires the button listeners only after Awake has bound the panel. Calling it for another
        /// panel returns early.
        /// </summary>
        private void Start(object param)
        {

            if (ArenaPanelDataMono != (ArenaPanelData)param) return;

            UIEventListener.Get(ArenaPanelDataMono.rank_spr.gameObject).onClick = RankButtonClick;
            UIEventListener.Get(ArenaPanelDataMono.warReport_spr.gameObject).onClick = WarReportButtonClick;
            UIEventListener.Get(ArenaPanelDataMono.exchange_spr.gameObject).onClick = ExchangeButtonClick;
            UIEventListener.Get(ArenaPanelDataMono.reward_spr.gameObject).onClick = GetRewardButtonClick;
            UIEventListener.Get(ArenaPanelDataMono.helpBtn_spr.gameObject).onClick = HelpButtonClick;
            UIEventListener.Get(ArenaPanelDataMono.backMain_spr.gameObject).onClick = MyRankButtonClick;
            UIEventListener.Get(ArenaPanelDataMono.changeOne_spr.gameObject).onClick = ChangeButtonClick;
            // The mask and the close button both route to the same close handler, for the reward
            // panel and for the battle report panel alike.
            UIEventListener.Get(ArenaPanelDataMono.rewardMaskClose_go.gameObject).onClick = RewardPanelBgClick;
            UIEventListener.Get(ArenaPanelDataMono.rewardClose_go.gameObject).onClick = RewardPanelBgClick;
            UIEventListener.Get(ArenaPanelDataMono.warMaskClose_go.gameObject).onClick = WartPanelBgClick;
            UIEventListener.Get(ArenaPanelDataMono.warReportClose_go.gameObject).onClick = WartPanelBgClick;
            UIEventListener.Get(ArenaPanelDataMono.refreshChallengeTimes_go.gameObject).onClick = RefreshChallengeTimesClick;
            AddRewardEventListener();
        }

        private void OnEnable(object param)
        {
            if (ArenaPanelDataMono != (ArenaPanelData)param) return;

        }

        /// <summary>
        /// Undoes every AddListener from the constructor, using the same keys. It then drops the
        /// stored replies and moves all visible target rows back into the cache pool.
        /// </summary>
        private void OnDestroy(object param)
        {
            if (ArenaPanelDataMono != (ArenaPanelData)param) return;

            AllaNor.MsgDispatch.RemoveListener("ArenaPanelLogic_Awake", Awake);
            AllaNor.MsgDispatch.RemoveListener("ArenaPanelLogic_Start", Start);
            AllaNor.MsgDispatch.RemoveListener("ArenaPanelLogic_OnEnable", OnEnable);
            AllaNor.MsgDispatch.RemoveListener("ArenaPanelLogic_OnDestroy", OnDestroy);
            AllaNor.MsgDispatch.RemoveListener(219, CommonLuaMsg);
            AllaNor.MsgDispatch.RemoveListener("ArenaChangeItemLogic_ChallengeClick", ItemChallengeClickHandle);

            Arena_Answer_Main = null;
            Arena_Answer_Change_Target = null;
            Arena_Answer_Rank = null;
            Arena_Answer_History = null;
            Arena_Answer_Enter_Count = null;
            Arena_Update_Award_Info = null;

            // Hides every row that is in use and moves it back to cacheTfs.
            RecycleAll();
        }

        /// <summary>
        /// 通用socket消息派发
        /// </summary>
        /// <param name="param"></param>
        private void CommonLuaMsg(object param)
        {
            // The panel may not be bound yet when a socket message arrives. In that case the
            // message is logged and dropped.
            if (ArenaPanelDataMono == null)
            {
                LoggerHelper.Debug("竞技场==竞技场主界面信息==收到==111");
                return;
            }
            // Casts the dictionary fields directly. A missing key or a type that does not match
            // throws here, before the window filter runs.
            Dictionary<object, object> data = (Dictionary<object, object>)param;
            int windowId = (int)data["windowid"];
            int talkId = (int)data["talkid"];
            System.IO.Stream stream = (System.IO.Stream)data["msg"];

            // Only window 39 belongs to the arena. Every other window's traffic on channel 219 is
            // ignored.
            if (windowId != 39)
            {
                return;
            }

            if (stream == null)
            {
                return;
            }

            // Each talk id deserializes into its own field and then redraws. Ids outside 1 to 7
            // are ignored.
            switch (talkId)
            {
                // The main reply also becomes the target cache. UpdateMainInfoShow then draws
                // rank, attempts, buttons, red points and targets from it.
                case 1:
                    LoggerHelper.Debug("竞技场==竞技场主界面信息==收到");

                    Arena_Answer_Main = Global.ProtoDeserialize<Msg_S_C_Arena_Answer_Main>(stream);
                    sArenaPlayerInfoCache = Arena_Answer_Main.playerList;

                    UpdateMainInfoShow();

                    break;

                // Replaces the target cache, so a later return to the "my rank" view shows the new
                // targets.
                case 2:

                    Arena_Answer_Change_Target = Global.ProtoDeserialize<Msg_S_C_Arena_Answer_Change_Target>(stream);
                    sArenaPlayerInfoCache = Arena_Answer_Change_Target.playerList;
                    UpdateChallengeTargetShow(sArenaPlayerInfoCache);
                    break;

                // The rank reply is stored and not put in the cache. RankButtonClick reuses it on
                // later clicks instead of asking again.
                case 3:

                    Arena_Answer_Rank = Global.ProtoDeserialize<Msg_S_C_Arena_Answer_Rank>(stream);
                    UpdatePanelMainInfoShow();
                    break;

                case 4:

                    Arena_Answer_History = Global.ProtoDeserialize<Msg_S_C_Arena_Answer_History>(stream);
                    LoggerHelper.Debug("战报==数据返回");
                    OpenWarReportPanel();
                    break;

                // The purchase reply updates the used count inside the stored main reply, so the
                // attempt labels and the challenge checks see the new value.
                case 5:
                    LoggerHelper.Debug("竞技==擂台争霸==返回挑战次数");
                    Arena_Answer_Enter_Count = Global.ProtoDeserialize<Msg_S_C_Arena_Answer_Enter_Count>(stream);
                    // Writes into Arena_Answer_Main, so the main reply (talk 1) must have arrived
                    // first.
                    Arena_Answer_Main.nCurCount = Arena_Answer_Enter_Count.nCurCount;
                    // A flag of 0 marks a purchase started from a challenge with no attempts left.
                    // The pending target in ItemChallengeParam is then challenged once. A flag of
                    // 1, from the reset button, only refreshes the labels.
                    if (Arena_Answer_Enter_Count.nFlag == 0)
                    {
                        //表示之前是由于没有挑战次数才出现这个弹窗的, 购买后直接发起挑战
                        SendChallengeMsg();
                    }
                    // Resets to the challenge-path value so the next purchase defaults to flag 0.
                    ArenaPanelDataMono.buyIsIntoFighting = 0;

                    RefreshChallangeTimesShow();
                    break;

                // The reward info opens the reward panel. The item list itself is built only on
                // the first such reply.
                case 6:
                    Arena_Update_Award_Info = Global.ProtoDeserialize<Msg_S_C_Arena_Update_Award_Info>(stream);
                    OpenRewardPanel();
                    break;

                // Stores the red-point state that UpdateRedPointShow reads.
                case 7:
                    Arena_Update_RedPoint_Info = Global.ProtoDeserialize<Msg_S_C_Arena_Update_RedPoint_Info>(stream);
                    UpdateRedPointShow();
                    break;
            }
        }

        #region  -- 网络请求 --

        //读取竞技场信息
        private void ReqArenaMainInfo()
        {
            LoggerHelper.Debug("竞技场==竞技场主界面信息==请求");
            // The request codes 100 to 107 map to the talk ids handled in CommonLuaMsg. For
            // example, 100 is answered as talk 1.
            Global.mInterClient.LuaMsg("arena", 100, "");
        }

        //请求更换挑战对象
        private void ReqChangeChallengeObj()
        {
            Global.mInterClient.LuaMsg("arena", 101, "");
        }

        //请求挑战目标
        private void ReqFight(Msg_C_S_Arena_Notify_Fight param)
        {
            // Goes through SendLuaMsg because it carries a typed message with target, rank and
            // fight count. The parameterless requests use LuaMsg with an empty string instead.
            Global.SendLuaMsg("arena", 102, param);
        }

        //请求查看排行榜
        private void ReqRank()
        {
            Global.mInterClient.LuaMsg("arena", 103, "");
        }

        //请求查看战报
        private void ReqWarReport()
        {
            Global.mInterClient.LuaMsg("arena", 104, "");
        }

        //请求购买入侵次数(网络请求)
        private void ReqBuyEnterCount()
        {
            LoggerHelper.Debug("竞技==购买框==发送购买协议");
            // nFlag tells the reply handler what to do after the purchase: 0 means "then fight the
            // pending target", and 1 means "reset only".
            Msg_C_S_Arena_Answer_Enter_Count param = new Msg_C_S_Arena_Answer_Enter_Count();
            param.nFlag = ArenaPanelDataMono.buyIsIntoFighting;
            Global.SendLuaMsg("arena", 105, param);
        }

        //领取奖励信息
        private void ReqGetRewardInfo()
        {
            Global.mInterClient.LuaMsg("arena", 106, "");
        }

        //请求领取奖励
        private void ReqGetReward()
        {
            Global.mInterClient.LuaMsg("arena", 107, "");
        }

        #endregion

        #region  -- 写在这里的先不要动 --

        //点击挑战的回调--引用的消息派发
        private void ItemChallengeClickHandle(object param)
        {
            // Fired by a target row's challenge button with that row's player info. The info is
            // kept so that later dialog callbacks and the purchase reply can still send the fight.
            if (ArenaPanelDataMono == null)
            {
                return;
            }
            ItemChallengeParam = (sArenaPlayerInfo)param;
            RRequestChallengeConfirm();
        }

        private void RRequestChallengeConfirm()
        {
            // Sets the purchase flag to the challenge path before any dialog opens. A purchase
            // made from here then leads into the fight.
            ArenaPanelDataMono.buyIsIntoFighting = 0;
            //剩余次数为0, 必然弹出购买框, 不需要额外弹框确认
            if (Arena_Answer_Main.nMaxCount <= Arena_Answer_Main.nCurCount)
            {
                LoggerHelper.Debug("竞技==购买框");
                OpenBuyCountTimePanel();
                return;
            }
            // The remaining attempts. For example, with nMaxCount 5 and nCurCount 2, rest is 3.
            int rest = Arena_Answer_Main.nMaxCount - Arena_Answer_Main.nCurCount;
            // The prompt appears only when the static switch is on, the level meets the config
            // threshold, and more than one attempt remains. With rest 1 there is nothing extra to
            // spend, so the fight is sent directly.
            if (showChallengeAllConfirm.Equals(true) && Global.mInterClient.mMainCharacter.mLevel >= challengeAllLevel&& rest>1)
            {
                TipParam param = new TipParam();
                param.Text = Global.GetTip("TIP_ARENA_USE_ALL_TIMES_CONFIRM");
                param.LButtonFont =  Global.GetTip("A_P_L_10545");
                param.RButtonFont = Global.GetTip("A_P_L_10546");
                param.Height = 360;
                // The left button spends every remaining attempt in one request. In the example
                // with rest 3, nFightTimes is 3.
                param.LCallBack = delegate ()
                {
                    SendChallengeMsg(rest);
                };
                // The right button is a normal single challenge.
                param.RCallBack = delegate ()
                {
                    SendChallengeMsg();
                };
                // Receives the dialog's bool. Passing true turns the prompt off for later
                // challenges.
                param.GCallBack = GShowChallengeAllConfirm;
                MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param);
            }
            else
            {
                SendChallengeMsg();
            }
        }

        private void GShowChallengeAllConfirm(bool param)
        {
            // Inverts the dialog value: true hides future prompts, and false keeps them.
            showChallengeAllConfirm = !param;
        }

        private void OpenBuyCountTimePanel()
        {
            // With the static switch at 0, the purchase is sent at once with no dialog.
            if (callBugCountTip == 1)
            {
                TipParam param = new TipParam();
                param.Width = 468;
                param.Height = 330;

                param.Title = Global.GetTip("A_U_G_P_L_10119");
                string text = "";
                // The dictionary is read by key directly. If the lookup returns null, the text
                // stays empty.
                words_configDB words_configDB = JsonDB.words_configDBDict["TIP_ARENA_BUY_TIMES"];
                if (words_configDB != null)
                {
                    text = words_configDB._content;
                }
                // Fills the {0} placeholder in the configured text with 0.
                param.Text = string.Format(text, 0);
                param.LButtonFont = Global.GetTip("C_cancel2");
                param.RButtonFont = Global.GetTip("Sure_tip2");
                param.TextPivot = UIWidget.Pivot.Center;
                param.RCallBack = RRequestBuyCountConfirm;
                param.GCallBack = GRequestBuyCountConfirm;
                MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param);
            }
            else
            {
                RRequestBuyCountConfirm();
            }

        }

        private void RRequestBuyCountConfirm()
        {
            ReqBuyEnterCount();
        }

        private void GRequestBuyCountConfirm(bool param)
        {
            // Maps the dialog's bool onto the static switch: true gives 0 (skip dialog later), and
            // false gives 1. The challenge-path and reset-path dialogs share this switch.
            callBugCountTip = param == true ? 0 : 1;
        }

        #endregion

        #region  -- 主界面按钮跳转相关:写的时候略烦躁 --

        /// <param name="count">乘以挑战一次的实际值</param>
        private void SendChallengeMsg(int count = 1)
        {
            // Builds the fight request from the target kept by ItemChallengeClickHandle. The role
            // id is sent as a decimal string, and count is the number of attempts used, 1 by
            // default.
            Msg_C_S_Arena_Notify_Fight param = new Msg_C_S_Arena_Notify_Fight();
            param.strTargetRoleID = ItemChallengeParam.ullRoleID.ToString();
            param.nTargetRank = ItemChallengeParam.nRank;
            param.nFightTimes = count;
            if (param != null)
            {
                ReqFight(param);
            }
        }

        //关闭界面
        void CloseButtonClick(GameObject obj)
        {
            UIManager.GetInstance().Close("arenanewpanel");
        }

        //排行榜点击
        void RankButtonClick(GameObject obj)
        {

            // Requests the rank list only the first time. Later clicks redraw from the stored
            // reply until OnDestroy clears it.
            if (Arena_Answer_Rank == null)
            {
                ReqRank();
            }
            else
            {
                UpdatePanelMainInfoShow();
            }
        }

        //战报点击
        void WarReportButtonClick(GameObject obj)
        {
            // After this block the flag is false, so the history reply (talk 4) passes the check
            // in OpenWarReportPanel and the list is built. Each click sends a new request.
            isWarReport = true;
            if (isWarReport)
            {
                isWarReport = false;
                ReqWarReport();
            }
        }

        //兑换点击
        void ExchangeButtonClick(GameObject obj)
        {
            ArenaPanelDataMono.PlaySound();
            // Tells the panel side to change mode before the shop panel opens.
            MsgDispatch.SendMsg("ArenaPanel_SettingModeShow", 0);
            LoggerHelper.Debug("擂台争霸===跳转到==随身商店--荣誉");

            // Opens the shop on its honour tab.
            SystemOpenUtil.OpenPanel(1044, SuiShenShopType.RongYu, false, null, 0);
        }

        //领取奖励界面
        void GetRewardButtonClick(GameObject obj)
        {
            ArenaPanelDataMono.PlaySound();
            ReqGetRewardInfo();
        }

        //帮助打开
        void HelpButtonClick(GameObject obj)
        {
            ArenaPanelDataMono.PlaySound();
            MsgDispatch.SendMsg("PubHelp_ShowHelp", 47, true);
        }

        //我的排名
        void MyRankButtonClick(GameObject obj)
        {
            ArenaPanelDataMono.PlaySound();

            UpdateMainInfoShow();
        }

        //选择挑战目标
        void ChangeButtonClick(GameObject obj)
        {
            ArenaPanelDataMono.PlaySound();
            // Ignores clicks during the cooldown. The sound still plays.
            if (canChange.Equals(false))
            {
                return;
            }
            ReqChangeChallengeObj();
            // The cooldown runs on the panel's MonoBehaviour, because this class cannot start
            // coroutines itself.
            ArenaPanelDataMono.StartCoroutine(ChangeDelay());
        }

        private IEnumerator ChangeDelay()
        {
            canChange = false;
            // Counts 5 down to 0 inclusive. That is six ticks of one second, so the button is
            // greyed for about six seconds and shows "5", "4" … "0" with a suffix.
            for (int i = 5; i >= 0; i--)
            {
                SetChangeButtonInfo(i.ToString() + Global.GetTip("P_S_10285"));
                Global.SetGrey(ArenaPanelDataMono.changeOne_spr, ArenaPanelDataMono.changeOneTitle_lbl, true);
                yield return new WaitForSeconds(1);
            }
            // Restores the normal label and colour before allowing clicks again.
            SetChangeButtonInfo(Global.GetTip("A_P_L_10549"));
            Global.SetGrey(ArenaPanelDataMono.changeOne_spr, ArenaPanelDataMono.changeOneTitle_lbl, false);
            canChange = true;
        }

        private void SetChangeButtonInfo(string desc)
        {
            ArenaPanelDataMono.changeOneTitle_lbl.text = desc;
        }

        //领取奖励mask界面
        void RewardPanelBgClick(GameObject obj)
        {
            ClosePanel();
        }

        //战报面板关闭
        void WartPanelBgClick(GameObject obj)
        {
            CloseZbPanel();
        }

        #endregion

        #region  -- 主界面显示相关 --

        //更新对象显示
        private void UpdateMainInfoShow()
        {
            // Before the main reply arrives, the view shows zeros and hides the refresh-attempts
            // button.
            if (Arena_Answer_Main != null)
            {
                ArenaPanelDataMono.myRank_lbl.text = Arena_Answer_Main.nCurRank + "";
                ArenaPanelDataMono.myFightValue_lbl.text = Global.mInterClient.mMainCharacter.mAllce.ToString();
                // Picks one of two tips by whether attempts remain. Both tips are given (max −
                // cur, max). For example, with 5 of 5 used the second tip gets (0, 5).
                if (Arena_Answer_Main.nMaxCount - Arena_Answer_Main.nCurCount > 0)
                {
                    ArenaPanelDataMono.challengeTimes_lbl.text = Global.GetTip("A_P_L_10547", (Arena_Answer_Main.nMaxCount - Arena_Answer_Main.nCurCount), Arena_Answer_Main.nMaxCount);
                }
                else
                {
                    ArenaPanelDataMono.challengeTimes_lbl.text = Global.GetTip("A_P_L_10548", (Arena_Answer_Main.nMaxCount - Arena_Answer_Main.nCurCount), Arena_Answer_Main.nMaxCount);
                }
                // The refresh-attempts button is visible only when no attempts are left.
                ArenaPanelDataMono.refreshChallengeTimes_go.SetActive(Arena_Answer_Main.nMaxCount - Arena_Answer_Main.nCurCount > 0 ? false : true);
            }
            else
            {
                ArenaPanelDataMono.myRank_lbl.text = "0";
                ArenaPanelDataMono.challengeTimes_lbl.text = "0";
                ArenaPanelDataMono.refreshChallengeTimes_go.SetActive(false);
            }
            // The main view shows the action buttons, redraws red points, and rebuilds the grid
            // from the cached target list.
            ShowMainButton();
            UpdateRedPointShow();
            UpdateChallengeTargetShow(sArenaPlayerInfoCache);
        }

        private void RefreshChallangeTimesShow()
        {
            // Same label and button logic as the main view, but it reads Arena_Answer_Main without
            // a null check, so the main reply must have arrived.
            if (Arena_Answer_Main.nMaxCount - Arena_Answer_Main.nCurCount > 0)
            {
                ArenaPanelDataMono.challengeTimes_lbl.text = Global.GetTip("A_P_L_10547", (Arena_Answer_Main.nMaxCount - Arena_Answer_Main.nCurCount), Arena_Answer_Main.nMaxCount);
            }
            else
            {
                ArenaPanelDataMono.challengeTimes_lbl.text = Global.GetTip("A_P_L_10548", (Arena_Answer_Main.nMaxCount - Arena_Answer_Main.nCurCount), Arena_Answer_Main.nMaxCount);
            }
            ArenaPanelDataMono.refreshChallengeTimes_go.SetActive(Arena_Answer_Main.nMaxCount - Arena_Answer_Main.nCurCount > 0 ? false : true);
        }

        private void ShowMainButton()
        {
            // Shows the four buttons that belong to the "my rank" view. ShowMianMenuButtons hides
            // the same four for the rank view.
            ArenaPanelDataMono.warReport_spr.gameObject.AFShow();
            ArenaPanelDataMono.exchange_spr.gameObject.AFShow();
            ArenaPanelDataMono.reward_spr.gameObject.AFShow();
            ArenaPanelDataMono.changeOne_spr.gameObject.AFShow();
        }

        private void UpdatePanelMainInfoShow()
        {
            // The rank view hides the action buttons and fills the same grid with the rank list in
            // place of the targets.
            ShowMianMenuButtons();
            UpdateChallengeTargetShow(Arena_Answer_Rank.rankList);
        }

        private void ShowMianMenuButtons()
        {
            ArenaPanelDataMono.warReport_spr.gameObject.AFHide();
            ArenaPanelDataMono.exchange_spr.gameObject.AFHide();
            ArenaPanelDataMono.reward_spr.gameObject.AFHide();
            ArenaPanelDataMono.changeOne_spr.gameObject.AFHide();
        }

        //刷新界面红点显示
        private void UpdateRedPointShow()
        {
            // Reads the last talk 7 reply directly, so a red-point message must have arrived
            // before the main view is drawn.
            ArenaPanelDataMono.warReportRedPoint_spr.gameObject.SetActive(Arena_Update_RedPoint_Info.bHisPoint);
            if (Arena_Update_RedPoint_Info.bAwardPoint)
            {
                ArenaPanelDataMono.rewardRedPoint_spr.gameObject.AFShow();
            }
            else
            {
                ArenaPanelDataMono.rewardRedPoint_spr.gameObject.AFHide();
            }
        }

        /// <summary>
        /// 刷新挑战目标
        /// </summary>
        /// <param name="listInfo"></param>
        private void UpdateChallengeTargetShow(List<sArenaPlayerInfo> listInfo)
        {
            //防止有乱序,固定排序
            listInfo.Sort(SortList);
            // Sorts the given list in place by nRank ascending, so the cached list or the stored
            // rank list keeps that order. It then returns every row in use to the pool before
            // taking new ones.
            RecycleAll();
            // One pooled row per entry. Each row is parented under the grid and named by its
            // index.
            for (int i = 0, count = listInfo.Count; i < count; i++)
            {
                Transform tf = NewTf();
                tf.parent = ArenaPanelDataMono.Grid.transform;
                tf.localPosition = Vector3.zero;

                ArenaChallengeItemData item = tf.GetComponent<ArenaChallengeItemData>();
                item.ModeIndex = i;
                tf.name = item.ModeIndex.ToString();
                item.UpdateInfo(listInfo[i]);
                // Row red points follow the attempts left. They show only while max − cur is above
                // 0.
                if (Arena_Answer_Main.nMaxCount - Arena_Answer_Main.nCurCount > 0)
                {
                    item.RedPoint.AFShow();
                }
                else
                {
                    item.RedPoint.AFHide();
                }

                // The player's own entry never shows a red point, even when attempts remain.
                if ((long)(listInfo[i].ullRoleID) == Global.mInterClient.mMainCharacter.roleID)
                {
                    item.RedPoint.AFHide();
                }

                // Both branches set the same value, so every row ends at 0.9 scale, after NewTf
                // has reset it to one.
                if (item.ModeIndex == 1)
                {
                    tf.localScale = Vector3.one * 0.9f;
                }
                else
                {
                    tf.localScale = Vector3.one * 0.9f;
                }
            }

            // Asks the NGUI grid to lay the rows out again on its next update, after every row has
            // been added.
            ArenaPanelDataMono.Grid.repositionNow = true;
            // Runs after the grid is filled, because the guide targets the last row under the
            // grid.
            InitGuide();
        }

        int SortList(sArenaPlayerInfo x, sArenaPlayerInfo y)
        {
            // Ascending by rank, so rank 1 comes first in the grid.
            return x.nRank.CompareTo(y.nRank);
        }

        #endregion
        #region  -- 目标刷新优化 相关 --

        Transform NewTf()
        {
            // Takes a hidden row from cacheTfs when one is there, and instantiates the prefab
            // otherwise. In both cases the row is tracked in usingTfs.
            Transform tf = null;
            if (cacheTfs.Count > 0)
            {
                tf = cacheTfs.Dequeue();
            }
            else
            {
                tf = GameObject.Instantiate(ArenaPanelDataMono.ChallengeTargetPrefab);
            }

            usingTfs.Enqueue(tf);
            tf.gameObject.AFShow();
            // Rows reused from the pool keep their old scale, so it is reset here before the
            // caller sets its own.
            tf.localScale = Vector3.one;
            return tf;
        }

        void RecycleAll()
        {
            // Recycle adds to cacheTfs and not to usingTfs, so the queue being looped over is not
            // changed during the foreach.
            foreach (Transform tf in usingTfs)
            {
                Recycle(tf);
                tf.gameObject.AFHide();
            }

            // After the clear, each pooled row sits in cacheTfs only, and the next NewTf calls
            // reuse them.
            usingTfs.Clear();
        }

        void Recycle(Transform tf)
        {
            cacheTfs.Enqueue(tf);
            tf.gameObject.AFHide();
        }

        #endregion
        #region  -- 战报相关 --
        //关闭战报界面
        void CloseZbPanel()
        {
            LoggerHelper.Debug("点击关闭战报界面按钮！");
            // Hides the report panel and destroys its rows. The next open builds the list again
            // from the latest history reply.
            ArenaPanelDataMono.ArenaWarReportFun.gameObject.AFHide();
            NGUITools.DestroyChildren(ArenaPanelDataMono.ArenaWarReportFun.Grid.transform);
        }

        private void OpenWarReportPanel()
        {
            // Builds only while the flag is false. WarReportButtonClick clears it before each
            // request, and it is set again once the list is built.
            if (isWarReport == false)
            {
                ArenaPanelDataMono.ArenaWarReportFun.gameObject.AFShow();
                UIManager.GetInstance().ChangeInternalLayer(ArenaPanelDataMono.ArenaWarReportFun.gameObject, 10, 0);
                // The panel is shown and moved to its layer even when no history is stored. Only
                // the list is skipped.
                if (Arena_Answer_History == null)
                {
                    LoggerHelper.Debug("战报数量==为空");
                    return;
                }
                // Sorts the history in place by nBattleTime ascending, so the earliest battle is
                // listed first.
                Arena_Answer_History.hisList.Sort((x, y) => { return x.nBattleTime.CompareTo(y.nBattleTime); });
                LoggerHelper.Debug("战报数量==" + Arena_Answer_History.hisList.Count);
                for (int i = 0, count = Arena_Answer_History.hisList.Count; i < count; i++)
                {
                    var item = GameObject.Instantiate(ArenaPanelDataMono.ArenaWarReportFun.ItemPrefab);
                    item.transform.GetComponent<ReportNewItemView>().InitShowInfo(Arena_Answer_History.hisList[i], ArenaPanelDataMono.warReport_sv);
                    item.transform.SetParent(ArenaPanelDataMono.ArenaWarReportFun.Grid.transform, false);
                    item.transform.localScale = Vector3.one;
                    item.transform.localPosition = Vector3.zero;
                }
                ArenaPanelDataMono.ArenaWarReportFun.Grid.repositionNow = true;
                ArenaPanelDataMono.warReport_sv.ResetPosition();
                // Marks the list as built, so a repeat of talk 4 without a new click does not add
                // rows.
                isWarReport = true;
            }
        }

        private string GetReportChallengeTime(int t)
        {
            // Splits seconds into units and returns only the largest one. For 90000, hour is 25,
            // so it returns day 1 with the day tip. For 125, hour is 0 and minute is 2. Zero falls
            // through to the last tip.
            int hour = (t) / 3600;
            int minute = ((t) % 3600) / 60;
            int second = t % 60;
            // Whole days, used only when hour reaches 24.
            int day = t / 3600 / 24;
            if (hour > 0)
            {
                if (hour >= 24)
                {
                    return day.ToString() + Global.GetTip("T_F_H_10531");
                }
                else
                {
                    return hour.ToString() + Global.GetTip("T_F_H_10532");
                }
            }
            else if (minute > 0)
            {
                return minute.ToString() + Global.GetTip("T_F_H_10533");
            }
            else if (second > 0)
            {
                return second.ToString() + Global.GetTip("A_P_L_10550");
            }
            return Global.GetTip("A_P_L_10551");
        }

        private string GetReportChallengeDesc(sArenaHisInfo param)
        {
            string result;
            string selfName = Global.mInterClient.mMainCharacter.mName;
            // The opponent is whichever name is not the player's own. If the player won, it is the
            // loser; otherwise it is the winner.
            string targetName = "";
            if (selfName == param.strWinerName) targetName = param.strLoserName;
            else targetName = param.strWinerName;

            //自己挑战
            if (param.strAttackName == selfName)
            {
                // When the player attacked and won, nIsExchangeRank > 0 picks the tip that also
                // shows nLoserRank, the rank taken over. A loss as attacker uses a single tip.
                if (selfName == param.strWinerName)
                {
                    result = param.nIsExchangeRank > 0 ? Global.GetTip("A_P_L_10552", StringHelper.GetShortName(targetName), param.nLoserRank) : Global.GetTip("A_P_L_10553", StringHelper.GetShortName(targetName));
                }
                else
                {
                    result = Global.GetTip("A_P_L_10554", StringHelper.GetShortName(targetName));
                }
            }
            else if (targetName == param.strWinerName)
            {
                // The player was attacked. If the opponent is the winner, the player lost the
                // defence, and the rank tip shows nWinerRank when ranks were swapped. Otherwise
                // the defence held.
                result = param.nIsExchangeRank > 0 ? Global.GetTip("A_P_L_10555", StringHelper.GetShortName(targetName), param.nWinerRank) : Global.GetTip("A_P_L_10556", StringHelper.GetShortName(targetName));
            }
            else
            {
                result = Global.GetTip("A_P_L_10557", StringHelper.GetShortName(targetName));
            }
            return result;
        }
        #endregion

        #region        --领取奖励--

        private void AddRewardEventListener()
        {

        }

        //领取按钮点击的回调
        void GetRewardClick(GameObject obj)
        {
            LoggerHelper.Debug("领奖");
            if (canGetReward)
            {
                ReqGetReward();
            }
        }

        //关闭按钮点击的回调
        void RewardCloseClick(GameObject obj)
        {
            ArenaPanelDataMono.ArenaRewardPanelFun.gameObject.AFHide();
        }

        //生成奖励界面
        private void OpenRewardPanel()
        {
            // Sets canGetReward from nAwardState. A state outside the three checked values leaves
            // the previous canGetReward in place.
            if (Arena_Update_Award_Info == null) return;
            if (Arena_Update_Award_Info.nAwardState == (int)E_Arena_Award_State.Arena_Award_Not_Close_In_Time)
            {
                Global.GetTip("A_P_L_10558");
                canGetReward = false;
            }
            else if (Arena_Update_Award_Info.nAwardState == (int)E_Arena_Award_State.Arena_Award_Unget)
            {
                Global.GetTip("A_P_L_10559");
                //奖励未领取表示可以领取
                canGetReward = true;
            }
            else if (Arena_Update_Award_Info.nAwardState == (int)E_Arena_Award_State.Arena_Award_Got)
            {
                Global.GetTip("A_P_L_10560");
                canGetReward = false;
            }
            if (canGetReward)
            {
                ArenaPanelDataMono.ArenaRewardPanelFun.mEffParent.gameObject.AFShow();
                // Loads the finger effect once, asynchronously. curEffect is set only in the load
                // callback, and later calls toggle the loaded object instead.
                if (curEffect == null)
                {
                    UIEffectParam param = new UIEffectParam();
                    param.effectName = "finger_effect";
                    param.uiCenterSprite = ArenaPanelDataMono.GetRewardEffect_Spr.GetComponent<UISprite>();
                    param.parentTf = ArenaPanelDataMono.ArenaRewardPanelFun.mEffParent;
                    param.loadDoneAction = (GameObject go) =>
                    {
                        curEffect = go;
                    };
                    UIEffectManager.Instance.LoadUIEffect(param, GarteRel.StaticData.SourceLoderType.EFECT);
                }
                else
                {
                    curEffect.AFHideShow();
                }
            }
            else
            {
                ArenaPanelDataMono.ArenaRewardPanelFun.mEffParent.gameObject.AFHide();
            }
            // Shows the panel before building or resetting the list, then moves it to its layer.
            ArenaPanelDataMono.ArenaRewardPanelFun.gameObject.AFShow();
            CreateRewardItems();
            UIManager.GetInstance().ChangeInternalLayer(ArenaPanelDataMono.ArenaRewardPanelFun.gameObject, 10, 0);
        }

        private void CreateRewardItems()
        {
            // The list is built only once per logic instance. Later reward replies only reset the
            // scroll view, and the rows keep the contents of the first reply.
            if (isCreateReward)
            {
                ArenaPanelDataMono.reward_sv.ResetPosition();
                return;
            }
            isCreateReward = true;
            for (int i = 0, count = Arena_Update_Award_Info.awardList.Count; i < count; i++)
            {
                sArenaAwardInfo mInfo = Arena_Update_Award_Info.awardList[i];
                GameObject tfClone = GameObject.Instantiate(ArenaPanelDataMono.ArenaRewardPanelFun.ItemPrefab);
                var item = tfClone.GetComponent<ArenaRewardItemInfo>();
                // A rank text containing "~0" is an open range. The "~0" is replaced by a tip, so
                // "51~0" becomes a prefix, then "51", then that tip. The player's own row gets the
                // title, smaller text and a lower position.
                if (mInfo.strRank.Contains("~0"))
                {
                    item.Rank.gameObject.AFShow();
                    item.RankTitle.gameObject.AFShow();
                    item.Rank1Sprite.gameObject.AFHide();

                    string rankTip1 = Global.GetTip("A_P_L_10561");
                    if (mInfo.bSelf)
                    {
                        rankTip1 = Global.GetTip("Arean_RankAwardTip_2") + Global.GetTip("A_P_L_10561");
                        item.Rank.fontSize = 18;
                        item.Rank.transform.AFSetY(-14f);
                    }
                    else
                    {
                        item.RankTitle.gameObject.AFHide();
                        item.Rank.fontSize = 24;
                        item.Rank.transform.AFSetY(2f);
                    }

                    string rankTip2 = Global.GetTip("A_P_L_10562");
                    item.Rank.text = rankTip1 + mInfo.strRank.Replace("~0", rankTip2);
                }
                else
                {
                    int rank = Int32.MaxValue;
                    // Only whole numbers from the text reach the sprite path. When TryParse fails,
                    // the && stops before the rank check. Parsed values of 3 or below, including 0
                    // or negatives, use GetRank.
                    if (Int32.TryParse(mInfo.strRank, out rank) && rank <= 3)
                    {
                        item.Rank1Sprite.spriteName = GetRank(rank);
                        item.Rank1Sprite.MakePixelPerfect();
                        item.Rank.gameObject.AFHide();
                        item.RankTitle.gameObject.AFHide();
                        item.Rank1Sprite.gameObject.AFShow();
                    }
                    else
                    {
                        item.Rank.gameObject.AFShow();
                        item.Rank1Sprite.gameObject.AFHide();
                        item.Rank.text = Global.GetTip("A_P_L_10563", mInfo.strRank);

                        // The player's own row shows the title and uses the self tip, with a
                        // smaller font and a lower position. Other rows use the larger font with
                        // the title hidden.
                        if (mInfo.bSelf)
                        {
                            item.Rank.fontSize = 18;
                            item.Rank.transform.AFSetY(-14f);
                            item.RankTitle.gameObject.AFShow();
                            item.Rank.text = Global.GetTip("Arean_RankAwardTip_1", mInfo.strRank);
                        }
                        else
                        {
                            item.Rank.fontSize = 24;
                            item.Rank.transform.AFSetY(2f);
                            item.RankTitle.gameObject.AFHide();
                        }
                    }
                }

                // Other rows go into the shared grid. The player's own row goes under MyRewardTf,
                // apart from the list.
                if (mInfo.bSelf == false)
                {
                    tfClone.transform.parent = ArenaPanelDataMono.ArenaRewardPanelFun.Grid.transform;
                }
                else
                {
                    tfClone.transform.parent = ArenaPanelDataMono.ArenaRewardPanelFun.MyRewardTf.transform;
                    tfClone.transform.localPosition = new Vector3(0, 65, 0);
                }
                // Sets the final local position for both kinds of row, after the parent has been
                // chosen.
                tfClone.transform.transform.localPosition = Vector3.zero;
                tfClone.transform.localScale = Vector3.one;

                // Each reward item gets its own slot, which is instantiated and shown.
                // BUILDPUBLICITEM is then sent for the item id and count, filled into that slot.
                for (int j = 0, count2 = mInfo.itemList.Count; j < count2; j++)
                {
                    UtilItemParam param = new UtilItemParam();
                    Transform parentClone = GameObject.Instantiate(item.RewardParentPrefab);
                    parentClone.parent = item.Grid.transform;
                    parentClone.localPosition = Vector3.zero;
                    parentClone.localScale = Vector3.one;

                    parentClone.gameObject.AFShow();

                    param.mParent = parentClone;
                    param.mTypeID = mInfo.itemList[j].nItemID;
                    param.mZipNum = mInfo.itemList[j].nCount;

                    MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param);

                }

                // Adds one empty slot when a row has fewer than three items. With one item, the
                // row ends with two slots.
                if (mInfo.itemList.Count < 3)
                {
                    Transform parentClone = GameObject.Instantiate(item.RewardParentPrefab);
                    parentClone.parent = item.Grid.transform;
                    parentClone.localPosition = Vector3.zero;
                    parentClone.localScale = Vector3.one;

                    parentClone.gameObject.AFShow();
                }

                // Lays out the item slots of each row, then the list grid, and resets the scroll
                // view to the top.
                item.Grid.Reposition();
            }
            ArenaPanelDataMono.ArenaRewardPanelFun.Grid.Reposition();
            ArenaPanelDataMono.reward_sv.ResetPosition();
        }

        /// <summary>
        /// 获取排名UISprite 名称
        /// </summary>
        /// <param name="rank">排名</param>
        /// <returns></returns>
        private string GetRank(int rank)
        {
            // Maps ranks 1 to 3 to their medal sprite names. Any other value gets the third-place
            // sprite.
            switch (rank)
            {
                case 1:
                    return "img_phb_dymicon";
                case 2:
                    return "img_phb_demicon";
                case 3:
                    return "img_phb_dsmicon";
                default:
                    return "img_phb_dsmicon";
            }
        }

        //领取面板mask点击关闭事件
        void ClosePanel()
        {
            ArenaPanelDataMono.ArenaRewardPanelFun.gameObject.AFHide();
        }

        #endregion

        #region 刷新挑战次数  

        public void RefreshChallengeTimesClick(GameObject go)
        {
            ArenaPanelDataMono.PlaySound();

            // Opens the reset-purchase dialog. It shares the confirm callbacks with the
            // challenge-path dialog.
            ResetChallengeTimes();
        }

        private void ResetChallengeTimes()
        {
            //设置成重置购买入侵次数标识
            ArenaPanelDataMono.buyIsIntoFighting = 1;

            // Before this, the purchase flag is set to 1, so the request sent on confirm carries
            // nFlag 1. A reply with that flag refreshes the counts and does not start a fight.
            TipParam param = new TipParam();
            param.Width = 468;
            param.Height = 370;
            param.Title = Global.GetTip("A_U_G_P_L_10119");
            string text = "";
            // Same dialog as the challenge path, with the reset text and a taller height. It is
            // always shown, whatever callBugCountTip holds.
            words_configDB words_configDB = JsonDB.words_configDBDict["TIP_ARENA_BUY_TIMES_Reset"];
            if (words_configDB != null)
            {
                text = words_configDB._content;
            }
            param.Text = string.Format(text, 0);
            param.LButtonFont = Global.GetTip("C_cancel2");
            param.RButtonFont = Global.GetTip("Sure_tip2");
            param.TextPivot = UIWidget.Pivot.Center;
            param.RCallBack = RRequestBuyCountConfirm;
            // Confirming "don't show again" here also sets callBugCountTip, which controls the
            // challenge-path purchase dialog.
            param.GCallBack = GRequestBuyCountConfirm;
            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param);
        }

        #endregion
        public void InitGuide()
        {
            var guideManager = ModelManager.Instance.Get<GuideManagerLogic>();
            // Continues only when the guide manager reports that the last step opened panel 1010.
            // Otherwise the grid refresh leaves the guide alone.
            if (!guideManager.CheckLastStepIsOpenPanel(1010))
            {
                return;
            }

            // Takes the last child under the grid transform as the guide target. If it has no
            // ArenaChallengeItemData, the guide ends with DirectNext.
            var lastItem = ArenaPanelDataMono.Grid.transform.GetChild(ArenaPanelDataMono.Grid.transform.childCount - 1);
            var item = lastItem.gameObject.GetComponent<ArenaChallengeItemData>();
            if (item == null)
            {
                guideManager.EndGuide(GuideBehaviourType.DirectNext);
                return;
            }
            // Registers the row's challenge button under guide button 101003. The callback invokes
            // the button's own onClick, so a guided tap goes through the normal challenge flow.
            guideManager.AddGuideAllBtnDic(101003, item.ChallengeButton.transform, () => {
                UIEventListener.Get(item.ChallengeButton.gameObject).onClick(item.ChallengeButton.gameObject);
                }, false);
            // Moves the guide on once its button is registered.
            guideManager.DoNextGuideStep();
        }
    }
}
