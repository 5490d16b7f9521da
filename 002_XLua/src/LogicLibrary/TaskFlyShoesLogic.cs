/*
 * Handles flying-shoe teleports for tasks. RequestqUseFlyingShoes parses a "map_x_y" target,
 * checks both maps against the configured allow list, and then sends the request either directly
 * or after a cost confirmation. The server reply goes to UpdateUseSuccess, which deserializes it
 * and rebroadcasts it, and the handler registered in Init then resumes the task that asked for the
 * teleport. The config row is loaded lazily with key 1 and cached in a field shared by every
 * check.
 */
namespace LogicLibrary
{
    using FlyingShoes;
    using InterMsg;
    using System;
    using UnityEngine;
    using XLua;
    using AllaNor;

    [Hotfix, LuaCallCSharp]
    public class TaskFlyShoesLogic : ModelBase
    {
        public const string useFlyingShoesSuccess = "TaskFlyShoesLogic_useFlyingShoesSuccess";
        public const string ProtoName = "flying_shoes";
        /// <summary>
        /// Holds the cached config row, which is null until first needed; each reader retries the
        /// load while it stays null.
        /// </summary>
        private FlyingShoesDB flyingShoesDB;

        public override void Init()
        {
            // Pair this with Dipsose, because it is the only place that removes this handler.
            MsgDispatch.AddListener(useFlyingShoesSuccess, new Action<object>(this.ProcessUseFlyingShoesSuccsess));
        }

        public override void Dipsose()
        {
            MsgDispatch.RemoveListener(useFlyingShoesSuccess, new Action<object>(this.ProcessUseFlyingShoesSuccsess));
        }

        public void UpdateUseSuccess(System.IO.Stream cmd)
        {
            // The stream must hold an S_C_UseSuccess message, and the decoded object becomes the
            // payload for ProcessUseFlyingShoesSuccsess.
            S_C_UseSuccess success = Global.ProtoDeserialize<S_C_UseSuccess>(cmd);
            MsgDispatch.SendMsg(useFlyingShoesSuccess, success, false);
        }

        private void ProcessUseFlyingShoesSuccsess(object param)
        {
            string taskLink;
            S_C_UseSuccess success = param as S_C_UseSuccess;
            if (success != null)
            {
                // Main, reward, guild and branch tasks resume by clicking the task again.
                // Run-business tasks need their link rebuilt below, and any other task id is
                // ignored.
                if (InterTask.IsMainTask(success.nTaskId) || (InterTask.IsRewardTask(success.nTaskId) || (InterTask.IsGuildTask(success.nTaskId) || InterTask.IsBranchTask(success.nTaskId))))
                {
                    Global.mInterClient.TaskClick(success.nTaskId, "");
                }
                else if (InterTask.IsRunBusinessTask(success.nTaskId))
                {
                    object target = null;
                    // Nothing happens unless the task is still in the character's task table and
                    // is an InterMsg.InterTask.
                    if (Global.mInterClient.mMainCharacter.mTasks.TryGetValue(success.nTaskId, out target) && (target is InterMsg.InterTask))
                    {
                        InterMsg.InterTask task = target as InterMsg.InterTask;
                        string shortDesp = JsonDB.Get_taskRunBusinessDB(this.GetTaskRunBusinessDBKey(task.mTaskID, task.mState))._t_shortdesp;
                        if (!string.IsNullOrEmpty(shortDesp))
                        {
                            // Expands the short description with the task id, its four params and
                            // the character name into a link, which StartToGetTask then follows.
                            taskLink = XmlDataParse.mInstance.LuaHtmlPaser(shortDesp, task.mTaskID, task.mParam_1, task.mParam_2, task.mParam_3, task.mParam_4, Global.mInterClient.mMainCharacter.mName);
                            if (!string.IsNullOrEmpty(taskLink))
                            {
                                XmlDataParse.mInstance.StartToGetTask(taskLink, task.mTaskID);
                            }
                        }
                    }
                }
            }
        }

        private int GetTaskRunBusinessDBKey(int taskId, int state)
        {
            // Packs id and state into one row key: task 12 in state 3 gives 1203. A state of 100
            // or more would overlap the next task's keys.
            return (taskId * 100) + state;
        }

        public void Send_C_S_UseFlyingShoes(string mapId, int x, int y, int taskId)
        {
            C_S_UseFlyingShoes protoData = new C_S_UseFlyingShoes {
                sMapId = mapId,
                nX = x,
                nY = y,
                nTaskId = taskId
            };
            Global.SendLuaMsg<C_S_UseFlyingShoes>("flying_shoes", 100, protoData);
        }

        public void RequestqUseFlyingShoes(string flyshoesConfig, int taskID, Action SendCallBack = null)
        {
            if (!string.IsNullOrEmpty(flyshoesConfig))
            {
                // The config must split into exactly three '_' parts, map id then x then y. For
                // "1001_35_60" that gives map "1001", x 35 and y 60. Any other count, such as a
                // map id that contains '_', does nothing.
                string[] strArray = flyshoesConfig.Split(new char[] { '_' });
                if (strArray.Length == 3)
                {
                    if (this.flyingShoesDB == null)
                    {
                        this.flyingShoesDB = JsonDB.Get_FlyingShoesDB(1);
                    }
                    if (this.flyingShoesDB != null)
                    {
                        string targetMapID = strArray[0];
                        int targetX = strArray[1].AFToInt(0);
                        int targetY = strArray[2].AFToInt(0);
                        // Both the current map and the target must be on the allow list, otherwise
                        // the player gets the T_F_S_L_0 tip.
                        if (this.IsTheMapIDCanUse(Global.mInterClient.mMap.mMap_ID) && this.IsTheMapIDCanUse(targetMapID))
                        {
                            if (this.IsCanFreeUseFlyShoes())
                            {
                                this.Send_C_S_UseFlyingShoes(targetMapID, targetX, targetY, taskID);
                                if (SendCallBack != null)
                                {
                                    SendCallBack();
                                }
                            }
                            else if (CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(this.flyingShoesDB._nItemId, 1, true, false))
                            {
                                // This runs when the bag check for one config item passes, and it
                                // sends the same request as the free path.
                                this.Send_C_S_UseFlyingShoes(targetMapID, targetX, targetY, taskID);
                                if (SendCallBack != null)
                                {
                                    SendCallBack();
                                }
                            }
                            else
                            {
                                // When neither check passes, a confirmation showing the config
                                // cost is raised, and the request is sent only if the player
                                // confirms through RCallBack.
                                TipParam data = new TipParam {
                                    Text = Global.GetTip("T_F_S_L_1", new object[] { this.flyingShoesDB._cost })
                                };
                                // The callback captures the parsed target and the caller's
                                // SendCallBack, so it can send the same request after this method
                                // has returned.
                                data.RCallBack = delegate {
                                    this.Send_C_S_UseFlyingShoes(targetMapID, targetX, targetY, taskID);
                                    if (SendCallBack != null)
                                    {
                                        SendCallBack();
                                    }
                                };
                                MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, data, false);
                            }
                        }
                        else
                        {
                            Global.Alert(Global.GetTip("T_F_S_L_0", new object[0]), false, new object[0]);
                        }
                    }
                }
            }
        }

        public bool IsTheMapIDCanUse(string mapID)
        {
            bool result = false;
            if (!string.IsNullOrEmpty(mapID))
            {
                if (this.flyingShoesDB == null)
                {
                    this.flyingShoesDB = JsonDB.Get_FlyingShoesDB(1);
                }
                if (this.flyingShoesDB != null)
                {
                    // The allow list is a ';'-separated string matched exactly and
                    // case-sensitively, so "1001" does not match "1001 ". An empty id or a missing
                    // config gives false.
                    string[] strArray = this.flyingShoesDB._sCanFlyMapId.Split(new char[] { ';' });
                    for (int i = 0; i < strArray.Length; i++)
                    {
                        if (mapID.Equals(strArray[i]))
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
            return result;
        }

        public bool IsCanFreeUseFlyShoes()
        {
            bool result = false;
            if (this.flyingShoesDB == null)
            {
                this.flyingShoesDB = JsonDB.Get_FlyingShoesDB(1);
            }
            return result;
        }

        public bool IsOpenFlyShoes()
        {
            bool result = false;
            if (this.flyingShoesDB == null)
            {
                this.flyingShoesDB = JsonDB.Get_FlyingShoesDB(1);
            }
            // Reports open only when the config exists and the character's level is at least its
            // open level.
            if ((this.flyingShoesDB != null) && (Global.mInterClient.mMainCharacter.mLevel >= this.flyingShoesDB._openLevel))
            {
                result = true;
            }
            return result;
        }
    }
}
