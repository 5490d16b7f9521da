/*
 * Drives the main screen's top-left panel: portrait, name, level, power, VIP and trial-VIP
 * display, attack-mode badge, voice-channel selector, microphone button and the boss target head.
 * The constructor registers message handlers. The "LeftTopController_Awake" message then hands
 * over the LeftTopControllerView, and Awake points the view's Logic* delegates at this class and
 * instantiates child prefabs under it. Enable and disable add and remove the attack-mode and
 * red-point listeners, while LogicOnDestroy removes the constructor's set. Voice state lives in
 * selectVoiceType and in NationSystemPanelViewData's static channel and mic-holder fields, which
 * RefreshTopUI, DownMicrophone and the grab-mic broadcast handler read and write.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using DataLibrary;
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// Not a MonoBehaviour: coroutines and activation checks go through the view in data or through
    /// Global.uiMsgReceive.
    /// </summary>
    public class LeftTopControllerLogic
    {
        /// <summary>
        /// Awake takes the view from the message parameter only while this is still null, so a
        /// second Awake keeps the first view.
        /// </summary>
        public LeftTopControllerView data;
        /// <summary>
        /// Static, so GetHeadActive can be called without an instance; each
        /// NewBossPlayerHeadController call overwrites it with the newest instantiated head panel.
        /// </summary>
        private static BossHeadControllerView m_bossHeadController;

        /// <summary>
        /// Pending boss-head target. ShowBossHead sets it, BossHeadActive swaps it for the map's
        /// current ghost with the same ID, and it is cleared when there is no attack target.
        /// </summary>
        private InterMsg.InterGhost m_Ig;

        /// <summary>
        /// 头像路径数据
        /// </summary>
        private List<UtilHeadIconSpriteName> headIconSpriteNames;

        /// <summary>
        /// Index of the chosen voice channel, 0 to 3 in RefreshTopUI. -1 means none is chosen yet,
        /// which makes SetVoiceControl pick a default. The value is also used as the child index of
        /// voiceItem_tf when the channel label is read.
        /// </summary>
        private int selectVoiceType = -1; //选择的声道

        /// <summary>
        /// Guild-channel mic permission, fetched in case 2 of RefreshTopUI and passed to
        /// SetMonitor.
        /// </summary>
        private bool hasPermission; //是否有权限

        /// <summary>
        /// Command-channel mic permission, fetched in case 0 of RefreshTopUI and passed to
        /// SetMonitor.
        /// </summary>
        private bool isCanGraspMicrophone; //是否能拿起麦克风

        /// <summary>
        /// 喇叭图片
        /// </summary>
        private UISprite labaSpr;

        /// <summary>
        /// 是否拿着麦
        /// </summary>
        private bool isGraspMicorphone;

        /// <summary>
        /// 经验VIP状态
        /// </summary>
        private List<Vipwindow.LevelAwardState> VipAdStates;

        /// <summary>
        /// 直升的时候 需要显示指示图标的等级
        /// </summary>
        private int upLevel;

        /// <summary>
        /// Registers the handlers that stay live while the panel is hidden. LogicOnDestroy removes
        /// exactly this set, so any listener added here needs a matching removal there.
        /// NOTIFY_VIP_CHANGE has two handlers: one recomputes the VIP time values and the other
        /// refreshes the badge.
        /// </summary>
        public LeftTopControllerLogic()
        {
            MsgDispatch.AddListener("LeftTopController_Awake", Awake);
            MsgDispatch.AddListener((int) MsgID.NOTIFY_VIP_CHANGE, Process_NOTIFY_VIP_CHANGE);
            MsgDispatch.AddListener((int) MsgID.NOTIFY_VIP_CHANGE, RefreshVIPStatus);
            MsgDispatch.AddListener((int) MsgID.NOTIFY_LEVEL_CHANGE, OnLevelChange);
            MsgDispatch.AddListener((int) MsgID.MSG_Tip_Lua, CommonLuaMsg);
            MsgDispatch.AddListener((int) MsgID.s_Notify_chname, RefreshMainPanelName);
            MsgDispatch.AddListener("LeftTopController_ShowBossHead", ShowBossHead);
            MsgDispatch.AddListener("LeftTopController_CloseBossHead", CloseBossHead);
            MsgDispatch.AddListener("LeftTopController_BossHeadActive", BossHeadActive);
            MsgDispatch.AddListener((int) MsgID.InGameOver, OnEnterGameOver);
            MsgDispatch.AddListener((int) MsgID.NOTIFY_SKILL_Start, Close);
            MsgDispatch.AddListener((int) MsgID.NOTIFY_ActiveWork_END, Close);
            MsgDispatch.AddListener(Defines.ENTER_LOGIN_MSG, Close);
            MsgDispatch.AddListener((int) MsgID.MSG_DisConnect, DisConnect);
            MsgDispatch.AddListener((int)MsgID.MaintenanceNotice, ChangeIcon);
            MsgDispatch.AddListener("Nation_GrabMicrophone", UpdateGrabMicrophone);
            MsgDispatch.AddListener("Voice_CallChange", Result_CallTipSure);
            MsgDispatch.AddListener("Nation_ChangOffice", ChangeOffice);
            MsgDispatch.AddListener("Voice_UpdateAnchorName", UpdateAnchorName);
        }
        
        /// <summary>
        /// 启动
        /// </summary>
        /// <param name="param"></param>
        private void Awake(object param)
        {
            // Later code dereferences data, so the first Awake message must carry a non-null
            // LeftTopControllerView.
            if (data == null)
            {
                data = (LeftTopControllerView) param;
            }
            LoadJobIconData();
            data.anchorName_lbl.color = Color.white;
            // Cleared before refilling because Dictionary.Add throws on a duplicate key, which a
            // repeated Awake would otherwise hit.
            attackModeNameDic.Clear();
            attackModeNameDic.Add(100, Global.GetTip("O_P_7")); //守护
            attackModeNameDic.Add(101, Global.GetTip("O_P_1")); //和平
            attackModeNameDic.Add(102, Global.GetTip("O_P_3")); //团体
            attackModeNameDic.Add(103, Global.GetTip("C_union")); //联军
            attackModeNameDic.Add(104, Global.GetTip("O_P_10")); //屠魔
            attackModeNameDic.Add(105, Global.GetTip("O_P_5")); //PK

            // Points the view's Logic* delegate fields at this class's methods.
            data.LogicOnDestroy = LogicOnDestroy;
            data.LogicStart = LogicStart;
            data.LogicOnEnable = LogicOnEnable;
            data.LogicOnDisable = LogicOnDisable;
            data.LogicClearCritText = LogicClearCritText;
            data.LogicUpdatePower = LogicUpdatePower;
            data.LogicUpdateLevelAndName = LogicUpdateLevelAndName;
            UIEventListener.Get(data.laBa_go).onClick = LaBaClick;
            // SetUpLevel must run before OnLevelChange below, because OnLevelChange reads upLevel
            // to decide whether zhisheng_go is shown.
            SetUpLevel();
            // Each of these instantiates a prefab under the view. NewBossPlayerHeadController also
            // stores the head controller in the static field.
            LoadMiniTaskController();
            NewAttributeChangePanel();
            NewBuffManager();
            NewBossPlayerHeadController();
            OnLevelChange();
            CreatEffect();
        }

        /// <summary>
        /// 设置直升的界面
        /// </summary>
        private void SetUpLevel()
        {
            // Only the first ';'-separated entry is used, so "60;80" gives upLevel 60. A missing
            // config keeps the previous value. An unparsable first entry sets upLevel to 0,
            // because int.TryParse writes 0 on failure, and that turns the indicator off in
            // OnLevelChange.
            string upLevels = Global.GetGlobalConfig("DIRECT_UP_LEVEL");
            if (!string.IsNullOrEmpty(upLevels))
            {
                string[] sUpLevs = upLevels.Split(';');
                if (sUpLevs.Length > 0)
                {
                    int.TryParse(sUpLevs[0], out upLevel);
                }
            }
        }

        /// <summary>
        /// Undoes the constructor's registrations; the enable-time listeners are removed separately
        /// in LogicOnDisable.
        /// </summary>
        private void LogicOnDestroy(object param)
        {
            MsgDispatch.RemoveListener("LeftTopController_Awake", Awake);
            MsgDispatch.RemoveListener((int) MsgID.NOTIFY_VIP_CHANGE, Process_NOTIFY_VIP_CHANGE);
            MsgDispatch.RemoveListener((int) MsgID.NOTIFY_VIP_CHANGE, RefreshVIPStatus);
            MsgDispatch.RemoveListener((int) MsgID.NOTIFY_LEVEL_CHANGE, OnLevelChange);
            MsgDispatch.RemoveListener((int) MsgID.MSG_Tip_Lua, CommonLuaMsg);
            MsgDispatch.RemoveListener((int) MsgID.s_Notify_chname, RefreshMainPanelName);
            MsgDispatch.RemoveListener("LeftTopController_ShowBossHead", ShowBossHead);
            MsgDispatch.RemoveListener("LeftTopController_CloseBossHead", CloseBossHead);
            MsgDispatch.RemoveListener("LeftTopController_BossHeadActive", BossHeadActive);
            MsgDispatch.RemoveListener((int) MsgID.InGameOver, OnEnterGameOver);
            MsgDispatch.RemoveListener((int) MsgID.NOTIFY_SKILL_Start, Close);
            MsgDispatch.RemoveListener((int) MsgID.NOTIFY_ActiveWork_END, Close);
            MsgDispatch.RemoveListener(Defines.ENTER_LOGIN_MSG, Close);
            MsgDispatch.RemoveListener((int) MsgID.MSG_DisConnect, DisConnect);
            MsgDispatch.RemoveListener((int)MsgID.MaintenanceNotice, ChangeIcon);
            MsgDispatch.RemoveListener("Nation_GrabMicrophone", UpdateGrabMicrophone);
            MsgDispatch.RemoveListener("Voice_CallChange", Result_CallTipSure);
            MsgDispatch.RemoveListener("Nation_ChangOffice", ChangeOffice);
            MsgDispatch.RemoveListener("Voice_UpdateAnchorName", UpdateAnchorName);
        }

        /// <summary>
        /// 加载职业对应的头像名字数据
        /// </summary>
        private void LoadJobIconData()
        {
            // Builds twelve entries, pairing each of 100 to 105 with 200 and with 201. A new list
            // replaces the old one on every Awake.
            headIconSpriteNames = new List<UtilHeadIconSpriteName>()
            {
                new UtilHeadIconSpriteName(100, 200),
                new UtilHeadIconSpriteName(100, 201),
                new UtilHeadIconSpriteName(101, 200),
                new UtilHeadIconSpriteName(101, 201),
                new UtilHeadIconSpriteName(102, 200),
                new UtilHeadIconSpriteName(102, 201),
                new UtilHeadIconSpriteName(103, 200),
                new UtilHeadIconSpriteName(103, 201),
                new UtilHeadIconSpriteName(104, 200),
                new UtilHeadIconSpriteName(104, 201),
                new UtilHeadIconSpriteName(105, 200),
                new UtilHeadIconSpriteName(105, 201)
            };
        }

        /// <summary>
        /// Unboxes param as int, so the sender must pass a boxed int. Any non-zero result runs
        /// Close; zero does nothing.
        /// </summary>
        private void DisConnect(object param)
        {
            int in_result = (int) param;
            if (in_result != 0)
            {
                Close();
            }
        }

        /// <summary>
        /// Convert.ToInt32 accepts any convertible value, such as a boxed int, a long or a numeric
        /// string, unlike the plain unboxing in DisConnect. RefreshTopUI then treats the result as
        /// a voice channel id.
        /// </summary>
        private void Result_CallTipSure(object param)
        {
            int type = System.Convert.ToInt32(param);
            RefreshTopUI(type);
        }

        /// <summary>
        /// The default null lets this serve both as a message handler and as a direct call. The
        /// Unity bool test on data skips everything when the view was never set or has been
        /// destroyed. mExpVipTime is left unchanged.
        /// </summary>
        private void Close(object param = null)
        {
            if (data)
            {
                if (mCoroutine != null)
                {
                    data.StopCoroutine(mCoroutine);
                }
                data.tiyanVip_go.AFHide();
            }
        }

        /// <summary>
        /// Sets the red points and the attack-mode badge from the current state.
        /// </summary>
        private void LogicStart(object param)
        {
            OnUpdateRedPointTip();
            ChangeAttackMode();
        }

        /// <summary>
        /// Redraws the current channel, which re-queries the mic permissions inside RefreshTopUI.
        /// </summary>
        private void ChangeOffice(object param)
        {
            RefreshTopUI(selectVoiceType);
        }

        /// <summary>
        /// Resetting selectVoiceType to -1 makes FirstRefreshInfo, through SetVoiceControl, pick a
        /// default channel again on every enable. The two listeners live only while the view is
        /// enabled.
        /// </summary>
        private void LogicOnEnable(object param)
        {
            selectVoiceType = -1;
            MsgDispatch.AddListener((int) MsgID.NOTIFY_ATTACK_MODE, ChangeAttackMode);
            MsgDispatch.AddListener((int) MsgID.NOTIFY_REDPONITTIPS, OnUpdateRedPointTip);
            FirstRefreshInfo();
        }

        /// <summary>
        /// Mirrors the registrations made in LogicOnEnable.
        /// </summary>
        private void LogicOnDisable(object param)
        {
            MsgDispatch.RemoveListener((int) MsgID.NOTIFY_REDPONITTIPS, OnUpdateRedPointTip);
            MsgDispatch.RemoveListener((int) MsgID.NOTIFY_ATTACK_MODE, ChangeAttackMode);
        }


        //因为不想影响过多代码，因此直接写成lua方法请求
        private void CommonLuaMsg(object param)
        {
            // Returns when the view is missing or destroyed. Every cast and deserialize below sits
            // inside the try, so a malformed dictionary (missing key or wrong boxed type) is
            // logged and dropped.
            if (!data) return;
            try
            {
                // Expects "windowid" and "talkid" as boxed ints and "msg" as the payload Stream;
                // only VIP window messages are handled.
                var dic = (Dictionary<object, object>) param;
                int windowID = (int) dic["windowid"];
                int talkId = (int) dic["talkid"];
                Stream stream = (Stream) dic["msg"];
                if (windowID == (int)Defines.LuaWindowEnum.Vipwindow)
                {
                    if (talkId == (int)Defines.VipWindowTalkId.s_c_vip_info_res)
                    {
                        //s_c_vip_info_res = 1 //整个vip状态请求返回(等级奖励信息:领取状态 s_c_vip_info_res)
                        if (data.tiyanVip_go.activeSelf)
                        {
                            // Processed only while the trial-VIP object is active. The claim
                            // button starts greyed with its red point hidden and is re-enabled at
                            // the first entry with freeState 1. For example, states [0,0,1] ungrey
                            // it at index 2, while [0,0] leave it grey. The list is kept for the
                            // award response below.
                            Vipwindow.s_c_vip_info_res msg = Global.ProtoDeserialize<Vipwindow.s_c_vip_info_res>(stream);
                            VipAdStates = msg.stateList;
                            Global.SetGreyRecursively(data.getVip_go, true);
                            data.vipRp_spr.gameObject.AFHide();
                            for (int i = 0; i < msg.stateList.Count; i++)
                            {
                                if (msg.stateList[i].freeState == 1)
                                {
                                    Global.SetGreyRecursively(data.getVip_go, false);
                                    data.vipRp_spr.gameObject.AFShow();
                                    break;
                                }
                            }
                        }
                    }
                    else if (talkId == (int)Defines.VipWindowTalkId.s_c_vip_get_level_award)
                    {
                        //s_c_vip_get_level_award = 3    // 领取等级奖励
                        if (data.tiyanVip_go.activeSelf)
                        {
                            // Relies on VipAdStates already being filled by an earlier info
                            // response. The entry whose level matches is replaced by newInfo
                            // before its freeState is tested, and the button is re-enabled as soon
                            // as a tested entry has freeState 1.
                            Vipwindow.s_c_vip_get_level_award msg = Global.ProtoDeserialize<Vipwindow.s_c_vip_get_level_award>(stream);
                            Global.SetGreyRecursively(data.getVip_go, true);
                            data.vipRp_spr.gameObject.AFHide();
                            for (int i = 0; i < VipAdStates.Count; i++)
                            {
                                if (VipAdStates[i].level == msg.level)
                                {
                                    VipAdStates[i] = msg.newInfo;
                                }

                                if (VipAdStates[i].freeState == 1)
                                {
                                    Global.SetGreyRecursively(data.getVip_go, false);
                                    data.vipRp_spr.gameObject.AFShow();
                                    break;
                                }
                            }
                        }
                    }
                    else if (talkId == (int)Defines.VipWindowTalkId.s_c_free_vip_grad_info)
                    {
                        //S_C_Free_vip_Grade_Info = 5 // 免费体验VIP信息通知
                        Vipwindow.S_C_Free_vip_Grade_Info info = Global.ProtoDeserialize<Vipwindow.S_C_Free_vip_Grade_Info>(stream);
                        // Any running countdown is stopped first, so a second message cannot leave
                        // two coroutines decrementing the same time.
                        if (mCoroutine != null)
                        {
                            Global.uiMsgReceive.StopCoroutine(mCoroutine);
                        }
                        // An nIndex of 0 or less means there is no trial VIP, so the object is
                        // hidden.
                        if (info.nIndex > 0)
                        {
                            // Assigning the property runs SetVipLabel and RefreshVIPStatus, so a
                            // remaining time of 0 or less already blanks the label and hides the
                            // object here.
                            mExpVipTime = info.nRemainTime;
                            free_vip_gradeDB db = JsonDB.Get_free_vip_gradeDB(info.nIndex);
                            if (db != null)
                            {
                                data.tiyanVipTips_spr.spriteName = db._mainUI_IconTips;
                                data.tiyanVipTips_spr.MakePixelPerfect();
                                // Picks a per-level tip position by nIndex. With time left and the
                                // panel active, the layout with a time label is used; otherwise
                                // the position for no time label is used.
                                var pos = data.vipTiYanTipPos.Find(a => a.key == info.nIndex);
                                if (pos != null)
                                {
                                    if (mExpVipTime > 0 && data.gameObject.activeInHierarchy)
                                    {
                                        data.tiyanVipTips_spr.transform.localPosition = pos.pos;
                                    }
                                    else
                                    {
                                        data.tiyanVipTips_spr.transform.localPosition = pos.dontHaveTimeLabelPos;
                                    }
                                }
                            }

                            if (mExpVipTime > 0)
                            {
                                // PlayerPrefs keeps the last trial level and a state value across
                                // sessions; GetInt returns 0 for either when it is unset.
                                int vipLv = PlayerPrefs.GetInt("tiyanVipLv");
                                int vipState = PlayerPrefs.GetInt("tiyanVipState");
                                LoggerHelper.Error("vipLv=" + vipLv + "==tiyanvip==" + vipState + "==info.nIndex==" + info.nIndex);
                                // A new level resets the stored state to 0, shows the object,
                                // sends the vip Lua request and starts the countdown. For the same
                                // level, a non-zero stored state hides the object, and state 0
                                // repeats the same steps as a new level.
                                if (vipLv != info.nIndex)
                                {
                                    // 每次提升vip等级，跑一遍新手武器和新手防具问题
                                    PlayerPrefs.SetInt("tiyanVipLv", info.nIndex);
                                    PlayerPrefs.SetInt("tiyanVipState", 0);
                                    data.tiyanVip_go.AFShow();
                                    Global.mInterClient.LuaMsg("vip", 100, "");
                                    // The countdown starts only when the view is active in the
                                    // hierarchy; otherwise the label shows the time but does not
                                    // tick.
                                    if (data.gameObject.activeInHierarchy)
                                    {
                                        mCoroutine = Global.uiMsgReceive.StartCoroutine(CountTime());
                                    }
                                }
                                else
                                {
                                    if (vipState != 0)
                                    {
                                        data.tiyanVip_go.AFHide();
                                    }
                                    else
                                    {
                                        PlayerPrefs.SetInt("tiyanVipLv", info.nIndex);
                                        PlayerPrefs.SetInt("tiyanVipState", 0);
                                        data.tiyanVip_go.AFShow();
                                        Global.mInterClient.LuaMsg("vip", 100, "");
                                        if (data.gameObject.activeInHierarchy)
                                        {
                                            mCoroutine = Global.uiMsgReceive.StartCoroutine(CountTime());
                                        }
                                    }
                                }
                            }
                            else
                            {
                                data.tiyanVip_go.AFHide();
                            }
                        }
                        else
                        {
                            data.tiyanVip_go.AFHide();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Only the exception message is logged.
                LoggerHelper.Error(ex.Message);
            }
        }

        private int mtime;
        /// <summary>
        /// Every assignment, including each countdown tick, updates the time label and the VIP
        /// badge, so writes need data to be set.
        /// </summary>
        private int mExpVipTime
        {
            get { return mtime; }
            set
            {
                mtime = value;
                SetVipLabel();
                RefreshVIPStatus();
            }
        }
        /// <summary>
        /// Fractional seconds that CountTime carries between ticks.
        /// </summary>
        private float time;
        /// <summary>
        /// Handle of the running countdown; CommonLuaMsg starts it on Global.uiMsgReceive.
        /// </summary>
        private Coroutine mCoroutine;

        /// <summary>
        /// 经验vip倒计时
        /// </summary>
        /// <returns></returns>
        private IEnumerator CountTime()
        {
            // Adds Time.deltaTime each frame, so it follows Time.timeScale, and decrements once
            // per full second while carrying the remainder. For example, frames of 0.6 s give 0.6,
            // then 1.2, which ticks and leaves 0.2. Starting from 2 the value goes 2, 1, 0, -1 and
            // the loop stops one second later, because the check comes before the decrement. The
            // value 0 has already hidden the object through SetVipLabel.
            time = 0;
            while (true)
            {
                time += Time.deltaTime;
                if (time >= 1)
                {
                    time -= 1;
                    if (mExpVipTime < 0)
                        break;
                    mExpVipTime--;
                }
                yield return null;
            }
        }

        /// <summary>
        /// 经验VIP的时间显示
        /// </summary>
        private void SetVipLabel()
        {
            // Zero or negative time blanks the label and hides the trial-VIP object; positive
            // seconds are formatted by TimeFormatHelper.
            if (mExpVipTime <= 0)
            {
                data.tiyanVipTime_lbl.text = "";
                data.tiyanVip_go.AFHide();
                return;
            }

            data.tiyanVipTime_lbl.text = TimeFormatHelper.Second2Display(mExpVipTime);
        }

        /// <summary>
        /// Pending delayed boss-head show. It is set to null whenever it is stopped, so an old
        /// handle is not stopped again.
        /// </summary>
        private Coroutine DelayShowBossHeadCor;

        /// <summary>
        /// True only when a head panel has been instantiated and is active in the hierarchy.
        /// </summary>
        public static bool GetHeadActive()
        {
            return m_bossHeadController != null && m_bossHeadController.gameObject.activeInHierarchy;
        }

        /// <summary>
        /// Resets the voice channel to force a default reselection, then redraws everything.
        /// SetVoiceControl runs twice, because FirstRefreshInfo calls it too. The second call finds
        /// a channel already chosen and only rebuilds the items and the speaker sprite.
        /// </summary>
        private void OnEnterGameOver(object param)
        {
            selectVoiceType = -1;
            SetVoiceControl();
            FirstRefreshInfo();
        }

        private bool effIsLoad = false;

        private void CreatEffect()
        {      
            
        }

        /// <summary>
        /// Only broadcasts for the current channel change the display. The main character counts as
        /// holding the mic only when the broadcast names its role id and the type is operation. Any
        /// other holder, or a release, clears the flag and resets the speaker sprite. The mute
        /// state is read only for the log line.
        /// </summary>
        private void UpdateGrabMicrophone(object param)
        {
            Country.s_c_open_microphone_broadcast broadcast = param as Country.s_c_open_microphone_broadcast;
            string str = "是否下麦：   ";
            bool bo = GameYTalkManager._instance.GetMicrophoneMute();
            LoggerHelper.Error(str + bo);
            if (broadcast.channel == NationSystemPanelViewData.channelId)
            {
                SetAnchorName(broadcast.name);
                isGraspMicorphone = (long)broadcast.roleId == Global.mInterClient.mMainCharacter.roleID? (broadcast.tp == (int)Defines.GrabMicType.operation) : false;
                if (isGraspMicorphone)
                {
                    labaSpr.spriteName = "img_zjm_yysy1";
                }
                else
                {
                    labaSpr.spriteName = "img_zjm_yysy2";
                }
            }
        }

        /// <summary>
        /// 刷新人物名字（通过param过滤）
        /// </summary>
        private void RefreshMainPanelName(object param = null)
        {
            try
            {
                int retSult;
                // The param's string form must be the character id, and a non-numeric value
                // returns early. A null param throws inside the try and is swallowed by the empty
                // catch. Only a change for the main character updates the label and closes the
                // rename panel.
                if (!int.TryParse(param.ToString(), out retSult)) return;
                if (Global.mInterClient.mMainCharacter.mID == retSult)
                {
                    data.playerName_lbl.text = StringHelper.GetShortName(Global.mInterClient.mMainCharacter.mName);
                    UIManager.GetInstance().Close("changenamepanel");
                }
            }
            catch
            {
            }
        }

        private void FirstRefreshInfo()
        {
            // Requests VIP data through Lua, then fills the name, portrait, power, level and voice
            // controls from the main character.
            Global.mInterClient.LuaMsg("vip", 106, "");
            data.playerName_lbl.text = StringHelper.GetShortName(Global.mInterClient.mMainCharacter.mName);
            SetPortrait();
            LogicUpdatePower();
            LogicUpdateLevelAndName();
            SetVoiceControl();
            string pname = Global.mInterClient.mMainCharacter.mName;
            if (pname != null && pname != "")
            {
                Regex kuofu = new Regex(Global.GetTip("S_H_10527"));
                Match match = kuofu.Match(pname);
                if (kuofu != null && !string.IsNullOrEmpty(match.Value))
                {
                    pname = pname.Replace(match.Value, "");                  
                }
            }
        }

        /// <summary>
        /// 设置显示主播名字
        /// </summary>
        /// <param name="name"></param>
        public void SetAnchorName(string name)
        {
            // A null or empty name is written to the label as is. Otherwise the name is shortened
            // and prefixed with an NGUI [rrggbb] color tag, and channels 2 and 9 use the second
            // color.
            if (string.IsNullOrEmpty(name))
            {
                data.anchorName_lbl.text = name;
                return;
            }
            string color = "[eb6767]";
            if (NationSystemPanelViewData.channelId == 2 || NationSystemPanelViewData.channelId == 9) color = "[ebce67]";
            data.anchorName_lbl.text = StringHelper.BuildString(color, StringHelper.GetShortName(name));
        }

        private void SetVoiceItem()
        {
            // ANCHOR_ON_OFF holds '|'-separated items of ';'-separated fields: the child name
            // (later parsed as the voice type by SetVoiceDown), the label text, and an on flag
            // where only "1" keeps the item visible. Items beyond the existing children are
            // ignored.
            var itemArr = Global.GetGlobalConfig("ANCHOR_ON_OFF").Split('|');
            int childCount = data.voiceItem_tf.childCount;
            for (int i = 0; i < itemArr.Length; i++)
            {
                var childInfo = itemArr[i].Split(';');
                if (i < data.voiceItem_tf.childCount)
                {
                    GameObject childGo = data.voiceItem_tf.GetChild(i).gameObject;
                    childGo.name = childInfo[0];
                    var childLabel = childGo.GetComponentInChildren<UILabel>();
                    if (childLabel != null)
                    {
                        childLabel.text = childInfo[1];
                    }
                    UIEventListener.Get(childGo).onClick = OnClickVoiceDownItem;

                    if (childInfo[2] != "1")
                    {
                        childGo.SetActive(false);
                        // childCount starts at the real child count and drops by one for each
                        // disabled item, so children without a config item still count toward the
                        // height.
                        childCount--;
                    }
                }
            }
            data.voiceItem_tf.GetComponent<UIGrid>().Reposition();
            // Height is 37 per counted item plus 17; four children with one switched off give
            // 37*3+17 = 128.
            data.voiceBg_spr.SetDimensions(138, 37*childCount+17);
        }

        /// <summary>
        /// 初始化麦克
        /// </summary>
        private void SetVoiceControl()
        {
            // The items and the speaker sprite are rebuilt on every call, but a channel is chosen
            // only when none is selected.
            SetVoiceItem();

            labaSpr = data.laBa_go.GetComponent<UISprite>();
            labaSpr.spriteName = "img_zjm_yysy2";

            if (selectVoiceType < 0)
            {
                // A stored flag of 1 picks channel 1, and anything else picks channel 3.
                if (PlayerPrefs.HasKey("k7_little_chat_other1") && PlayerPrefs.GetInt("k7_little_chat_other1") == 1)
                {
                    selectVoiceType = 1;
                }
                else
                {
                    selectVoiceType = 3;
                }
                RefreshTopUI(selectVoiceType);

                SetAnchorName("");
            }
        }

        /// <summary>
        /// Shows the anchor name currently stored in AnchorSystemViewData, whatever channel is
        /// selected.
        /// </summary>
        private void UpdateAnchorName(object param)
        {
            SetAnchorName(AnchorSystemViewData.anchorName);
        }

        /// <summary>
        /// 下麦时候调用
        /// </summary>
        private void DownMicrophone()
        {
            // Clears the local held flag, then releases at most one mic held by this character on
            // another channel. If the current channel is not Guild and this character holds the
            // guild mic, the guild mic is released; otherwise, if the current channel is not
            // Nation and this character holds the nation mic, the nation mic is released.
            isGraspMicorphone = false;
            labaSpr.spriteName = "img_zjm_yysy2";
            if (NationSystemPanelViewData.channelId != (int)Defines.NationType.Guild &&
                (long)NationSystemPanelViewData.GuildMcId == Global.mInterClient.mMainCharacter.roleID)
            {
                ModelManager.Instance.Get<NationSystemPanelViewData>().Send_GrabMic(
                    (int) Defines.NationType.Guild, 0);
            }
            else if (NationSystemPanelViewData.channelId != (int)Defines.NationType.Nation &&
                     (long)NationSystemPanelViewData.NationMcId == Global.mInterClient.mMainCharacter.roleID)
            {
                ModelManager.Instance.Get<NationSystemPanelViewData>().Send_GrabMic((int) Defines.NationType.Nation, 0);
            }
        }

        private void SetMonitor(bool hasPermission)
        {
            // Monitoring is switched on only when the player has permission and the stored monitor
            // setting is 1; the first argument is false here.
            int mMoni = AnchorSystemViewData.GetMonitor();
            bool state = hasPermission && mMoni == 1;
            GameYTalkManager._instance.SetHeadsetMonitorOn(false, state);
        }

        /// <summary>
        /// 改变拿起和放下麦
        /// </summary>
        private void ChangeLabaState()
        {
            // The held flag is not changed here; it follows the grab broadcast handled in
            // UpdateGrabMicrophone. When a name is on the anchor label, grabbing first asks for
            // confirmation and sends the request only from the right-button callback.
            if (!isGraspMicorphone)
            {
                if (!string.IsNullOrEmpty(data.anchorName_lbl.text))
                {
                    TipParam param = new TipParam();
                    param.Text = Global.GetTip("Anchor_grabMicroTip", data.anchorName_lbl.text);
                    param.RButtonFont = Global.GetTip("P&V_C_P&11");
                    param.RCallBack = () =>
                    {
                        ModelManager.Instance.Get<NationSystemPanelViewData>().Send_GrabMic(
                            NationSystemPanelViewData.channelId, (int)Defines.GrabMicType.operation);
                    };
                    MsgDispatch.SendMsg((int)MsgID.MSG_OpenNormalUI_CommTitle, param);
                }
                else
                {
                    ModelManager.Instance.Get<NationSystemPanelViewData>().Send_GrabMic(
                        NationSystemPanelViewData.channelId, (int)Defines.GrabMicType.operation);
                }
            }
            else
            {
                ModelManager.Instance.Get<NationSystemPanelViewData>().Send_GrabMic(
                    NationSystemPanelViewData.channelId, (int)Defines.GrabMicType.outOperation);
            }
        }

        /// <summary>
        /// 麦克风点击事件
        /// </summary>
        /// <param name="go"></param>
        public void LaBaClick(GameObject go)
        {
            // Plays the click sound before toggling.
            Global.OpenCloseSound();
            ChangeLabaState();
        }

        /// <summary>
        /// 获取抢麦的服务器ID
        /// </summary>
        /// <returns></returns>
        private void GetGrabMicId()
        {
            // Maps selectVoiceType to the static channelId that grab requests, broadcasts and
            // SetAnchorName read. Any unmatched type, including -1, maps to Team.
            if (selectVoiceType == (int) Defines.GrassroundsMicType.worldCountry)
            {
                NationSystemPanelViewData.channelId = (int) Defines.NationType.ChinaWide;
            }
            else if (selectVoiceType == (int) Defines.GrassroundsMicType.country)
            {
                NationSystemPanelViewData.channelId = (int) Defines.NationType.Nation;
            }
            else if (selectVoiceType == (int) Defines.GrassroundsMicType.guild)
            {
                NationSystemPanelViewData.channelId = (int) Defines.NationType.Guild;
            }
            else
            {
                NationSystemPanelViewData.channelId = (int) Defines.NationType.Team;
            }
        }

        /// <summary>
        /// Delegates to SetVoiceDown, which parses the clicked item's name.
        /// </summary>
        private void OnClickVoiceDownItem(GameObject go)
        {
            SetVoiceDown(go);
        }
        
        /// <summary>
        /// 切换声道  刷新UI
        /// </summary>
        private void RefreshTopUI(int id)
        {
            // The guild channel (2) needs guild membership. Without it an alert is shown and
            // nothing changes, the selection included.
            if (!GuildUtil.IsInGuild() && id == 2)
            {
                Global.Alert(Global.GetTip("NONE_GUILD"));
                return;
            }
            // selectVoiceType and channelId are set before the switch, so the per-channel calls
            // and callbacks below see the new channel.
            selectVoiceType = id;
            GetGrabMicId();
            string name = "";
            SetAnchorName(name);
            switch (id)
            {
                // Each case sets the speaker, settings and gift visibility and the talk manager's
                // channel mode. The second ChangeChannelMode argument is true where the player has
                // no mic right in that case.
                case 0:
                    MsgDispatch.SendMsg((int)MsgID.NOTIFY_Grassroots_MicTip, 0);
                    isCanGraspMicrophone = ModelManager.Instance.Get<NationSystemPanelViewData>().IsCanGrabMicrophone();
                    data.laBa_go.SetActive(isCanGraspMicrophone);
                    data.setting_go.SetActive(isCanGraspMicrophone);
                    name = NationSystemPanelViewData.NationMcName;
                    data.gift_go.SetActive(false);
                    GameYTalkManager._instance.ChangeChannelMode(YmChannelMode.command, !isCanGraspMicrophone);
                    SetAnchorName(name);
                    SetMonitor(isCanGraspMicrophone);
                    break;
                case 1:
                    MsgDispatch.SendMsg((int)MsgID.NOTIFY_Grassroots_MicTip, 0);
                    data.laBa_go.SetActive(false);
                    data.setting_go.SetActive(false);
                    data.gift_go.SetActive(false);
                    GameYTalkManager._instance.ChangeChannelMode(YmChannelMode.anchor, true);
                    // The anchor lookup answers through callbacks. The inner callback checks
                    // channelId == 1 when it runs, so if the user has switched channels before the
                    // answer arrives, the name and gift button are not shown. The lambda writes
                    // the captured local name.
                    GameYTalkManager._instance.GetAnchor(anchorData =>
                    {
                        if (anchorData != null)
                        {
                            AnchorSystemViewData.AnchorEndTime = System.Convert.ToDateTime(anchorData.EndTime);
                            UnityEngine.Debug.Log("当前上麦主播AnchorEndTime-->" +AnchorSystemViewData.AnchorEndTime.ToString("yyyy-MM-dd H:mm:ss"));
                            AnchorSystemViewData.anchorId = anchorData.GameID;
                            GameYTalkManager._instance.GetAnchorInfo(anchorData.GameID, anchorData.AnchorID, info =>
                            {
                                if (NationSystemPanelViewData.channelId == 1)
                                {
                                    AnchorSystemViewData.anchorName = info.Nickname;
                                    name = AnchorSystemViewData.anchorName;
                                    data.gift_go.SetActive(true);
                                    SetAnchorName(name);
                                }
                            });
                        }
                    });
                    break;
                case 2:
                    MsgDispatch.SendMsg((int)MsgID.NOTIFY_Grassroots_MicTip, 0);
                    hasPermission = ModelManager.Instance.Get<GuildSystemViewData>().isCanGrabMicrophone();
                    data.laBa_go.SetActive(hasPermission);
                    data.setting_go.SetActive(hasPermission);
                    name = NationSystemPanelViewData.GuildMcName;
                    data.gift_go.SetActive(false);
                    GameYTalkManager._instance.ChangeChannelMode(YmChannelMode.guild, !hasPermission);
                    SetAnchorName(name);
                    SetMonitor(hasPermission);
                    break;
                case 3:
                    // Only channel 3 sends 1 to NOTIFY_Grassroots_MicTip; the other cases send 0.
                    // SetAnchorName here clears the label, since name is still empty.
                    MsgDispatch.SendMsg((int)MsgID.NOTIFY_Grassroots_MicTip, 1);
                    data.laBa_go.SetActive(false);
                    data.setting_go.SetActive(false);
                    data.gift_go.SetActive(false);
                    GameYTalkManager._instance.ChangeChannelMode(YmChannelMode.mute, true);
                    SetAnchorName(name);
                    break;
            }
            // Releases any mic this character holds on another channel after every switch.
            DownMicrophone();
            // Reads the label from child number selectVoiceType, so the child order in
            // voiceItem_tf must match the voice type ids.
            data.voiceControlName_lbl.text = data.voiceItem_tf.GetChild(selectVoiceType).gameObject
                .GetComponentInChildren<UILabel>().text;
            data.voiceDown_go.SetActive(false);

            // ConcealSetting's AFHide on setting_go runs after the SetActive calls in the cases
            // above.
            ConcealSetting();
        }

        /// <summary>
        /// 隐藏设置
        /// </summary>
        private void ConcealSetting()
        {
            data.setting_go.AFHide();
        }

        /// <summary>
        /// 声道选项点击是的操作
        /// </summary>
        /// <param name="go"></param>
        private void SetVoiceDown(GameObject go)
        {
            // Item names come from ANCHOR_ON_OFF and must be integers, since int.Parse throws
            // otherwise. Clicking the active channel does nothing.
            int type = int.Parse(go.name);
            if (type != selectVoiceType)
            {
                RefreshTopUI(type);
            }
        }

        /// <summary>
        /// Waits half a second, then repeats the full refresh.
        /// </summary>
        private IEnumerator wait()
        {
            yield return new WaitForSeconds(0.5f);
            FirstRefreshInfo();
        }

        /// <summary>
        /// Only the level label is set, formatted by Global.GetTotalLevelString.
        /// </summary>
        private void LogicUpdateLevelAndName(object param = null)
        {
            InterMsg.InterCharacter mainPlayer = Global.mInterClient.mMainCharacter;
            data.level_lbl.text = Global.GetTotalLevelString(mainPlayer.mLevel);
        }

        /// <summary>
        /// Also runs from Awake with no param. After the HP/MP refresh it may push the friend
        /// panel. zhisheng_go is then shown only when upLevel is set and the character is below it:
        /// with upLevel 60 it shows at level 59 and hides at level 60.
        /// </summary>
        private void OnLevelChange(object param = null)
        {
            data.UpdateHpMp();

            if (CheckNeedShowFriendPanel())
            {
                ShowFriendPanel();
            }

            if (upLevel > 0 && Global.mInterClient.mMainCharacter.mLevel < upLevel)
            {
                data.zhisheng_go.AFShow();
            }
            else
            {
                data.zhisheng_go.AFHide();
            }
        }

        private bool CheckNeedShowFriendPanel()
        {
            // Returns true when the current level appears in the '|'-separated config and some
            // main-line task's definition, for the task's current state, needs a higher level.
            // With "30|45" at level 30 and a main task needing 32 it returns true; at level 31 it
            // returns false. The break leaves only the task loop, and a later config entry cannot
            // turn the result back to false.
            bool isneed = false;
            int mainPlayerLevel = Global.mInterClient.mMainCharacter.mLevel;
            string globalConfig = Global.GetGlobalConfig("FRIENDLYPANELTIPPANEL_OPENLEVEL_CONFIG");
            if (!string.IsNullOrEmpty(globalConfig))
            {
                string[] lvSplit = globalConfig.Split('|');
                for (int i = 0; i < lvSplit.Length; i++)
                {
                    if (mainPlayerLevel != lvSplit[i].AFToInt())continue;
                    foreach (object task in Global.mInterClient.mMainCharacter.mTasks.Values)
                    {
                        var ediTask = task as InterMsg.InterTask;
                        if (ediTask != null)
                        {
                            if(InterMsg.InterTask.IsMainTask(ediTask.mTaskID)) //任务 主线任务
                            {
                                TaskXDef taskXDef = Global.uiMsgReceive._DisplayGround.GetTaskXDef(ediTask.mTaskID, ediTask.mState);
                                if (taskXDef != null && mainPlayerLevel < taskXDef.t_needlevel)
                                {
                                    isneed = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return isneed;
        }

        private void ShowFriendPanel()
        {
            // Maps whose _auto_push is 0 skip the Lua push request.
            var _info = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
            if (_info._auto_push == 0) return;
            Global.mInterClient.LuaMsg("autopushfunction", 100, "");
        }

        private void LogicUpdatePower(object param = null)
        {
            // Formats mAllce into the MainUISkill_4 tip.
            data.power_lbl.text = Global.GetTip("MainUISkill_4", Global.mInterClient.mMainCharacter.mAllce);
        }

        private void ChangeIcon(object param = null)
        {
            // Param must be a boxed uint. The portrait updates only for the main character, while
            // the VIP badge refreshes for any id.
            if ((uint)param == Global.mInterClient.mMainCharacter.mID)
            {
                SetPortrait();
            }

            RefreshVIPStatus();
        }

        /// <summary>
        /// 设置头像
        /// </summary>
        private void SetPortrait()
        {
            // The frame uses the atlas sprite when the atlas has one with that name, and hides the
            // texture. Otherwise, if a texture exists, the frame is loaded from data_GoodIconPath
            // plus that name, and the sprite and texture swap visibility. With neither, the frame
            // is left as it was.
            int playersex = Global.mInterClient.mMainCharacter.mGender;
            int playerjob = Global.mInterClient.mMainCharacter.mJob;
            int appearanceId = Global.mInterClient.mMainCharacter.GetAppearanceID((int) RoleAppearance.head);
            data.headIcon_spr.spriteName = Global.GetPlayerHeadIconName(appearanceId, playersex, playerjob);
            string headbkname = Global.GetPlayerHeadIconBgName(Global.mInterClient.mMainCharacter.GetAppearanceID((int) RoleAppearance.headbk));
            LoggerHelper.Debug("主界面==左上角==头像框名称-->" + headbkname);

            if (data.headKuang_spr.atlas != null && data.headKuang_spr.atlas.GetSprite(headbkname) != null)
            {
                data.headKuang_spr.spriteName = headbkname;
                data.headKuang_spr.gameObject.AFShow();
                if (data.headKuang_tex != null)
                {
                    data.headKuang_tex.gameObject.AFHide();
                }
            }
            else if (data.headKuang_tex != null)
            {
                UITextureParam texParam = new UITextureParam(data.headKuang_tex.gameObject);
                texParam.texturePath = AssetsManager.data_GoodIconPath + headbkname;
                texParam.texture = data.headKuang_tex;
                UITextureManager.Instance.LoadTexture(texParam, true);
                data.headKuang_spr.gameObject.AFHide();
                data.headKuang_tex.gameObject.AFShow();
            }

            data.country_spr.spriteName = Global.SetCardNationIcon(Global.mInterClient.mMainCharacter.mNation);
        }
        /// <summary>
        /// 刷新VIP
        /// </summary>
        /// <param name="param"></param>
        private void RefreshVIPStatus(object param = null)
        {
            // Returns while the main character does not exist yet. The badge is grey only when
            // VIP, trial time and level are all 0 or less; the label then shows mVipLevel.
            if (Global.mInterClient == null || Global.mInterClient.mMainCharacter == null)
            {
                return;
            }
            bool isGet = Global.mInterClient.mMainCharacter.mVip > 0 || this.mExpVipTime > 0 || Global.mInterClient.mMainCharacter.mLevel > 0;
            Global.SetGrey(data.vipBg_spr, !isGet);
            data.vipLevel_lbl.text = StringHelper.BuildString(Global.mInterClient.mMainCharacter.mVipLevel);
        }

        /// <summary>
        /// 创建属性改变的面板
        /// </summary>
        private void NewAttributeChangePanel()
        {
            // Parented to the view itself, unlike the other prefabs, which go under rolePanel_go.
            GameObject _go = Object.Instantiate(data.AttributeChangePanel_pref, data.transform);
            // Renaming drops the (Clone) suffix Unity adds, so the child keeps the prefab's name.
            _go.name = data.AttributeChangePanel_pref.name;
        }

        /// <summary>
        /// 创建状态管理器
        /// </summary>
        private void NewBuffManager()
        {
            // Placed under rolePanel_go and renamed to the prefab's name.
            GameObject _go = Object.Instantiate(data.BuffManager_pref, data.rolePanel_go.transform);
            _go.name = data.BuffManager_pref.name;
        }

        /// <summary>
        /// 加载动态左上任务
        /// </summary>
        private void LoadMiniTaskController()
        {
            // Placed under rolePanel_go and renamed to the prefab's name.
            GameObject _go = Object.Instantiate(data.MiniTaskController_pref, data.rolePanel_go.transform);
            _go.name = data.MiniTaskController_pref.name;
        }

        /// <summary>
        /// 创建Boss头像控制器
        /// </summary>
        private void NewBossPlayerHeadController()
        {
            GameObject _go = Object.Instantiate(data.BossHeadPanel_pref, data.rolePanel_go.transform);
            _go.name = data.BossHeadPanel_pref.name;
            // Overwrites the static controller that all instances share.
            m_bossHeadController = _go.GetComponent<BossHeadControllerView>();
        }

        private void ShowBossHead(object param)
        {
            // No attack target, or a player target on a map where player heads are hidden, clears
            // the pending target and shows nothing. This test reads DisplayMap.mTarget, while the
            // ghost that is shown comes from param.
            if (null == DisplayMap.mTarget.AttackTarget ||
                ((DisplayMap.mTarget.AttackTarget.mObjectType == InterMsg.InterGhost.GHOST_TYPE_PLAYER) && !Global.mInterClient.mMap.mIsShowPlayerHead))
            {
                m_Ig = null;
                return;
            }

            // Repeated calls restart the delay, so a quick series of targets shows only the last
            // one.
            m_Ig = param as InterMsg.InterGhost;
            if (m_Ig == null) return;

            if (DelayShowBossHeadCor != null)
            {
                data.StopCoroutine(DelayShowBossHeadCor);
                DelayShowBossHeadCor = null;
            }

            DelayShowBossHeadCor = data.StartCoroutine(DelayShowBossHead());
        }

        private IEnumerator DelayShowBossHead()
        {
            // After the cached wait, the head is shown only if ShowBossHead or CloseBossHead has
            // not cleared the target in the meantime.
            yield return WaitForSecondsCache.WaitForSeconds_02;
            if (m_Ig != null)
            {
                BossHeadActive(null);
            }
        }

        private void BossHeadActive(object param)
        {
            // Also reachable directly through the BossHeadActive message, which cancels any
            // pending delay and shows the head at once.
            if (DelayShowBossHeadCor != null)
            {
                data.StopCoroutine(DelayShowBossHeadCor);
                DelayShowBossHeadCor = null;
            }

            if (m_Ig == null) return;

            // The ghost is looked up again by its ID string in the map's ghost table, so a ghost
            // that has left the map yields null and nothing is shown. The head is shown only if
            // the 3D object exists and is not dead.
            long mGhostID = m_Ig.mID;
            m_Ig = null;

            Global.mInterClient.mMap.mGhosts.TryGetValue(mGhostID.ToString(), out m_Ig);
            if (m_Ig != null && m_bossHeadController != null)
            {
                Player3D player3D = (Player3D) DisplayMap.mLayerMid.find_object(m_Ig.mID);
                if (player3D != null && !player3D.isDie)
                {
                    m_bossHeadController.gameObject.AFShow();
                    m_bossHeadController.InitData(m_Ig);
                }
            }
        }

        private void CloseBossHead(object param)
        {
            // Cancels any pending show and hides the head. m_Ig survives only while an attack
            // target still exists, so BossHeadActive can show it again later.
            if (DelayShowBossHeadCor != null)
            {
                data.StopCoroutine(DelayShowBossHeadCor);
                DelayShowBossHeadCor = null;
            }

            if (m_bossHeadController != null)
            {
                m_bossHeadController.gameObject.AFHide();
            }

            if (null == DisplayMap.mTarget || null == DisplayMap.mTarget.AttackTarget)
            {
                m_Ig = null;
            }
        }
        
        /// <summary>
        /// 接收vip改变消息
        /// </summary>
        /// <param name="param"></param>
        private void Process_NOTIFY_VIP_CHANGE(object param)
        {
            // Param is a dictionary whose "level" key holds the total VIP time in seconds, as the
            // subtraction implies. Elapsed seconds come from UTC ticks (100 ns units, hence the
            // division by 10000000) minus TimerManager.LoginTime, which must be in the same tick
            // units. For example, a limit of 3600, 120 s online and an mLoadtime of 30 give
            // VIPTIME 3450.
            if (Global.mInterClient == null || Global.mInterClient.mMainCharacter == null)
            {
                return;
            }
            if (param != null)
            {
                Dictionary<object, object>DIC = (Dictionary<object, object>)param;
                if (DIC != null)
                {
                    long long_ = System.DateTime.Now.ToUniversalTime().Ticks;
                    VIPData.VIPTIMELIMIT = (int)DIC["level"]; //保存初始VIP总时间 用于计算霸体 
                    VIPData.VIPTIME = VIPData.VIPTIMELIMIT - (int)((long_ - TimerManager.LoginTime) / 10000000) - Global.mInterClient.mMainCharacter.mLoadtime; //vip 剩余时间 
                    data.vipLevel_lbl.text = StringHelper.BuildString(Global.mInterClient.mMainCharacter.mVipLevel);
                }
            }
        }

        private void OnUpdateRedPointTip(object param = null)
        {
            // Pushes red-point state to the down controller and to the VIP package red point,
            // reading RedPointTipsData afresh on each call.
            MsgDispatch.SendMsg("DownController_ShowBecomeStrBtn", true, true);
            MsgDispatch.SendMsg("DownController_UpdateAssistanceRp", RedPointTipsData.HasRedPoint(RedPointBtnID.RPBTN_Assistance), true);
            data.vipRP_go.SetActive(RedPointTipsData.HasRedPoint(RedPointBtnID.RPBTN_VIP_Packge));
        }

        /// <summary>
        /// 清除所有伤害文字
        /// </summary>
        private void LogicClearCritText(object param)
        {
            // GetComponentsInChildren without includeInactive finds only active RisingText
            // objects, so inactive ones are not destroyed.
            RisingText[] risingTexts = data.transform.GetComponentsInChildren<RisingText>();
            foreach (RisingText risingText in risingTexts)
            {
                GameObject.Destroy(risingText.gameObject);
            }
        }

        /// <summary>
        /// 攻击模式名字字典
        /// </summary>
        private Dictionary<int, string> attackModeNameDic = new Dictionary<int, string>();

        /// <summary>
        /// 攻击模式背景精灵名字字典
        /// </summary>
        private Dictionary<int, string> attackModeSpriteDic = new Dictionary<int, string>()
        {
            {100, "img_zjm_zt4"},
            {101, "img_zjm_zt1"},
            {102, "img_zjm_zt2"},
            {103, "img_zjm_zt3"},
            {105, "img_zjm_zt2"}
        };

        /// <summary>
        /// 字字体颜色字典
        /// </summary>
        private Dictionary<int, Color> attackModeLabelColor = new Dictionary<int, Color>()
        {
            {100, AFUtil.BuildColor(107, 20, 3, 255)},
            {101, AFUtil.BuildColor(88, 82, 0, 255)},
            {102, AFUtil.BuildColor(147, 74, 7, 255)},
            {103, AFUtil.BuildColor(55, 0, 64, 255)},
            {104, AFUtil.BuildColor(91, 2, 96, 255)},
            {105, AFUtil.BuildColor(2, 64, 78, 255)}
        };

        private void ChangeAttackMode(object param = null)
        {
            // Modes missing from attackModeSpriteDic return early and leave the previous badge;
            // 104 has a name and a color but no sprite, so it ends here. The name table is filled
            // in Awake, so Awake must run before this.
            int mAttackMode = Global.mInterClient.mMainCharacter.mAttackMode;
            if (!attackModeSpriteDic.ContainsKey(mAttackMode))
            {
                return;
            }

            data.attackModeBg_spr.spriteName = attackModeSpriteDic[mAttackMode];
            data.attackModel_lbl.text = attackModeNameDic[mAttackMode];
            data.attackModel_lbl.effectColor = attackModeLabelColor[mAttackMode];
        }

        /// <summary>
        /// Hides the object after the cached wait unless it was destroyed meanwhile; Unity's null
        /// check also covers destroyed objects.
        /// </summary>
        private IEnumerator delayHide(GameObject obj)
        {
            yield return WaitForSecondsCache.WaitForSeconds_7;
            if (obj != null)
            {
                obj.AFHide();
            }
        }

    }
}
