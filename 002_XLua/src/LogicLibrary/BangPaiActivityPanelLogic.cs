/*
 * Client-side logic for guild activities: it sends requests for the guild secret-realm panel and
 * the guild pig-raising activity through Global.SendLuaMsg. It reads the server's replies from
 * streams with Global.ProtoDeserialize. Replies either update cached state or open a UI panel and
 * broadcast the message through MsgDispatch; the cached state covers activity states, the own
 * guild pig's position, the last pig talk data, pig level and quality, and pig meeting records
 * keyed by id. The cache links the two directions: MeetGuildPig must have filled pigMeetDatas
 * before the pig requests that take an id can send, and UpdatePigPos must have stored a position
 * before RaisePigQianWang or GetPigRaiseResult can act. Helpers pick a flying-shoe item, format
 * remaining time, sort attacker lists and wrap config-table lookups.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using InterMsg;
using Misc;
using UnityEngine;
using UnityEngine.Events;
using AllaNor;
using XLua;

namespace LogicLibrary
{
    public class BangPaiActivityPanelLogic : ModelBase
    {
        /// <summary>
        /// SendMsg sends its panel requests under systemName, and SendMsgGuildRaisePig sends every
        /// pig-raising request under systemName_GuildRaisePig. AvatarChange rebroadcasts its
        /// message under the local MsgDispatch key pigAvatarChange.
        /// </summary>
        public const string systemName = "GuildActivity";
        /// <summary>
        /// Prefix that MyDebugLog and MyDebugError put in front of every line they write.
        /// </summary>
        public const string debugLogTitle = "帮派活动主页面==";
        public const string systemName_GuildRaisePig = "GuildRaisePigs";
        public const string pigAvatarChange = "PigAvatarChange";

        /// <summary>
        /// Pig-raising request ids 100 to 110. SendMsgGuildRaisePig switches on them and passes the
        /// same value to Global.SendLuaMsg as the message id, so each constant is both the branch
        /// selector and the id that is sent.
        /// </summary>
        public const int guildRaisePig_MsgId_1 = 100;
        public const int guildRaisePig_MsgId_2 = 101;
        public const int guildRaisePig_MsgId_3 = 102;
        public const int guildRaisePig_MsgId_4 = 103;
        public const int guildRaisePig_MsgId_5 = 104;
        public const int guildRaisePig_MsgId_6 = 105;
        public const int guildRaisePig_MsgId_7 = 106;
        public const int guildRaisePig_MsgId_8 = 107;
        public const int guildRaisePig_MsgId_9 = 108;
        public const int guildRaisePig_MsgId_10 = 109;
        public const int guildRaisePig_MsgId_11 = 110;

        /// <summary>
        /// Set from BackPanelInfo. They hold 0 until that reply arrives, which is outside the 1 and
        /// 2 values listed on the getters.
        /// </summary>
        private int mMiJingState = 0;
        private int mRaiseState = 0;
        /// <summary>
        /// Scratch value rewritten on every read of GetPigRaiseResult; it keeps nothing between
        /// reads.
        /// </summary>
        private bool pigIsRaise = false;
        /// <summary>
        /// Last own-guild pig position from UpdatePigPos; null until the first non-null reply, and
        /// each later reply replaces it.
        /// </summary>
        private RaisePigs.S_C_UpdatePigPos guildPigPosData;
        /// <summary>
        /// Last pig talk reply, replaced on every non-null TalkWithPigPanle reply whichever guild
        /// the pig belongs to.
        /// </summary>
        private RaisePigs.S_C_TalkWithPigPanle talkPigTalkData;
        /// <summary>
        /// Meeting records keyed by the message id cast to uint; MeetGuildPig inserts or
        /// overwrites, and requests 100, 103 and 106 only send when their id argument is a key
        /// here.
        /// </summary>
        public Dictionary < uint, BossMeet.S_C_MeetGuildPig > pigMeetDatas = new Dictionary<uint, BossMeet.S_C_MeetGuildPig>();
        /// <summary>
        /// pigLevel and pigQuality are written by TalkWithPigPanle only for a pig of the player's
        /// own guild, and stay 0 before that.
        /// </summary>
        public int pigLevel = 0;
        public int pigQuality = 0;
        public int pigCopyQuality = 0;

        /// <summary>
        /// 获取帮派秘境状态
        /// </summary>
        /// <value>
        /// 1==已开放
        /// 2==进行中
        /// </value>
        public int GetMiJingState
        {
            get
            {
                return mMiJingState;
            }
        }

        /// <summary>
        /// 获取帮派养猪状态
        /// </summary>
        /// <value>
        /// 1==已开放
        /// 2==进行中
        /// </value>
        public int GetRaiseState
        {
            get
            {
                return mRaiseState;
            }
        }

        /// <summary>
        /// 玩家的帮派是否进行了养猪活动
        /// </summary>
        public bool GetPigRaiseResult
        {
            get {
                // Reset on each read so the result reflects only the current guildPigPosData: true
                // needs both a stored position and a non-empty map id.
                pigIsRaise = false;
                if (guildPigPosData != null)
                {
                    if (!string.IsNullOrEmpty(guildPigPosData.sMapId))
                    {
                        pigIsRaise = true;
                    }
                }
                return pigIsRaise;
            }
        }

        public RaisePigs.S_C_UpdatePigPos GetGuildPigPosData
        {
            get {
                return guildPigPosData;
            }
        }

        public RaisePigs.S_C_TalkWithPigPanle GetTalkPigData
        {
            get {
                return talkPigTalkData;
            }
        }

#region 活动_主页面相关協議
        /// <summary>
        /// 发送SendMsg
        /// </summary>
        /// <param name="msgId">协议Id</param>
        /// <param name="param1">参数1</param>
        /// <param name="param2">参数2</param>
        public void SendMsg(int msgId, object param1 = null, object param2 = null)
        {
            // Ids 100, 200 and 201 each send an empty string payload under systemName. param1 and
            // param2 are not read, and any other id is ignored without sending.
            switch (msgId)
            {
                case 100:  //请求帮派秘境界面
                    Global.SendLuaMsg<string>(systemName, msgId, "");
                    break;
                case 200:  //请求切换帮派秘境副本
                    Global.SendLuaMsg<string>(systemName, msgId, "");
                    break;
                case 201:  //请求切换帮派秘境副本
                    Global.SendLuaMsg<string>(systemName, msgId, "");
                    break;
            }
        }
#endregion

#region 活动_养猪相关協議
        /// <summary>
        /// param[0] is the request id and later elements are per-request arguments, all read
        /// through ToString and TryParse, so a number may arrive boxed or as a string. A parse
        /// failure returns without sending. A missing argument throws IndexOutOfRangeException and
        /// a null element throws NullReferenceException; the catch swallows both, so a bad call
        /// ends silently.
        /// </summary>
        public void SendMsgGuildRaisePig(params object[] param)
        {
            try {
                int flagInt = 0;
                // For example 104 or "104" both parse to 104 and select the feed branch, while
                // "abc" ends the call.
                if (!int.TryParse(param[0].ToString(), out flagInt)) {
                    return;
                }
                switch (flagInt)
                {
                    case guildRaisePig_MsgId_1:
                    {
                        uint uiid = 0;
                        if (!uint.TryParse(param[1].ToString(), out uiid)) {
                            return;
                        }
                        // The id must name a record received through MeetGuildPig; only that
                        // record's guild name is sent, not the id itself.
                        if (!pigMeetDatas.ContainsKey(uiid)) {
                            return;
                        }
                        BossMeet.S_C_MeetGuildPig data = pigMeetDatas[uiid];
                        MyDebugLog("发送协议==请求与猪对话");
                        RaisePigs.C_S_TalkWithPig proto = new RaisePigs.C_S_TalkWithPig();
                        proto.sGuildName = data.sGuildName;
                        Global.SendLuaMsg<RaisePigs.C_S_TalkWithPig>(systemName_GuildRaisePig, flagInt, proto);
                        break;
                    }
                    case guildRaisePig_MsgId_2:
                        MyDebugLog("发送协议==领取召唤猪的道具");
                        Global.SendLuaMsg<string>(systemName_GuildRaisePig, flagInt, "");
                        break;
                    case guildRaisePig_MsgId_3:
                        MyDebugLog("发送协议==快捷传送到帮派猪所在的位置");
                        Global.SendLuaMsg<string>(systemName_GuildRaisePig, flagInt, "");
                        break;
                    case guildRaisePig_MsgId_4:
                    {
                        uint uiid = 0;
                        if (!uint.TryParse(param[1].ToString(), out uiid)) {
                            return;
                        }
                        if (!pigMeetDatas.ContainsKey(uiid)) {
                            return;
                        }
                        BossMeet.S_C_MeetGuildPig data = pigMeetDatas[uiid];
                        MyDebugLog("发送协议==获取成长进度");
                        RaisePigs.C_S_GetPigGrowthProgress proto = new RaisePigs.C_S_GetPigGrowthProgress();
                        proto.sGuildName = data.sGuildName;
                        Global.SendLuaMsg<RaisePigs.C_S_GetPigGrowthProgress>(systemName_GuildRaisePig, flagInt, proto);
                        break;
                    }
                    case guildRaisePig_MsgId_5:
                    {
                        // Feeding reads the item id from param[1] and the count from param[2]; for
                        // example (104, 5001, 3) sends nItemId 5001 and nCount 3.
                        int itemId = 0;
                        int itemCount = 0;
                        if (!int.TryParse(param[1].ToString(), out itemId)) {
                            return;
                        }
                        if (!int.TryParse(param[2].ToString(), out itemCount)) {
                            return;
                        }
                        MyDebugLog("发送协议==喂养");
                        RaisePigs.C_S_FeedPig proto = new RaisePigs.C_S_FeedPig();
                        proto.nItemId = itemId;
                        proto.nCount = itemCount;
                        Global.SendLuaMsg<RaisePigs.C_S_FeedPig>(systemName_GuildRaisePig, flagInt, proto);
                        break;
                    }
                    case guildRaisePig_MsgId_6:
                        MyDebugLog("发送协议==领取奖励");
                        Global.SendLuaMsg<string>(systemName_GuildRaisePig, flagInt, "");
                        break;
                    case guildRaisePig_MsgId_7:
                    {
                        // Unlike requests 100 and 103, this one sends the meeting record's numeric
                        // id as nUIID instead of the guild name.
                        uint uiid = 0;
                        if (!uint.TryParse(param[1].ToString(), out uiid)) {
                            return;
                        }
                        if (!pigMeetDatas.ContainsKey(uiid)) {
                            return;
                        }
                        BossMeet.S_C_MeetGuildPig data = pigMeetDatas[uiid];
                        RaisePigs.C_S_AttackInfo proto = new RaisePigs.C_S_AttackInfo();
                        MyDebugLog("发送协议==查看袭击者信息==" + data.sGuildName + "==" + data.id.ToString());
                        proto.nUIID = data.id;
                        Global.SendLuaMsg<RaisePigs.C_S_AttackInfo>(systemName_GuildRaisePig, flagInt, proto);
                        break;
                    }
                    case guildRaisePig_MsgId_8:
                        MyDebugLog("发送协议==请求喂养界面");
                        Global.SendLuaMsg<string>(systemName_GuildRaisePig, flagInt, "");
                        break;
                    case guildRaisePig_MsgId_9:
                    {
                        // param[1] is the task id; for example (108, "42") sends nTaskID 42.
                        int flagTaskId = 0;
                        if (!int.TryParse(param[1].ToString(), out flagTaskId)) {
                            return;
                        }
                        MyDebugLog("发送协议==领取或提交任务");
                        RaisePigs.C_S_FinishTask proto = new RaisePigs.C_S_FinishTask();
                        proto.nTaskID = flagTaskId;
                        Global.SendLuaMsg<RaisePigs.C_S_FinishTask>(systemName_GuildRaisePig, flagInt, proto);
                        break;
                    }
                    case guildRaisePig_MsgId_10:
                        MyDebugLog("发送协议==开启养猪副本");
                        Global.SendLuaMsg<string>(systemName_GuildRaisePig, flagInt, "");
                        break;
                    case guildRaisePig_MsgId_11:
                        MyDebugLog("发送协议==进入养猪副本");
                        Global.SendLuaMsg<string>(systemName_GuildRaisePig, flagInt, "");
                        break;
                }
            }
            catch {
                // Any exception from arguments or sending ends the call quietly; callers get no
                // signal that nothing was sent.
                return ;
            }
        }
#endregion

#region 活动_主页面相关協議反馈
        /// <summary>
        /// 主界面返回数据
        /// </summary>
        /// <param name="cmd">数据流</param>
        public void BackPanelInfo(Stream cmd)
        {
            // The null check covers a failed deserialize. The states are stored before the
            // broadcast, so listeners of "BpAct_RefreshPanel" that read GetMiJingState or
            // GetRaiseState see the new values.
            GuildActivity.S_C_PanelInfo msg = Global.ProtoDeserialize<GuildActivity.S_C_PanelInfo>(cmd);
            if (msg == null)
            {
                return;
            }

            mMiJingState = msg.nSecretPlaceState;
            mRaiseState = msg.nRaisePigsState;
            MyDebugLog("帮派秘境状态==" + mMiJingState.ToString() + "==养猪状态==" + mRaiseState.ToString());
            MsgDispatch.SendMsg("BpAct_RefreshPanel", msg);
        }

        /// <summary>
        /// 帮派秘境_每日BOSS进度信息【推送】&帮派秘境_开启每日秘境BOSS进度
        /// </summary>
        /// <param name="cmd">数据流</param>
        public void MiJingBossPanelData(Stream cmd)
        {
            // Nothing is cached; the deserialized message is handed unchanged to the opened panel.
            GuildActivity.S_C_GuildSecretPlaceKillBossDisplayer msg = Global.ProtoDeserialize<GuildActivity.S_C_GuildSecretPlaceKillBossDisplayer>(cmd);
            if (msg == null)
            {
                return;
            }
            UIManager.GetInstance().Open("mijingbosspanel", msg, 0, null, null, false, UIManager.UILayerType.Default);
        }

        /// <summary>
        /// 帮派秘境结束展示数据
        /// </summary>
        /// <param name="cmd">数据流</param>
        public void MiJingOverPanel(Stream cmd)
        {
            GuildActivity.S_C_GuildSecretEndDisplay msg = Global.ProtoDeserialize<GuildActivity.S_C_GuildSecretEndDisplay>(cmd);
            if (msg == null)
            {
                return ;
            }

            UIManager.GetInstance().Open("bangpaimijingoverpanel", msg, 0, null, null, false, UIManager.UILayerType.Default);
        }
#endregion

#region 活动_养猪相关協議反馈
        /// <summary>
        /// 帮派养猪==更新本帮派猪所在的位置
        /// </summary>
        /// <param name="cmd">数据流</param>
        public void UpdatePigPos(Stream cmd)
        {
            // Only a non-null reply replaces guildPigPosData, so after a failed deserialize
            // RaisePigQianWang still uses the last known position.
            RaisePigs.S_C_UpdatePigPos msg = Global.ProtoDeserialize<RaisePigs.S_C_UpdatePigPos>(cmd);
            if (msg == null)
            {
                MyDebugLog("更新本帮派猪所在的位置==返回数据为空");
                return;
            }

            MyDebugLog("猪的位置地图Id==" + msg.sMapId + "==PosX==" + msg.x.ToString() + "==PosY==" + msg.y.ToString());
            guildPigPosData = msg;
        }

        /// <summary>
        /// 帮派养猪==返回与猪对话界面
        /// </summary>
        /// <param name="cmd">数据流</param>
        public void TalkWithPigPanle(Stream cmd)
        {
            RaisePigs.S_C_TalkWithPigPanle msg = Global.ProtoDeserialize<RaisePigs.S_C_TalkWithPigPanle>(cmd);
            if (msg == null)
            {
                MyDebugLog("返回与猪对话界面==返回数据为空");
                return;
            }
            // Stored for GetTalkPigData before the ownership check, so it always holds the latest
            // reply.
            talkPigTalkData = msg;
            // Level and quality change only when a meeting record exists for this pig and its
            // guild name equals the main character's guild name. A pig of another guild, or one
            // never met through MeetGuildPig, leaves both values unchanged.
            if (pigMeetDatas.ContainsKey((uint)msg.nUIID)) {
                if (pigMeetDatas[(uint)msg.nUIID].sGuildName ==  Global.mInterClient.mMainCharacter.mGuildName) {
                    // 猪的所属帮派名字和玩家自己的帮派名字相同
                    pigLevel = msg.nPigLevel;
                    pigQuality = msg.nPigQua;
                }
            }
            MyDebugLog("养猪任务ID==" + msg.nTaskId.ToString() + "==" + msg.nCopyState.ToString());
        }

        /// <summary>
        /// 返回成长进度
        /// </summary>
        /// <param name="cmd">数据流</param>
        public void PigGrowthProgress(Stream cmd)
        {
            RaisePigs.S_C_PigGrowthProgress msg = Global.ProtoDeserialize<RaisePigs.S_C_PigGrowthProgress>(cmd);
            if (msg == null)
            {
                MyDebugLog("返回成长进度==返回数据为空");
                return;
            }
            // The message is both passed to the opened panel and dispatched under
            // "PigGrowthProgressPanel_RefreshShow"; AttackInfo and NotifyPigAttacked follow the
            // same open-then-dispatch pattern.
            UIManager.GetInstance().Open("piggrowthprogresspanel", msg, 0, null, null, false, UIManager.UILayerType.Default);
            MsgDispatch.SendMsg("PigGrowthProgressPanel_RefreshShow", msg);
        }

        /// <summary>
        /// 返回袭击者信息
        /// </summary>
        /// <param name="cmd">数据流</param>
        public void AttackInfo(Stream cmd)
        {
            RaisePigs.S_C_AttackInfo msg = Global.ProtoDeserialize<RaisePigs.S_C_AttackInfo>(cmd);
            if (msg == null)
            {
                MyDebugLog("返回袭击者信息==111==返回数据为空");
                return;
            }
            MyDebugLog("返回袭击者信息==111==" + msg.list.Count.ToString());
            UIManager.GetInstance().Open("pigattackinfopanel", msg, 0, null, null, false, UIManager.UILayerType.Default);
            MsgDispatch.SendMsg("PigAttackInfoPanel_Refresh", msg);
        }

        /// <summary>
        /// 返回喂养界面
        /// </summary>
        /// <param name="cmd">数据流</param>
        public void FeedPanel(Stream cmd)
        {
            // Nothing is cached here; the reply only reaches listeners of "RefreshRaisePanelInfo".
            RaisePigs.S_C_FeedPanel msg = Global.ProtoDeserialize<RaisePigs.S_C_FeedPanel>(cmd);
            if (msg == null)
            {
                MyDebugLog("返回喂养界面==返回数据为空");
                return;
            }
            MyDebugLog("喂养时间==" + msg.nFeedCD.ToString());
            MsgDispatch.SendMsg("RefreshRaisePanelInfo", msg);
        }

        /// <summary>
        /// 与帮派样的猪会面
        /// </summary>
        /// <param name="cmd">数据流</param>
        public void MeetGuildPig(Stream cmd)
        {
            BossMeet.S_C_MeetGuildPig msg = Global.ProtoDeserialize<BossMeet.S_C_MeetGuildPig>(cmd);
            if (msg == null)
            {
                MyDebugLog("与帮派样的猪会面==返回数据为空");
                return;
            }

            MyDebugLog("与帮派样的猪会面==ID==" + msg.id.ToString());
            // Insert or overwrite by id, so a repeated meeting with the same id replaces the older
            // record and the dictionary keeps one record per id.
            if (pigMeetDatas.ContainsKey((uint)msg.id)) {
                pigMeetDatas[(uint)msg.id] = msg;
            }
            else {
                pigMeetDatas.Add((uint)msg.id, msg);
            }
        }

        /// <summary>
        /// 帮派养猪==帮派养猪通知事件
        /// </summary>
        /// <param name="cmd">数据流</param>
        public void NotifyPigAttacked(Stream cmd)
        {
            RaisePigs.S_C_PigEvent msg = Global.ProtoDeserialize<RaisePigs.S_C_PigEvent>(cmd);
            if (msg == null)
            {
                MyDebugLog("帮派养猪通知事件==返回数据为空");
                return;
            }

            // notifyType is captured by the button callbacks below, so a later click acts on the
            // type of this particular notice.
            int notifyType = msg.nType;
            string notifyDesc = msg.sDesc;
            MyDebugLog("帮派养猪通知事件==" + notifyType.ToString() + "==" + notifyDesc);
            RaisePigTipData data = new RaisePigTipData();
            data.Title = Global.GetTip("RaiseTip_Tip_1");
            data.Text = notifyDesc;
            data.LButtonFont = Global.GetTip("RaiseTip_Tip_2");
            data.MButtonFont = Global.GetTip("RaiseTip_Tip_3");
            data.RButtonFont = Global.GetTip("RaiseTip_Tip_4");
            data.LCallBack = delegate ()
            {

            };

            // Middle button: for types 1, 2 and 3 it routes to the pig only if GetPigRaiseResult
            // is true at click time; any other type does nothing.
            data.MCallBack = delegate ()
            {
                if (notifyType == 1 || notifyType == 3)
                {
                    // 被吞噬==前往猪
                    if (GetPigRaiseResult)
                    {
                        RaisePigQianWang();
                    }
                }
                else if (notifyType == 2)
                {
                    // 被攻击==有帮派养猪活动时前往猪
                    if (GetPigRaiseResult)
                    {
                        RaisePigQianWang();
                    }
                }
            };
            // Right button: types 1 and 3 send request 102 and type 2 sends request 110 through
            // SendMsgGuildRaisePig, neither with extra arguments; other types send nothing.
            data.RCallBack = delegate ()
            {
                if (notifyType == 1 || notifyType == 3)
                {
                    // 被吞噬==快捷传送到帮派猪所在的位置
                    SendMsgGuildRaisePig(new object[] { guildRaisePig_MsgId_3 });
                }
                else if (notifyType == 2)
                {
                    // 被攻击==进入养猪副本
                    SendMsgGuildRaisePig(new object[] { guildRaisePig_MsgId_11 });
                }
            };
            // The right-button cost comes from public config row 1, field _fastFlyConsume, split
            // on ';'; for example "X;20" gives icon name "X" and cost 20. A non-numeric second
            // part leaves RCostNum unset. A value with no ';' throws on flagArray[1] after the
            // icon name is set, and the empty catch swallows that.
            try {
                GuildRaisePigsPublicDB publicCfg = GetGuildRaisePigsPublicDB(1);
                if (publicCfg != null) {
                    string[] flagArray = publicCfg._fastFlyConsume.Split(';');
                    data.RCostIconName = flagArray[0];
                    int tmpInt = 0;
                    if (int.TryParse(flagArray[1], out tmpInt)) {
                        data.RCostNum = tmpInt;
                    }
                }
            }
            catch {
                
            }

            // The tip data is both passed to the opened panel and dispatched under
            // "PigTipPanelRefresh".
            UIManager.GetInstance().Open("pigtippanel", data, 1000, null, null, false, UIManager.UILayerType.Default);
            MsgDispatch.SendMsg("PigTipPanelRefresh", data);
        }

        /// <summary>
        /// 帮派养猪==击杀一只猪的奖励
        /// </summary>
        /// <param name="cmd">数据流</param>
        public void KillPigAwards(Stream cmd)
        {
            RaisePigs.S_C_KillPigAwards msg = Global.ProtoDeserialize<RaisePigs.S_C_KillPigAwards>(cmd);
            if (msg == null)
            {
                return;
            }
            UIManager.GetInstance().Open("pigkillwintippanel", msg, 0, null, null, false, UIManager.UILayerType.Default);
        }

        /// <summary>
        /// 通知某人形象发生变化了
        /// </summary>
        /// <param name="cmd">数据流</param>
        public void AvatarChange(Stream cmd)
        {
            BossMeet.S_C_AvatarChange msg = Global.ProtoDeserialize<BossMeet.S_C_AvatarChange>(cmd);
            if (msg == null)
            {
                return;
            }

            MsgDispatch.SendMsg(pigAvatarChange, msg);
        }

        /// <summary>
        /// 猪召唤物品使用结果
        /// </summary>
        public void GetCallPigItemResult(Stream cmd)
        {
            RaisePigs.S_C_UseCallPigItemResult msg = Global.ProtoDeserialize<RaisePigs.S_C_UseCallPigItemResult>(cmd);
            if (msg == null) { return ; }
            // Only a result other than 1 is handled; a result of 1 shows nothing.
            if (msg.nResult != 1) {
                // 使用物品失败
                // 如果在蒙节or绝影大营就不弹窗
                string mojieMapId;
                string jydyMapId;
                // The map-id fragments depend on nation: nation 3 gives "mojie2" and "jydy2",
                // while nation 1 or lower gives the bare "mojie" and "jydy". The test below is a
                // substring check on the current map id, so the bare fragments match any map id
                // that contains them.
                if (Global.mInterClient.mMainCharacter.mNation > 1) {
                    mojieMapId = "mojie" + ((int)(Global.mInterClient.mMainCharacter.mNation - 1)).ToString();
                    jydyMapId = "jydy" + ((int)(Global.mInterClient.mMainCharacter.mNation - 1)).ToString();
                }
                else {
                    mojieMapId = "mojie";
                    jydyMapId = "jydy";
                }
                // The pop-up opens only when the current map id contains neither fragment.
                if (!Global.mInterClient.mMap.mMap_ID.Contains(mojieMapId) && !Global.mInterClient.mMap.mMap_ID.Contains(jydyMapId)) {
                    UIManager.GetInstance().Open("grazingpigtippanel", null, 0, null, null, false, UIManager.UILayerType.Default);
                }
            }
        }

        /// <summary>
        /// 攻城略地_帮派旗子被攻击了
        /// </summary>
        /// <param name="cmd">数据流</param>
        public void GongChengLueDiFlagsIsAttacked(Stream cmd)
        {
            Misc.S_C_GCLDFlagAttacked msg = Global.ProtoDeserialize<Misc.S_C_GCLDFlagAttacked>(cmd);
            if (msg == null)
            {
                return;
            }
            LoggerHelper.Debug("攻城略地==旗子提示==nType==" + msg.nType.ToString());
            // Types 1, 2 and 3 each build a confirm window and send it through PUBCONFIRMWINDOWS;
            // any other type only produces the debug line above, which is written without
            // debugLogTitle.
            int notifyType = msg.nType;
            if (notifyType == 1)
            {
                //被攻击
                TipParam data1 = new TipParam();
                data1.Title = Global.GetTip("A_U_G_P_L_10119");
                string mapName = "";
                mapinfoDB mapCfg = JsonDB.Get_mapinfoDB(msg.sMapId);
                if (mapCfg != null) {
                    mapName = mapCfg._mapname;
                }
                string attackText = "";
                // The first sParam entry is parsed as a float and shown with a percent sign; for
                // example "35.5" becomes "35.5%". An empty list or an unparseable value leaves
                // that part of the text empty.
                if (msg.sParam.Count > 0)
                {
                    float tmpNum = 0f;
                    if (float.TryParse(msg.sParam[0], out tmpNum))
                    {
                        attackText = tmpNum.ToString() + "%";
                    }
                }
                data1.Text = Global.GetTip("GCLD_Tip_5", mapName, attackText);
                data1.LButtonFont = Global.GetTip("GCLD_Tip_2");
                data1.RButtonFont = Global.GetTip("GCLD_Tip_4");
                data1.Height = 340;
                data1.Width = 500;
                // When the bag holds the shoe chosen by GetShonesId, this flies to the flag
                // position from the task_gcld_monDB row for the map, and does nothing if there is
                // no row. Otherwise it opens a purchase from the first shop row selling that shoe,
                // or alerts when there is no shoe id or no shop row.
                data1.RCallBack = () =>
                {
                    // When no usable shoe is in the bag, GetShonesId returns its buyable fallback,
                    // whose bag count is then 0, so control goes to the purchase branch with that
                    // id.
                    if (InterItemDef.GetItemNumInBag(GetShonesId()) > 0)
                    {
                        task_gcld_monDB monCfg = JsonDB.Get_task_gcld_monDB(msg.sMapId);
                        string destinationMap = msg.sMapId;
                        if (monCfg != null)
                        {
                            float destinationX = monCfg._flagPos.x;
                            float desitinationY = monCfg._flagPos.y;

                            // The destination is written to DisplayMap's last-find fields first
                            // and the fly request is sent from them, so after the click those
                            // fields hold this flag position.
                            DisplayMap.mLastFindMap = destinationMap;
                            DisplayMap.mLastFindMapX = destinationX;
                            DisplayMap.mLastFindMapY = desitinationY;
                            Global.mInterClient.Send_C_S_UseFlyingShoes(DisplayMap.mLastFindMap, DisplayMap.mLastFindMapX, DisplayMap.mLastFindMapY, 0);
                        }
                    }
                    else
                    {
                        if (GetShonesId() > 0)
                        {
                            foreach (shop_itemDB item in JsonDB.shop_itemDBDict.Values)
                            {
                                if (item._itemid == GetShonesId())
                                {
                                    // The purchase key joins item id, shop id and max buy count
                                    // with '_'; for example shoe 3001 in shop 2 with limit 10
                                    // gives "3001_2_10". The return stops at the first matching
                                    // row and skips the alert.
                                    var id = StringHelper.BuildString(GetShonesId(), "_", item._shopid, "_", item._maxbuycount);
                                    MsgDispatch.SendMsg(LocalMsgType.BUYSELLITEM, id, true);
                                    return;
                                }
                            }
                        }

                        Global.Alert(Global.GetTip("Shoes_NoTips"), false);
                    }
                };

                MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, data1);
            }
            else if (notifyType == 2)
            {
                //已占领
                TipParam data2 = new TipParam();
                // The type 2 window sets no right-button callback, so it only shows the text.
                data2.Title = Global.GetTip("A_U_G_P_L_10119");
                string mapName = "";
                mapinfoDB mapCfg = JsonDB.Get_mapinfoDB(msg.sMapId);
                if (mapCfg != null) {
                    mapName = mapCfg._mapname;
                }
                data2.Text = Global.GetTip("GCLD_Tip_6", mapName);
                data2.LButtonFont = Global.GetTip("GCLD_Tip_2");
                data2.RButtonFont = Global.GetTip("GCLD_Tip_3");
                data2.Height = 340;
                data2.Width = 500;
                MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, data2);
            }
            else if (notifyType == 3)
            {
                //未占领
                TipParam data3 = new TipParam();
                data3.Title = Global.GetTip("A_U_G_P_L_10119");
                string mapName = "";
                mapinfoDB mapCfg = JsonDB.Get_mapinfoDB(msg.sMapId);
                if (mapCfg != null) {
                    mapName = mapCfg._mapname;
                }
                data3.Text = Global.GetTip("GCLD_Tip_1", mapName);
                data3.LButtonFont = Global.GetTip("GCLD_Tip_2");
                data3.RButtonFont = Global.GetTip("GCLD_Tip_4");
                data3.Height = 340;
                data3.Width = 500;
                // Same right-button behaviour as the type 1 window: fly with an owned shoe, else
                // open a purchase, else alert.
                data3.RCallBack = () =>
                {
                    if (InterItemDef.GetItemNumInBag(GetShonesId()) > 0)
                    {
                        task_gcld_monDB monCfg = JsonDB.Get_task_gcld_monDB(msg.sMapId);
                        string destinationMap = msg.sMapId;
                        if (monCfg != null)
                        {
                            float destinationX = monCfg._flagPos.x;
                            float desitinationY = monCfg._flagPos.y;

                            DisplayMap.mLastFindMap = destinationMap;
                            DisplayMap.mLastFindMapX = destinationX;
                            DisplayMap.mLastFindMapY = desitinationY;
                            Global.mInterClient.Send_C_S_UseFlyingShoes(DisplayMap.mLastFindMap, DisplayMap.mLastFindMapX, DisplayMap.mLastFindMapY, 0);
                        }
                    }
                    else
                    {
                        if (GetShonesId() > 0)
                        {
                            foreach (shop_itemDB item in JsonDB.shop_itemDBDict.Values)
                            {
                                if (item._itemid == GetShonesId())
                                {
                                    var id = StringHelper.BuildString(GetShonesId(), "_", item._shopid, "_", item._maxbuycount);
                                    MsgDispatch.SendMsg(LocalMsgType.BUYSELLITEM, id, true);
                                    return;
                                }
                            }
                        }

                        Global.Alert(Global.GetTip("Shoes_NoTips"), false);
                    }
                };

                MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, data3);
            }
        }
#endregion


#region 活动相关处理逻辑
        /// <summary>
        /// 获得飞行鞋的Id (顺序使用)
        /// </summary>
        public int GetShonesId()
        {
            // backSala is the first shoe in use order that the character holds and whose office
            // and level limits are met. shopSala is the first shoe with no office limit whose
            // level limit is met, and it is the fallback. Example with both level limits met: A
            // (order 1, office limit 2, item 10) and B (order 2, limit 0, item 20). With office 0
            // and nothing held the result is 20; with office 3 and item 10 held it is 10. The
            // result is 0 when neither rule matches.
            int backSala = 0;
            int shopSala = 0;
            var prioritySalaList = JsonDB.FlyingShoesDBDict.Values.ToList();

            // Sorting a fresh list copy by _orderOfuse ascending makes the lowest use order win in
            // the loop below, without reordering the table. Every call repeats the copy and the
            // sort.
            prioritySalaList.Sort(delegate (FlyingShoesDB left_db, FlyingShoesDB right_db)
            {
                return left_db._orderOfuse.CompareTo(right_db._orderOfuse);
            });

            int i = 0;
            for (; i < prioritySalaList.Count; i++)
            {
                FlyingShoesDB shonesDB = prioritySalaList[i];
                if (shopSala == 0 && shonesDB._officerLimit == 0 && Global.mInterClient.mMainCharacter.mLevel >= shonesDB._openLevel)
                {
                    shopSala = shonesDB._nItemId;
                }

                if (backSala == 0 && Global.mInterClient.mMainCharacter.officeId >= shonesDB._officerLimit && Global.mInterClient.mMainCharacter.mLevel >= shonesDB._openLevel &&
                    (InterItemDef.GetItemNumInBag(shonesDB._nItemId) > 0))
                {
                    backSala = shonesDB._nItemId;
                }
            }

            // Fall back to the buyable shoe only when no held shoe qualified.
            if (backSala <= 0) backSala = shopSala;
            return backSala;
        }

        /// <summary>
        /// 任务_判断帮派任务是否完成(全部完成任务)
        /// </summary>
        public bool IsHaveGuildTask()
        {
            // The answer comes straight from the red-point state of the guild mission entry; no
            // task list is inspected.
            return RedPointTipsData.HasRedPoint((int)MissionInfoEnum.BangPaiMission);
        }

        /// <summary>
        /// 任务_判断攻城略地的旗子任务是否完成
        /// </summary>
        public int IsHaveGuildGongChengLueDiTask()
        {
            // Returns the mState of the last task in mTasks for which InterTask.GongChengLueDi is
            // true, or 0 when none matches. With several matching tasks, the result depends on the
            // dictionary's enumeration order.
            int state = 0;
            var taskList = new List<object>(Global.mInterClient.mMainCharacter.mTasks.Values);
            for (int i = 0; i < taskList.Count; i++) {
                InterTask data = taskList[i] as InterTask;
                if (InterTask.GongChengLueDi(data.mTaskID))
                {
                    state = data.mState;
                }
            }
            return state;
        }

        /// <summary>
        /// 获取时间戳信息
        /// </summary>
        /// <param name="timerNum">秒数</param>
        public string GetTimeInfo(int timerNum = 0)
        {
            // Up to one hour the text uses whole minutes, and above it whole hours, both
            // truncated. For example, 3600 gives 60 through GangAct_Tip_8, while 3601 and 7199
            // both give 1 through GangAct_Tip_4. A negative input returns an empty string.
            string saveString = "";
            if (timerNum >= 0)
            {
                if (timerNum <= 3600)
                {
                    int minute = (int)timerNum / 60;
                    saveString = Global.GetTip("GangAct_Tip_8", minute);
                }
                else
                {
                    int hour = (int)(timerNum / 3600);
                    saveString = Global.GetTip("GangAct_Tip_4", hour);
                }
            }
            return saveString;
        }

        /// <summary>
        /// 判断副本地图是否是帮派专属地图
        /// </summary>
        public bool TargetMapIsGuildMap(GuildActCfgDB guildActCfg = null)
        {
            // A null config counts as not a guild map; otherwise any _guildMapIs above 0 counts as
            // one.
            bool result = false;
            if (guildActCfg != null)
            {
                result = guildActCfg._guildMapIs > 0;
            }
            return result;
        }

        /// <summary>
        /// 传送
        /// </summary>
        /// <param name="targetMap">目标地图</param>
        /// <param name="targetX">目标X坐标</param>
        /// <param name="targetY">目标Y坐标</param>
        /// <param name="level">0，1，2-------消耗比例的档</param>
        public void UseFlying(string targetMap, float targetX, float targetY, int level = 1, string npc_id = "")
        {
            // Forwards every argument to Fly unchanged; the default level 1 is the middle of the 0
            // to 2 range documented above.
            Global.mInterClient.Fly(targetMap, targetX, targetY, level, npc_id);
        }

        /// <summary>
        /// 帮派养猪==前往猪
        /// </summary>
        public void RaisePigQianWang()
        {
            // Nothing happens until UpdatePigPos has stored a position.
            if (guildPigPosData != null)
            {
                // 判断自己是否在秘境or密藏宝库or行军厨房
                string mijingId = "";
                // The map ids from row 1 of the secret-place and raise-pig copy configs, plus the
                // fixed "ghcj", are substring-tested against the current map id. A match shows the
                // Scene_NoTip_1 alert and stops before any pathfinding.
                GuildSecretPlaceCfgDB secretCfg = JsonDB.Get_GuildSecretPlaceCfgDB(1);
                if (secretCfg != null)
                {
                    mijingId = secretCfg._mapID;
                }
                string micangId = "";
                GuildRaisePigCopyDB copyCfg = JsonDB.Get_GuildRaisePigCopyDB(1);
                if (copyCfg != null)
                {
                    micangId = copyCfg._mapID;
                }
                string caojiaId = "ghcj";
                if (Global.mInterClient.mMap.mMap_ID.Contains(mijingId) ||
                    Global.mInterClient.mMap.mMap_ID.Contains(micangId) ||
                    Global.mInterClient.mMap.mMap_ID.Contains(caojiaId)) 
                {
                    // 正在帮派秘境or密藏宝库or行军厨房
                    Global.Alert(Global.GetTip("Scene_NoTip_1"));
                    return;
                }

                // Pathfinding targets the stored map and coordinates in target-country mode and is
                // given the pig's monster id from Global.GetMonsterPigOnlyId.
                string targetMap = guildPigPosData.sMapId;
                float targetX = guildPigPosData.x;
                float targetY = guildPigPosData.y;
                // 发送寻路协议==可跨国
                DisplayMap.CrossAutoFindRoad(targetMap, targetX, targetY, Global.GetMonsterPigOnlyId, 1, FindCountryType.TargetCountry);
            }
        }

        /// <summary>
        /// ActivityDB configDB.json
        /// </summary>
        /// <param name="id">活动编号</param>
        public GuildActCfgDB GetGuildActCfgDB(int id = 0)
        {
            // This and the config getters below only pass their key to the matching JsonDB lookup
            // and return its result.
            return JsonDB.Get_GuildActCfgDB(id);
        }

        /// <summary>
        /// guild_domain_warDB.json
        /// </summary>
        /// <param name="mapName">地图名</param>
        public GuildDomainWarCfgDB GetGuildDomainWarCfgDB(string mapName = "")
        {
            return JsonDB.Get_GuildDomainWarCfgDB(mapName);
        }

        /// <summary>
        /// guild_domain_war_publicDB.json
        /// </summary>
        /// <param name="key">key值为1</param>
        public GuildDomainWarPublicCfgDB GetGuildDomainWarPublicCfgDB(int key = 1)
        {
            return JsonDB.Get_GuildDomainWarPublicCfgDB(key);
        }

        /// <summary>
        /// guild_secret_placeDB.json
        /// </summary>
        /// <param name="key">key值为1</param>
        public GuildSecretPlaceCfgDB GetGuildSecretPlaceCfgDB(int key = 1)
        {
            return JsonDB.Get_GuildSecretPlaceCfgDB(key);
        }

        /// <summary>
        /// guild_raise_pigs_copyDB.json
        /// </summary>
        /// <param name="key">key值为1</param>
        public GuildRaisePigCopyDB GetRaisePigCopyDB(int key)
        {
            return JsonDB.Get_GuildRaisePigCopyDB(key);
        }

        /// <summary>
        /// guild_raise_pigs_publicDB.json
        /// </summary>
        /// <param name="key">key值为种类猪扫描后的施法技能Id</param>
        public GuildRaisePigsPublicDB GetGuildRaisePigsPublicDB(int key = 1)
        {
            // NotifyPigAttacked reads row 1 through this getter to get the fast-fly cost.
            return JsonDB.Get_GuildRaisePigsPublicDB(key);
        }

        /// <summary>
        /// guild_raise_pigs_levelawardDB.json
        /// </summary>
        /// <param name="key">key值为保底领取道具的等级</param>
        public GuildRaisePigsLevelAwardDB GetGuildRaisePigsLevelAwardDB(int key)
        {
            return JsonDB.Get_GuildRaisePigsLevelAwardDB(key);
        }

        /// <summary>
        /// 排序帮派养猪的攻击者信息
        /// </summary>
        /// <param name="attackInfo">待排序数据</param>
        /// <param name="sortRule">0顺序大到小，其他顺序小到大</param>
        public List<RaisePigs.AttackInfoNode> AttackInfoSort(List<RaisePigs.AttackInfoNode> attackInfo, int sortRule = 0)
        {
            // currentData is the caller's list, so the Sort calls reorder attackInfo itself and
            // the same list comes back. Rule 0 negates the damage comparison for descending order:
            // damages 5, 9, 1 become 9, 5, 1, and any other rule gives 1, 5, 9. List.Sort is not
            // stable, so equal damages may swap.
            List<RaisePigs.AttackInfoNode> currentData = attackInfo;
            if (sortRule == 0)
            {
                currentData.Sort(delegate (RaisePigs.AttackInfoNode data1, RaisePigs.AttackInfoNode data2)
                {
                    return -data1.nDmg.CompareTo(data2.nDmg);
                });
            }
            else {
                currentData.Sort(delegate (RaisePigs.AttackInfoNode data1, RaisePigs.AttackInfoNode data2)
                {
                    return data1.nDmg.CompareTo(data2.nDmg);
                });
            }
            return currentData;
        }

        /// <summary>
        /// Both helpers add debugLogTitle, so their output can be filtered by that prefix.
        /// </summary>
        public void MyDebugLog(string content = "")
        {
            LoggerHelper.Debug(debugLogTitle + content);
        }

        public void MyDebugError(string content = "")
        {
            LoggerHelper.Error(debugLogTitle + content);
        }
        #endregion
    }
}
