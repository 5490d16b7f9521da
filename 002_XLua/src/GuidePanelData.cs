/*
 * Runs the tutorial guide flow on the UI. It listens on AllaNor.MsgDispatch for task, level,
 * map-entry, button-load, login and disconnect messages, chooses which guide id to queue, and
 * checks every frame whether the next queued guide may start. Starting a guide splits its
 * configured step string into a step queue, stops player auto-movement and asks the logic object
 * for the next step. Each step comes back through the "GuidePanelData_DoGuideStep" message and is
 * routed by its guide type to an unlock tween, a tip panel or a panel opening. All guide state,
 * including the queues, flags and button dictionary, lives on the GuideManagerLogic fetched from
 * ModelManager. This component keeps only its tip panel and a static instance reference.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class GuidePanelData : MonoBehaviour
{
    public Transform guideMove_tf;
    /// <summary>
    /// Prefab that ShowGuideTip instantiates under this transform the first time a tip is shown,
    /// and again after CloseGuideTip(true) has destroyed the previous copy.
    /// </summary>
    public GameObject guideTipPanel_pref;
    /// <summary>
    /// Set in Awake to the component that woke most recently. It is read only through GetInstance,
    /// which hides it once the Unity object is destroyed.
    /// </summary>
    private static GuidePanelData instance;
    /// <summary>
    /// Tip panel that is created on first use and then reused. CloseGuideTip either hides it or
    /// destroys it and resets this field to null.
    /// </summary>
    private GuideTipPanelData guideTipPanelData;
    public Coroutine unlockCountDownEffect;

    /// <summary>
    /// Registers handlers under a mix of int and string keys, with BackLogin registered under three
    /// keys. OnDestroy removes each registration using the same key and method, so both lists must
    /// change together when a message is added.
    /// </summary>
    private void Awake()
    {
        instance = this;
        AllaNor.MsgDispatch.AddListener((object) 177, (Action<object>) this.UpdateTask);
        AllaNor.MsgDispatch.AddListener((object) 179, (Action<object>) this.UpdateLevel);
        AllaNor.MsgDispatch.AddListener((object) "GuidePanelData_DoGuideStep", (Action<object>) this.DoGuideStep);
        AllaNor.MsgDispatch.AddListener((object) "GuidePanelData_CloseGuideTip", (Action<object>) this.CloseGuideTip);
        AllaNor.MsgDispatch.AddListener((object) 100074, (Action<object>) this.BackLogin);
        AllaNor.MsgDispatch.AddListener((object) 100075, (Action<object>) this.BackLogin);
        AllaNor.MsgDispatch.AddListener((object) 1000001, (Action<object>) this.DisConnect);
        AllaNor.MsgDispatch.AddListener((object) 17, (Action<object>) this.BackLogin);
        AllaNor.MsgDispatch.AddListener((object) 1071, (Action<object>) this.EnterMap);
        AllaNor.MsgDispatch.AddListener((object) 100255, (Action<object>) this.DownBtnLoadFinish);
    }

    private void Start()
    {
    }

    private void OnDestroy()
    {
        AllaNor.MsgDispatch.RemoveListener((object) 177, (Action<object>) this.UpdateTask);
        AllaNor.MsgDispatch.RemoveListener((object) 179, (Action<object>) this.UpdateLevel);
        AllaNor.MsgDispatch.RemoveListener((object) "GuidePanelData_DoGuideStep", (Action<object>) this.DoGuideStep);
        AllaNor.MsgDispatch.RemoveListener((object) "GuidePanelData_CloseGuideTip", (Action<object>) this.CloseGuideTip);
        AllaNor.MsgDispatch.RemoveListener((object) 100074, (Action<object>) this.BackLogin);
        AllaNor.MsgDispatch.RemoveListener((object) 100075, (Action<object>) this.BackLogin);
        AllaNor.MsgDispatch.RemoveListener((object) 1000001, (Action<object>) this.DisConnect);
        AllaNor.MsgDispatch.RemoveListener((object) 17, (Action<object>) this.BackLogin);
        AllaNor.MsgDispatch.RemoveListener((object) 1071, (Action<object>) this.EnterMap);
        AllaNor.MsgDispatch.RemoveListener((object) 100255, (Action<object>) this.DownBtnLoadFinish);
    }

    /// <summary>
    /// The UnityEngine.Object comparison treats a destroyed component as null. Callers therefore
    /// get null after this component is destroyed, even though the static field still holds the
    /// reference.
    /// </summary>
    public static GuidePanelData GetInstance()
    {
        if ((UnityEngine.Object) GuidePanelData.instance != (UnityEngine.Object) null)
            return GuidePanelData.instance;
        return (GuidePanelData) null;
    }

    /// <summary>
    /// Polls every frame. When CheckNextGuide allows it, the head of the guide queue is removed
    /// before DoGuide runs. DoGuide works from the logic object's guideId, so the dequeue has to
    /// come first.
    /// </summary>
    private void Update()
    {
        if (!ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().CheckNextGuide())
            return;
        ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().DequeueGuide();
        this.DoGuide();
    }

    /// <summary>
    /// Rebuilds guideMapList from every map row whose _zhiyhi_type is above zero. Clearing the list
    /// first keeps repeated calls from adding duplicates.
    /// </summary>
    private void SetGuideMap()
    {
        ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().guideMapList.Clear();
        foreach (mapinfoDB all in JsonDB.mapinfoDBDict.Values)
        {
            if (all._zhiyhi_type > 0)
                ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().guideMapList.Add(all._scene_id);
        }
    }

    /// <summary>
    /// Rebuilds allBtnDic from scratch. This runs on first map entry and again when the down
    /// buttons finish loading, and the Clear makes a second run replace entries instead of piling
    /// them up.
    /// </summary>
    private void SetBtnDic()
    {
        ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().allBtnDic.Clear();
        foreach (guide_step_configDB all in JsonDB.guide_step_configDBDict.Values)
        {
            // Only type-1 steps whose move target resolves to a transform are registered, and they
            // get no click action. Rows whose target id has no mapping are skipped, so GuideUnlock
            // later finds no entry for them.
            if (all._guide_type == 1 && ((UnityEngine.Object) this.GetTargetTrans(all._guide_move_target_id) != (UnityEngine.Object) null))
                ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().AddGuideAllBtnDic(all._id, this.GetTargetTrans(all._guide_move_target_id), (Action) null, false);
        }
        // These fixed step ids are registered after the config loop and carry a click callback
        // bound to the button itself, unlike the config-driven entries above.
        ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().AddGuideAllBtnDic(108601, Global.uiMsgReceive.littleMap.iconsManagerData.btnAchieveTarget.transform, new Action(Global.uiMsgReceive.littleMap.iconsManagerData.btnAchieveTarget.OnButtonClicked), false);
        ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().AddGuideAllBtnDic(100401, Global.uiMsgReceive.littleMap.iconsManagerData.btnFuBen.transform, new Action(Global.uiMsgReceive.littleMap.iconsManagerData.btnFuBen.OnButtonClicked), false);
        ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().AddGuideAllBtnDic(100301, Global.uiMsgReceive.littleMap.iconsManagerData.btnFuBen.transform, new Action(Global.uiMsgReceive.littleMap.iconsManagerData.btnFuBen.OnButtonClicked), false);
        ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().AddGuideAllBtnDic(100201, Global.uiMsgReceive.littleMap.iconsManagerData.btnMeiri.transform, new Action(Global.uiMsgReceive.littleMap.iconsManagerData.btnMeiri.OnButtonClicked), false);
        ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().AddGuideAllBtnDic(101001, Global.uiMsgReceive.littleMap.iconsManagerData.btnMeiri.transform, new Action(Global.uiMsgReceive.littleMap.iconsManagerData.btnMeiri.OnButtonClicked), false);
        ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().AddGuideAllBtnDic(10480101, LeftTopControllerView.Instance.headIcon_spr.transform, new Action(LeftTopControllerView.Instance.Attribute_Click), false);
        ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().AddGuideAllBtnDic(10480201, LeftTopControllerView.Instance.headIcon_spr.transform, new Action(LeftTopControllerView.Instance.Attribute_Click), false);
        ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().AddGuideAllBtnDic(106101, LeftTopControllerView.Instance.headIcon_spr.transform, new Action(LeftTopControllerView.Instance.Attribute_Click), false);
        ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().AddGuideAllBtnDic(122701, Global.uiMsgReceive.littleMap.iconsManagerData.btnShangCheng.transform, new Action(Global.uiMsgReceive.littleMap.iconsManagerData.btnShangCheng.OnButtonClicked), false);
    }

    /// <summary>
    /// Maps a target id to a UI button transform. A large group of ids all resolve to the down
    /// bar's switch button; others resolve to specific little-map icons or to rotary buttons by
    /// index. For example, 1064 gives ButtonTrans[1].Bg.transform and 103600 gives
    /// buttonDic[1036].transform. Any id not matched here falls through to GetXluaAddTargetTrans,
    /// which returns null.
    /// </summary>
    private Transform GetTargetTrans(int systemId)
    {
        switch (systemId)
        {
            case 1029:
            case 1034:
            case 1035:
            case 1037:
            case 1041:
            case 1046:
            case 1048:
            case 1054:
            case 1058:
            case 1061:
            case 1087:
            case 1137:
            case 1138:
            case 1167:
            case 1232:
            case 1234:
            case 1235:
            case 1240:
            case 1312:
            case 1314:
            case 1315:
            case 1316:
            case 1317:
            case 1318:
            case 1319:
            case 2218:
            case 116800:
            case 221701:
                return DownControllerView.Instance.buttonSwitch_go.transform;
            case 1008:
                return Global.uiMsgReceive.littleMap.iconsManagerData.btnJingJi.transform;
            case 1031:
                return Global.uiMsgReceive.littleMap.iconsManagerData.btnFuLi.transform;
            case 1033:
                return Global.uiMsgReceive.littleMap.iconsManagerData.btnShangCheng.transform;
            case 1059:
                return Global.uiMsgReceive.littleMap.iconsManagerData.btnRank.transform;
            case 1060:
                return Global.uiMsgReceive.littleMap.iconsManagerData.btnAchieveTarget.transform;
            case 1063:
                // Indexes ButtonTrans directly without checking its count. Cases 1063 to 1066
                // therefore need at least four rotary entries whenever SetBtnDic resolves them.
                return UIMsgReceive.instance.Rotary.ButtonTrans[0].Bg.transform;
            case 1064:
                return UIMsgReceive.instance.Rotary.ButtonTrans[1].Bg.transform;
            case 1065:
                return UIMsgReceive.instance.Rotary.ButtonTrans[2].Bg.transform;
            case 1066:
                return UIMsgReceive.instance.Rotary.ButtonTrans[3].Bg.transform;
            case 1072:
                return Global.uiMsgReceive.littleMap.iconsManagerData.btnMeiri.transform;
            case 1131:
                return Global.uiMsgReceive.littleMap.iconsManagerData.btnFuBen.transform;
            case 1160:
                return Global.uiMsgReceive.littleMap.iconsManagerData.btnAuctionBuy.transform;
            case 1203:
                return Global.uiMsgReceive.littleMap.iconsManagerData.btnJingJi.transform;
            case 1236:
                return Global.uiMsgReceive.littleMap.iconsManagerData.btnBoss.transform;
            case 1331:
                return Global.uiMsgReceive.littleMap.iconsManagerData.btnWonderfulActivity.transform;
            case 1333:
                return Global.uiMsgReceive.littleMap.iconsManagerData.btnComeBack.transform;
            // Ids 122701, 103600 and 999 are tested here after the switch misses. Only ids that
            // fail these tests reach the fallback.
            default:
                if (systemId == 122701)
                    return Global.uiMsgReceive.littleMap.iconsManagerData.btnShangCheng.transform;
                if (systemId == 103600)
                    return DownControllerView.Instance.buttonDic[1036].transform;
                if (systemId == 999)
                    return Global.uiMsgReceive.littleMap.iconsManagerData.btnHuoDong.transform;
                return this.GetXluaAddTargetTrans(systemId);
        }
    }

    /// <summary>
    /// Returns null for every id. This means any id that GetTargetTrans does not list explicitly
    /// has no target and is left out of allBtnDic.
    /// </summary>
    private Transform GetXluaAddTargetTrans(int systemId)
    {
        return (Transform) null;
    }

    /// <summary>
    /// Prepares the UI before a guide points at a target. Ids for little-map icons send
    /// "littleMap_ShowHideAllIcon" with true, while ids for down-bar or rotary targets call
    /// ShowButtons(false). GuideUnlock passes a move target id and GuideTip passes a step id, so
    /// both id sets share this switch. For example, a tip on step 100401 sends the icon message,
    /// and an unlock aimed at 1029 calls ShowButtons(false).
    /// </summary>
    private void Switch(int id)
    {
        switch (id)
        {
            case 999:
            case 1008:
            case 1009:
            case 1031:
            case 1033:
            case 1059:
            case 1060:
            case 1072:
            case 1131:
            case 1160:
            case 1203:
            case 100301:
            case 100401:
            case 108601:
            case 117901:
            case 122701:
            case 10480101:
            case 10480201:
                AllaNor.MsgDispatch.SendMsg((object) "littleMap_ShowHideAllIcon", (object) true, true);
                break;
            case 1029:
            case 1034:
            case 1035:
            case 1037:
            case 1046:
            case 1048:
            case 1054:
            case 1058:
            case 1061:
            case 1087:
            case 1137:
            case 1138:
            case 1167:
            case 1232:
            case 1234:
            case 1235:
            case 1240:
            case 1312:
            case 1314:
            case 1315:
            case 1316:
            case 1317:
            case 1318:
            case 1319:
            case 2218:
            case 103600:
            case 105501:
            case 107501:
            case 108701:
            case 116800:
            case 221701:
                DownControllerView.Instance.ShowButtons(false);
                break;
            case 1063:
            case 1064:
            case 1065:
            case 1066:
            case 1188:
                DownControllerView.Instance.ShowButtons(false);
                break;
            default:
                this.XluaAddSwitch(id);
                break;
        }
    }

    /// <summary>
    /// Maps switch type 1 to ShowButtons(true), 2 to ShowButtons(false) and 3 to the icon message.
    /// Any other value does nothing, and since XluaGetSwitchType returns 0, no branch runs here.
    /// </summary>
    private void XluaAddSwitch(int id)
    {
        switch (this.XluaGetSwitchType(id))
        {
            case 1:
                DownControllerView.Instance.ShowButtons(true);
                break;
            case 2:
                DownControllerView.Instance.ShowButtons(false);
                break;
            case 3:
                AllaNor.MsgDispatch.SendMsg((object) "littleMap_ShowHideAllIcon", (object) true, true);
                break;
        }
    }

    private int XluaGetSwitchType(int id)
    {
        return 0;
    }

    /// <summary>
    /// A guide that is already done is dropped without calling EndGuide. Otherwise the logic
    /// object's StartGuide, isGuiding and index are set before this class's StartGuide validates
    /// the guide. Every rejection inside that method calls EndGuide(1, 0, false).
    /// </summary>
    private void DoGuide()
    {
        if (ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().CheckGuideIsDone(ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().guideId))
            return;
        ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().StartGuide();
        ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().isGuiding = true;
        ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().index = 999;
        this.StartGuide();
    }

    /// <summary>
    /// Applies its checks in order: a positive id, not yet done, a map that allows guiding, and an
    /// existing config row. Any failure ends the guide. On success it closes all panels, fills the
    /// step queue, stops the player and only then calls DoNextGuideStep, so the queue is populated
    /// before the first step is requested.
    /// </summary>
    private void StartGuide()
    {
        if (ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().guideId <= 0)
        {
            ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().EndGuide(1, 0, false);
        }
        else
        {
            if (ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().CheckGuideIsDone(ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().guideId))
            {
                ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().EndGuide(1, 0, false);
            }
            else
            {
                if (!ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().CheckMapCanGuide())
                {
                    ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().EndGuide(1, 0, false);
                }
                else
                {
                    guide_configDB guideConfigDb = JsonDB.Get_guide_configDB(ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().guideId);
                    if (guideConfigDb == null)
                    {
                        ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().EndGuide(1, 0, false);
                        return;
                    }
                    UIManager.GetInstance().CloseAll("");
                    this.SetSteps(guideConfigDb._step);
                    this.StopPlayer();
                    ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().DoNextGuideStep();
                }
            }
        }
    }

    /// <summary>
    /// Appends to guideStepQueue without clearing it, so any steps already queued stay ahead of
    /// these. For example, "101|102|103" enqueues 101, 102 and 103 in that order. An empty string
    /// splits into one empty piece, which is still enqueued.
    /// </summary>
    private void SetSteps(string _step)
    {
        string[] strArray = _step.Split('|');
        for (int index = 0; index < strArray.Length; ++index)
            ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().guideStepQueue.Enqueue(StringExpand.AFToInt(strArray[index], 0));
    }

    /// <summary>
    /// The direct cast throws if the message carries something other than InterMsg.InterTask, while
    /// a null payload simply returns. The task id and state are turned into a guide id, and
    /// CheckNeedAddGuide filters it before queueing.
    /// </summary>
    private void UpdateTask(object param)
    {
        InterMsg.InterTask interTask = (InterMsg.InterTask) param;
        if (interTask == null)
            return;
        int taskGuideId = ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().GetTaskGuideId(interTask.mTaskID, interTask.mState);
        if (!ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().CheckNeedAddGuide(taskGuideId))
            return;
        this.EnqueueGuide(taskGuideId);
    }

    /// <summary>
    /// Ignores the payload and asks the logic object for the guide id matching the current level.
    /// </summary>
    private void UpdateLevel(object param)
    {
        int levelGuideId = ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().GetLevelGuideId();
        if (!ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().CheckNeedAddGuide(levelGuideId))
            return;
        this.EnqueueGuide(levelGuideId);
    }

    /// <summary>
    /// Only ids present in guideStateDic with a state of zero or below are queued; unknown ids and
    /// ids with a positive state are dropped. Before queueing, every waiting guide is dequeued and
    /// ended. For example, if the queue holds 5 and id 7 arrives with state 0, 5 is removed and
    /// ended, and the queue then holds only 7.
    /// </summary>
    private void EnqueueGuide(int id)
    {
        int num = 0;
        if (!ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().guideStateDic.TryGetValue(id, out num) || num > 0)
            return;
        while (ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().guideQueue.Count > 0)
        {
            ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().DequeueGuide();
            ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().EndGuide(1, 0, false);
        }
        ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().guideQueue.Enqueue(id);
    }

    /// <summary>
    /// Queues a fixed guide id through the same checks, so it starts only if guideStateDic holds
    /// that id with a non-positive state.
    /// </summary>
    public void EnququeGodSkillNoticeGuide()
    {
        this.EnqueueGuide(99999999);
    }

    /// <summary>
    /// Like the method above, this id is queued only if guideStateDic has an entry for it with
    /// state zero or below.
    /// </summary>
    public void EnqueueFlyShoesGuide()
    {
        this.EnqueueGuide(999999999);
    }

    /// <summary>
    /// A null row ends the guide. Otherwise the panel is created once under this transform, then
    /// reinitialised with the step row and shown on every call.
    /// </summary>
    private void ShowGuideTip(guide_step_configDB db)
    {
        if (db == null)
        {
            ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().EndGuide(1, 0, false);
        }
        else
        {
            if ((UnityEngine.Object) this.guideTipPanelData == (UnityEngine.Object) null)
                this.guideTipPanelData = Global.AddWidget<GuideTipPanelData>(this.transform, this.guideTipPanel_pref);
            this.guideTipPanelData.Init(db);
            GameObjectExpand.AFShow(this.guideTipPanelData.gameObject);
        }
    }

    /// <summary>
    /// Handler for the string-keyed step message. A null row ends the guide; otherwise the step
    /// runs as a coroutine so its configured delay does not block the dispatcher.
    /// </summary>
    private void DoGuideStep(object param)
    {
        guide_step_configDB db = (guide_step_configDB) param;
        if (db == null)
        {
            ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().EndGuide(1, 0, false);
            return;
        }
        this.StartCoroutine(this.DoGuideStep(db));
    }

    /// <summary>
    /// Clears guideStepEnd before the delay. After the wait it records guideType as 1, 2 or 3, or 0
    /// for any other value, and then dispatches. The voice message is sent after the handler,
    /// whatever the type, and even if the handler ended the guide.
    /// </summary>
    private IEnumerator DoGuideStep(guide_step_configDB db)
    {
        ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().guideStepEnd = false;
        // The step is handled in a later frame, so guide state can change in the meantime. The
        // coroutine still resumes unless this component's GameObject is deactivated or destroyed
        // first.
        yield return (object) new WaitForSeconds((float) db._next_delay);
        switch (db._guide_type)
        {
            case 1:
                ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().guideType = 1;
                this.GuideUnlock(db);
                break;
            case 2:
                ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().guideType = 2;
                LoggerHelper.Debug("打开页面==新手引导==指引提示点击面板==id-->" + (object) db._id, (UnityEngine.Object) null, false);
                this.GuideTip(db);
                break;
            case 3:
                ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().guideType = 3;
                LoggerHelper.Debug("打开页面==新手引导==开启某些特殊功能界面==id-->" + (object) db._id, (UnityEngine.Object) null, false);
                this.GuideOpenPanel(db);
                break;
            default:
                ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().guideType = 0;
                this.GuideDefault(db);
                break;
        }
        if (!string.IsNullOrEmpty(db._voice_id))
            AllaNor.MsgDispatch.SendMsg((object)100206, (object)((object)db._voice_id).ToString(), false);
    }

    /// <summary>
    /// Resolves the unlock id. When _guide_unlock_id is -1, the id is read from _job_unlock_id at
    /// index mJob % 100. For example, with "0|501|502" and mJob 102, the index is 2, giving 502.
    /// With mJob 105, the index is out of range, num stays 0 and the guide ends.
    /// </summary>
    private void GuideUnlock(guide_step_configDB db)
    {
        int num = 0;
        if (db._guide_unlock_id == -1)
        {
            string[] strArray = StringHelper.SplitString(db._job_unlock_id, '|');
            if (strArray.Length > Global.mInterClient.mMainCharacter.mJob % 100)
                num = StringExpand.AFToInt(strArray[Global.mInterClient.mMainCharacter.mJob % 100], 0);
        }
        else
            num = db._guide_unlock_id;
        // This ends the guide and returns, so no unlock panel is built or opened with a zero id.
        if (num <= 0)
        {
            ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().EndGuide(1, 0, false);
            return;
        }
        UnlockParam bbp = UnlockParam.BuildOneButtonParam(num, db._guide_leave_name, null);
        bbp.countdownTime = db._leave_count_down;
        // Tween settings are attached only when the target system is open and the step has a
        // registered button. Otherwise panel 1328 still opens, but without them.
        if (SystemOpenUtil.CheckUIDOpen(db._guide_move_target_id.ToString()) && ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().allBtnDic.ContainsKey(db._id))
        {
            this.Switch(db._guide_move_target_id);
            int skillIndex = ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().CheckIsUnlockSkill(db._guide_move_target_id);
            // A non-negative index from CheckIsUnlockSkill means the tween's callback also unlocks
            // that rotary button. Otherwise curGuideBtnId records the target, and the callback
            // only finishes the unlock.
            if (skillIndex >= 0)
            {
                UnlockParam.SetOneButtonTweenParam(bbp, ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().allBtnDic[db._id].target, true, new Vector3((float) db._guide_move_scale, (float) db._guide_move_scale, (float) db._guide_move_scale), true, db._guide_move_time, (EventDelegate.Callback) (() =>
                {
                    // The rotary count is checked again when the tween completes, because the
                    // captured index is used only at that later point.
                    if (UIMsgReceive.instance.Rotary.ButtonTrans.Count > skillIndex)
                        UIMsgReceive.instance.Rotary.ButtonTrans[skillIndex].UnlockButton();
                    ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().GuideUnlockFinish();
                }));
            }
            else
            {
                ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().curGuideBtnId = db._guide_move_target_id;
                UnlockParam.SetOneButtonTweenParam(bbp, ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().allBtnDic[db._id].target, true, new Vector3((float) db._guide_move_scale, (float) db._guide_move_scale, (float) db._guide_move_scale), true, db._guide_move_time, new EventDelegate.Callback(ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().GuideUnlockFinish));
            }
        }
        // Opened on every path that passes the num check, whether or not tween settings were
        // attached.
        SystemOpenUtil.OpenPanel(1328, (object) bbp, false, (Action<object>) null, 0);
        // Only target id 1109 fires the registered click action right after the panel opens; all
        // other steps return here.
        if (db._guide_move_target_id != 1109)
            return;
        ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().allBtnDic[db._id].clickFunc();
    }

    /// <summary>
    /// A step id missing from allBtnDic returns without ending the guide. A registered entry whose
    /// target Unity treats as null (for example, a destroyed transform) does end it.
    /// </summary>
    private void GuideTip(guide_step_configDB db)
    {
        if (!ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().allBtnDic.ContainsKey(db._id))
            return;
        if ((UnityEngine.Object) ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().allBtnDic[db._id].target != (UnityEngine.Object) null)
        {
            this.Switch(db._id);
            this.ShowGuideTip(db);
        }
        else
            ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().EndGuide(1, 0, false);
    }

    /// <summary>
    /// An unopened system ends the guide. Otherwise guideStepEnd is set, and EndGuide(2, 0, false)
    /// runs when no further step exists, before the panel opens. Panel 993 needs at least two "|"
    /// parts to build its PushModel; with fewer parts, no panel opens. Panels 1232, 1104 and 1103
    /// receive _open_param parsed as an int.
    /// </summary>
    private void GuideOpenPanel(guide_step_configDB db)
    {
        if (!SystemOpenUtil.CheckSystemOpen(db._guide_open_panel))
        {
            ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().EndGuide(1, 0, false);
        }
        else
        {
            ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().guideStepEnd = true;
            // Uses 2 as the first argument here, whereas every failure path in this class passes
            // 1.
            if (!ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().CheckNextGuideStep())
                ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().EndGuide(2, 0, false);
            if (db._guide_open_panel == 993)
            {
                string[] strArray = StringHelper.SplitString(db._open_param, '|');
                if (strArray.Length > 1)
                {
                    PushPanelNamespace.PushModel pushModel = new PushPanelNamespace.PushModel();
                    pushModel.nFunc = StringExpand.AFToInt(strArray[0], 0);
                    pushModel.nType = StringExpand.AFToInt(strArray[1], 0);
                    SystemOpenUtil.OpenPanel(db._guide_open_panel, (object) pushModel, false, (Action<object>) null, 0);
                    return;
                }
            }
            else if (db._guide_open_panel == 1232 || db._guide_open_panel == 1104 || db._guide_open_panel == 1103)
            {
                int param = StringExpand.AFToInt(db._open_param, 0);
                SystemOpenUtil.OpenPanel(db._guide_open_panel, (object) param, false, (Action<object>) null, 0);
                return;
            }
            else if (db._guide_open_panel == 1228)
            {
                SystemOpenUtil.OpenPanel(db._guide_open_panel, (object) null, false, (Action<object>) null, 0);
                if (db._open_param == "1")
                {
                    // The value 20 is used only when the FLOWER_EFFECT_DURATION row is missing. If
                    // the row exists, whatever AFToInt returns for _var is used instead.
                    int num = 20;
                    global_configDB globalConfigDb = JsonDB.Get_global_configDB("FLOWER_EFFECT_DURATION");
                    if (globalConfigDb != null)
                        num = StringExpand.AFToInt(globalConfigDb._var, 0);
                    Global.ShowUIEffectPanel("flower_999_effect", num, 0.0f, 0.0f, false, (UIEffectNode.DisposeCallback) null);
                }
            }
            else
            {
                // Panels not listed above open with a null parameter. A non-empty _open_param goes
                // through XLuaGuideOpenPanel, which also passes null, so the parameter has no
                // effect on these panels.
                if (string.IsNullOrEmpty(db._open_param))
                {
                    SystemOpenUtil.OpenPanel(db._guide_open_panel, (object) null, false, (Action<object>) null, 0);
                    return;
                }
                this.XLuaGuideOpenPanel(db);
            }
        }
    }

    /// <summary>
    /// Opens the panel with a null parameter, exactly like the empty-parameter branch, and ignores
    /// _open_param.
    /// </summary>
    private void XLuaGuideOpenPanel(guide_step_configDB db)
    {
        SystemOpenUtil.OpenPanel(db._guide_open_panel, (object) null, false, (Action<object>) null, 0);
    }

    /// <summary>
    /// Reached for any guide type other than 1, 2 or 3, so such steps end the guide.
    /// </summary>
    private void GuideDefault(guide_step_configDB db)
    {
        ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().EndGuide(1, 0, false);
    }

    /// <summary>
    /// The payload is unboxed as a bool, so it must be one. The panel leaves the internal layer
    /// first. True then destroys it and clears the field so ShowGuideTip builds a fresh copy; false
    /// only hides it for reuse.
    /// </summary>
    private void CloseGuideTip(object param)
    {
        LoggerHelper.Debug("关闭所有页面==关闭新手引导页面", (UnityEngine.Object) null, false);
        if ((UnityEngine.Object) this.guideTipPanelData == (UnityEngine.Object) null)
            return;
        UIManager.GetInstance().RemoveInternalPanelLayer(this.guideTipPanelData.gameObject);
        if ((bool) param)
        {
            UnityEngine.Object.Destroy((UnityEngine.Object) this.guideTipPanelData.gameObject);
            this.guideTipPanelData = (GuideTipPanelData) null;
        }
        else
            GameObjectExpand.AFHide(this.guideTipPanelData.gameObject);
    }

    /// <summary>
    /// Shared by three message keys. It ignores the payload and clears guide state with
    /// disconnected set to false.
    /// </summary>
    private void BackLogin(object param)
    {
        this.ClearGuide(false);
    }

    /// <summary>
    /// Ends the current guide before clearing the cache, passing the disconnected flag through as
    /// EndGuide's third argument.
    /// </summary>
    private void ClearGuide(bool disconnected = false)
    {
        ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().EndGuide(1, 0, disconnected);
        ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().ClearGuideCache();
    }

    /// <summary>
    /// Unboxes the payload as an int. Zero leaves the guide untouched, and any other value clears
    /// it with the disconnected flag set.
    /// </summary>
    private void DisConnect(object param)
    {
        if (!((int) param != 0))
            return;
        this.ClearGuide(true);
    }

    /// <summary>
    /// isInit lives on the shared logic object, so the map list and button dictionary are built
    /// only on the first map entry, until something resets that flag.
    /// </summary>
    private void EnterMap(object param)
    {
        if (ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().isInit)
            return;
        ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().isInit = true;
        this.SetGuideMap();
        this.SetBtnDic();
    }

    /// <summary>
    /// Rebuilds allBtnDic regardless of isInit, because many targets resolve to DownControllerView
    /// transforms that exist only after its buttons load.
    /// </summary>
    private void DownBtnLoadFinish(object param)
    {
        this.SetBtnDic();
    }

    /// <summary>
    /// Does nothing when DisplayMap.mTarget is null or destroyed. Otherwise it stops auto-movement,
    /// drops the attack target, resets find-target state, and clears the cross-auto and task flags.
    /// The guards before those flags leave each one false either way.
    /// </summary>
    private void StopPlayer()
    {
        if (!(bool) ((UnityEngine.Object) DisplayMap.mTarget))
            return;
        DisplayMap.mTarget.StopAutoMove();
        DisplayMap.mTarget.AttackTarget = (DisplayPixesObject) null;
        DisplayMap.mStartFindTarget = false;
        DisplayMap.mLastFindTargetName = "";
        DisplayMap.mLastFindTargetID = 0U;
        DisplayMap.ResetLastFindData();
        if (DisplayMap.mIsCrossAuto)
            DisplayMap.mIsCrossAuto = false;
        if (DisplayMap.mIsDoTask)
            DisplayMap.mIsDoTask = false;
        if (!DisplayMap.mIsDoingTask)
            return;
        DisplayMap.mIsDoingTask = false;
    }

    /// <summary>
    /// Public hook that simply forwards to Global.OpenCloseSound; nothing in this class calls it.
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
