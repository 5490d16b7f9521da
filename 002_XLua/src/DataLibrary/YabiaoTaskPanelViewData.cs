/*
 * Keeps the client-side state of the escort task (task info, escort car info and car position) and
 * refreshes it from server messages. Each handler deserializes a message, stores the relevant part
 * and rebroadcasts it on MsgDispatch under a class-specific key. The class finds the NPC that
 * takes the finished task by looking up the task's config row and then the same-name NPC group for
 * the main character's nation. The finish handler uses the same lookup to fly the player there, or
 * falls back to the mini task list. IsInActiveTimes checks the current local time against the
 * daily windows configured in bigdealDB.
 */
using EscortItem;
using InterMsg;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using XLua;

namespace DataLibrary
{
    /// <summary>
    /// 押镖任务数据
    /// </summary>
    public class YabiaoTaskPanelViewData : ModelBase
    {
        public const string ResUpdateEscortItemData = "YabiaoTaskPanelViewData_ResUpdateEscortItemData";
        public const string ResUpdateEscortTaskInfo = "YabiaoTaskPanelViewData_ResUpdateEscortTaskInfo";
        public const string ResUpdateEscortCarInfo = "YabiaoTaskPanelViewData_ResUpdateEscortCarInfo";
        public const string ResUpdateEscortCarPos = "YabiaoTaskPanelViewData_ResUpdateEscortCarPos";
        public const string ResTaskFinish = "YabiaoTaskPanelViewData_ResTaskFinish";
        public const string ResEventPopWindow = "YabiaoTaskPanelViewData_ResEventPopWindow";

        // 任务组
        public EscortItem.TaskInfo taskInfo;
        // 镖车位置
        public EscortCarPos carPos;
        // 镖车信息
        public EscortCarInfo carInfo;
        // 任务完成的NPCId
        private int finishNpcId;

        /// <summary>
        /// 任务完成提交任务的NPCId
        /// </summary>
        public int finishTaskNPCId
        {
            // Returns the stored id when it is positive. Otherwise the getter resolves the NPC
            // from config on each read, and returns 0 when there is no escort task, no config row
            // or no NPC for the player's nation.
            get
            {
                if (finishNpcId > 0)
                    return finishNpcId;
                InterTask task = InterTask.GetYabiaoTaskData();
                if (task != null)
                {
                    // The config key combines task id and state. For example, task 12 in state 3
                    // gives 12 * 100 + 3 = 1203.
                    task_EscortCarDB npcDB = JsonDB.Get_task_EscortCarDB(task.mTaskID * 100 + task.mState);
                    if (npcDB != null)
                    {
                        foreach (CountryNPCDB npc in JsonDB.CountryNPCDBDict.Values)
                        {
                            // A group lists NPC ids separated by ';', one per nation. The group is
                            // chosen when it contains the configured NPC id.
                            List<string> npcIds = npc._sameNameDiffCountry.Split(';').ToList();
                            if (npcIds.Contains(npcDB._t_npc.ToString()))
                            {
                                // Returns the first id in the group whose npcgen country equals
                                // the main character's nation. If the group has no such id, the
                                // search goes on to later groups.
                                for (int i = 0; i < npcIds.Count; i++)
                                {
                                    var tempNPC = JsonDB.Get_npcgenDB(npcIds[i].AFToInt(0));
                                    if (tempNPC != null && tempNPC._t_countryId == Global.mInterClient.mMainCharacter.mNation)
                                    {
                                        return npcIds[i].AFToInt(0);
                                    }
                                }
                            }
                        }
                    }
                }

                return 0;
            }
        }
        
        /// <summary>
        /// 刷新押镖任务数据
        /// </summary>
        /// <param name="stream"></param>
        [DoNotToLua]
        public void UpdateEscortItemData(Stream stream)
        {
            S_C_EscortItemData data = Global.ProtoDeserialize<S_C_EscortItemData>(stream);
            taskInfo = data.taskData;
            carInfo = data.escortCarData;
            carPos = data.escortCarPos;
            // The map id is cut to the part before the first '#'. For example, "1001#2" becomes
            // "1001". A position without '#' is kept unchanged.
            if (carPos != null)
            {
                if (carPos.sMapId.Contains("#"))
                {
                    carPos.sMapId = carPos.sMapId.Split('#')[0];
                }
            }
            AllaNor.MsgDispatch.SendMsg(ResUpdateEscortItemData, data, true);
        }

        /// <summary>
        /// 刷新押镖任务信息
        /// </summary>
        /// <param name="stream"></param>
        [DoNotToLua]
        public void UpdateEscortTaskInfo(Stream stream)
        {
            S_C_UpdateTaskInfo data = Global.ProtoDeserialize<S_C_UpdateTaskInfo>(stream);
            taskInfo = data.taskData;
            AllaNor.MsgDispatch.SendMsg(ResUpdateEscortTaskInfo, data, true);
        }

        /// <summary>
        /// 刷新押镖车信息
        /// </summary>
        /// <param name="stream"></param>
        [DoNotToLua]
        public void UpdateEscortCarInfo(Stream stream)
        {
            S_C_UpdateEscortCarInfo data = Global.ProtoDeserialize<S_C_UpdateEscortCarInfo>(stream);
            carInfo = data.escortCarData;
            AllaNor.MsgDispatch.SendMsg(ResUpdateEscortCarInfo, data, true);
        }

        /// <summary>
        /// 刷新押镖车位置信息
        /// </summary>
        /// <param name="stream"></param>
        [DoNotToLua]
        public void UpdateEscortCarPos(Stream stream)
        {
            S_C_EscortCarPos data = Global.ProtoDeserialize<S_C_EscortCarPos>(stream);
            carPos = data.escortCarPos;
            if (carPos != null)
            {
                if (carPos.sMapId.Contains("#"))
                {
                    carPos.sMapId = carPos.sMapId.Split('#')[0];
                }
            }
            AllaNor.MsgDispatch.SendMsg(ResUpdateEscortCarPos, data, true);
        }

        /// <summary>
        /// 任务完成
        /// </summary>
        /// <param name="stream"></param>
        [DoNotToLua]
        public void UpdateTaskFinish(Stream stream)
        {
            TipParam param = new TipParam();
            param.LButtonFont = Global.GetTip("P&Y_F_P&6");
            param.RButtonFont = Global.GetTip("P&Y_F_P&7");
            // Without stored task info the dialog text is left unset, so the remaining-task count
            // is shown only when taskInfo is present.
            if (taskInfo != null)
            {
                param.Text = Global.GetTip("P&Y_F_P&8", taskInfo.nRemainGetTaskNum);
            }
            // The right button flies the player to the hand-in NPC when any flying-shoe item is in
            // the bag. Otherwise it hands control to the first escort task in the mini task list.
            param.RCallBack = () =>
            {
                bool HaveFeiXing = false;
                // Any single FlyingShoesDB item with a positive bag count is enough.
                foreach (FlyingShoesDB db in JsonDB.FlyingShoesDBDict.Values)
                {
                    if (InterMsg.InterItemDef.GetItemNumInBag(db._nItemId) > 0)
                    {
                        HaveFeiXing = true;
                        break;
                    }
                }

                if (HaveFeiXing)
                {
                    InterTask task = InterTask.GetYabiaoTaskData();
                    if (task != null)
                    {
                        task_EscortCarDB npcDB = JsonDB.Get_task_EscortCarDB(task.mTaskID * 100 + task.mState);
                        if (npcDB != null)
                        {
                            // This local holds the resolved NPC id as a string. It stays empty
                            // when no nation match is found.
                            string finishNpcId = "";
                            foreach (CountryNPCDB npc in JsonDB.CountryNPCDBDict.Values)
                            {
                                List<string> npcIds = npc._sameNameDiffCountry.Split(';').ToList();
                                if (npcIds.Contains(npcDB._t_npc.ToString()))
                                {
                                    for (int i = 0; i < npcIds.Count; i++)
                                    {
                                        var tempNPC = JsonDB.Get_npcgenDB(npcIds[i].AFToInt(0));
                                        if (tempNPC != null && tempNPC._t_countryId == Global.mInterClient.mMainCharacter.mNation)
                                        {
                                            finishNpcId = npcIds[i];
                                            break;
                                        }
                                    }
                                    // This lookup stops after the first group that contains the
                                    // configured NPC, whether or not a nation match was found. The
                                    // finishTaskNPCId getter keeps searching later groups instead.
                                    break;
                                }
                            }

                            if (!string.IsNullOrEmpty(finishNpcId))
                            {
                                var tempNPC = JsonDB.Get_npcgenDB(finishNpcId.AFToInt(0));
                                if (tempNPC != null)
                                {
                                    // The target is recorded in DisplayMap first, and the
                                    // flying-shoes request is then sent with those stored map and
                                    // coordinates.
                                    DisplayMap.mLastFindTargetName = finishNpcId;
                                    DisplayMap.mLastFindMap = tempNPC._t_map;
                                    DisplayMap.mLastFindMapX = tempNPC._t_go_pos._key;
                                    DisplayMap.mLastFindMapY = tempNPC._t_go_pos._value;
                                    Global.mInterClient.Send_C_S_UseFlyingShoes(DisplayMap.mLastFindMap, 
                                        DisplayMap.mLastFindMapX, DisplayMap.mLastFindMapY, 0);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // This fallback runs only when no flying-shoe item is held. If an item is held
                    // but the NPC cannot be resolved, the button does nothing.
                    MiniTaskControllerData.Instance.ClickFirstTask(UtilClickTaskType.Yabiao);
                }
            };
            AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param);
        }

        /// <summary>
        /// 押镖事件弹窗
        /// </summary>
        /// <param name="stream"></param>
        public void EventPopWindow(Stream stream)
        {
            S_C_EventPopWindow data = Global.ProtoDeserialize<S_C_EventPopWindow>(stream);
            // Type 1 shows a plain notice. Type 2 adds a button that goes to the first escort
            // task. Any other type shows no dialog, but the message is still broadcast below.
            if (data.nType == 1)
            {
                TipParam param = new TipParam();
                param.Text = Global.GetTip("YabiaoTaskTips_1");
                AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param);
            }
            else if (data.nType == 2)
            {
                TipParam param = new TipParam();
                param.Text = Global.GetTip("YabiaoTaskTips_2");
                param.RButtonFont = Global.GetTip("YabiaoTaskTips_3");
                param.RCallBack = () =>
                {
                    MiniTaskControllerData.Instance.ClickFirstTask(UtilClickTaskType.Yabiao);
                };
                AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param);
            }

            AllaNor.MsgDispatch.SendMsg(ResEventPopWindow, data, true);
        }

        public bool IsInActiveTimes()
        {
            // Entry 43's _open_time must have more than two '#' parts, with a first part
            // containing "day:". Its second part holds '|'-separated "H:M" start times, which are
            // paired by index with the '#'-separated "H:M" entries of _end_time.
            bigdealDB db = JsonDB.Get_bigdealDB(43);
            if (db != null)
            {
                string[] openTimes = db._open_time.Split('#');
                if (openTimes.Length > 2)
                {
                    if (openTimes[0].Contains("day:"))
                    {
                        string[] starts = openTimes[1].Split('|');
                        string[] ends = db._end_time.Split('#');
                        for (int i = 0; i < starts.Length; i++)
                        {
                            // A start time without a matching end entry is skipped. Each time
                            // entry needs a ':' so that index 1 exists.
                            if (i < ends.Length)
                            {
                                string[] sHour = starts[i].Split(':');
                                int startHour = sHour[0].AFToInt(0);
                                int startMinute = sHour[1].AFToInt(0);

                                string[] eHour = ends[i].Split(':');
                                int endHour = eHour[0].AFToInt(0);
                                int endMinute = eHour[1].AFToInt(0);

                                // The window is skipped when the current hour is before the start
                                // hour, or is the start hour with minutes before the start minute.
                                // The empty branch lets the start-hour case fall through to the
                                // end check.
                                if (System.DateTime.Now.Hour <= startHour)
                                {
                                    if (System.DateTime.Now.Hour == startHour && System.DateTime.Now.Minute >= startMinute)
                                    {

                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }

                                // The end time is exclusive. For a window 19:30 to 20:15, 19:45
                                // returns true, while 19:10 is skipped and 20:20 fails this
                                // window. The check uses local DateTime.Now.
                                if (System.DateTime.Now.Hour < endHour)
                                {
                                    return true;
                                }
                                else if (System.DateTime.Now.Hour == endHour && System.DateTime.Now.Minute < endMinute)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
    }
}
