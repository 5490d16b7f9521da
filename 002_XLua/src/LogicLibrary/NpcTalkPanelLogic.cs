/*
 * Runs the NPC dialogue panel. The constructor registers message listeners, and the
 * "NpcTalkPanel_Awake" message hands over the view, whose click callbacks are then pointed back at
 * this object. Server talk messages arrive as dictionaries holding an npc id, a length and a
 * stream. They are decoded into a sorted option list and shown with the NPC's model or texture
 * through a dedicated camera, its talk text, task awards and a main-task close countdown. A
 * separate pig-dialogue path builds its option rows from a decoded panel message. The selected
 * button, the npc ids, the row and award widget lists and the coroutines are shared state, and
 * CloseNpcTalk clears it and restores the scene UI.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using RaisePigs;
using Country;
using DG.Tweening;
using System.Linq;
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
	public class NpcTalkPanelLogic
    {
        /// <summary>
        /// The view is kept from the first Awake only. Most handlers return early while it is null,
        /// because every display step touches its widgets.
        /// </summary>
        private NpcTalkPanelView data;
        /// <summary>
        /// Seconds left before the task get or finish effects are hidden. CommonLuaMsg sets it to
        /// 1, DelayToHideTaskEffect counts it down, and exactly 0 means idle.
        /// </summary>
        private float delayTime;
        /// <summary>
        /// Holds the talk message that ShowNpcTalk was last called with as a fresh dialogue.
        /// </summary>
        object saveParam;
        /// <summary>
        /// Scene id of the NPC being talked to. LogicOnButtonClick sends it to the server,
        /// QuitMapLoading uses it to refresh the camera, and CloseNpcTalk sets it to zero.
        /// </summary>
        uint npcID;//npcID;

        /// <summary>
        /// Taken from the pool the first time a 3D model is needed, then reused for every later
        /// NPC.
        /// </summary>
        UI3DModel ui3DModel;
        Player3D currentSceneNpc;

        /// <summary>
        /// Button chosen through Resquest. BuildButtons leaves out any button with the same task
        /// id, and the award, countdown and end-text steps only act when it is a main-task button.
        /// </summary>
        Npc.Button selectMsg;
        List<NpcTalkSelectItemLogic> itemLogicList = new List<NpcTalkSelectItemLogic>();
        UIWidget mUIWidget;
        /// <summary>
        /// All four waits stay at int.MaxValue until SetTimeNum runs. The countdown code reads
        /// MaxValue as not loaded and falls back to 5 seconds.
        /// </summary>
        int waitTime = int.MaxValue;
        int guildTaskWaitTime = int.MaxValue;
        int rewardTaskWaitTime = int.MaxValue;
        int mainTaskWaitTime = int.MaxValue;
        GameObject objGetTaskEffect;
        GameObject objFinishTaskEffect;

        /// <summary>
        /// Award widgets are reused by index across dialogues. New ones are only created when a
        /// list is longer than any shown before, and the surplus is hidden.
        /// </summary>
        List<PubItemView> awardItemList = new List<PubItemView>();

        /// <summary>
        /// Stopped in OnResetGameData when it is set.
        /// </summary>
        Coroutine delayShowNPCTalk = null;

        /// <summary>
        /// Scene id whose model the dialogue camera currently frames. ShowNpcCamera sets it,
        /// HideNpcCamera zeroes it, and QuitMapLoading compares it with npcID to decide whether to
        /// rebuild the view.
        /// </summary>
        uint NpcId;//相机内的显示模型ID

        /// <summary>
        /// The running close countdown. ShowAutoCountTime stops the previous one before starting
        /// another, so at most one runs through this field.
        /// </summary>
        Coroutine condownClose = null;

        /// <summary>
        /// Stopped and cleared in CloseNpcTalk when it is set.
        /// </summary>
        Coroutine autoClickButton = null;
        Coroutine autoShowCor = null;

        /// <summary>
        /// A button that is not a main task is stored and acted on at once: the talk request is
        /// sent and the panel closes. A main-task button is stored and reported with TaskClick
        /// instead, and the server's reply comes back through OnS_C_NPCProtoTalk. That reply finds
        /// the content visible and the selection set, so it rebuilds the option list without the
        /// chosen button.
        /// </summary>
        public void Resquest(Npc.Button msg)
        {
            if (!InterMsg.InterTask.IsMainTask(msg.iFunTaskId))
            {
                selectMsg = msg;

                LogicOnButtonClick(false);
                return;
            }
            selectMsg = msg;
            Global.mInterClient.TaskClick(selectMsg.iFunTaskId, "");
        }

        /// <summary>
        /// Both the reset-game-data and load-completely messages route to OnResetGameData, so
        /// either one closes any open dialogue. A failed map entry does the same through
        /// EnterMap_OnResetGameData.
        /// </summary>
        public NpcTalkPanelLogic()
        {
            //数据逻辑
            MsgDispatch.AddListener("NpcTalkPanel_Awake", Awake);
            MsgDispatch.AddListener(NetMsg.MSG_S_C_NPCProtoTalk, OnS_C_NPCProtoTalk);
            MsgDispatch.AddListener(NetMsg.MSG_S_C_NpcTalk, CommonLuaMsg);
            MsgDispatch.AddListener(NetMsg.MSG_RESET_GAMEDATA, OnResetGameData);
            MsgDispatch.AddListener(NetMsg.MSG_LOAD_COMPLETELY, OnResetGameData);
            MsgDispatch.AddListener(CommonDefine.ASYNCUPDATE_COMPLETESTATR, UpdateCheckComplete);
            //httpLoading增加新接口提示
            MsgDispatch.AddListener(CommonDefine.MSG_QUITMAPLOADING, QuitMapLoading);
            MsgDispatch.AddListener(CommonDefine.MSG_ENTERMAP_FAIL, EnterMap_OnResetGameData);
        }

        /// <summary>
        /// onAwake
        /// </summary>
        /// <param name="param"></param>
        private void Awake(object param)
        {
            // A later Awake keeps the first view, but still rebinds the three callbacks and clears
            // the labels on it.
            if (data == null)
            {
                data = (NpcTalkPanelView)param;
            }
            data.LogicOnClickBg = LogicOnClickBg;
			data.LogicOnButtonClick = LogicOnButtonClick;
            data.LogicIsPlayingTaskEffect = LogicIsPlayingTaskEffect;

            ResetInfoLabel();
            mUIWidget = data.objContent.GetComponent<UIWidget>();
        }

        private void UpdateCheckComplete(object param)
        {
            SetTimeNum();
        }

        /// <summary>
        /// Runs when the async update check completes. All four lookups use the same key. When that
        /// entry exists, all four waits take its parsed value. When it is missing, the general,
        /// guild and reward waits become 10 and the main-task wait 15.
        /// </summary>
        private void SetTimeNum()
        {
            global_configDB mGcDB1 = JsonDB.Get_global_configDB("NPCTALKPANEL_WAIT_TIME");
            global_configDB mGcDB2 = JsonDB.Get_global_configDB("NPCTALKPANEL_WAIT_TIME");
            global_configDB mGcDB3 = JsonDB.Get_global_configDB("NPCTALKPANEL_WAIT_TIME");
            global_configDB mGcDB4 = JsonDB.Get_global_configDB("NPCTALKPANEL_WAIT_TIME");
            waitTime = mGcDB1 == null ? 10 : StringExpand.AFToInt(mGcDB1._var);
            guildTaskWaitTime = mGcDB2 == null ? 10 : StringExpand.AFToInt(mGcDB2._var);
            rewardTaskWaitTime = mGcDB3 == null ? 10 : StringExpand.AFToInt(mGcDB3._var);
            mainTaskWaitTime = mGcDB4 == null ? 15 : StringExpand.AFToInt(mGcDB4._var);
        }

        /// <summary>
        /// Meant to be called once per frame, since it subtracts Time.deltaTime. Starting from
        /// delayTime 1 at 60 frames a second, about 60 calls pass before both effects are hidden.
        /// Resetting to 0 then makes every later call return at the first check.
        /// </summary>
        private void DelayToHideTaskEffect()
        {
            if(delayTime == 0)
            {
                return;
            }
            delayTime -= Time.deltaTime;
            if(delayTime <= 0)
            {
                if(objGetTaskEffect != null)
                {
                    objGetTaskEffect.AFHide();
                }
                if (objFinishTaskEffect != null)
                {
                    objFinishTaskEffect.AFHide();
                }
                delayTime = 0;
            }
        }

        private bool LogicIsPlayingTaskEffect()
        {
            // Because && binds tighter than ||, this is true when either effect object exists and
            // is active. The view reaches it through the LogicIsPlayingTaskEffect callback.
            return objGetTaskEffect != null && objGetTaskEffect.activeSelf || objFinishTaskEffect != null && objFinishTaskEffect.activeSelf;
        }

        /// <summary>
        /// 服务器返回NPC对话数据
        /// </summary>
        /// <param name="param"></param>
        private void OnS_C_NPCProtoTalk(object param)
        {
            if (data == null)
            {
                return;
            }
            // The content being visible while a button is selected marks this as the second list
            // returned after TaskClick, so only the options are refreshed. In any other state the
            // message opens a new dialogue. A length of zero means no buttons, and the grid is
            // emptied instead of decoded.
            if (data.objContent.activeSelf && selectMsg != null)
            {
                //第二次返回按钮列表了
                Dictionary<object, object> msg = (Dictionary<object, object>)param;
                Stream buf = (Stream)msg["msg"];
                if ((int)msg["length"] > 0)
                {
                    Npc.Buttons Msg = Global.ProtoDeserialize<Npc.Buttons>(buf);
                    BuildButtons(Msg);
                }
                else
                {
                    NGUITools.DestroyChildren(data.selectItemGrid.transform);
                    itemLogicList.Clear();
                }
            }
            else
            {
                saveParam = param;
                ShowNpcTalk(saveParam);
            }
        }

		/// <summary>
		/// Waits while the scene NPC has any child under its mount transform, checking every 0.3
		/// seconds. It gives up after the summed wait reaches 10 seconds (about 34 waits) and then
		/// shows the dialogue anyway. If the NPC is not found in the scene, it shows the dialogue
		/// at once.
		/// </summary>
		IEnumerator DelayShowNPCTalk(object param)
        {
            Dictionary<object, object> msg = (Dictionary<object, object>)param;
            uint npcid = (uint)msg["npcID"];
            
            const  float maxTime = 10;
            float curTime = 0;
            bool isRideing = false;
            do
            {
                Player3D src = (Player3D)DisplayMap.mLayerMid.find_object(npcid);
                isRideing = src != null && src.mPlayer3DRenderComponent.playerMountTf.childCount > 0;
                if (isRideing)
                {
                    yield return WaitForSecondsCache.WaitForSeconds_03;
                    curTime += .3f;
                }
            } while (isRideing && curTime < maxTime);
            ShowNpcTalk(param);
            yield break;
        }

        /// <summary>
        /// Opens the pig dialogue from a decoded panel message. The ghost is looked up by the
        /// message's nUIID as a string, and a missing ghost or a param of another type closes the
        /// panel. On success the scene UI is shrunk to zero scale and the main UI slid out, the
        /// joystick is reset, the option rows are built, and the names, model, text, awards and
        /// countdown are filled in.
        /// </summary>
        private void OpenRaisePigDialogue(object param = null)
        {
            if (data == null)
            {
                return;
            }
            if (param == null)
            {
                return;
            }
            var msgData = param as S_C_TalkWithPigPanle;
            InterMsg.InterGhost ig = null;
            if (msgData != null && Global.mInterClient.mMap.mGhosts.ContainsKey(msgData.nUIID.ToString()))
            {
                ig = Global.mInterClient.mMap.mGhosts[msgData.nUIID.ToString()];
            }
            if (ig == null || msgData == null)
            {
                LoggerHelper.Debug("Npc对话==龙蛋对话==InterGhost 空异常");
                if (msgData != null)
                {
                    LoggerHelper.Debug("Npc对话==龙蛋对话==InterGhost 空异常=="+ "nUIID-->" + msgData.nUIID);
                }
                else
                {
                    LoggerHelper.Debug("Npc对话==龙蛋对话==msgData 空异常");
                }
                CloseNpcTalk();
                return;
            }
            LoggerHelper.Debug("Npc对话==龙蛋对话==msgData.nUIID-->" + msgData.nUIID);

            //场景相关UI隐藏
            TransformExpand.AFSetScaleAll(UIMsgReceive.instance.sceneUIPanel, 0);
            TransformExpand.AFSetScaleAll(UIMsgReceive.instance.sceneTalkUIPanel, 0);
            Global.UISlideOut();
            MsgDispatch.SendMsg(NetMsg.MSG_RESET_INPUTJOYSTICK, false);

            CreatSelectBtnTalkWithPig(msgData, ig.mUniqueID);

            data.labelNpcTopName.text = "";
            data.labelNpcBottomName.text = "";
            //获取名字
            var pigIndex = msgData.nPigQua * 100 + msgData.nPigLevel;
            var pdb = ModelManager.Instance.Get<BangPaiActivityPanelLogic>().GetGuildRaisePigsLevelAwardDB(pigIndex);
            if (pdb != null)
            {
                data.labelNpcTopName.text = pdb._name;
                data.labelNpcBottomName.text = pdb._name;
            }
            int id;
            // The ghost's unique id, once parsed, is used as the npcdef key, the selection id and
            // the camera id. If it does not parse, the names and option rows stay, but no model,
            // text, awards or countdown are shown.
            if (int.TryParse(ig.mUniqueID, out id))
            {
                npcdefDB cfg = JsonDB.Get_npcdefDB(id);
                SetNpcSelect((uint)id);
                ShowNpcCameraPig((uint)id, ig, cfg);
                // pdb may be null, as the name lookup above allows, and then the text is left
                // empty.
                SetTalkContent(pdb != null ? pdb._disc : "");
                //显示奖励需要显示的东西
                ShowAwardPig(msgData.nTaskId);
                ShowAutoCountTime(msgData.nTaskId);
                //如果有任务结束文本，那么则显示
                if (Global.mInterClient.mMainCharacter.mTasks.ContainsKey(msgData.nTaskId))
                {
                    var task = Global.mInterClient.mMainCharacter.mTasks[msgData.nTaskId] as InterMsg.InterTask;
                    var t = Global.uiMsgReceive._DisplayGround.GetTaskXDef(task.mTaskID, task.mState);
                    if (t != null)
                    {
                        SetTalkContent(t.t_word);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the pig option grid from scratch. Up to six rows are added, each gated by
        /// fields of msgData, and every row's logic is given this panel, a tip text, the task id
        /// and the nUIID string. The rows are added in a fixed order, and the grid is laid out once
        /// after the last one.
        /// </summary>
        public void CreatSelectBtnTalkWithPig(S_C_TalkWithPigPanle msgData = null, string uniqueID = "")
        {
            NGUITools.DestroyChildren(data.selectItemGrid.transform);
            itemLogicList.Clear();
            var logic = ModelManager.Instance.Get<BangPaiActivityPanelLogic>();

            #region 公会任务
            // Row 1 of the public pig config holds '|' separated segments. The part before ';' in
            // the last segment is the level cap, so "…|10;500" gives 10. TryParse overwrites the
            // initial value, so the cap always comes from this string, and a parse failure skips
            // the row.
            var pigPublicsDb = JsonDB.Get_GuildRaisePigsPublicDB(1)._needExp.Split('|');
            int maxLevel = 10;
            if (int.TryParse(pigPublicsDb[pigPublicsDb.Length - 1].Split(';')[0], out maxLevel) && msgData.nPigLevel < maxLevel && msgData.nPigDead < 1)
            {
                NpcTalkSelectItem item1 = Global.AddWidget<NpcTalkSelectItem>(data.selectItemGrid.transform, data.selectItemPrefab.gameObject);
                item1.gameObject.AFShow();
                NpcTalkSelectItemLogic logic1 = item1.GetLogic<NpcTalkSelectItemLogic>();
                logic1.InitShow(this, Global.GetTip("RaiseTip_Tip_15"), msgData.nTaskId, msgData.nUIID.ToString());
                itemLogicList.Add(logic1);
            }
            #endregion

            #region 探险活动
            // Copy state 1 and 2 pick between two tip texts. Any other value adds no row.
            if (msgData.nCopyState == 1 || msgData.nCopyState == 2)
            {
                var str = msgData.nCopyState == 1 ? Global.GetTip("RaiseTip_Tip_19") : Global.GetTip("RaiseTip_Tip_20");
                NpcTalkSelectItem item2 = Global.AddWidget<NpcTalkSelectItem>(data.selectItemGrid.transform, data.selectItemPrefab.gameObject);
                item2.gameObject.AFShow();
                NpcTalkSelectItemLogic logic2 = item2.GetLogic<NpcTalkSelectItemLogic>();
                logic2.InitShow(this, str, msgData.nTaskId, msgData.nUIID.ToString());
                itemLogicList.Add(logic2);
            }
            #endregion

            #region 宠物物语
            // One row when the award state is 1.
            if (msgData.nAwardState == 1)
            {
                NpcTalkSelectItem item3 = Global.AddWidget<NpcTalkSelectItem>(data.selectItemGrid.transform, data.selectItemPrefab.gameObject);
                item3.gameObject.AFShow();
                NpcTalkSelectItemLogic logic3 = item3.GetLogic<NpcTalkSelectItemLogic>();
                logic3.InitShow(this, Global.GetTip("RaiseTip_Tip_16"), msgData.nTaskId, msgData.nUIID.ToString());
                itemLogicList.Add(logic3);
            }
            #endregion

            #region 提升等级
            int maxLevel2 = 6;
            // This is the same parse and test as the first row, so this row and that one appear or
            // are skipped together.
            if ((int.TryParse(pigPublicsDb[pigPublicsDb.Length - 1].Split(';')[0],out maxLevel2)) && msgData.nPigLevel < maxLevel2 && msgData.nPigDead < 1)
            {
                NpcTalkSelectItem item4 = Global.AddWidget<NpcTalkSelectItem>(data.selectItemGrid.transform, data.selectItemPrefab.gameObject);
                item4.gameObject.AFShow();
                NpcTalkSelectItemLogic logic4 = item4.GetLogic<NpcTalkSelectItemLogic>();
                logic4.InitShow(this, Global.GetTip("RaiseTip_Tip_17"), msgData.nTaskId, msgData.nUIID.ToString());
                itemLogicList.Add(logic4);
            }
            #endregion

            #region 是否需要克制关系
            // One row when the attacked flag is 1.
            if (msgData.nAttackedFlag == 1)
            {
                NpcTalkSelectItem item5 = Global.AddWidget<NpcTalkSelectItem>(data.selectItemGrid.transform, data.selectItemPrefab.gameObject);
                item5.gameObject.AFShow();
                NpcTalkSelectItemLogic logic5 = item5.GetLogic<NpcTalkSelectItemLogic>();
                logic5.InitShow(this, Global.GetTip("RaiseTip_Tip_21"), msgData.nTaskId, msgData.nUIID.ToString());
                itemLogicList.Add(logic5);
            }
            #endregion

            #region 派遣与召回
            // Needs a positive task id and a state of 1 or 3. Each state picks its own tip text.
            if (msgData.nTaskId > 0)
            {
                if (msgData.nState == 1 || msgData.nState == 3)
                {
                    var str = msgData.nState == 1 ? Global.GetTip("RaiseTip_Tip_18") : Global.GetTip("RaiseTip_Tip_22");
                    NpcTalkSelectItem item6 = Global.AddWidget<NpcTalkSelectItem>(data.selectItemGrid.transform, data.selectItemPrefab.gameObject);
                    item6.gameObject.AFShow();
                    NpcTalkSelectItemLogic logic6 = item6.GetLogic<NpcTalkSelectItemLogic>();
                    logic6.InitShow(this, str, msgData.nTaskId, msgData.nUIID.ToString());
                    itemLogicList.Add(logic6);
                }
            }
            #endregion

            data.selectItemGrid.Reposition();
        }

        /// <summary>
        /// Routes the general talk message by window id and talk id, and drops it when the stream
        /// is null. Task state effects 1 and 2 both arm the one-second effect hide. Effect 2 on the
        /// task with id Global.QXZWX can also set the main task panel's effect flag. The pig talk
        /// id of the second dialogue window opens the pig dialogue, and any other combination is
        /// ignored.
        /// </summary>
        void CommonLuaMsg(object param)
        {
            if (data == null)
            {
                return;
            }
            Dictionary<object, object> msg = (Dictionary<object, object>)param;
            int windowid = (int)msg["windowid"];
            int talkid = (int)msg["talkid"];
            Stream buf = (Stream)msg["msg"];
            if (buf == null)
                return;
            if (windowid == (int)UIDefine.NPCDIALOG)
            {
                if (talkid == (int)CommonDefine.IS_TASK_USERMIND)
                {
                    var unstate = Global.ProtoDeserialize<TaskInfo.TaskStateEffect>(buf);
                    switch (unstate.nTaskEffect)
                    {
                        case 1:
                            delayTime = 1;
                            //完成
                            return;
                        case 2:
                            delayTime = 1;
                            //领取
                            if (unstate.nTaskID == (int)Global.QXZWX) 
                            {
                                // The definition is looked up by the task's current state, not by
                                // its id.
                                var taskdb = JsonDB.Get_task150defDB(((InterMsg.InterTask)Global.mInterClient.mMainCharacter.mTasks[(int)Global.QXZWX]).mState);
                                if (taskdb != null)
                                {
                                    // The flag is set only when the '|' split has at least three
                                    // parts, the third is "0", and no guide is running. For
                                    // example, "a|b|0" sets it and "a|b|1" does not.
                                    var nextTask = taskdb._t_huax.Split('|');
                                    if (!ModelManager.Instance.Get<GuideManagerLogic>().isGuiding && nextTask.Length > 2 && nextTask[2] == "0") //进主界面 强制进入自动请求
                                    {
                                        ModelManager.Instance.Get<MainTaskPanelLogic>().mainTaskPanelShowEffect = true;
                                    }
                                }
                            }
                            return;
                        default:
                            break;
                    }
                }
                return;
            }
            if (windowid == (int)UIDefine.NPCDIALOG2)
            {
                if (talkid == (int)CommonDefine.NPCDIALOG2_NPCPIG)
                {
                    var pig = Global.ProtoDeserialize<RaisePigs.S_C_TalkWithPigPanle>(buf);
                    LoggerHelper.Debug("Npc对话==返回与猪对话界面=111=" + pig.nPigLevel  + "=="+ pig.nPigQua);
                    OpenRaisePigDialogue(pig);
                }
            }
        }

        /// <summary>
        /// Resets both tween targets before moving them, so every opening replays from the same
        /// start. The name bar goes from x -310 to 130 and the dialog from y -374 to 66, each over
        /// 0.4 s with OutQuart. The cross-map name is raised to y 60, and PlayerDoTweenHide puts it
        /// back to 0.
        /// </summary>
        private void PlayDoTweenShow()
        {
            UISlideOut();

            data.objContent.AFShow();

            data.objNameTween.transform.localPosition = new Vector3(-310, 161f);
            data.objNameTween.transform.DOLocalMove(new Vector3(130, 161f), 0.4f).SetEase(Ease.OutQuart);

            data.objDialogTween.transform.localPosition = new Vector3(0, -374f);
            data.objDialogTween.transform.DOLocalMove(new Vector3(0, 66f), 0.4f).SetEase(Ease.OutQuart);

            var crossTran = UIMsgReceive.instance.GetMapCrossNameShow();
            if (crossTran != null)
            {
                TransformExpand.AFSetY(crossTran, 60.0f);
            }
        }

        private void UISlideOut()
        {
            Global.UISlideOut();
        }

        private void PlayerDoTweenHide()
        {
            // Hides instantly, with no reverse tween.
            data.objContent.AFHide();
            var crossTran = UIMsgReceive.instance.GetMapCrossNameShow();
            if (crossTran != null)
            {
                TransformExpand.AFSetY(crossTran, 0);
            }
        }
        /// <summary>
        /// 显示NPC说的话
        /// </summary>
        /// <param name="param"></param>
        private void ShowNpcTalk(object param)
        {
            #region 基本数据
            // Expects the dictionary keys npcID, msgID, length and msg, and throws on a missing
            // key or a different boxed type.
            Dictionary<object, object> msg = (Dictionary<object, object>)param;
            uint npcID = (uint)msg["npcID"];
            LoggerHelper.Debug("Npc对话==NpcId-->" + npcID);
            if (npcID == 0)//主界面打开npc界面时，背景点击会触发次逻辑 容错
                return;
            // Stored before the ghost lookup. A failed lookup then passes through CloseNpcTalk,
            // which zeroes it again.
            this.npcID = npcID;
            int msgID = (int)msg["msgID"];
            int length = (int)msg["length"];
            Stream buf = (Stream)msg["msg"];
            XmlDataParse.mInstance.mCurNpcID = (int)npcID;
            InterMsg.InterGhost ig;
            // Ghosts are keyed by the npc id as a string.
            if (!Global.mInterClient.mMap.mGhosts.TryGetValue(npcID.ToString(), out ig))
            {
                LoggerHelper.Debug("NpcTalkPanelLogic::找不到npcID:" + npcID);
                CloseNpcTalk();
                return;
            }
            // The two king NPCs open a system panel instead of the dialogue.
            if (IsKingNpc(AFUtil.ParseInt(ig.mUniqueID)))
            {
                SystemOpenUtil.OpenPanel((int)copy_infoDB.PublicId.COUNTRY_KING);
                return;
            }
            var name = ig.mName.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries)[0];
            var npcConfig = JsonDB.Get_npcdefDB(ig.mNpcDefId);
            if (npcConfig == null)
            {
                LoggerHelper.Debug("NpcTalkPanelLogic.ShowNpcTalk,npcid不存在");
                CloseNpcTalk();
                return;
            }

            if (!string.IsNullOrEmpty(npcConfig._npcsound))
            {
                MsgDispatch.SendMsg(NetMsg.MSG_PLAY_VOICE, npcConfig._npcsound);
            }

            //打开世界地图用
            if (!string.IsNullOrEmpty(npcConfig._is_map_npc) && !npcConfig._is_map_npc.Equals("0"))
            {
                var param_map = new Dictionary<string, object>();
                param_map.Add("MapData", npcConfig._is_map_npc);
                param_map.Add("NpcUid", npcID);
                param_map.Add("NpcDefId", ig.mNpcDefId);
                UIManager.GetInstance().Open("npcselectmappanel", param_map);
                return;
            }
            #region 判断敌国NPC
            // The NPC's nation is the digits kept from its place text, with "0" when none remain.
            // It is compared with the player's mNation minus 1, so place digits 2 match a player
            // whose mNation is 3. On a mismatch, when buttons were sent, the first button with
            // task id 24 has its event link run and the dialogue is never shown.
            if (Global.NpcIdIs_CiTan(npcConfig._t_id.ToString()))
            {
                string contry = StringHelper.RemoveNotNumber(npcConfig._t_place);
                if (contry == null || contry == "")
                {
                    contry = "0";
                }
                if ((Global.mInterClient.mMainCharacter.mNation - 1) != int.Parse(contry) && length > 0)
                {
                    Npc.Buttons Msg = Global.ProtoDeserialize<Npc.Buttons>(buf);
                    foreach (Npc.Button item in Msg.msgBtns)
                    {
                        if (item.iFunTaskId == 24)
                        {
                            MsgDispatch.SendMsg("NOTIFY_NEARBY_NPC_STATUS_CLOSE", 0);
                            XmlDataParse.mInstance.ParseLinkText(item.strEvent);
                            break;
                        }
                    }
                    return;
                }
            }
            else if (Global.NpcIdIs_QiYun(npcConfig._t_id.ToString()))
            {
                string contry = StringHelper.RemoveNotNumber(npcConfig._t_place);
                if (contry == null || contry == "")
                {
                    contry = "0";
                }
                if ((Global.mInterClient.mMainCharacter.mNation - 1) != int.Parse(contry) && length > 0)
                {
                    Npc.Buttons Msg = Global.ProtoDeserialize<Npc.Buttons>(buf);
                    foreach (Npc.Button item in Msg.msgBtns)
                    {
                        if (item.iFunTaskId == 25)
                        {
                            XmlDataParse.mInstance.ParseLinkText(item.strEvent);
                        }
                    }
                    return;
                }
            }
            #endregion
            #endregion

            #region 按钮区域
            // The buttons are built before any of the early returns below, so the auto-click in
            // the escort branch sees the fresh rows.
            if (length > 0)
            {
                Npc.Buttons Msg = Global.ProtoDeserialize<Npc.Buttons>(buf);
                BuildButtons(Msg);
            }
            else
            {
                NGUITools.DestroyChildren(data.selectItemGrid.transform);
                itemLogicList.Clear();
            }
            #endregion
            #region 显示

            // For this NPC kind with a new escort task, the panel is never shown. Car status 1
            // shows an alert, status 2 clicks the first row if there is one, and every status
            // returns here.
            if (IsBiaoshi(ig.mNpcDefId))
            {
                InterMsg.InterTask yabiaoTask = InterMsg.InterTask.GetYabiaoTaskData();
                if (yabiaoTask != null && yabiaoTask.mState == (int)Define.TASK_USER_STATE.TUS_HASNEW)
                {
                    if (Global.mInterClient.mMainCharacter.escortCarStatus == 1)
                    {
                        Global.Alert(Global.GetTip("YabiaoTaskAutoRoadTips"));
                    }
                    else if (Global.mInterClient.mMainCharacter.escortCarStatus == 2)
                    {
                        if (itemLogicList.Count > 0)
                            itemLogicList[0].LogicOnItemClick(null);
                    }
                    return;
                }
            }

            //场景相关UI隐藏
            TransformExpand.AFSetScaleAll(UIMsgReceive.instance.sceneUIPanel, 0);
            TransformExpand.AFSetScaleAll(UIMsgReceive.instance.sceneTalkUIPanel, 0);
            //主界面相关的UI隐藏了
            Global.UISlideOut();

            //清空设置的目标
            MsgDispatch.SendMsg(NetMsg.MSG_RESET_INPUTJOYSTICK, false);
            //NPC显示
            data.labelNpcTopName.text = npcConfig._t_name;
            data.labelNpcBottomName.text = npcConfig._t_name;
            // Selection comes first. ShowNpcCamera plays the opening tween at its end, and the
            // talk text is set after it.
            SetNpcSelect(npcID);
            ShowNpcCamera(npcID, ig, npcConfig);
            SetTalkContent(npcConfig._t_word);
#endregion

            /*
             * 后续操作 start
             */
            #region 自动执行操作区域
            //关闭所有窗口
            if (UIManager.GetInstance() != null) { UIManager.GetInstance().Close("afmenu"); UIManager.GetInstance().CloseAll(""); }
            if (AfWindowMgrView.Instance) { AfWindowMgrView.Instance.Close(); }

            MsgDispatch.SendMsg(CommonDefine.MSG_NPC_CLICK_HEND_TASK, null);
            //-----处理当前NPC对话出现所点击的任务-----
            if (XmlDataParse.mInstance.lastClickTaskID != 0 || DisplayMap.mIsDoingTaskID != 0)
            {
                int taskid = XmlDataParse.mInstance.lastClickTaskID;
                if (taskid == 0)
                    taskid = DisplayMap.mIsDoingTaskID;
                bool shouldAutoClickTask = true;
                taskdefDB task = JsonDB.Get_taskdefDB(taskid);
                if (task != null && task._t_auto_accept_flag == 1)
                {
                    shouldAutoClickTask = false;
                }
                if (shouldAutoClickTask)
                {
                    foreach (NpcTalkSelectItemLogic lo in itemLogicList)
                    {
                        if (lo.IsTaskID(XmlDataParse.mInstance.lastClickTaskID) || lo.IsTaskID(DisplayMap.mIsDoingTaskID))
                        {
                            //-----自动点击任务------
                            lo.LogicOnItemClick(null);
                            XmlDataParse.mInstance.lastClickTaskID = 0;
                            break;
                        }
                    }
                }
            }

            // Both steps key on selectMsg. A selection that is not a main task hides all awards
            // and starts no countdown.
            ShowAward();

            ShowAutoCountTime();

            //如果有任务结束文本，那么则显示
            if (selectMsg != null && Global.mInterClient.mMainCharacter.mTasks.ContainsKey(selectMsg.iFunTaskId))
            {
                var task = Global.mInterClient.mMainCharacter.mTasks[selectMsg.iFunTaskId] as InterMsg.InterTask;
                var t = Global.uiMsgReceive._DisplayGround.GetTaskXDef(task.mTaskID, task.mState);
                if (t != null)
                {
                    SetTalkContent(t.t_word);
                }
            }
#endregion
        }

        /// <summary>
        /// Scans the country NPC entries, splitting each one's same-name list on ';'. The first
        /// entry whose list contains the exact text "10205" decides the result: true when npc_id is
        /// any number in that list. For "10205;30001", 30001 gives true and 30002 false. Entries
        /// after it are never looked at, and with no such entry the answer is false.
        /// </summary>
        private bool IsBiaoshi(int npc_id)
        {
            bool isExit = false;
            foreach (CountryNPCDB npc1b in JsonDB.CountryNPCDBDict.Values)
            {
                List<int> list = new List<int>();

                string[] data = npc1b._sameNameDiffCountry.Split(';');

                for (int i = 0; i < data.Length; i++)
                {
                    list.Add(StringExpand.AFToInt(data[i]));
                    if (data[i].Equals("10205"))
                    {
                        isExit = true;
                    }

                }
                if (isExit)
                {
                    if (list.Contains(npc_id))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// A call with no argument binds to this overload, not the one with an optional parameter.
        /// The label is cleared and any running countdown stopped first, so a new dialogue never
        /// keeps the old timer. A main-task selection starts a countdown of the loaded wait, or 5 s
        /// if none is loaded.
        /// </summary>
        private void ShowAutoCountTime()
        {
            data.label_condown.text = "";
            if (condownClose != null)
            {
                data.StopCoroutine(condownClose);
                condownClose = null;
            }
            if (selectMsg != null && InterMsg.InterTask.IsMainTask(selectMsg.iFunTaskId))
            {
                condownClose = data.StartCoroutine(CondownClose(mainTaskWaitTime == int.MaxValue ? 5 : mainTaskWaitTime));
            }
        }

        /// <summary>
        /// Same as the overload above, but tests the given task id instead of the selection. The
        /// default of 0 is only used when this overload is named with no argument, and the pig path
        /// always passes an id.
        /// </summary>
        private void ShowAutoCountTime(int taskId = 0)
        {
            data.label_condown.text = "";
            if (condownClose != null)
            {
                data.StopCoroutine(condownClose);
                condownClose = null;
            }
            if (InterMsg.InterTask.IsMainTask(taskId))
            {
                condownClose = data.StartCoroutine(CondownClose(mainTaskWaitTime == int.MaxValue ? 5 : mainTaskWaitTime));
            }
        }

        /// <summary>
        /// 需要显示的奖励
        /// </summary>
        private void ShowAward()
        {
            int i = 0;
            if (selectMsg != null && InterMsg.InterTask.IsMainTask(selectMsg.iFunTaskId))
            {
                object obj;
                if (Global.mInterClient.mMainCharacter.mTasks.TryGetValue(selectMsg.iFunTaskId, out obj))
                {
                    var task = obj as InterMsg.InterTask;
                    if (task != null)
                    {
                        var t = JsonDB.Get_task150defDB(task.mState);
                        if (t != null && !string.IsNullOrEmpty(t._t_award) && !t._t_award.Equals("0"))
                        {
                            var awards = t._t_award.Split('|');
                            foreach (var a in awards)
                            {
                                var award = a.Split(';');
                                if (award.Length > 2)
                                {
                                    var job = StringExpand.AFToInt(award[2]);
                                    if (job == 0 || job == Global.mInterClient.mMainCharacter.mJob)
                                    {
                                        var p = new UtilItemParam();
                                        p.mTypeID = StringExpand.AFToInt(award[0]);
                                        p.mZipNum = StringExpand.AFToInt(award[1]);
                                        //item
                                        p.mParent = data.award_grid.transform;
                                        if (i >= awardItemList.Count)
                                        {
                                            awardItemList.Add(Global.uiMsgReceive.CreatPubItem(p));
                                        }
                                        else
                                        {
                                            awardItemList[i].gameObject.AFShow();
                                            awardItemList[i].Create(p);
                                        }
                                        data.award_grid.Reposition();
                                        ++i;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            for (int j = i; j < awardItemList.Count; ++j)
            {
                awardItemList[j].gameObject.AFHide();
            }
            data.award_grid.Reposition();
        }

        /// <summary>
        /// Awards come from the front reward text of the task definition, parsed by
        /// Global.ParseAwardMsg. i and j advance together, so the reuse by j matches the count by
        /// i. Widgets past the shown count are hidden, and a taskId of 0 or an unknown task hides
        /// them all.
        /// </summary>
        public void ShowAwardPig(int taskId = 0)
        {
            int i = 0;
            object obj;
            if (taskId > 0 && Global.mInterClient.mMainCharacter.mTasks.TryGetValue(taskId, out obj))
            {
                var task = obj as InterMsg.InterTask;
                if (task != null)
                {
                    var t = Global.uiMsgReceive._DisplayGround.GetTaskXDef(taskId, task.mState);
                    if (t != null)
                    {
                        var awards = Global.ParseAwardMsg(t.t_reward_front);
                        for (int j = 0; j < awards.Count; j++)
                        {
                            var p = new UtilItemParam();
                            p.mTypeID = awards[j].typeId;
                            p.mZipNum = awards[j].num;
                            p.mParent = data.award_grid.transform;
                            if (i >= awardItemList.Count)
                            {
                                awardItemList.Add(Global.uiMsgReceive.CreatPubItem(p));
                            }
                            else
                            {
                                if (j < awardItemList.Count)
                                {
                                    awardItemList[j].gameObject.AFShow();
                                    awardItemList[j].Create(p);
                                }
                            }
                            data.award_grid.Reposition();
                            ++i;
                        }
                    }
                }
            }
            for (int j = i; j < awardItemList.Count; ++j)
            {
                awardItemList[j].gameObject.AFHide();
            }
        }

        /// <summary>
        /// Makes the NPC the current attack target unless it already is. HideNpcCamera clears the
        /// target again.
        /// </summary>
        private void SetNpcSelect(uint id)
        {
            Player3D npc = DisplayMap.mLayerMid.find_object(id) as Player3D;
            if (npc != null)
            {
                if (DisplayMap.mTarget != null && (DisplayMap.mTarget.AttackTarget == null || DisplayMap.mTarget.AttackTarget.mParam != id))
                    DisplayMap.mTarget.AttackTarget = npc;
            }
        }

        /// <summary>
        /// Frames the scene NPC with the dialogue camera. The config's x and y are in hundredths,
        /// and z is the pitch in degrees. angleY ends at 0, so the offset runs along world forward.
        /// With x 150, y 300 and z 10, the camera sits 1.5 up and 3 forward of the NPC, with yaw
        /// 180 and pitch 10. Show type 0 loads a texture, and any other type loads a 3D model.
        /// </summary>
        private void ShowNpcCamera(uint sceneTempID, InterMsg.InterGhost ig, npcdefDB npcConfig)
        {
            currentSceneNpc = DisplayMap.mLayerMid.find_object(sceneTempID) as Player3D;
            this.NpcId = sceneTempID;
            if (currentSceneNpc == null)
            {
                return;
            }
            float modelMountY = npcConfig._t_dialogModel.x / 100;
            float modelMountZ = npcConfig._t_dialogModel.y / 100;
            float modelAngleX = npcConfig._t_dialogModel.z;   //角度X
            float angleY;  //角度Y
            angleY = currentSceneNpc.Direction * 45;
            angleY = 0;//偏转优化原因
            Quaternion mainQuaternion = Quaternion.Euler(0, angleY, 0);
            Quaternion rotationZxy = mainQuaternion * Quaternion.Euler(modelAngleX, 180, 0);

            data.npcCamera.nearClipPlane = 0.5f;
            data.npcCamera.farClipPlane = 1000;
            if (npcConfig._showType == 0)
            {
                data.modelPoint.gameObject.AFHide();
                data.model_tex.gameObject.AFShow();
                var mUIParam = new UITextureParam(data.model_tex.gameObject);
                mUIParam.texturePath = AssetsManager.data_GoodIconPath + npcConfig._npcTexName;
                mUIParam.texture = data.model_tex;
                mUIParam.isMakePixelPerfect = true;
                UITextureManager.Instance.LoadTexture(mUIParam);//贴图设置
            }
            else
            {
                data.modelPoint.gameObject.AFShow();
                data.model_tex.gameObject.AFHide();
                if (ui3DModel == null)
                {
                    ui3DModel = UI3DModelMgr.Pool(data.modelPoint.gameObject);
                    ui3DModel.SetRotateStatus(false);
                }
                if (ui3DModel != null)
                {
                    PlayerSculptParam param = new PlayerSculptParam();

                    mapinfoDB map = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);

                    // The king NPCs take the job and gender of the recorded king for the map's
                    // county. Otherwise they use the "KingDefaultModel" config as "job|gender", so
                    // "3|1" gives job 3 and gender 1, and fewer than two parts leaves the
                    // defaults.
                    if (IsKingNpc(AFUtil.ParseInt(ig.mUniqueID))) //特殊身份NPC
                    {
                        if (Global.mInterClient.countryKingDic.ContainsKey(map._county))
                        {
                            var x = Global.mInterClient.countryKingDic[map._county];
                            param.job = x.nCareer;
                            param.gender = x.nGender;
                        }
                        else
                        {
                            var defaultModel = Global.GetGlobalConfig("KingDefaultModel");
                            if (!string.IsNullOrEmpty(defaultModel))
                            {
                                string[] modelArr = defaultModel.Split('|');
                                if (modelArr.Length > 1)
                                {
                                    param.job = StringExpand.AFToInt(modelArr[0]);
                                    param.gender = StringExpand.AFToInt(modelArr[1]);
                                }
                            }
                        }
                    }
                    else
                    {
                        param.job = ig.mGhostJob;
                        param.gender = ig.mGhostGender;
                    }
                    param.systemUId = (int)SystemUIDDef.SystemPublicConfig.SystemUIDNpc;
                    param.instanceID = ig.mCloth;
                    param.clothID = ig.mCloth;
                    param.lWeaponID = ig.mWeapon;
                    param.wingID = ig.mWing;
                    param.pos = Vector3.zero;
                    // Direction counts 45-degree steps, so direction 2 turns the model 90 degrees.
                    // The configured zoom is a percentage, so 120 gives a scale of 1.2.
                    param.modelRotate = new Vector3(0, (float)currentSceneNpc.Direction * 45, 0);
                    param.scale = (float)npcConfig._t_zoom / 100;
                    param.objlayer = (int)ModelLayer.NPC; //NPC展示层级
                    // Runs after the model loads and moves every child onto the NPC layer.
                    param.modelLoadAction = SetNpcRendererQueue;

                    ui3DModel.LoadOtherModel(param);
                }
            }
            // Placed after either display branch, and only after the null check at the top has
            // passed.
            data.npcCamera.transform.position = currentSceneNpc.transform.position + new Vector3(0, modelMountY, 0) +
                mainQuaternion * Vector3.forward * modelMountZ;
            data.npcCamera.transform.rotation = rotationZxy;
            data.npcCamera.gameObject.AFShow();
            this.PlayDoTweenShow();
        }

        bool IsKingNpc(int npc_id)
        {
            return npc_id == (int)copy_infoDB.CountryId.LightKing || npc_id == (int)copy_infoDB.CountryId.DarkKing;
        }

        #region 猪特殊设置
        /// <summary>
        /// 龙蛋模型显示
        /// </summary>
        /// <param name="sceneTempID"></param>
        /// <param name="ig"></param>
        /// <param name="npcConfig"></param>
        private void ShowNpcCameraPig(uint sceneTempID, InterMsg.InterGhost ig, npcdefDB npcConfig)
        {
            List<DisplayPixesObject> ListPlayer = new List<DisplayPixesObject>(DisplayMap.mLayerMid.mObjsDic.Values);
            for (int i = 0; i < ListPlayer.Count; i++)
            {
                if (ListPlayer[i].mUniqueID == ig.mUniqueID)
                {
                    currentSceneNpc = ListPlayer[i] as Player3D;
                }
            }
            if (currentSceneNpc == null)
            {
                return;
            }
            float modelMountY = npcConfig._t_dialogModel.x / 100;
            float modelMountZ = npcConfig._t_dialogModel.y / 100;
            float modelAngleX = npcConfig._t_dialogModel.z;   //角度X
            float angleY = currentSceneNpc.Direction * 45;  //角度Y
            angleY = 0;
            Quaternion mainQuaternion = Quaternion.Euler(0, angleY, 0);
            Quaternion rotationZxy = mainQuaternion * Quaternion.Euler(modelAngleX, 180, 0);

            data.npcCamera.nearClipPlane = 0.5f;
            data.npcCamera.farClipPlane = 1000;
            if (npcConfig._showType == 0)
            {
                data.modelPoint.gameObject.AFHide();
                data.model_tex.gameObject.AFShow();
                var mUIParam = new UITextureParam(data.model_tex.gameObject);
                mUIParam.texturePath = AssetsManager.data_GoodIconPath + npcConfig._npcTexName;
                mUIParam.texture = data.model_tex;
                mUIParam.isMakePixelPerfect = true;
                UITextureManager.Instance.LoadTexture(mUIParam);//贴图设置
            }
            else
            {
                data.modelPoint.gameObject.AFShow();
                data.model_tex.gameObject.AFHide();
                if (ui3DModel == null)
                {
                    ui3DModel = UI3DModelMgr.Pool(data.modelPoint.gameObject);
                    ui3DModel.SetRotateStatus(false);
                }
                if (ui3DModel != null)
                {
                    PlayerSculptParam param = new PlayerSculptParam();
                    param.systemUId = (int)SystemUIDDef.SystemPublicConfig.SystemUIDNpc;
                    param.job = ig.mGhostJob;
                    param.gender = ig.mGhostGender;
                    param.gender = 0;
                    param.instanceID = ig.mCloth;
                    param.lWeaponID = ig.mWeapon;
                    param.wingID = ig.mWing;
                    param.pos = Vector3.zero;
                    param.modelRotate = new Vector3(0, (float)currentSceneNpc.Direction * 45, 0);
                    param.scale = (float)npcConfig._t_zoom / 100;
                    param.objlayer = (int)ModelLayer.NPC; //NPC展示层级
                    param.modelLoadAction = SetNpcRendererQueue;
                    ui3DModel.LoadOtherModel(param);
                }
            }

            data.npcCamera.transform.position = currentSceneNpc.transform.position + new Vector3(0, modelMountY, 0) +
                mainQuaternion * Vector3.forward * modelMountZ;
            data.npcCamera.transform.rotation = rotationZxy;
            data.npcCamera.gameObject.AFShow();
            this.PlayDoTweenShow();
        }
        #endregion



        /// <summary>
        /// Runs when the loading screen closes. If the dialogue camera is showing and the NPC ghost
        /// still exists, the view is rebuilt only when the framed id differs from the talked-to id.
        /// </summary>
        public void QuitMapLoading(object param)
        {
            if (data == null)
            {
                return;
            }
            if (data.npcCamera.gameObject.activeSelf)
            {
                InterMsg.InterGhost ig;
                //找到npc对象
                if (!Global.mInterClient.mMap.mGhosts.TryGetValue(npcID.ToString(), out ig))
                {
                    return;
                }
                npcdefDB npcConfig = JsonDB.Get_npcdefDB(ig.mNpcDefId);
                if (NpcId != this.npcID)//刷新相机内的显示数据
                    ShowNpcCamera(npcID, ig, npcConfig);
            }
        }

        /// <summary>
        /// Waits half a second, then invokes the action if one was given.
        /// </summary>
        IEnumerator DelayCheckNpc(System.Action act)
        {
            //延时等待更新本地对象后再显示
            yield return WaitForSecondsCache.WaitForSeconds_05;
            if (act != null)
                act();
            yield break;
        }

        private void SetNpcRendererQueue(int clothID)
        {
            SetNpcLayer();
        }

        /// <summary>
        /// The true argument includes inactive children, so parts enabled later also get the NPC
        /// layer.
        /// </summary>
        private void SetNpcLayer()
        {
            if (this.ui3DModel != null)
            {
                Transform[] comps = this.ui3DModel.GetComponentsInChildren<Transform>(true);
                foreach (Transform comp in comps)
                {
                    comp.gameObject.layer = Model3DLoader.layerMask[ModelLayer.NPC];
                }
            }
        }

        /// <summary>
        /// Ends the model's after-post-effect render if that component is present, and drops the
        /// attack target set by SetNpcSelect.
        /// </summary>
        private void HideNpcCamera()
        {
            data.npcCamera.gameObject.AFHide();
            data.modelPoint.gameObject.AFHide();
            data.model_tex.gameObject.AFHide();
            NpcId = 0;
            #region 后期处理添加
            if (ui3DModel != null)
            {
                RenderAfterPostEffect addition = ui3DModel.GetComponent<RenderAfterPostEffect>();
                if (addition != null)
                {
                    addition.EndRender();
                }
            }
            #endregion
            if (DisplayMap.mTarget != null && DisplayMap.mTarget.AttackTarget != null)
            {
                DisplayMap.mTarget.AttackTarget = null;
            }
        }

        /// <summary>
        /// Shows the count, waits a second, then decrements. From 5, the label reads 5, 4, 3, 2, 1
        /// and 0. After the sixth wait the count reaches -1, the selection is sent and the panel
        /// closes, about six seconds after the start.
        /// </summary>
        private IEnumerator CondownClose(int time)
        {
            for (; ; )
            {
                data.label_condown.text = Global.GetTip("CountTime_1", time);
                yield return WaitForSecondsCache.WaitForSeconds_1;
                --time;
                if (time < 0)
                {
                    LogicOnButtonClick(null);
                    break;
                }
            }
            yield break;
        }

        /// <summary>
        /// Clears the grid and rebuilds it from a copy sorted by ascending task id, leaving out the
        /// selected button. Buttons 30, 10 and 20 with 20 selected give rows 10 and 30. "samefunc:"
        /// rows are created hidden but kept in the list. Afterwards, the first row matching the
        /// pending task is hidden, unless that task auto-accepts, and the grid is laid out again.
        /// </summary>
        private void BuildButtons(Npc.Buttons msg)
        {
            NGUITools.DestroyChildren(data.selectItemGrid.transform);
            itemLogicList.Clear();
            List<Npc.Button> buttons = new List<Npc.Button>(msg.msgBtns);
            buttons.Sort((Npc.Button lhs, Npc.Button rhs) =>
            {
                return lhs.iFunTaskId.CompareTo(rhs.iFunTaskId);
            });
            foreach (Npc.Button bt in buttons)
            {
                if (selectMsg == null || bt.iFunTaskId != selectMsg.iFunTaskId)
                {
                    NpcTalkSelectItem item = Global.AddWidget<NpcTalkSelectItem>(data.selectItemGrid.transform, data.selectItemPrefab.gameObject);
                    item.gameObject.AFShow();
                    NpcTalkSelectItemLogic logic = item.GetLogic<NpcTalkSelectItemLogic>();
                    logic.Init(bt, this);
                    if (bt.strEvent.StartsWith("samefunc:"))
                    {
                        //samefunc:4203;取消;func;1203
                        item.gameObject.AFHide();
                    }
                    itemLogicList.Add(logic);
                }
            }
            data.selectItemGrid.Reposition();

            bool shouldAutoClickTask = true;

            //-----处理当前NPC对话出现所点击的任务-----
            int taskid = XmlDataParse.mInstance.lastClickTaskID;
            if (taskid == 0)
                taskid = DisplayMap.mIsDoingTaskID;
            taskdefDB task = JsonDB.Get_taskdefDB(taskid);
            if (task != null && task._t_auto_accept_flag == 1)
            {
                shouldAutoClickTask = false;
            }
            if (task != null && shouldAutoClickTask)
            {
                foreach (NpcTalkSelectItemLogic lo in itemLogicList)
                {
                    if (lo.IsTaskID(XmlDataParse.mInstance.lastClickTaskID) || lo.IsTaskID(DisplayMap.mIsDoingTaskID))
                    {
                        //不关闭npcTalk界面
                        lo.data.gameObject.AFHide();
                        data.selectItemGrid.Reposition();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The talk request must be sent before this runs, because it zeroes npcID and clears
        /// selectMsg. Coroutines are stopped first so a countdown cannot fire on a closed panel.
        /// The scene panels are restored, and the close and joystick messages tell other listeners
        /// that the dialogue has ended.
        /// </summary>
        public void CloseNpcTalk()
        {
            if (autoClickButton != null)
            {
                data.StopCoroutine(autoClickButton);
                autoClickButton = null;
            }
            if (condownClose != null)
            {
                data.StopCoroutine(condownClose);
                condownClose = null;
            }

            npcID = 0;
            NGUITools.DestroyChildren(data.selectItemGrid.transform);
            selectMsg = null;
            PlayerDoTweenHide();
            ResetInfoLabel();
            HideNpcCamera();
            //场景相关UI显示
            TransformExpand.AFSetScaleAll(UIMsgReceive.instance.sceneUIPanel, 1);
            TransformExpand.AFSetScaleAll(UIMsgReceive.instance.sceneTalkUIPanel, 1);

            MsgDispatch.SendMsg(NetMsg.MSG_NPCTALK_CLOSE);
            MsgDispatch.SendMsg(NetMsg.MSG_RESET_INPUTJOYSTICK, true);
        }

        /// <summary>
        /// Safe to call before Awake, since it returns while the view is null.
        /// </summary>
        private void ResetInfoLabel()
        {
            if (data == null)
                return;
            data.labelNpcTopName.text = "";
            data.labelNpcBottomName.text = "";
            data.labelTalkContent.text = "";
        }

        /// <summary>
        /// Waits one frame first. A time of 0 or less sends the selection and closes the panel at
        /// once. Otherwise the tip shows briefly (blank when the time is 1), then the label is
        /// hidden and the button text gains a count each second. From 3, that reads "(2)", "(1)"
        /// and "(0)".
        /// </summary>
        private IEnumerator AutoClickButton(int time)
        {
            yield return null;
            if (time <= 0)
            {
                LogicOnButtonClick(null);
                yield break;
            }

            data.label_condown.text = Global.GetTip("CountTime_2", time);
            if (time == 1)
            {
                data.label_condown.text = "";
            }
            yield return WaitForSecondsCache.WaitForSeconds_1;

            string txt = data.labelBtnText.text;
            while (time > 0)
            {
                GameObjectExpand.AFHide(data.label_condown.gameObject);
                --time;
                data.labelBtnText.text = txt + "(" + time + ")";
                yield return WaitForSecondsCache.WaitForSeconds_1;
            }

            yield break;
        }

        private void SetTalkContent(string word)
        {
            data.labelTalkContent.text = word;
        }


        /// <summary>
        /// 重置游戏数据
        /// </summary>
		private void OnResetGameData(object param)
        {
            //IOSMSG:000031 lua错误修复
            if (data == null)
            {
                return;
            }
            if (objGetTaskEffect != null)
            {
                objGetTaskEffect.AFHide();
            }
            if (objFinishTaskEffect != null)
            {
                objFinishTaskEffect.AFHide();
            }
            if (delayShowNPCTalk != null)
            {
                data.StopCoroutine(delayShowNPCTalk);
            }
            CloseNpcTalk();
        }

        /// <summary>
        /// Logs, then handles the failed map entry exactly like a game data reset.
        /// </summary>
        private void EnterMap_OnResetGameData(object param)
        {
            LoggerHelper.Debug("进入地图==关闭对话弹窗页面...");
            OnResetGameData(param);
        }


        /// <summary>
        /// A background click closes without sending any request.
        /// </summary>
        public void LogicOnClickBg(object param)
        {
            CloseNpcTalk();
        }

        /// <summary>
        /// Sends the selected button's task id and type for the current npc with the fixed "100"
        /// argument, opens an activity for that task kind, then closes. The panel closes even with
        /// no selection.
        /// </summary>
        public void LogicOnButtonClick(object param)
        {
            if (selectMsg != null)
            {
                Global.mInterClient.NpcTalk((int)npcID, "100", selectMsg.iFunTaskId, selectMsg.iType);
                //寄往故乡
                if (InterMsg.InterTask.GongChengLueDi(selectMsg.iFunTaskId))
                {
                    SystemOpenUtil.EnterActivity((int)UIDefine.ACT_GONGCHENGLUEDI);
                }

            }

            CloseNpcTalk();
        }
    }
}
