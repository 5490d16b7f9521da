/*
 * Drives one team-invite button window, binding to the first ZuDuiYaoQingData that sends Awake and
 * then listening for server message 219. A click sends a one-key group talk request and starts a
 * countdown in the window's text. The text doubles as the cooldown gate: while it is non-empty,
 * clicks only raise an alert. Server messages for window 28, talk 5 show or hide the icon and
 * clear the text, and hiding also stops the countdown. Returning to login hides the icon, and all
 * handlers come off when the bound window sends OnDestroy.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using Zdfb;
using System;

namespace LogicLibrary
{
    class ZuDuiYaoQingLogic
    {
        private ZuDuiYaoQingData DataClass;
        /// <summary>
        /// Cooldown length in seconds, shown as "15s" and passed to SetDownTime.
        /// </summary>
        private int mCDTime = 15;
        /// <summary>
        /// Handle of the running countdown, stopped before a new one starts or when the icon hides.
        /// </summary>
        private Coroutine Temp;

        public ZuDuiYaoQingLogic() 
        {
            AllaNor.MsgDispatch.AddListener("ZuDuiYaoQingData_Awake", Awake);
            AllaNor.MsgDispatch.AddListener("ZuDuiYaoQingData_OnDestroy", OnDestroy);
            AllaNor.MsgDispatch.AddListener("ZuDuiYaoQingData_Button_Click", Button_Click);
            AllaNor.MsgDispatch.AddListener(LocalMsgType.BACKLOGIN, BackLogin);
        }

        void Awake(System.Object param)
        {
            if (DataClass == null)
            {
                DataClass = (ZuDuiYaoQingData)param;
            }

            if (DataClass != (ZuDuiYaoQingData)param)
            {
                return;
            }

            // Registered here rather than in the constructor, so server messages with id 219 are
            // handled only after a window has bound.
            AllaNor.MsgDispatch.AddListener(219, CommonLuaMsg);
        }

        void OnDestroy(System.Object param)
        {
            if (DataClass != (ZuDuiYaoQingData)param)
            {
                return;
            }

            AllaNor.MsgDispatch.RemoveListener("ZuDuiYaoQingData_Awake", Awake);
            AllaNor.MsgDispatch.RemoveListener("ZuDuiYaoQingData_OnDestroy", OnDestroy);
            AllaNor.MsgDispatch.RemoveListener("ZuDuiYaoQingData_Button_Click", Button_Click);
            AllaNor.MsgDispatch.RemoveListener(LocalMsgType.BACKLOGIN, BackLogin);
            AllaNor.MsgDispatch.RemoveListener(219, CommonLuaMsg);
        }

        void CommonLuaMsg(System.Object param)
        {
            if (!DataClass)
                return;
            var dic = (Dictionary<object, object>)param;
            var windowId = (int)dic["windowid"];
            var talkId = (int)dic["talkid"];
            var data = (Stream)dic["msg"];
            if (windowId == 28 && talkId == 5)//窗口C#生成的是28， window.pb.cs对应的是5
            {
                // Deserialization sits outside the try, so the catch covers only the show and hide
                // steps.
                IconFlag iFlag = Global.ProtoDeserialize<IconFlag>(data);
                try
                {
                    if (iFlag.nAppear == ((int)EAppearType.AT_SHOW))//需要弹出
                    {
                        GameObjectExpand.AFShow(DataClass.mLoge);
                        DataClass.mTimeDown.text = "";
                    }
                    else//需要隐藏
                    {
                        Global.mInterClient.StopDownTime(Temp);
                        DataClass.mTimeDown.text = "";
                        GameObjectExpand.AFHide(DataClass.mLoge);
                    }
                }
                catch (Exception e) 
                {
                    LoggerHelper.Error(e.Message);
                }
            }
        }

        void BackLogin(System.Object param) 
        {
            // Runs on 100074 and does nothing until a window is bound.
            if (!DataClass)
                return;
            GameObjectExpand.AFHide(DataClass.mLoge);
        }

        void Button_Click(System.Object param) 
        {
            if(DataClass != (ZuDuiYaoQingData)param)
            {
                return;
            }

            // Empty text means no cooldown is running. For example, a click sets "15s", and a
            // second click while the text is non-empty only shows an alert.
            if (string.IsNullOrEmpty(DataClass.mTimeDown.text))
            {
                Global.mInterClient.OneKeyGroupTalk(0);
                DataClass.mTimeDown.text = mCDTime.ToString() + "s";
                Global.mInterClient.StopDownTime(Temp);
                Temp = Global.mInterClient.SetDownTime(mCDTime, DataClass.mTimeDown);
            } else
            {
                Global.Alert(Global.GetTip("Z_D_Y_Q_L_10978"));
            }
        }
    }
}
