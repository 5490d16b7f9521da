/*
 * Handles server messages about big events. The data message lists events whose nPanelId has the
 * form "eventId#countdown", and StartEvent is called for each one; the status message ends one
 * event through EndEvent. StartEvent marks the big-event flag on the interaction client and looks
 * up the event's config. It may open the cross-server war panel or the tip panel, then broadcasts
 * either BigNewShowHappen or BigNewStart depending on _show_pic_type. For BigNewStart, the
 * parameters are also kept in BigNewEventDic until EndEvent removes them and broadcasts BigNewEnd.
 * OpenHDTSPanel is another way to start an event, from a "#"-separated string.
 */
using DataLibrary;
using BigEvent;
using System;
using System.Collections.Generic;
using System.IO;
using AllaNor;
using UnityEngine.SceneManagement;
using UnityEngine;

namespace LogicLibrary
{
    /// <summary>
    /// 大事件系统
    /// </summary>
    internal class BigNewIconLogic : ModelBase
    {
        /// <summary>
        /// 更新大事件
        /// </summary>
        /// <param name="cmd"></param>
        public void UpdateBigNewEventData(System.IO.Stream cmd)
        {
            BigEventList info = Global.ProtoDeserialize<BigEventList>(cmd);

            for (int i = 0; i < info.listEvent.Count; i++)
            {
                BigEventPanel bigBvent = info.listEvent[i];

                // Part 0 is the event id and part 1 the countdown. nNeedDisPanel is forwarded as
                // StartEvent's third argument.
                string[] nBigEvenID = bigBvent.nPanelId.Split('#');
                StartEvent(StringExpand.AFToInt(nBigEvenID[0]), StringExpand.AFToInt(nBigEvenID[1]), bigBvent.nNeedDisPanel);
            }
        }

        /// <summary>
        /// 更新大事件 状态
        /// </summary>
        /// <param name="cmd"></param>
        public void UpdateBigNewEventStatus(System.IO.Stream cmd)
        {
            CloseBigEvent info = Global.ProtoDeserialize<CloseBigEvent>(cmd);
            EndEvent(info.nCloseFlag);
        }

        /// <summary>
        /// 更新大事件预告
        /// </summary>
        /// <param name="cmd"></param>
        public void UpdateBigNewEventPreviewData(System.IO.Stream cmd)
        {

        }

        /// <summary>
        /// 更新大事件预告 状态
        /// </summary>
        /// <param name="cmd"></param>
        public void UpdateBigNewEventPreviewStatus(System.IO.Stream cmd)
        {

        }

        /// <summary>
        /// 打开海滩图事件
        /// </summary>
        /// <param name="param">
        /// 事件id # 展示时长
        /// </param>
        public void OpenHDTSPanel(object param)
        {
            // Nothing starts while a guide is running, or while DisplayMap.mTarget is null.
            if (ModelManager.Instance.Get<GuideManagerLogic>().isGuiding)
                return;
            //避免老登录页登录成功后静态material丢失的问题
            if (DisplayMap.mTarget == null)
                return;

            string[] list = ((string)param).Split('#');
            // Strings with fewer than two parts are ignored, and so is a second part of "advance".
            // Only an id with a numeric countdown starts an event.
            if (list.Length < 2) return;
            if (list[1] == "advance") return;
            StartEvent(StringExpand.AFToInt(list[0]), StringExpand.AFToInt(list[1]));
        }
        
        /// <summary>
        /// 开始事件
        /// </summary>
        /// <param name="eventID">事件ID </param>
        /// <param name="countdownSec">事件倒计时</param>
        private void StartEvent(int eventID, int countdownSec, int nNeedDisPanel = 1)
        {
            if (Global.mInterClient != null && Global.mInterClient.BigNewStateDic != null)
            {
                //开始交互任务事件延展
                Global.mInterClient.BigNewStateDic[(int)MessageDefine.InteractTaskId.BigNew] = true;
            }
            bigdealDB conf = JsonDB.Get_bigdealDB(eventID);

            if (conf != null)
            {
                // Config id 48 opens the cross-server war start panel instead of the tip panel;
                // the broadcast below still follows for it.
                if (conf._id == 48)/*大事件优化：跨服战*/

                    ModelManager.Instance.Get<CampSystemPanelViewData>().Send_CampWarFightStartPanel();
                else if (conf._pop_big_event_window.Equals("1"))/*兼容老大事件*/
                {
                    OpenBigNewTipPanel(eventID.ToString());
                }

                // Payload for the UI messages: "eventID" and "countdownSec" as ints.
                System.Collections.Generic.Dictionary<string, object> param = new System.Collections.Generic.Dictionary<string, object>();
                param.Add("eventID", eventID);
                param.Add("countdownSec", countdownSec);
                if (conf._show_pic_type == 1)
                {
                    MsgDispatch.SendMsg((int)UIMsgID.BigNewShowHappen, param, true);
                }
                else if (conf._show_pic_type == 2)
                {
                    // Adds the entry or overwrites it, so starting the same event again replaces
                    // its stored countdown.
                    if (!Global.mInterClient.BigNewEventDic.ContainsKey(eventID))
                    {
                        Global.mInterClient.BigNewEventDic.Add(eventID, param);
                    }
                    else
                    {
                        Global.mInterClient.BigNewEventDic[eventID] = param;
                    }
                    MsgDispatch.SendMsg((int)UIMsgID.BigNewStart, param, true);
                }
            }
        }

        /// <summary>
        /// 结束事件
        /// </summary>
        /// <param name="eventID">事件ID</param>
        public void EndEvent(int eventID)
        {
            // BigNewEnd is broadcast even when no entry for eventID was stored.
            if (Global.mInterClient.BigNewEventDic.ContainsKey(eventID))
            {
                Global.mInterClient.BigNewEventDic.Remove(eventID);           
            }
            MsgDispatch.SendMsg((int)UIMsgID.BigNewEnd, eventID, true);
        }

        /// <summary>
        /// 打开 领取事件面板
        /// </summary>
        /// <param name="BigNewtype"></param>
        private void OpenBigNewTipPanel(string BigNewtype)
        {
            //防止大事件触发打断引导
            if (ModelManager.Instance.Get<GuideManagerLogic>().isGuiding)
            {
                return;
            }

            // The panel opens only when no panel is displayed, or when "afmenu" is the only one
            // and no window is open in AfWindowMgrView. In any other case the tip is dropped, not
            // queued.
            int panelCount = UIManager.GetInstance().GetDisplayPanelCount();
            //依次加载面板，直接调用打开，
            if (panelCount == 0)
            {
                SystemOpenUtil.OpenPanel(BigNewTabTypeID.NewBigEvent, BigNewtype);
            }
            //二级菜单
            else if (panelCount == 1 &&
                UIManager.GetInstance().IsPanelDisplay("afmenu") &&
                AfWindowMgrView.Instance != null &&
                AfWindowMgrView.Instance.curWindow == null)//没有弹窗界面
            {
                SystemOpenUtil.OpenPanel(BigNewTabTypeID.NewBigEvent, BigNewtype);
            }
        }


    }
}
