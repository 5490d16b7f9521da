/*
 * Tracks the client's tutorial guides: which guides the server reports as done, a queue of guides
 * waiting to start, and, for the active guide, a queue of step ids handed one at a time to the
 * guide panel through MsgDispatch messages. UpdateGuideStateDic rebuilds the done-state table from
 * a server message, and CheckNeedAddGuide and CheckGuideIsDone read it to decide whether a guide
 * still has to run. A guide id is taken from guideQueue by DequeueGuide and announced by
 * StartGuide; while isGuiding is true, DoNextGuideStep and the wrapped button clicks stored by
 * AddGuideAllBtnDic advance through guideStepQueue. EndGuide reports the result to the server,
 * resets the per-guide fields, closes the tip panel and may start the main task. The start and
 * step checks also require the current map to be in guideMapList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using InterMsg;

namespace LogicLibrary
{
    /// <summary>
    /// Guide state lives in public fields that the methods below both read and reset, so outside
    /// code that writes them, such as guideMapList or the queues, changes what every check returns.
    /// </summary>
    public class GuideManagerLogic:ModelBase
    {
        /// <summary>
        /// Message name for closing the tip panel; its payload is the bool needDestroy passed to
        /// CloseGuideTipPanel.
        /// </summary>
        public const string GuidePanelData_CloseGuideTip = "GuidePanelData_CloseGuideTip";
        /// <summary>
        /// Message name for running a step; its payload is the step's guide_step_configDB object
        /// sent by DoNextGuideStep.
        /// </summary>
        public const string GuidePanelData_DoGuideStep = "GuidePanelData_DoGuideStep";
        //按钮Id
        public int curGuideBtnId;
        //是否初始化

        public bool isInit = false;
        //引导队列
        public Queue<int> guideQueue = new Queue<int>();
        //引导步骤队列
        public Queue<int> guideStepQueue = new Queue<int>();
        //是否正在引导
        public bool isGuiding = false;
        //引导Id
        public int guideId;
        //引导类型类型
        public int guideType;
        //引导步骤
        public int guideStep;
        //是否引导结束step
        public bool guideStepEnd;
        //引导全部按钮参数缓存
        public Dictionary<int, GuideTipParam> allBtnDic = new Dictionary<int, GuideTipParam>();
        //记录引导状态
        public Dictionary<int,int> guideStateDic = new Dictionary<int, int>();
        public int index;


        //遥控器引导Id
        public const int godSkillGuild = 99999999;
        //飞行鞋引导Id
        public const int flyShoesGuide = 999999999;
        //可以进行引导地图列表
        public List<string> guideMapList = new List<string>();

        //更新已经完成引导状态列表
        public void UpdateGuideStateDic(System.IO.Stream stream)
        {
            // msg may be null, in which case every configured guide is left at state 0 below.
            TaskGuideDone.S_C_GuideStateList msg = Global.ProtoDeserialize<TaskGuideDone.S_C_GuideStateList>(stream);
            // Clearing first and seeding every configured guide id with 0 means a guide the server
            // does not mention counts as not done.
            guideStateDic.Clear();
            foreach (var item in JsonDB.guide_configDBDict)
            {
                guideStateDic[item.Key] = 0;
            }
            if (msg != null)
            {
                for (int i = 0; i < msg.nList.Count; i++)
                {
                    // Server entries overwrite the seeded 0, and ids the server sends that are not
                    // in the config are still added. Any state above 0 counts as done, e.g. an
                    // entry with nID 1041 and nState 1 makes CheckGuideIsDone(1041) true.
                    guideStateDic[msg.nList[i].nID] = msg.nList[i].nState;
                }
            }
        }

        //是否在当前地图进入引导地图列表
        public bool CheckMapCanGuide()
        {
            // Compares the current map id string with each allowed map; an empty guideMapList
            // makes this false, which blocks both CheckNextGuide and CheckNextGuideStep.
            for (int i = 0; i < guideMapList.Count;i++)
            {
                if (Global.mInterClient.mMap.mMap_ID.Equals(guideMapList[i]))
                {
                    return true;
                }
            }
            return false;
        }

        //执行下一步引导
        public void DoNextGuideStep()
        {
            // Advances only while a guide is active, steps remain and the map allows guiding.
            if (CheckNextGuideStep())
            {
                DequeueGuideStep();
                // DequeueGuideStep has just set guideStep, so this is the config of the step being
                // started.
                guide_step_configDB gConfig = JsonDB.Get_guide_step_configDB(guideStep);
                if (gConfig == null)
                {
                    // A step with no config ends the guide as unfinished; EndGuide clears
                    // isGuiding and the step queue.
                    EndGuide((int) GuideState.UnFinish);
                }

                MsgDispatch.SendMsg(GuidePanelData_DoGuideStep, gConfig);
            }
            else
            {
                //没有可以执行的引导 结束引导
                if (isGuiding)
                {
                    // Reached when no step can run; an active guide whose step queue is empty is
                    // reported as completed.
                    EndGuide((int) GuideState.Completed);
                }
            }
        }
        //检查是否有引导队列
        public bool CheckNextGuide()
        {
            // A new guide may start only when one is queued, none is running and the map allows
            // guiding; EndGuide uses this to skip the automatic task.
            if (guideQueue.Count > 0 && !isGuiding && CheckMapCanGuide())
            {
                return true;
            }
            return false;
        }
        //检查是否有引导引导当前执引导队列
        public bool CheckNextGuideStep()
        {
            // Counterpart of CheckNextGuide for steps: it requires isGuiding to be true instead of
            // false.
            if (guideStepQueue.Count > 0 && isGuiding && CheckMapCanGuide())
            {
                return true;
            }
            return false;
        }
        //引导出队
        public void DequeueGuide()
        {
            // The count guard leaves guideId unchanged on an empty queue instead of letting
            // Queue.Dequeue throw InvalidOperationException.
            if (guideQueue.Count > 0)
            {
                guideId = guideQueue.Dequeue();
            }
        }
        //引导步骤出队
        public void DequeueGuideStep()
        {
            // Same guard as DequeueGuide: on an empty queue guideStep keeps its previous value.
            if (guideStepQueue.Count > 0)
            {
                guideStep = guideStepQueue.Dequeue();
            }
        }
        //结束当前引导
        public void EndGuide(int state, int id=0, bool disconnected=false)
        {
            // A positive id reports that guide; 0 or a negative id falls back to the active
            // guideId.
            var selfArg = new TaskGuideDone.GuideDone();
            if (id > 0)
            {
                selfArg.nID = id;
            }
            else
            {
                selfArg.nID = guideId;
            }
            // Any state other than Completed is reported as UnFinish, so callers may pass any int.
            if (state == (int) GuideState.Completed)
            {
                selfArg.nDoneState = (int) GuideState.Completed;
            }
            else
            {
                selfArg.nDoneState = (int) GuideState.UnFinish;
            }
            //断开连接了不发送结束引导消息
            if (!disconnected)
            {
                // When disconnected is true the server is not told, but the local cleanup below
                // still runs.
                Global.SendLuaMsg("task", (int) CBaseMessage.GuideDone, selfArg);
            }
            // ClearEndGuide marks guideId as completed in guideStateDic and then resets guideId to
            // 0, which is why the config lookup below uses selfArg.nID.
            ClearEndGuide();
            // EndGuide always asks listeners to destroy the tip panel, not only close it.
            CloseGuideTipPanel(true);
            //检查需要播放的引导，如果有，不执行自动任务
            if (CheckNextGuide())
            {
                return;
            }
            // A guide whose config has _auto_do_task above 0 starts the main-line task; an id
            // without config starts nothing.
            guide_configDB gConfig = JsonDB.Get_guide_configDB(selfArg.nID);
            if (gConfig != null)
            {
                if (gConfig._auto_do_task > 0)
                {
                    XmlDataParse.mInstance.StartToDoTask((int)TaskIdx.Task_Type_main);
                }
            }
        }

        //关闭引导提示界面
        public void CloseGuideTipPanel(bool needDestroy=false)
        {
            // EndGuide passes true; other callers get the default false.
            MsgDispatch.SendMsg(GuidePanelData_CloseGuideTip, needDestroy);
        }

        //引导解锁完成 升级特效等
        public void GuideUnlockFinish()
        {
            //先停止特效
            if (GuidePanelData.GetInstance().unlockCountDownEffect != null)
            {
                // Stops a countdown still running from an earlier call so only one coroutine
                // drives the unlock effect; the handle is kept on the GuidePanelData instance
                // because the coroutine is started and stopped through that object.
                GuidePanelData.GetInstance().StopCoroutine(GuidePanelData.GetInstance().unlockCountDownEffect);
            }
            GuidePanelData.GetInstance().unlockCountDownEffect =
                GuidePanelData.GetInstance().StartCoroutine(UnlockCountDownEffect());
        }

        //解锁倒计时特效
        IEnumerator UnlockCountDownEffect()
        {
            // Waits the cached WaitForSeconds_05 delay, then finishes the step, closes the unlock
            // panel and advances.
            yield return WaitForSecondsCache.WaitForSeconds_05;
            // Setting guideStepEnd keeps CheckNeedEndGuide from ending the guide as unfinished
            // during the hand-off to the next step.
            guideStepEnd = true;
            UIManager.GetInstance().Close("unlockpanel");
            DoNextGuideStep();
        }

        //清空结束引导
        void ClearEndGuide()
        {
            // Records the active guide as completed locally whatever state was reported, so
            // CheckGuideIsDone and CheckNeedAddGuide skip it until UpdateGuideStateDic rebuilds
            // the table.
            guideStateDic[guideId] = (int) GuideState.Completed;
            // All per-guide fields return to idle values, but guideQueue and allBtnDic are kept,
            // so queued guides and registered buttons survive the end of a guide.
            isGuiding = false;
            guideStepQueue.Clear();
            guideStep = 0;
            guideId = 0;
            guideType = 0;
            guideStepEnd = false;
        }

        //清空引导缓存
        public void ClearGuideCache()
        {
            // Full reset: besides the per-guide fields, drops queued guides, registered button
            // handlers and the isInit flag.
            ClearEndGuide();
            guideQueue.Clear();
            allBtnDic.Clear();
            isInit = false;
        }

        //开始指定的引导
        public void StartGuide()
        {
            var selfArg = new TaskGuideDone.C_S_BeginGuide();
            // Sends the current guideId, so DequeueGuide has to run first; otherwise the request
            // carries whatever guideId still holds, 0 after a reset.
            selfArg.nID = guideId;
            Global.SendLuaMsg("task", (int) CBaseMessage.BeginGuide, selfArg);
        }

        //请求引导状态信息
        public void ReqGuideState()
        {
            // Requests the state list that UpdateGuideStateDic later consumes; the payload is an
            // empty string.
            Global.mInterClient.LuaMsg("task", (int)CBaseMessage.ReqGuideState, "");
        }
        //检查当前的引导是否正在对应的界面上
        public bool CheckIsGuideInPanel(GuideIdentify identify)
        {
            //没有开启引导直接跳出
            if (!isGuiding)
            {
                return false;
            }
            //如果引导的当前进度不是传的panel的话跳出
            if (guideStep!=(int) identify)
            {
                return false;
            }
            //如果这个引导未完成的话跳出
            if (!CheckGuideIsDone((int)identify))
            {
                return false;
            }
            return true;
        }

        //上一步引导是否是开启当前界面
        public bool CheckLastStepIsOpenPanel(int panelId)
        {
            if (isGuiding)
            {
                // Reads the current step's config; 3 is the value of GuideType.OpenPanel, and
                // _guide_open_panel has to equal the given panel id.
                guide_step_configDB gConfig = JsonDB.Get_guide_step_configDB(guideStep);
                if (gConfig != null )
                {
                    if (gConfig._guide_type == 3 && gConfig._guide_open_panel == panelId)
                    {
                        LoggerHelper.Error("guideStep --> " + guideStep + "panelId --> " + panelId);
                        return true;
                    }
                }
            }
            return false;
        }
        //检查引导是否完成
        public bool CheckGuideIsDone(int identify)
        {
            // Unknown ids count as done; only a known id whose state is 0 or less is not done,
            // e.g. with {1041: 0} the call gives false for 1041 and true for an id not in the
            // table.
            if (guideStateDic.ContainsKey(identify))
            {
                if (guideStateDic[identify] <= 0)
                {
                    return false;
                }
            }
            return true;
        }
        //检查对应的引导是否开启能否触发
        public bool CheckNeedAddGuide(int identify)
        {
            guide_configDB gConfig = JsonDB.Get_guide_configDB(identify);
            // A guide can be added only when it has config, the client's nVersion is at least the
            // config's _version and it is not done; e.g. nVersion 5 against _version 6 rejects it.
            if (gConfig!=null && Global.mInterClient.nVersion>=gConfig._version && !CheckGuideIsDone(identify))
            {
                return true;
            }
            return false;
        }
        //将引导参数加入到引导按钮参数缓存中
        public void AddGuideAllBtnDic(int step, Transform target, Action clickFunc, bool needNext = false)
        {
            // The stored handler wraps the caller's clickFunc: it marks the step finished, then
            // either ends the guide as completed when no further step can run or closes the tip
            // panel for Tip guides, then calls clickFunc, and finally advances when needNext is
            // true.
            GuideTipParam gTipParam = new GuideTipParam();
            gTipParam.step = step;
            gTipParam.target = target;
            gTipParam.clickFunc = () =>
            {
                guideStepEnd = true;
                if (!CheckNextGuideStep())
                {
                    EndGuide((int) GuideState.Completed);
                }
                else if (guideType == (int) GuideType.Tip)
                {
                    CloseGuideTipPanel();
                }
                if (clickFunc != null)
                {
                    clickFunc();
                }
                if (needNext)
                {
                    // If EndGuide has already cleared isGuiding above, this call finds no step to
                    // run and, with isGuiding false, returns without ending the guide again.
                    DoNextGuideStep();
                }
            };
            // Indexer assignment replaces any earlier entry for the same step instead of throwing
            // on a duplicate key.
            allBtnDic[step] = gTipParam;
        }
        //查找引导参数数据
        public bool CheckAllBtnDicParam(int step, out GuideTipParam param )
        {
            // A step is usable only if its entry exists and its target is non-null; Unity's
            // overloaded == also treats a destroyed Transform as null.
            if (allBtnDic.ContainsKey(step) && allBtnDic[step] != null && allBtnDic[step].target != null)
            {
                param = allBtnDic[step];
                return true;
            }
            else
            {
                param = null;
                // A missing or stale button ends the whole guide as unfinished, so a false result
                // means the guide is already torn down.
                EndGuide((int) GuideState.UnFinish);
                return false;
            }
        }


        //检查引导是否需要结束
        public bool CheckNeedEndGuide()
        {
            // Ends an active guide whose current step was not marked finished, reporting UnFinish,
            // and returns whether it did so.
            if (isGuiding && !guideStepEnd)
            {
                EndGuide((int) GuideState.UnFinish);
                return true;
            }
            return false;
        }
        //检查是否所有引导完成
        public bool CheckAllGuideEnd()
        {
            // True when every recorded state is above 0; an empty dictionary, as before the first
            // UpdateGuideStateDic, also gives true.
            foreach (var state in guideStateDic.Values)
            {
                if (state <= 0)
                {
                    return false;
                }
            }
            return true;
        }

        //判断是否需要隐藏右下角菜单  技能开启的情况下不隐藏
        public bool NeedLockRightDownSwitch()
        {
            if (isGuiding)
            {
                guide_step_configDB gConfig = JsonDB.Get_guide_step_configDB(guideStep);
                if (gConfig != null)
                {
                    // The five ids are GuideUnlockSkill_1 to GuideUnlockSkill_4 and
                    // GuideUnlockSkillGod, so the menu is locked during any step whose move target
                    // is not a skill unlock; outside a guide or without step config it is not
                    // locked.
                    if (gConfig._guide_move_target_id != 1063 && gConfig._guide_move_target_id != 1064 &&
                        gConfig._guide_move_target_id != 1065 && gConfig._guide_move_target_id != 1066 &&
                        gConfig._guide_move_target_id != 1188)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        //判断是否解锁技能
        public int CheckIsUnlockSkill(int targetId)
        {
            // Maps the skill-unlock guide ids to SkillPanelPosition slots; the god-skill guide
            // maps to Seven and any other id gives -1.
            switch (targetId)
            {
                case (int)GuideIdentify.GuideUnlockSkill_1:
                    return (int)SkillPanelPosition.One;
                case (int)GuideIdentify.GuideUnlockSkill_2:
                    return (int)SkillPanelPosition.Two;
                case (int)GuideIdentify.GuideUnlockSkill_3:
                    return (int)SkillPanelPosition.Three;
                case (int)GuideIdentify.GuideUnlockSkill_4:
                    return (int)SkillPanelPosition.Four;
                case (int)GuideIdentify.GuideUnlockSkillGod:
                    return (int)SkillPanelPosition.Seven;
                default:
                    return -1;
            }
        }
        //检查是否需要暂停自动任务
        public bool CheckGuideNeedStopAutoDoTask(int taskId, int state)
        {
            // An active guide always pauses automatic tasks.
            if (isGuiding)
            {
                return true;
            }
            int needCid = 0;
            // Checks the guide tied to this task, then the guide tied to the character's level;
            // either one that can still be added pauses the task.
            needCid = GetTaskGuideId(taskId, state);
            if (CheckNeedAddGuide(needCid) && !CheckGuideIsDone(needCid))
            {
                return true;
            }
            needCid = GetLevelGuideId();
            if (CheckNeedAddGuide(needCid) && !CheckGuideIsDone(needCid))
            {
                return true;
            }
            return false;
        }
        //获取任务引导Id
        public int GetTaskGuideId(int taskId, int state)
        {
            // Main tasks take their guide id from the state argument, other tasks use their own
            // task id.
            if (InterTask.IsMainTask(taskId))
            {
                return state;
            }
            else
            {
                return taskId;
            }
        }
        //获取等级引导Id
        public int GetLevelGuideId()
        {
            // Level guides use level times 10000, e.g. level 12 gives guide id 120000; a level
            // with no such config makes CheckNeedAddGuide false.
            return Global.mInterClient.mMainCharacter.mLevel * 10000;
        }

        //引导ID
        public enum GuideIdentify
        {
            /// <summary>
            /// Values are matched against guideStep, guideStateDic keys and config ids. Several
            /// names share a value, e.g. GuidePanelPet and GuideUnlockPet are both 1087,
            /// GuidePanelReborn and GuideUnlockReborn are 1137, GuidePanelGodSkillNotice and
            /// GuideUnlockGodSkillNotice are 1232; C# allows this, and converting such a number
            /// back may give either name.
            /// </summary>
            GuideUnlockSkill                = 103600,
            /// <summary>
            /// GuideUnlockSkill_1 to GuideUnlockSkill_4 and GuideUnlockSkillGod are the ids that
            /// CheckIsUnlockSkill and NeedLockRightDownSwitch test.
            /// </summary>
            GuideUnlockSkill_1              = 1063,
            GuideUnlockSkill_2              = 1064,
            GuideUnlockSkill_3              = 1065,
            GuideUnlockSkill_4              = 1066,
            GuideUnlockSkillGod             = 1188,
            GuideUnlockBag                  = 1041,
            GuideUnlockCharacter            = 1034,
            GuideUnlockPet                  = 1087,
            GuideUnlockMount                = 1235,
            GuideUnlockAstrology            = 1138,
            GuideUnlockAlchemy              = 1046,
            GuideUnlockReborn               = 1137,
            GuideUnlockGuild                = 1058,
            GuideUnlockUpgrade              = 1048,
            GuideUnlockWing                 = 1037,
            GuideUnlockArtifact             = 1029,
            GuideUnlockMarry                = 1167,
            GuideUnlockStone                = 1054,
            GuideUnlockFashion              = 1035,
            GuideUnlockXianMai              = 1240,

            GuideAchievement                = 1312,
            GuideTitle                      = 1061,
            GuideMingJiang                  = 2218,
            GuideGongMing                   = 116800,
            GuideWing                       = 1234,

            GuideMeiRen                     = 1314,
            GuideQunYing                    = 1315,
            GuideLongMai                    = 1316,
            GuideShenShou                   = 1317,
            GuideBaoQi                      = 1318,
            GuideChongWu                    = 1319,
            GuideShenBing                   = 221701,

            GuideUnlockAchieveTarget        = 1060,
            GuideUnlockCrossServer          = 1008,
            GuideUnlockBoss                 = 1009,
            GuideUnlockActivity             = 999,
            GuideUnlockWelfare              = 1031,
            GuideUnlockRank                 = 1059,
            GuideUnlockAuctionBuy           = 1160,
            GuideUnlockDaily                = 1072,
            GuideUnlockExchange             = 1033,
            GuideUnlockCopy                 = 1131,
            GuideUnlockMatch                = 1203,
            GuideBoss                       = 1236,
            GuideUpgradeLotter              = 1330,
            GuideWonderfulActivity          = 1331,
            GuideComeBack                   = 1333,
            GuideUnlockRewardTask           = 1109,
            GuideUnlockGodSkillNotice       = 1232,
            GuideGodSkillPanel              = 1177,

            TitleHeadIcon                   = 106101,
            TitleBtn                        = 106102,
            TitleActiveBtn                  = 106103,
            TitleClose                      = 106104,
            TitleCloseRoleMsg               = 106105,

            ShopPanelIcon                   = 122701,
            ShopPanelItemBtn                = 122702,
            ShopPanelBuyBtn                 = 122703,
            ShopPanelClose                  = 122704,

            EquipUpHeadIcon                 = 10480101,
            EquipUpRoleMsgBtn               = 10480102,
            EquipUpLvUpBtn                  = 10480103,
            EquipUpCloseEquip               = 10480104,
            EquipUpCloseRoleMsg             = 10480105,

            EquipComposeHeadIcon            = 10480201,
            EquipComposeRoleMsgBtn          = 10480202,
            EquipComposeTagBtn              = 10480203,
            EquipComposeOneKeySelBtn        = 10480204,
            EquipComposeNowBtn              = 10480205,
            EquipCompareCloseBtn            = 10480206,
            EquipCompareCloseRoleMsg        = 10480207,

            GuideGodSkillBtn                = 117701,
            GuideGodSkillGotoOperateBtn     = 117702,
            GuideGodSkillOperateBtn         = 117703,

            GuidePet                        = 108701,
            GuidePetItemClick               = 108702,
            GuidePetInLevel                 = 108703,
            GuidePetEquipInClose            = 108704,
            GuidePetInClose                 = 108705,

            GuideEquipUpgrade               = 107501,
            GuideEquipUpgradeInUpgrade      = 107502,
            GuideEquipUpgradeInClose        = 107503,

            GuideTarget                     = 108601,
            GuideTargetInRightItemGet       = 108602,
            GuideTargetInClose              = 108603,

            //经验副本
            GuideExperienceSelf             = 100401,
            GuideExperienceSelfInDreamChallenge         = 100402,
            GuideExperienceTeam             = 100301,
            GuideExperienceTeamInRight      = 100302,
            GuideExperienceTeamInAncientBlood= 100303,

            //世界BOSS
            GuideBossPerson                 = 117901,
            GuideBossPersonInRight          = 117902,
            GuideBossPersionInChallenge     = 117903,

            //个人秘境
            GuideSecretBoss                 = 1104,
            GuideSecretBossChallengeBtn     = 110403,

            //至尊BOSS
            GuideSupremeBoss                = 123602,
            GuideSupremeBossChallengeBtn    = 12360203,

            //世界BOSS
            GuideWorldBoss                  = 1103,
            GuideWorldBossChallengeBtn      = 110303,

            //材料副本
            GuideCopyMaterial               = 100201,
            GuideCopyMaterialDailyItem      = 100202,
            GuideCopyMaterialInItemChallenge= 100203,

            //剧情副本
            GuideCopyStoryInChallenge       = 100101,

            // 剧情副本2
            GuideStoryLineDebris            = 9527023,      //查看碎片

            GuideStoryLineOpenPanel         = 127,    //冷却提示
            GuideStoryLineInlay             = 140001, //镶嵌
            GuideStoryLineClose             = 140002, //冷却提示的关闭按钮

            GuideStoryLineSelectItemOne     = 130001, //剧情副本2   选择item-->顽石
            GuideStoryLineInChallengeTwo    = 130002, //剧情副本2   挑战-->顽石

            GuideStoryLineSelectItemThree   = 130003, //剧情副本2   选择item-->破碎剑
            GuideStoryLineInChallengeFour   = 130004, //剧情副本2   挑战-->破碎剑

            GuideStoryLineSelectItemFive    = 130005, //剧情副本2   选择item-->红衣小太岁
            GuideStoryLineSelectItemSix     = 130006, //剧情副本2   选择item-->黑木牌
            GuideStoryLineSelectItemSeven   = 130007, //剧情副本2   选择item-->法标
            GuideStoryLineSelectItemEight   = 130008, //剧情副本2   选择item-->黄精
            GuideStoryLineSelectItemNine    = 130009, //剧情副本2   选择item-->绝密图纸

            GuideStoryLineInChallenge        = 130010, //剧情副本2   挑战-->红衣小太岁
            GuideStoryLineInClose            = 130011, //引导关闭


            //竞技场
            GuideArena                      = 101001,
            GuideArenaDailyItem             = 101002,
            GuideArenaInItemChallenge       = 101003,

            //激励任务
            GuideRewardTask                 = 110901,

            //试练塔挑战
            GuideExperienceSelfInTowerChallenge = 117001,

            //占星
            GuideAstrologyInItem            = 113901,
            GuideAstrologyInTipTakeOn       = 113902,
            GuideAstrologyInClose           = 113903,

            
            GuideEquipAdvance               = 105101,
            GuideEquipAdvanceClose          = 105102,

            GuideSociality                  = 105501,
            GuideSocialityInAddFriend       = 105502,
            

            GuideRebornInCommit             = 113701,
            GuideRebornInChallenge          = 113702,
            
            //祭祀
            GlodCopy                         = 113101,
            GlodCopyChallenge                = 113102,

            GuideExperienceSelfInPalaceChallenge  = 117101,

            //飞行鞋
            GuideFlyShoes                   = 999999999,

            GuidePanelPet       = 1087,
            GuidePanelUpgrade   = 1075,
            GuidePanelTarget    = 1086,
            GuidePanelDream     = 1004,
            GuidePanelAncientBlood = 1003,
            GuidePanelBossPersion = 1179,
            GuidePanelMaterial  = 1002,
            GuidePanelArena     = 1010,
            GuidePanelTower     = 1170,
            GuidePanelPalace     = 1171,
            GuidePanelAstrology = 1139,
            GuidePanelEquipAdvance = 1051,
            GuidePanelStory = 1001,
            GuidePanelSociality = 1055,
            GuidePanelReborn = 1137,
            GuideStoryLine = 1300,
            GuidePanelVipExpreience = 993,
            GuidePanelMarryPreview = 1228,
            GuidePanelGodSkillNotice = 1232,
        }
        public enum GuideTipType
        {
            /// <summary>
            /// Corner positions of a tip, numbered 1 to 4.
            /// </summary>
            LeftTop     = 1,
            RightTop    = 2,
            LeftDown    = 3,
            RightDown   = 4
        }
        public enum GuideType
        {
            /// <summary>
            /// guideType is compared with Tip in the button click handler, and a step's _guide_type
            /// is compared with the literal 3, the value of OpenPanel.
            /// </summary>
            None        = 0,
            Unlock      = 1,
            Tip         = 2,
            OpenPanel   = 3
        }

        /// <summary>
        /// Guide step ids of the title tip's use and close buttons. Nothing gives the numbers; like
        /// the client's own godSkillGuild and flyShoesGuide they sit apart from the configured step
        /// ids, in declaration order.
        /// </summary>
        public static class TitleBtnGuideID
        {
            public const int ITEM_USE_BTN = 99999990;
            public const int ITEM_USE_BTN_CLOSE = 99999991;
        }
    }
}
