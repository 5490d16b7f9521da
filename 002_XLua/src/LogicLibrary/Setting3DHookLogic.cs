/*
 * Keeps the auto-play ("hook") settings panel in step with Unity PlayerPrefs and with the static
 * flags other systems read. The constructor waits for the view's "Setting3DHookData_Awake"
 * message. Awake stores the view, hands it this class's callbacks and loads the 3D avatar.
 * LogicStart loads the saved state, or writes defaults on first run or on error. Every check-mark
 * toggle goes through LogicOnCheck and ends in Save, so stored values always follow the check
 * marks on screen. Destroy saves once more and asks SkillUtil to refresh its auto-skill settings.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LogicLibrary;
using MessageLibrary;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// Each setting is stored under KEY_PRE followed by the constant's string value, as an int that
    /// is 1 for ticked and 0 otherwise. For example, auto-buy lives under
    /// "Setting3DHookLogicautobuy". Changing a constant's value therefore leaves earlier saved data
    /// under the old key. LogicOnCheck also switches on these same strings, so the view must send
    /// exactly these values.
    /// </summary>
    public class Setting3DHookLogic
    {
        /// <summary>
        /// PLayerPrefs统一前缀
        /// </summary>
        public const string KEY_PRE = "Setting3DHookLogic";
        /// <summary>
        /// 自动购买
        /// </summary>
        public const string STRING_AUTOBUY = "autobuy";
        /// <summary>
        /// boss
        /// </summary>
        public const string STRING_BOSS = "boss";
        /// <summary>
        /// 药水箱血量
        /// </summary>
        public const string STRING_HPVALUE = "hpvalue";
        /// <summary>
        /// 药水箱魔量
        /// </summary>
        public const string STRING_MPVALUE = "mpvalue";
        /// <summary>
        /// 挂机范围
        /// </summary>
        public const string STRING_RANGEMAP = "rangemap";
        /// <summary>
        /// 屏幕内挂机
        /// </summary>
        public const string STRING_RANGESCREEN = "rangescreen";
        /// <summary>
        /// 智能挂机点
        /// </summary>
        public const string STRING_RANGEPOINT = "rangepoint";
        /// <summary>
        /// 红名
        /// </summary>
        public const string STRING_RED = "red";
        /// <summary>
        /// 粉名 
        /// </summary>
        public const string STRING_PINK = "pink";
        /// <summary>
        /// 白名
        /// </summary>
        public const string STRING_WHITE = "white";
        /// <summary>
        ///  绿名
        /// </summary>
        public const string STRING_GREEN = "green";
        /// <summary>
        /// 蓝名
        /// </summary>
        public const string STRING_BLUE = "blue";
        /// <summary>
        /// 紫名
        /// </summary>
        public const string STRING_PURPLE = "purple";
        /// <summary>
        /// 橙名
        /// </summary>
        public const string STRING_ORANGE = "orange";
        /// <summary>
        /// 药材
        /// </summary>
        public const string STRING_MEDICINE = "medicine";
        /// <summary>
        /// 金币箱
        /// </summary>
        public const string STRING_GOLD = "gold";
        /// <summary>
        /// 矿石
        /// </summary>
        public const string STRING_STONE = "stone";
        /// <summary>
        /// 其它
        /// </summary>
        public const string STRING_OTHER = "other";
        /// <summary>
        /// 自动分解
        /// </summary>
        public const string STRING_BREAKDOWN = "breakdown";
        /// <summary>
        /// 自动分解绿蓝
        /// </summary>
        public const string STRING_BREAKDOWNGREENBLUE = "breakdowngreenblue";
        /// <summary>
        /// 自动分解紫
        /// </summary>
        public const string STRING_BREAKDOWNPURPLE = "breakdownpurple";
        /// <summary>
        /// 自动分解紫(除护符)
        /// </summary>
        public const string STRING_BREAKDOWNPURPLEHUFU = "breakdownpurplehufu";
        /// <summary>
        /// 自动分解橙(除护符)
        /// </summary>
        public const string STRING_BREAKDOWNORANGEHUFU = "breakdownorangehufu";
        /// <summary>
        /// 技能1
        /// </summary>
        public const string STRING_SOULSKILL1 = "autoskill1";
        /// <summary>
        /// 技能2
        /// </summary>
        public const string STRING_SOULSKILL2 = "autoskill2";
        /// <summary>
        /// 技能3
        /// </summary>
        public const string STRING_SOULSKILL3 = "autoskill3";
        /// <summary>
        /// 技能4
        /// </summary>
        public const string STRING_SOULSKILL4 = "autoskill4";
        /// <summary>
        /// 技能5
        /// </summary>
        public const string STRING_SOULSKILL5 = "autoskill5";
        /// <summary>
        /// 技能6
        /// </summary>
        public const string STRING_SOULSKILL6 = "autoskill6";
        /// <summary>
        /// 技能7
        /// </summary>
        public const string STRING_SOULSKILL7 = "autoskill7";
        /// <summary>
        /// 技能8
        /// </summary>
        public const string STRING_SOULSKILL8 = "autoskill8";
        /// <summary>
        /// 第一个
        /// </summary>
        public const string STRING_HASSETFIRST = "hassetfirset";
        /// <summary>
        /// 自动吃血
        /// </summary>
        public const string STRING_AUTOEATHP = "autoeathp";
        /// <summary>
        /// 选择所有
        /// </summary>
        public const string STRING_SELECTALLSKILL = "selectallskill";
        /// <summary>
        /// 挂机范围
        /// </summary>
        public const string STRING_HOOKRANGE = "hookrange";
        /// <summary>
        /// The view this logic drives, set on the first Awake. Load, Save, ShowMode, LogicOnCheck
        /// and LogicOnReset all dereference it, so they must not run before Awake has set it.
        /// </summary>
        public Setting3DHookView data;
        public Setting3DHookLogic()
        {
            // The view announces itself through this message, passing itself as the parameter.
            // Until the message arrives, no callbacks are wired.
            MsgDispatch.AddListener("Setting3DHookData_Awake", new Action<object>(Awake));
        }
        void Awake(object param)
        {
            // Only the first view passed in is kept. A later Awake with a different view still
            // rebinds callbacks, but onto the view stored first.
            if (data == null)
            {
                data = (Setting3DHookView)param;
            }
            // The callbacks are reassigned on every Awake, so repeating the message is harmless
            // and only overwrites the same delegates.
            data.LogicOnDestroy = LogicOnDestroy;
            data.LogicStart = LogicStart;
            data.LogicOnCheck = LogicOnCheck;
            data.LogicOnHpChange = LogicOnHpChange;
            data.LogicOnMpChange = LogicOnMpChange;
            data.LogicOnReturnCharacter = LogicOnReturnCharacter;
            data.LogicOnSwitchAccount = LogicOnSwitchAccount;
            data.LogicOnReset = LogicOnReset;
            // The config value must parse as an integer or int.Parse throws here, after the
            // callbacks are already bound. A value of 0 shows no model.
            ShowMode(int.Parse(Global.GetGlobalConfig("SettingPanel_ModelID")));
        }
        void LogicOnDestroy(object param)
        {
            // Matching by a fresh delegate works because C# delegate equality compares target and
            // method, not the delegate instance.
            MsgDispatch.RemoveListener("Setting3DHookData_Awake", new Action<object>(Awake));
            // Saving runs before the skill refresh, so SkillUtil.RefreshAutoSkillSetting runs
            // after the final skill check marks have been written.
            Save();
            SkillUtil.RefreshAutoSkillSetting();
        }
        void LogicStart(object param)
        {
            Load();
        }
        void ShowMode(int avata)
        {
            // An id of 0 means there is nothing to show, and the method returns before touching
            // the view.
            if (avata == 0) return;
            // The pooled model is created once, on the first call with a non-zero id. Later calls
            // reuse it and only load a new model into it.
            if (data.ui3DModel == null)
            {
                data.ui3DModel = UI3DModelMgr.Pool(data.model_spr.gameObject);
                data.ui3DModel.SetRotateStatus(true);
            }
            if (data.ui3DModel != null)
            {
                // The avatar id becomes the instance id. The system id 1155 is a fixed constant
                // passed through unchanged. The model is centred on the view's model sprite.
                PlayerSculptParam param = new PlayerSculptParam();
                param.instanceID = avata;
                param.systemUId = 1155;
                param.centerSprite = this.data.model_spr;
                data.ui3DModel.SetRotateStatus(true);
                data.ui3DModel.LoadOtherModel(param);
            }
        }
        void Load()
        {
            // The marker key is written by Save and by a successful Load. If it is absent, nothing
            // has been saved yet, so the defaults are applied (and saved) instead.
            if (!PlayerPrefs.HasKey(KEY_PRE + STRING_HASSETFIRST))
            {
                LogicOnReset(null);
                return;
            }
            try
            {
                // PlayerPrefs.GetInt returns 0 for a missing key, so any single setting never
                // saved shows as unticked.
                data.objGouAutoBuy.SetActive(PlayerPrefs.GetInt(KEY_PRE + STRING_AUTOBUY) == 1);
                data.autoEatHPFalg_go.SetActive(PlayerPrefs.GetInt(KEY_PRE + STRING_AUTOEATHP) == 1);
                // Range 1 selects the small label and 2 the middle label. Any other value,
                // including 0 from a missing key, falls through to the big label. For example, a
                // stored 3 moves the marker to the big label's x position.
                int range = PlayerPrefs.GetInt(KEY_PRE + STRING_HOOKRANGE);
                data.selectRange = range;
                // Each branch moves the selector to one label's x position, gives that label the
                // selected colour and gives the other two the unselected colour.
                if (range == 1)
                {
                    data.rangeSelect_tf.AFSetX(data.rangeSmall_go.transform.localPosition.x);
                    data.rangeSmall_go.GetComponent<UILabel>().color = data.selectCol;
                    data.rangeBig_go.GetComponent<UILabel>().color = data.unSelectCol;
                    data.rangeMid_go.GetComponent<UILabel>().color = data.unSelectCol;
                }
                else if (range == 2)
                {
                    data.rangeSelect_tf.AFSetX(data.rangeMid_go.transform.localPosition.x);
                    data.rangeMid_go.GetComponent<UILabel>().color = data.selectCol;
                    data.rangeBig_go.GetComponent<UILabel>().color = data.unSelectCol;
                    data.rangeSmall_go.GetComponent<UILabel>().color = data.unSelectCol;
                }
                else
                {
                    data.rangeSelect_tf.AFSetX(data.rangeBig_go.transform.localPosition.x);
                    data.rangeBig_go.GetComponent<UILabel>().color = data.selectCol;
                    data.rangeMid_go.GetComponent<UILabel>().color = data.unSelectCol;
                    data.rangeSmall_go.GetComponent<UILabel>().color = data.unSelectCol;
                }
                data.objGouGreen.SetActive(PlayerPrefs.GetInt(KEY_PRE + STRING_GREEN) == 1);
                data.objGouBlue.SetActive(PlayerPrefs.GetInt(KEY_PRE + STRING_BLUE) == 1);
                data.objGouPurple.SetActive(PlayerPrefs.GetInt(KEY_PRE + STRING_PURPLE) == 1);
                data.objGouOrange.SetActive(PlayerPrefs.GetInt(KEY_PRE + STRING_ORANGE) == 1);
                data.objGouRed.SetActive(PlayerPrefs.GetInt(KEY_PRE + STRING_RED) == 1);
                data.objGouPink.SetActive(PlayerPrefs.GetInt(KEY_PRE + STRING_PINK) == 1);
                data.objGouWhite.SetActive(PlayerPrefs.GetInt(KEY_PRE + STRING_WHITE) == 1);
                data.objGouSkill1.SetActive(PlayerPrefs.GetInt(KEY_PRE + STRING_SOULSKILL1) == 1);
                data.objGouSkill2.SetActive(PlayerPrefs.GetInt(KEY_PRE + STRING_SOULSKILL2) == 1);
                data.objGouSkill3.SetActive(PlayerPrefs.GetInt(KEY_PRE + STRING_SOULSKILL3) == 1);
                data.objGouSkill4.SetActive(PlayerPrefs.GetInt(KEY_PRE + STRING_SOULSKILL4) == 1);
                data.objGouSkill5.SetActive(PlayerPrefs.GetInt(KEY_PRE + STRING_SOULSKILL5) == 1);
                data.objGouSkill6.SetActive(PlayerPrefs.GetInt(KEY_PRE + STRING_SOULSKILL6) == 1);
                data.objGouSkill7.SetActive(PlayerPrefs.GetInt(KEY_PRE + STRING_SOULSKILL7) == 1);
                data.objGouSkill8.SetActive(PlayerPrefs.GetInt(KEY_PRE + STRING_SOULSKILL8) == 1);
                data.selectAllFlag_go.SetActive(PlayerPrefs.GetInt(KEY_PRE + STRING_SELECTALLSKILL) == 1);
                // Characters with a VIP level of 0 or less get all five auto-breakdown check marks
                // cleared, whatever was saved, because HandleBreakDown also refuses to tick them
                // for such characters.
                if (Global.mInterClient.mMainCharacter.mVip <= 0)
                {
                    data.objGouBreakDown.AFHide();
                    data.objGouBreakDownGreenBlue.AFHide();
                    data.objGouBreakDownPurple.AFHide();
                    data.objGouBreakDownPurpleHuFu.AFHide();
                    data.objGouBreakDownOrangeHuFu.AFHide();
                }
                else
                {
                    data.objGouBreakDown.SetActive(PlayerPrefs.GetInt(KEY_PRE + STRING_BREAKDOWN) == 1);
                    data.objGouBreakDownGreenBlue.SetActive(PlayerPrefs.GetInt(KEY_PRE + STRING_BREAKDOWNGREENBLUE) == 1);
                    data.objGouBreakDownPurple.SetActive(PlayerPrefs.GetInt(KEY_PRE + STRING_BREAKDOWNPURPLE) == 1);
                    data.objGouBreakDownPurpleHuFu.SetActive(PlayerPrefs.GetInt(KEY_PRE + STRING_BREAKDOWNPURPLEHUFU) == 1);
                    data.objGouBreakDownOrangeHuFu.SetActive(PlayerPrefs.GetInt(KEY_PRE + STRING_BREAKDOWNORANGEHUFU) == 1);
                }
                // This is reached only when every view lookup above has succeeded.
                PlayerPrefs.SetInt(KEY_PRE + STRING_HASSETFIRST, 1);
            }
            catch
            {
                // Any exception, such as a missing view object, drops the marker and falls back to
                // the defaults. LogicOnReset ends in Save, which writes the marker again, so the
                // next Load reads the defaults.
                PlayerPrefs.DeleteKey(KEY_PRE + STRING_HASSETFIRST);
                LogicOnReset(null);
            }
        }
        void Save()
        {
            // Auto-buy and auto-eat-HP are written both to PlayerPrefs and to Setting3DStatic, so
            // running code sees the change without re-reading prefs.
            PlayerPrefs.SetInt(KEY_PRE + STRING_AUTOBUY, data.objGouAutoBuy.activeSelf ? 1 : 0);
            Setting3DStatic.autoBuy = data.objGouAutoBuy.activeSelf;
            PlayerPrefs.SetInt(KEY_PRE + STRING_AUTOEATHP, data.autoEatHPFalg_go.activeSelf ? 1 : 0);
            Setting3DStatic.autoEatHP = data.autoEatHPFalg_go.activeSelf;
            PlayerPrefs.SetInt(KEY_PRE + STRING_SELECTALLSKILL, data.selectAllFlag_go.activeSelf ? 1 : 0);
            // The range index is stored as the view holds it (1, 2, or other), matching the
            // three-way mapping in Load.
            PlayerPrefs.SetInt(KEY_PRE + STRING_HOOKRANGE, data.selectRange);
            // The smart-point flag is cleared on every save; no check mark on this panel sets it.
            Setting3DStatic.rangePoint = false;
            PlayerPrefs.SetInt(KEY_PRE + STRING_SOULSKILL1, data.objGouSkill1.activeSelf ? 1 : 0);
            PlayerPrefs.SetInt(KEY_PRE + STRING_SOULSKILL2, data.objGouSkill2.activeSelf ? 1 : 0);
            PlayerPrefs.SetInt(KEY_PRE + STRING_SOULSKILL3, data.objGouSkill3.activeSelf ? 1 : 0);
            PlayerPrefs.SetInt(KEY_PRE + STRING_SOULSKILL4, data.objGouSkill4.activeSelf ? 1 : 0);
            PlayerPrefs.SetInt(KEY_PRE + STRING_SOULSKILL5, data.objGouSkill5.activeSelf ? 1 : 0);
            PlayerPrefs.SetInt(KEY_PRE + STRING_SOULSKILL6, data.objGouSkill6.activeSelf ? 1 : 0);
            PlayerPrefs.SetInt(KEY_PRE + STRING_SOULSKILL7, data.objGouSkill7.activeSelf ? 1 : 0);
            PlayerPrefs.SetInt(KEY_PRE + STRING_SOULSKILL8, data.objGouSkill8.activeSelf ? 1 : 0);
            PlayerPrefs.SetInt(KEY_PRE + STRING_RED, data.objGouRed.activeSelf ? 1 : 0);
            PlayerPrefs.SetInt(KEY_PRE + STRING_PINK, data.objGouPink.activeSelf ? 1 : 0);
            PlayerPrefs.SetInt(KEY_PRE + STRING_WHITE, data.objGouWhite.activeSelf ? 1 : 0);
            PlayerPrefs.SetInt(KEY_PRE + STRING_GREEN, data.objGouGreen.activeSelf ? 1 : 0);
            PlayerPrefs.SetInt(KEY_PRE + STRING_BLUE, data.objGouBlue.activeSelf ? 1 : 0);
            PlayerPrefs.SetInt(KEY_PRE + STRING_PURPLE, data.objGouPurple.activeSelf ? 1 : 0);
            PlayerPrefs.SetInt(KEY_PRE + STRING_ORANGE, data.objGouOrange.activeSelf ? 1 : 0);
            // Each breakdown option is mirrored into its Setting3DStatic flag before
            // RefreshAutoBreakDown is called below.
            PlayerPrefs.SetInt(KEY_PRE + STRING_BREAKDOWN, data.objGouBreakDown.activeSelf ? 1 : 0);
            Setting3DStatic.autoBreakDown = data.objGouBreakDown.activeSelf;
            PlayerPrefs.SetInt(KEY_PRE + STRING_BREAKDOWNGREENBLUE, data.objGouBreakDownGreenBlue.activeSelf ? 1 : 0);
            Setting3DStatic.breakDownGreenBlue = data.objGouBreakDownGreenBlue.activeSelf;
            PlayerPrefs.SetInt(KEY_PRE + STRING_BREAKDOWNPURPLE, data.objGouBreakDownPurple.activeSelf ? 1 : 0);
            Setting3DStatic.breakDownPurple = data.objGouBreakDownPurple.activeSelf;
            PlayerPrefs.SetInt(KEY_PRE + STRING_BREAKDOWNPURPLEHUFU, data.objGouBreakDownPurpleHuFu.activeSelf ? 1 : 0);
            Setting3DStatic.breakDownPurpleHuFu = data.objGouBreakDownPurpleHuFu.activeSelf;
            PlayerPrefs.SetInt(KEY_PRE + STRING_BREAKDOWNORANGEHUFU, data.objGouBreakDownOrangeHuFu.activeSelf ? 1 : 0);
            Setting3DStatic.breakDownOrangeHuFu = data.objGouBreakDownOrangeHuFu.activeSelf;
            // These two calls run after every pref and static flag has been written in this
            // method.
            Setting3DStatic.RefreshAutoBreakDown();
            DisplayMap.mTarget._hookController.GetSettingData();
            // Setting the marker here is what makes a later Load read saved values instead of
            // resetting.
            PlayerPrefs.SetInt(KEY_PRE + STRING_HASSETFIRST, 1);
        }
        void RefreshHpTip()
        {

        }
        void RefreshMpTip()
        {

        }
        void LogicOnCheck(object param)
        {
            // The parameter must be a string or the cast throws. A null string, or any string
            // without a case (for example STRING_GOLD or STRING_BOSS), changes nothing but still
            // reaches Save.
            string str_param = (string)param;
            switch (str_param)
            {
                case STRING_AUTOBUY:
                    {
                        data.objGouAutoBuy.AFSwitchActive();
                        break;
                    }
                case STRING_AUTOEATHP:
                    {
                        data.autoEatHPFalg_go.AFSwitchActive();
                        break;
                    }
                case STRING_GREEN:
                    {
                        data.objGouGreen.AFSwitchActive();
                        break;
                    }
                case STRING_BLUE:
                    {
                        data.objGouBlue.AFSwitchActive();
                        break;
                    }
                case STRING_PURPLE:
                    {
                        data.objGouPurple.AFSwitchActive();
                        break;
                    }
                case STRING_ORANGE:
                    {
                        data.objGouOrange.AFSwitchActive();
                        break;
                    }
                case STRING_WHITE:
                    {
                        data.objGouWhite.AFSwitchActive();
                        break;
                    }
                case STRING_RED:
                    {
                        data.objGouRed.AFSwitchActive();
                        break;
                    }
                case STRING_PINK:
                    {
                        data.objGouPink.AFSwitchActive();
                        break;
                    }
                case STRING_BREAKDOWN:
                    {
                        // The master breakdown toggle goes through the VIP check first, so for a
                        // non-VIP character it stays unticked and the branch below clears the
                        // sub-options.
                        HandleBreakDown(data.objGouBreakDown);
                        if (data.objGouBreakDown.activeSelf)
                        {
                            // Turning the master on ticks three sub-options but leaves the orange
                            // (except charm) option as it was. Turning it off clears all four.
                            data.objGouBreakDownGreenBlue.AFShow();
                            data.objGouBreakDownPurple.AFShow();
                            data.objGouBreakDownPurpleHuFu.AFShow();
                        }
                        else
                        {
                            data.objGouBreakDownGreenBlue.AFHide();
                            data.objGouBreakDownPurple.AFHide();
                            data.objGouBreakDownPurpleHuFu.AFHide();
                            data.objGouBreakDownOrangeHuFu.AFHide();
                        }
                        break;
                    }
                case STRING_BREAKDOWNGREENBLUE:
                    {
                        HandleBreakDown(data.objGouBreakDownGreenBlue);
                        break;
                    }
                case STRING_BREAKDOWNPURPLE:
                    {
                        HandleBreakDown(data.objGouBreakDownPurple);
                        break;
                    }
                case STRING_BREAKDOWNPURPLEHUFU:
                    {
                        HandleBreakDown(data.objGouBreakDownPurpleHuFu);
                        break;
                    }
                case STRING_BREAKDOWNORANGEHUFU:
                    {
                        HandleBreakDown(data.objGouBreakDownOrangeHuFu);
                        break;
                    }
                case STRING_SOULSKILL1:
                    {
                        data.objGouSkill1.AFSwitchActive();
                        break;
                    }
                case STRING_SOULSKILL2:
                    {
                        data.objGouSkill2.AFSwitchActive();
                        break;
                    }
                case STRING_SOULSKILL3:
                    {
                        data.objGouSkill3.AFSwitchActive();
                        break;
                    }
                case STRING_SOULSKILL4:
                    {
                        data.objGouSkill4.AFSwitchActive();
                        break;
                    }
                case STRING_SOULSKILL5:
                    {
                        data.objGouSkill5.AFSwitchActive();
                        break;
                    }
                case STRING_SOULSKILL6:
                    {
                        data.objGouSkill6.AFSwitchActive();
                        break;
                    }
                case STRING_SOULSKILL7:
                    {
                        data.objGouSkill7.AFSwitchActive();
                        break;
                    }
                case STRING_SOULSKILL8:
                    {
                        data.objGouSkill8.AFSwitchActive();
                        break;
                    }
                case STRING_SELECTALLSKILL:
                    {
                        // Select-all flips its own mark and then copies the new state to all eight
                        // skills. Ticking single skills never updates the select-all mark, so it
                        // can disagree with them.
                        data.selectAllFlag_go.AFSwitchActive();
                        bool activeSelf = data.selectAllFlag_go.activeSelf;
                        data.objGouSkill1.SetActive(activeSelf);
                        data.objGouSkill2.SetActive(activeSelf);
                        data.objGouSkill3.SetActive(activeSelf);
                        data.objGouSkill4.SetActive(activeSelf);
                        data.objGouSkill5.SetActive(activeSelf);
                        data.objGouSkill6.SetActive(activeSelf);
                        data.objGouSkill7.SetActive(activeSelf);
                        data.objGouSkill8.SetActive(activeSelf);
                        break;
                    }
                // Unrecognised keys fall through without a change, and Save still runs afterwards.
                default:
                    {
                        break;
                    }
            }
            // Saving after every click keeps PlayerPrefs, the static flags and the hook controller
            // in step with the panel.
            Save();
        }

        /// <summary>
        /// Unticking is always allowed. Ticking needs a VIP level above 0; otherwise a confirm
        /// window is shown and the mark stays off.
        /// </summary>
        void HandleBreakDown(GameObject gouObj)
        {
            if (gouObj.activeSelf)
            {
                gouObj.AFHide();
            }
            else
            {
                if (Global.mInterClient.mMainCharacter.mVip <= 0)
                {
                    // The window's size and texts come from fixed values and tip keys. Its
                    // right-hand button opens panel 1220 through SystemOpenUtil; the left button
                    // only carries the cancel text.
                    TipParam param = new TipParam();
                    param.Width = 468;
                    param.Height = 330;
                    param.Title = Global.GetTip("A_U_G_P_L_10119");
                    param.Text = Global.GetTip("S_DH_L_11011");
                    param.LButtonFont = Global.GetTip("C_cancel2");
                    param.RButtonFont = Global.GetTip("Sure_tip2");
                    param.RCallBack = delegate ()
                    {
                        SystemOpenUtil.OpenPanel(1220, null, false, null, 0);
                    };
                    // The toggle is not changed here, so the caller's activeSelf checks after this
                    // call still see it unticked.
                    MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param, false);
                }
                else
                {
                    gouObj.AFSwitchActive();
                }
            }
        }

        void LogicOnHpChange(object param)
        {
        }
        void LogicOnMpChange(object param)
        {
        }
        void LogicOnReturnCharacter(object param)
        {
            // Sends the back-to-character-select message and then clears the auto-login flag.
            MsgDispatch.SendMsg(LocalMsgType.BACKSELECTCHAR, null, true);
            DisplayMap.mIsAutoLogin = false;
        }
        void LogicOnSwitchAccount(object param)
        {
            LoggerHelper.Debug("!!! LogicOnSwitchAccount" + Time.time, null, false);
            // Before going back to login, the horn (speaker) message list is replaced with an
            // empty one, the chat horn is told to hide and social messages are deleted.
            Global.uiMsgReceive._GamePanelController.mLabaDataTb = new List<Dictionary<string, object>>();
            MsgDispatch.SendMsg("ChangeAccountHide_ChatHorn", null, false);
            Global.DeleteSocialMessage();
            // Both BACKLOGIN and "Recieve_SwitchAccount" are sent with true as their parameter.
            // Auto-login is cleared between the two sends.
            MsgDispatch.SendMsg(LocalMsgType.BACKLOGIN, true, true);
            DisplayMap.mIsAutoLogin = false;
            MsgDispatch.SendMsg("Recieve_SwitchAccount", true, true);
        }
        void LogicOnReset(object param)
        {
            // The defaults are: auto-buy on, middle range, every name colour ticked, all breakdown
            // options off, and all eight skills ticked with the select-all mark off. Auto-eat-HP
            // is left as it is.
            data.objGouAutoBuy.AFShow();
            // Value 2 matches the middle-label branch in Load, and the selector and label colours
            // are set the same way as there.
            data.selectRange = 2;
            data.rangeSelect_tf.AFSetX(data.rangeMid_go.transform.localPosition.x);
            data.rangeMid_go.GetComponent<UILabel>().color = data.selectCol;
            data.rangeBig_go.GetComponent<UILabel>().color = data.unSelectCol;
            data.rangeSmall_go.GetComponent<UILabel>().color = data.unSelectCol;
            data.objGouGreen.AFShow();
            data.objGouBlue.AFShow();
            data.objGouPurple.AFShow();
            data.objGouOrange.AFShow();
            data.objGouRed.AFShow();
            data.objGouPink.AFShow();
            data.objGouWhite.AFShow();
            data.objGouBreakDown.AFHide();
            data.objGouBreakDownGreenBlue.AFHide();
            data.objGouBreakDownPurple.AFHide();
            data.objGouBreakDownPurpleHuFu.AFHide();
            data.objGouBreakDownOrangeHuFu.AFHide();
            data.objGouSkill1.AFShow();
            data.objGouSkill2.AFShow();
            data.objGouSkill3.AFShow();
            data.objGouSkill4.AFShow();
            data.objGouSkill5.AFShow();
            data.objGouSkill6.AFShow();
            data.objGouSkill7.AFShow();
            data.objGouSkill8.AFShow();
            data.selectAllFlag_go.AFHide();
            // Saving at the end persists the defaults and writes the first-run marker, so a reset
            // always leaves a complete, loadable set of keys.
            Save();
        }
    }
}
