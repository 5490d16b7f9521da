/*
 * Sends the requests for the QiTianLe activity and turns the server's replies into local
 * broadcasts on MsgDispatch, each reply under its own string key. Every request goes out under
 * ProtoName with a sub-code from 100 to 103. Most reply handlers only deserialize the reply and
 * forward it. The one exception is the panel data: SetSevenDayFunInfo stores a full snapshot in
 * sevenDayFunInfo, and UpdateSevenDayFunInfo patches single tasks into it. Patches therefore take
 * effect only after a full snapshot has arrived.
 */
using System.IO;
using InterMsg;
using MessageLibrary;
using ProtoBuf;
using QiTianLe;
using UnityEngine;
using AllaNor;
using XLua;

namespace DataLibrary
{
    public class WonderfulActivityViewData : ModelBase
    {

        public const string  ProtoName = "QiTianLe";

        //主界面打开
        public const string  QitianLe_OpenInfo = "QitianLe_OpenInfo";


        public const string  QitianLe_DailyInfo = "QitianLe_DailyInfo";


        public const string QitianLe_AwardState = "QitianLe_AwardState";

        public const string QitianLe_TaskState = "QitianLe_TaskState";

        public const string QitianLe_PanelInfo = "QitianLe_PanelInfo";
        public const string QitianLe_UpdatePanelInfo = "QitianLe_UpdatePanelInfo";
        
        /// <summary>
        /// Cached copy of the panel data. SetSevenDayFunInfo replaces it as a whole, and
        /// UpdateSevenDayFunInfo replaces single entries of its taskList.
        /// </summary>
        public S_C_MainPanelDisPlay sevenDayFunInfo;
         
        [DoNotToLua]
        public void Send_OpenPanel()
        {
            // This request has no body, so an empty string is passed straight to LuaMsg. Requests
            // with fields build a proto object and go through Global.SendLuaMsg instead.
            Global.mInterClient.LuaMsg(ProtoName, 100, "");
        }

        [DoNotToLua]
        public void Send_GetDailyInfo(int nDay)
        {
            C_S_GetDailyData req = new C_S_GetDailyData();
            req.nDay = nDay;
            Global.SendLuaMsg(ProtoName, 101, req);
        }
     
        [DoNotToLua]
        public void Send_GetAward()
        {
            Global.mInterClient.LuaMsg(ProtoName, 102, "");

        }

        [DoNotToLua]
        public void Send_GetTask(int nId)
        {
            C_S_GetTaskAwards req = new C_S_GetTaskAwards();
            req.nId = nId;
            Global.SendLuaMsg(ProtoName, 103, req);
        }

        [DoNotToLua]
        public void Result_OpenInfo(Stream stream)
        {
            S_C_PublicData retData = Global.ProtoDeserialize<S_C_PublicData>(stream);
            AllaNor.MsgDispatch.SendMsg(QitianLe_OpenInfo,retData);

        }

        [DoNotToLua]
        public void Result_DailyInfo(Stream stream)
        {
            S_C_RecDailyData retData = Global.ProtoDeserialize<S_C_RecDailyData>(stream);
            AllaNor.MsgDispatch.SendMsg(QitianLe_DailyInfo,retData);
        }

        [DoNotToLua]
        public void Result_AwardState(Stream stream)
        {
            S_C_GetProgressAwardsSucc retData = Global.ProtoDeserialize<S_C_GetProgressAwardsSucc>(stream);
            AllaNor.MsgDispatch.SendMsg(QitianLe_AwardState,retData);
        }

        [DoNotToLua]
        public void Result_TaskState(Stream stream)
        {
            S_C_GetTaskAwardsSucc retData = Global.ProtoDeserialize<S_C_GetTaskAwardsSucc>(stream);
            AllaNor.MsgDispatch.SendMsg(QitianLe_TaskState,retData);
        }

        [DoNotToLua]
        public void SetSevenDayFunInfo(Stream stream)
        {
            // The whole snapshot is replaced, including any task entries patched in earlier.
            sevenDayFunInfo = Global.ProtoDeserialize<S_C_MainPanelDisPlay>(stream);
            AllaNor.MsgDispatch.SendMsg(QitianLe_PanelInfo,sevenDayFunInfo);
        }

        [DoNotToLua]
        public void UpdateSevenDayFunInfo(Stream stream)
        {
            var msgData = Global.ProtoDeserialize<S_C_UpdateMainPanelDisPlay>(stream);
            // If no snapshot has arrived yet, the patch is discarded, but the update is still
            // broadcast below.
            if (sevenDayFunInfo != null)
            {
                for (int i = 0; i < sevenDayFunInfo.taskList.Count; i++)
                {
                    // Entries are matched by nId, and only the first match is replaced. For
                    // example, with task ids 1, 2, 3 an update for id 2 replaces index 1. An id
                    // not in the list is not appended.
                    if (sevenDayFunInfo.taskList[i].nId == msgData.taskList.nId)
                    {
                        sevenDayFunInfo.taskList[i] = msgData.taskList;
                        break;
                    }
                }
            }
            // Subscribers receive only the single-task update, not the merged snapshot. They can
            // read the merged data from sevenDayFunInfo.
            AllaNor.MsgDispatch.SendMsg(QitianLe_UpdatePanelInfo,msgData);
        }
    }
}
