/*
 * Keeps week sign-in data for a panel and talks to the "WeekSignIn" Lua system. Requests go
 * through the private SendMsg. For the month-state request, it first tries the WeekSignInfo cached
 * by AfWindowCacheMgr and shows that without a network call. Replies arrive through WeekSignInfo,
 * SetOneDayInfo and nNeedDiamondInfo, which update DayState and nNeedDiamond and push view events
 * through MsgDispatch. StateClear, reached from ClearData or Dipsose, resets both fields.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using AllaNor;
using System.IO;

namespace LogicLibrary
{
    public class QianDaoPanelViewDataLogic : ModelBase
    {
        public const string QianDaoPanelView_SetOneDay = "QianDaoPanelView_SetOneDay";
        public const string QianDaoPanelView_ShowView = "QianDaoPanelView_ShowView";
        public const string QianDaoPanelView_SendMsg = "QianDaoPanelView_SendMsg";

        public const string FuLiPanelView_ChangeQiaoDaoRed = "FuLiPanelView_ChangeQiaoDaoRed";

        private readonly string luaName = "WeekSignIn";
        /// <summary>
        /// The same instance is given to view listeners and to GetDayState callers, so they see
        /// later updates.
        /// </summary>
        private Dictionary<int, int> DayState = new Dictionary<int, int>();//key  0-7 value  0-3
        public int nNeedDiamond;
        private int m;
        public void InitReset()
        {
            SendMsg((int)WeekSign_Msg.Msg_C_S_GetWeekSignMonthSignState); 
        }
        public void WeekSignInfo(Stream stream)
        {
            WeekSignSpace.WeekSignInfo tabWeekInfo = global::Global.ProtoDeserialize<WeekSignSpace.WeekSignInfo>(stream);//返回有用数据
            if (tabWeekInfo != null)
            {
                Init(tabWeekInfo);
            }
        }
        public void SetOneDayInfo(Stream stream)
        {
            WeekSignSpace.SignState tablist = global::Global.ProtoDeserialize<WeekSignSpace.SignState>(stream);//返回有用数据
            // An update is applied only if its index is already in DayState; an unknown index is
            // dropped without an event.
            if (tablist != null && DayState.ContainsKey(tablist.nWeekIndex))
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("signState", tablist);
                // The "nWeekIndex" entry holds the state stored before this update, and DayState
                // takes the new state only after dispatch. For example, with 0 stored and 2
                // incoming, the event carries 0 and 2 is stored afterwards.
                dic.Add("nWeekIndex", DayState[tablist.nWeekIndex]);
                MsgDispatch.SendMsg(QianDaoPanelView_SetOneDay, dic, true);
                DayState[tablist.nWeekIndex] = tablist.nState;
            }
        }
        public void nNeedDiamondInfo(Stream stream)
        {
            nNeedDiamond = global::Global.ProtoDeserialize<WeekSignSpace.RemedySignDiamond>(stream).nNeedDiamond;
        }
        private void SendMsg(int msgid, string data = "")//发送消息
        {
            if (msgid == (int)WeekSign_Msg.Msg_C_S_GetWeekSignMonthSignState)//返回签到月信息 
            {
                // A cached WeekSignInfo ends the request here: the view is rebuilt from the cache
                // and nothing is sent.
                WeekSignSpace.WeekSignInfo tabWeekInfo = AfWindowCacheMgr.GetInstance().GetCache<WeekSignSpace.WeekSignInfo>(luaName);
                if (tabWeekInfo != null) { Init(tabWeekInfo); return; }
            }
            // An empty data string goes through Global.SendLuaMsg; any other payload goes through
            // mInterClient.LuaMsg.
            if (data == "")
                global::Global.SendLuaMsg(luaName, msgid, data);
            else
                global::Global.mInterClient.LuaMsg(luaName, msgid, data);
        }
        private void Init(WeekSignSpace.WeekSignInfo signInfo)
        {
            // If tabNeed is missing, nNeedDiamond keeps its old value; the view event is raised
            // only when vecWeekInfo is present.
            if (signInfo.tabNeed != null)
            {
                nNeedDiamond = signInfo.tabNeed.nNeedDiamond;
            }
            if (signInfo.vecWeekInfo != null)
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("WeekSignInfo", signInfo);
                dic.Add("StateInfo", DayState);
                MsgDispatch.SendMsg(QianDaoPanelView_ShowView, dic, true);
            }
        }
        public void UpdataMsg()
        {
            SendMsg((int)WeekSign_Msg.Msg_C_S_GetWeekSignMonthSignState);
        }
        public void MakeSendMsg(int id, string data)
        {
            SendMsg(id, data);
        }
        public Tuple< Dictionary<int, int>,int> GetDayState()
        {
            // Returns the live DayState dictionary, not a copy, paired with the current diamond
            // cost.
            return new Tuple<Dictionary<int, int>, int>( DayState,nNeedDiamond);
        }
        public override void Dipsose()
        {
            base.Dipsose();
            StateClear();
        }
        public void ClearData()
        {
            StateClear();
        }
        private void StateClear()
        {
            DayState.Clear();
            nNeedDiamond = 0;
        }
    }
}
