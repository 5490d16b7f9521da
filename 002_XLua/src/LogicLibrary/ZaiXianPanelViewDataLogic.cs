/*
 * Tracks online reward entries for the "OnLineReward" Lua system and turns each server snapshot
 * into UI events. SendOnLineRewardAllInfo compares the incoming list with mDic_AllReward, an
 * index-to-state map kept between snapshots. From that it raises create, update and countdown
 * events, then a final layout event. ReqItemMsg reads the same map, so it acts only after a
 * snapshot has filled it. DicClear empties the map, so the next snapshot creates every item again.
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
    public class ZaiXianPanelViewDataLogic : ModelBase
    {
        private readonly string luaName = "OnLineReward";
        private Dictionary<int, int> mDic_AllReward = new Dictionary<int, int>();

        public const string ZaiXianPanelView_TimesClear = "ZaiXianPanelView_TimesClear";
        public const string ZaiXianPanelView_UpdataItem = "ZaiXianPanelView_UpdataItem";
        public const string ZaiXianPanelView_CreatorItem = "ZaiXianPanelView_CreatorItem";
        public const string ZaiXianPanelView_mDic_AddTimes = "ZaiXianPanelView_mDic_AddTimes";
        public const string ZaiXianPanelView_ResetItemData = "ZaiXianPanelView_ResetItemData";

        public const string FuLiPanelView_ChangeZaiXianRed = "FuLiPanelView_ChangeZaiXianRed";

        public void InitReset()
        {
            SendMsg((int)OnLine_Msg.Msg_C_S_OnLine_OpenPanel);
        }

        private void SendMsg(int msgid, string data = "")//发送消息
        {
            if (data == "")
                global::Global.SendLuaMsg(luaName, msgid, data);
            else
                global::Global.mInterClient.LuaMsg(luaName, msgid, data);
        }

        public void ReqItemMsg(int id)
        {
            // Only state 1 sends a take request. The id goes as a string payload, so SendMsg
            // routes it through mInterClient.LuaMsg. States 2 and 3, any other state, and unknown
            // ids send nothing.
            if (mDic_AllReward.ContainsKey(id))
            {
                switch (mDic_AllReward[id])
                {
                    case 1 ://可领取
                        SendMsg((int)OnLine_Msg.Msg_C_S_OnLine_TakeReward, id.ToString());
                        break;
                    case 2://已领取
                    case 3://未完成
                        break;
                }
            }

        }


        public void UpdataItemMsg()
        {
            SendMsg((int)OnLine_Msg.Msg_C_S_OnLine_OpenPanel);
        }


        public void SendOnLineRewardAllInfo(Stream stream)
        {
            OnLineReward.Msg_S2C_OnLine_SendOnLineRewardAllInfo tab = Global.ProtoDeserialize<OnLineReward.Msg_S2C_OnLine_SendOnLineRewardAllInfo>(stream);

            //提醒用的协议
            if (GameObject.FindObjectOfType<ZaiXianPanelView>() == null)
            {
                MsgDispatch.SendMsg(FuLiPanelView_ChangeZaiXianRed, tab.OnLineRewardAllInfo);
                return;
            }

            // Countdowns are cleared before the loop, so only entries in this snapshot get a new
            // one.
            MsgDispatch.SendMsg(ZaiXianPanelView_TimesClear, null, true);
            Tuple<int, int> tuple;
            // An empty map marks a first build. The flag also turns true when any stored state
            // changes, and it is passed with ZaiXianPanelView_ResetItemData.
            bool isNewZaiXian = mDic_AllReward.Count == 0;
            int TempID;
            int TempState;
            for (int i = 0; i < tab.OnLineRewardAllInfo.Count; i++)
            {
                TempID = tab.OnLineRewardAllInfo[i].nIndex;
                TempState = tab.OnLineRewardAllInfo[i].nState;

                if (mDic_AllReward.ContainsKey(tab.OnLineRewardAllInfo[i].nIndex))
                {
                    if (mDic_AllReward[TempID] != TempState)
                    {
                        isNewZaiXian = true;
                        mDic_AllReward[TempID] = TempState;
                        tuple = new Tuple<int, int>(TempID, TempState);
                        MsgDispatch.SendMsg(ZaiXianPanelView_UpdataItem, tuple);//找到对应的ID group，和状态，然后刷新它。 
                    }
                }
                else
                {
                    // An index not yet in the map gets a create event instead of an update.
                    mDic_AllReward.Add(TempID, TempState);
                    tuple = new Tuple<int, int>(TempID, TempState);
                    MsgDispatch.SendMsg(ZaiXianPanelView_CreatorItem, tuple);//第一次生成继续在线Item
                }
                // For example, entry 4 in state 3 with nCountTime 120 sends the tuple (4, 120);
                // state 3 with zero time gets no countdown.
                if (TempState == 3 && tab.OnLineRewardAllInfo[i].nCountTime > 0)//未完成且有剩余时间时，显示倒计时
                {
                    tuple = new Tuple<int, int>(TempID, tab.OnLineRewardAllInfo[i].nCountTime);
                    MsgDispatch.SendMsg(ZaiXianPanelView_mDic_AddTimes, tuple);//找到倒计时
                }
            }
            MsgDispatch.SendMsg(ZaiXianPanelView_ResetItemData, isNewZaiXian);//设置条目父节点，排布必须在这个之后
            //提醒用的协议
            MsgDispatch.SendMsg(FuLiPanelView_ChangeZaiXianRed, tab.OnLineRewardAllInfo);
        }

        public void DicClear()
        {
            mDic_AllReward.Clear();
        }


    }
}
