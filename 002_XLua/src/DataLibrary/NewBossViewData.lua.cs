/*
 * Client-side data model for the boss panels. It decodes incoming server packets into typed
 * protobuf objects and rebroadcasts them through MsgDispatch. It also sends enter-scene and
 * attention requests to the server, and maps boss type and page keys to localized tip text. Every
 * Update* method follows the same path: Global.ProtoDeserialize reads the Stream into one message
 * class, then MsgDispatch.SendMsg publishes it under one of the static channel strings, so panels
 * listen on those strings rather than calling back into this class. Every method except
 * __callBase_Dipsose and the constructor first checks a matching static bridge delegate; when one
 * is assigned, the call goes to it with this instance and the C# body is skipped. Shared state is
 * small: isPopAttentionSuccessTip gates the attention popup until Dipsose re-arms it, and the four
 * enter-scene senders copy bossId into Global.mGameMsgReceive.flyBossId.
 */
namespace DataLibrary
{
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;
    using UnityEngine;
    using AllaNor;

    /// <summary>
    /// Derives from ModelBase, whose Dipsose is overridden below. Each instance holds only two
    /// popup flags, path and bossId, while all channel names and bridge delegates are static and
    /// shared by every instance.
    /// </summary>
    internal class NewBossViewData : ModelBase
    {
        /// <summary>
        /// Boss category codes 1 to 8. GetBossTypeName maps only 1 to 4 to text itself and hands 5
        /// to 8, like any other value, to LuaGetBossTypeName.
        /// </summary>
        public const int TYPE_WorldBoss = 1;
        public const int TYPE_CrossServerBoss = 2;
        public const int TYPE_SecretBoss = 3;
        public const int TYPE_MountBoss = 4;
        public const int TYPE_PowerBoss = 5;
        public const int TYPE_SupremeBoss = 6;
        public const int TYPE_GodPowerBoss = 7;
        public const int TYPE_SelfCommonBoss = 8;
        public const int BOSS_CHALLGE_ITEMID = 0x3f6;
        public const int MOUNTBOSS_CHALLGE_ITEMID = 0x3f8;
        /// <summary>
        /// String keys whose values equal their own names, so the key text and the constant name
        /// can be searched interchangeably.
        /// </summary>
        public const string THISSERVERBOSS_PANELPAGE_SET = "THISSERVERBOSS_PANELPAGE_SET";
        public const string CROSSSERVERPAGEBOSS_PANELPAGE_SET = "CROSSSERVERPAGEBOSS_PANELPAGE_SET";
        /// <summary>
        /// ShowAttentionSuccessTip looks up the global_config entry by the same literal text, not
        /// through this constant, so changing the value here does not move that lookup.
        /// </summary>
        public const string BOSS_ATTENTION_REFRESH_TIME = "BOSS_ATTENTION_REFRESH_TIME";
        public const string NEW_BOSS_PANEL_NAME = "newbosspanel";
        /// <summary>
        /// Tip keys for the boss window; like the keys above, each value is identical to its name.
        /// </summary>
        public const string TIP_WORLDBOSS_VIP_TIP = "TIP_WORLDBOSS_VIP_TIP";
        public const string TIP_WORLDBOSS_CANNOTCRUSADE = "TIP_WORLDBOSS_CANNOTCRUSADE";
        public const string TIP_BOSSWINDOW_PERSONE_NOT_SWEEP = "TIP_BOSSWINDOW_PERSONE_NOT_SWEEP";
        public const string TIP_BOSSWINDOW_PERSONE_VIPLEVELTIP = "TIP_BOSSWINDOW_PERSONE_VIPLEVELTIP";
        public const string TIP_BOSSWINDOW_PERSONE_PLAYERLEVELTIP = "TIP_BOSSWINDOW_PERSONE_PLAYERLEVELTIP";
        public const string TIP_BOSSWINDOW_PLAYERLEVELTIP = "TIP_BOSSWINDOW_PLAYERLEVELTIP";
        public const string TIP_BOSSWINDOW_SWEEPTIP = "TIP_BOSSWINDOW_SWEEPTIP";
        public const string TIP_BOSSWINDOW_SERVERTIP = "TIP_BOSSWINDOW_SERVERTIP";
        public const string TIP_BOSSWINDOW_VIPBOSSDES = "TIP_BOSSWINDOW_VIPBOSSDES";
        public const string TIP_BOSSWINDOW_VIPBOSSCANCALLNUM = "TIP_BOSSWINDOW_VIPBOSSCANCALLNUM";
        public const string TIP_BOSSWINDOW_VIPBOSSBUYMSG = "TIP_BOSSWINDOW_VIPBOSSBUYMSG";
        public const string TIP_BOSSWINDOW_SINGLEVIPNOCALL = "TIP_BOSSWINDOW_SINGLEVIPNOCALL";
        public const string TIP_BOSSWINDOW_VIPNOCALL = "TIP_BOSSWINDOW_VIPNOCALL";
        public const string TIP_VIPBOSS_INSUFFICIENTLEVEL = "TIP_VIPBOSS_INSUFFICIENTLEVEL";
        public const string TIP_BOSSWINDOW_SECRETBOSSTIP = "TIP_BOSSWINDOW_SECRETBOSSTIP";
        public const string TIP_BOSSWINDOW_SECRETBOSSENTERTIPTEXT = "TIP_BOSSWINDOW_SECRETBOSSENTERTIPTEXT";
        public const string TIP_BOSSWINDOW_SECRETBOSSLOWTIP1 = "TIP_BOSSWINDOW_SECRETBOSSLOWTIP1";
        public const string TIP_BOSSWINDOW_SECRETBOSSLOWTIP2 = "TIP_BOSSWINDOW_SECRETBOSSLOWTIP2";
        public const string TIP_BOSSWINDOW_SECRETBOSSLOWTIP3 = "TIP_BOSSWINDOW_SECRETBOSSLOWTIP3";
        public const string TIP_BOSSWINDOW_SECRETBOSSBTNTEXT1 = "TIP_BOSSWINDOW_SECRETBOSSBTNTEXT1";
        public const string TIP_BOSSWINDOW_SECRETBOSSBTNTEXT2 = "TIP_BOSSWINDOW_SECRETBOSSBTNTEXT2";
        public const string TIP_BOSSWINDOW_WORLDBOSSPKTIP = "TIP_BOSSWINDOW_WORLDBOSSPKTIP";
        public const string TIP_BOSSWINDOW_CROSSBOSSPKTIP = "TIP_BOSSWINDOW_CROSSBOSSPKTIP";
        public const string TIP_BOSSWINDOW_MOUNTBOSSDOUBLETIME = "TIP_BOSSWINDOW_MOUNTBOSSDOUBLETIME";
        /// <summary>
        /// Bridge delegates, one per method. When a field is non-null, its method forwards its
        /// arguments together with this instance and returns the delegate's result instead of
        /// running its own body. Because the fields are static, one assignment changes behavior for
        /// every NewBossViewData at once. The delegate type follows the method signature: the
        /// Stream handlers and ShowAttentionSuccessTip share one, the int-only senders share
        /// another, and the three-int attention request and the string-returning lookups have their
        /// own.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateCrossServerListData;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateCrossServerBossData;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateTaskCrossServerBossData;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateWorldBossData;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdatePowerBossData;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpadtePowerBossLeftPanelData;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdatePowerBossLeftPanelSingleBossData;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateVIPBossData;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateMaterialBossData;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdatePersonalBossData;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateWorldBossFatigueMsg;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateSecretBossData;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateSecretBossLeftPanelData;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateSecretBossLeftPanelSingleBossData;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateSupremeBossData;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateSupremeBossLeftPanelData;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateSupremeBossLeftPanelSingleBossData;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateMountBossData;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateMountBossLeftPanelData;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateMountBossLeftPanelSingleBossData;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateSelfCommonBossData;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateSelfCommonBossPanelInfo;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateBossAttentionStateRes;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateBossAttentionActionRes;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateBossRefreshNotice;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_Send_SecretBoss_Notify_EnterScene;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_Send_SurpremeBoss_Notify_EnterScene;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_Send_MountBoss_Notify_EnterScene;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_Send_SelfCommonBoss_EnterScene;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_Send_Msg_C_S_Boss_Attention_State_Req;
        private static XLua.__XLua_Gen_Delegate388 __Hotfix0_Send_Msg_C_S_Boss_Attention_Action_Req;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_ShowAttentionSuccessTip;
        private static XLua.__XLua_Gen_Delegate85 __Hotfix0_GetBossHeadIconSpriteName;
        private static XLua.__XLua_Gen_Delegate320 __Hotfix0_GetBossTypeName;
        private static XLua.__XLua_Gen_Delegate320 __Hotfix0_LuaGetBossTypeName;
        private static XLua.__XLua_Gen_Delegate320 __Hotfix0_GetPageName;
        private static XLua.__XLua_Gen_Delegate320 __Hotfix0_LuaGetPageName;
        /// <summary>
        /// When set, this takes over all of Dipsose, including the ModelBase call and the popup
        /// flag reset, because both sit in the else branch.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Dipsose;
        /// <summary>
        /// Bridge for the constructor; it runs after the two flags are assigned rather than instead
        /// of them.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        /// <summary>
        /// Gates ShowAttentionSuccessTip: while false, the popup is skipped entirely. The popup's
        /// own callback can clear it, and Dipsose sets it back to true.
        /// </summary>
        public bool isPopAttentionSuccessTip;
        /// <summary>
        /// MsgDispatch channel names, one per Update* handler; listeners must subscribe with
        /// exactly the same string. They are mutable statics, so reassigning one redirects every
        /// later send from every instance. Some values carry the NewBossViewData_ prefix and some
        /// do not, so match full strings rather than prefixes.
        /// </summary>
        public static string CrossServer_List_Data = "NewBossViewData_CrossServer_List_Data";
        public static string CrossServer_Boss_Data = "NewBossViewData_CrossServer_Boss_Data";
        public static string CrossServer_Task_Boss_Data = "NewBossViewData_CrossServer_Task_Boss_Data";
        public static string World_Boss_Data = "NewBossViewData_World_Boss_Data";
        public static string World_Boss_Fatigue_Msg = "NewBossViewData_World_Boss_Fatigue_Msg";
        public static string World_Boss_LeftPanel_Data = "NewBossViewData_World_Boss_LeftPanel_Data";
        public static string World_Boss_LeftPanel_SingleBoss_Data = "NewBossViewData_World_Boss_LeftPanel_SingleBoss_Data";
        public static string Power_Boss_Data = "NewBossViewData_Power_Boss_Data";
        public static string Power_Boss_LeftPanel_Data = "NewBossViewData_Power_Boss_LeftPanel_Data";
        public static string Power_Boss_LeftPanel_SingleBoss_Data = "NewBossViewData_Power_Boss_LeftPanel_SingleBoss_Data";
        public static string VIP_Boss_Data = "NewBossViewData_VIP_Boss_Data";
        public static string Personal_Boss_Data = "NewBossViewData_Personal_Boss_Data";
        public static string Material_Boss_Data = "NewBossViewData_Material_Boss_Data";
        public static string Secret_Boss_Data = "Secret_Boss_Data";
        public static string SecretBoss_LeftPanel_Data = "NewBossViewData_SecretBoss_LeftPanel_Data";
        public static string SecretBoss_LeftPanel_SingleBoss_Data = "SecretBoss_LeftPanel_SingleBoss_Data";
        public static string Supreme_Boss_Data = "Supreme_Boss_Data";
        public static string SupremeBoss_LeftPanel_Data = "NewBossViewData_SupremeBoss_LeftPanel_Data";
        public static string SupremeBoss_LeftPanel_SingleBoss_Data = "SupremeBoss_LeftPanel_SingleBoss_Data";
        public static string Mount_Boss_Data = "NewBossViewData_Mount_Boss_Data";
        public static string Mount_Boss_LeftPanel_Data = "NewBossViewData_Mount_Boss_LeftPanel_Data";
        public static string Mount_Boss_LeftPanel_SingleBoss_Data = "NewBossViewData_Mount_Boss_LeftPanel_SingleBoss_Data";
        public static string Boss_Attention_State_Res = "NewBossViewData_Boss_Attention_State_Res";
        public static string Boss_Attention_Action_Res = "NewBossViewData_Boss_Attention_Action_Res";
        public static string Boss_Refresh_Notice = "NewBossViewData_Boss_Refresh_Notice";
        public static string SelfCommonBoss_Data = "SelfCommonBoss_Data";
        public static string SelfCommonBoss_LeadPanleInfo = "SelfCommonBoss_LeadPanleInfo";
        /// <summary>
        /// Set true in the constructor. Unlike isPopAttentionSuccessTip, Dipsose does not reset it.
        /// </summary>
        public bool isPopAttentionSuccessTip_WorldBoss;
        public string path = "";
        /// <summary>
        /// Copied into Global.mGameMsgReceive.flyBossId by each enter-scene sender. The outgoing
        /// message itself uses the method's bossid argument, not this field.
        /// </summary>
        public int bossId;

        /// <summary>
        /// Both popup flags start true, so the first attention success after construction can show
        /// a tip. A constructor bridge runs afterwards and can still change them.
        /// </summary>
        public NewBossViewData()
        {
            this.isPopAttentionSuccessTip = true;
            this.isPopAttentionSuccessTip_WorldBoss = true;
            XLua.__XLua_Gen_Delegate0 @base = _c__Hotfix0_ctor;
            if (@base != null)
            {
                @base(this);
            }
        }

        /// <summary>
        /// Lets a Dipsose replacement run ModelBase.Dipsose. Otherwise the override below would be
        /// the only Dipsose reachable through this instance.
        /// </summary>
        private void __callBase_Dipsose()
        {
            base.Dipsose();
        }

        /// <summary>
        /// Builds the head icon sprite name. The default id -1 gives head_Boss01, and any other id
        /// is appended to head_Boss_; for example, id 203 gives head_Boss_203 and id 0 gives
        /// head_Boss_0.
        /// </summary>
        public string GetBossHeadIconSpriteName(int id = -1, int type = 0)
        {
            XLua.__XLua_Gen_Delegate85 bridge = __Hotfix0_GetBossHeadIconSpriteName;
            if (bridge != null)
            {
                return bridge(this, id, type);
            }
            if (id == -1)
            {
                return "head_Boss01";
            }
            return StringHelper.BuildString(new object[] { "head_Boss_", id });
        }

        /// <summary>
        /// Types 1 to 4 get fixed tip keys. Every other value goes to LuaGetBossTypeName, which
        /// yields an empty string unless its bridge is set. The tip keys for types 1 to 4 are also
        /// used by GetPageName, so editing one of those tips changes both lookups.
        /// </summary>
        public string GetBossTypeName(int type)
        {
            XLua.__XLua_Gen_Delegate320 bridge = __Hotfix0_GetBossTypeName;
            if (bridge != null)
            {
                return bridge(this, type);
            }
            switch (type)
            {
                case 1:
                    return Global.GetTip("N_B_L_10949");

                case 2:
                    return Global.GetTip("N_B_L_10943");

                case 3:
                    return Global.GetTip("N_B_L_10944");

                case 4:
                    return Global.GetTip("N_B_L_10945");
            }
            return this.LuaGetBossTypeName(type);
        }

        /// <summary>
        /// Maps a page key to its tip text. Unknown keys fall through to LuaGetPageName, so they
        /// produce an empty string unless Lua supplies one.
        /// </summary>
        public string GetPageName(int key)
        {
            XLua.__XLua_Gen_Delegate320 bridge = __Hotfix0_GetPageName;
            if (bridge != null)
            {
                return bridge(this, key);
            }
            switch (key)
            {
                case 0x44f:
                    return Global.GetTip("N_B_L_10949");

                case 0x49b:
                    return Global.GetTip("N_B_L_10946");

                case 0x450:
                    return Global.GetTip("N_B_L_10944");

                case 0x453:
                    return Global.GetTip("N_B_L_10947");

                // This key owns tip N_B_L_10957, which is why the consecutive keys below skip from
                // N_B_L_10956 straight to N_B_L_10958.
                case 0x1e2d2:
                    return Global.GetTip("N_B_L_10957");

                // Two keys share one tip, the same tip GetBossTypeName returns for type 2.
                case 0x3f8:
                case 0x451:
                    return Global.GetTip("N_B_L_10943");

                case 0x4d6:
                    return Global.GetTip("N_B_L_10945");

                case 0x1e398:
                    return Global.GetTip("N_B_L_10950");

                case 0x1e399:
                    return Global.GetTip("N_B_L_10951");

                case 0x1e39a:
                    return Global.GetTip("N_B_L_10952");

                case 0x1e39b:
                    return Global.GetTip("N_B_L_10953");

                case 0x1e39c:
                    return Global.GetTip("N_B_L_10954");

                case 0x1e39d:
                    return Global.GetTip("N_B_L_10955");

                case 0x1e39e:
                    return Global.GetTip("N_B_L_10956");

                case 0x1e39f:
                    return Global.GetTip("N_B_L_10958");

                case 0x516:
                    return Global.GetTip("N_B_L_10948");
            }
            return this.LuaGetPageName(key);
        }

        /// <summary>
        /// Fallback for boss types without a C# case. With no bridge set it returns an empty
        /// string, so callers get empty text rather than null.
        /// </summary>
        private string LuaGetBossTypeName(int type)
        {
            XLua.__XLua_Gen_Delegate320 bridge = __Hotfix0_LuaGetBossTypeName;
            if (bridge != null)
            {
                return bridge(this, type);
            }
            return "";
        }

        /// <summary>
        /// Fallback for page keys without a C# case; like LuaGetBossTypeName, it returns an empty
        /// string rather than null when no bridge is set.
        /// </summary>
        private string LuaGetPageName(int key)
        {
            XLua.__XLua_Gen_Delegate320 bridge = __Hotfix0_LuaGetPageName;
            if (bridge != null)
            {
                return bridge(this, key);
            }
            return "";
        }

        /// <summary>
        /// Without a bridge, this runs ModelBase cleanup first and then re-arms the attention
        /// popup. That way the next ShowAttentionSuccessTip can show again even after the popup
        /// callback cleared the flag.
        /// </summary>
        public override void Dipsose()
        {
            XLua.__XLua_Gen_Delegate0 bridge = __Hotfix0_Dipsose;
            if (bridge != null)
            {
                bridge(this);
            }
            else
            {
                base.Dipsose();
                this.isPopAttentionSuccessTip = true;
            }
        }

        /// <summary>
        /// Shows a popup only when msg.nState is 1 and isPopAttentionSuccessTip is true. A missing
        /// piece ends the call silently without a tip: a monster def, a spawn entry, the config
        /// entry, or at least two config parts.
        /// </summary>
        public void ShowAttentionSuccessTip(BossAttention.BossAttentionState msg)
        {
            XLua.__XLua_Gen_Delegate5 bridge = __Hotfix0_ShowAttentionSuccessTip;
            if (bridge != null)
            {
                bridge(this, msg);
            }
            else if (this.isPopAttentionSuccessTip)
            {
                // msg.nBossID is used as the mondef id; a null lookup means no popup.
                mondefDB gdb = JsonDB.Get_mondefDB(msg.nBossID);
                if (gdb != null)
                {
                    if (msg.nState == 1)
                    {
                        mongenDB cdb = null;
                        global_configDB _db = JsonDB.Get_global_configDB("BOSS_ATTENTION_REFRESH_TIME");
                        // Linear scan for the first mongen entry whose _mon_def_id matches. If
                        // several entries match, the winner follows dictionary enumeration order,
                        // and its _time decides which refresh value is used below.
                        foreach (mongenDB cdb2 in JsonDB.mongenDBDict.Values)
                        {
                            if (cdb2._mon_def_id == gdb._id)
                            {
                                cdb = cdb2;
                                break;
                            }
                        }
                        if ((cdb != null) && (_db != null))
                        {
                            // The config value is split on ';' and needs at least two parts. The
                            // first part is used when the spawn's _time is 60 or less, the second
                            // otherwise.
                            string[] strArray = _db._var.Split(new char[] { ';' });
                            if (strArray.Length >= 2)
                            {
                                // For example, with config "30;600", a spawn with _time 45 gives
                                // 30, while _time 60 still gives 30 and _time 120 gives 600.
                                int refreshTime = (cdb._time <= 60) ? strArray[0].AFToInt(0) : strArray[1].AFToInt(0);
                                // Values of 60 and up are divided by 60 with integer division and
                                // suffixed with tip N_B_L_10941. Smaller values are shown as they
                                // are, with tip P_S_10285. So 600 gives "10", 150 gives "2"
                                // because the remainder 30 is dropped, and 30 gives "30".
                                string timeText = (refreshTime >= 60) ? (((int) (refreshTime / 60)).ToString() + Global.GetTip("N_B_L_10941")) : (refreshTime.ToString() + Global.GetTip("P_S_10285"));
                                // Levels with no reborn part show the plain number plus tip
                                // G_10437; all others are formatted by Global.GetTotalLevelString.
                                string levelText = (Global.GetRebornLevel(gdb._lvl) <= 0) ? (gdb._lvl + Global.GetTip("G_10437")) : Global.GetTotalLevelString(gdb._lvl, true, false, false);
                                TipParam tParam = new TipParam();
                                // The three values fill the tip template in this order: level
                                // text, monster name, then refresh text.
                                tParam.Text = Global.GetTip("TIP_BOSSATTENTIONSUCCESSS_TEXT", new object[] { levelText, gdb._name, timeText });
                                tParam.TextFontSize = 0x16;
                                tParam.MButtonFont = Global.GetTip("N_B_L_10942");
                                tParam.GouFont = Global.GetTip("TIP_COMMON_NOT_LOGIN_SHOW");
                                tParam.isOneButton = true;
                                // The bool the popup returns is inverted into the flag. True stops
                                // later popups until Dipsose runs; false keeps them coming.
                                tParam.GCallBack = delegate (bool isShow) {
                                    this.isPopAttentionSuccessTip = !isShow;
                                };
                                MsgDispatch.SendMsg(0x186ff, tParam, false);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends the mount boss enter request under module MountBoss, with the bossid argument
        /// placed in nMountBossID. flyBossId is set from this.bossId before the send.
        /// </summary>
        public void Send_MountBoss_Notify_EnterScene(int bossid)
        {
            XLua.__XLua_Gen_Delegate4 bridge = __Hotfix0_Send_MountBoss_Notify_EnterScene;
            if (bridge != null)
            {
                bridge(this, bossid);
            }
            else
            {
                Global.mGameMsgReceive.flyBossId = this.bossId;
                MountBoss.Msg_C2S_MountBoss_Notify_EnterScene protoData = new MountBoss.Msg_C2S_MountBoss_Notify_EnterScene();
                protoData.nMountBossID = bossid;
                Global.SendLuaMsg<MountBoss.Msg_C2S_MountBoss_Notify_EnterScene>("MountBoss", 0x65, protoData);
            }
        }

        /// <summary>
        /// Sends an attention action request under module bossAttention with sub id 2. The type,
        /// bossId and operate values are copied unchanged into the message, with no checks here.
        /// </summary>
        public void Send_Msg_C_S_Boss_Attention_Action_Req(int type, int bossId, int operate)
        {
            XLua.__XLua_Gen_Delegate388 bridge = __Hotfix0_Send_Msg_C_S_Boss_Attention_Action_Req;
            if (bridge != null)
            {
                bridge(this, type, bossId, operate);
            }
            else
            {
                BossAttention.Msg_C_S_Boss_Attention_Action_Req protoData = new BossAttention.Msg_C_S_Boss_Attention_Action_Req();
                protoData.nType = type;
                protoData.nBossID = bossId;
                protoData.nOperate = operate;
                Global.SendLuaMsg<BossAttention.Msg_C_S_Boss_Attention_Action_Req>("bossAttention", 2, protoData);
            }
        }

        /// <summary>
        /// The state request uses sub id 1 of the same bossAttention module and carries only the
        /// type.
        /// </summary>
        public void Send_Msg_C_S_Boss_Attention_State_Req(int type)
        {
            XLua.__XLua_Gen_Delegate4 bridge = __Hotfix0_Send_Msg_C_S_Boss_Attention_State_Req;
            if (bridge != null)
            {
                bridge(this, type);
            }
            else
            {
                BossAttention.Msg_C_S_Boss_Attention_State_Req protoData = new BossAttention.Msg_C_S_Boss_Attention_State_Req();
                protoData.nType = type;
                Global.SendLuaMsg<BossAttention.Msg_C_S_Boss_Attention_State_Req>("bossAttention", 1, protoData);
            }
        }

        /// <summary>
        /// Same shape as the mount boss sender, plus a debug log of this.bossId before the
        /// SecretBoss request; the argument goes into nSecretBossID.
        /// </summary>
        public void Send_SecretBoss_Notify_EnterScene(int bossid)
        {
            XLua.__XLua_Gen_Delegate4 bridge = __Hotfix0_Send_SecretBoss_Notify_EnterScene;
            if (bridge != null)
            {
                bridge(this, bossid);
            }
            else
            {
                Global.mGameMsgReceive.flyBossId = this.bossId;
                LoggerHelper.Debug("<color=blue>FlyPathStr-------------------->>寻找boss" + this.bossId.ToString() + "</color>", null, false);
                SecretBoss.Msg_C2S_SecretBoss_Notify_EnterScene protoData = new SecretBoss.Msg_C2S_SecretBoss_Notify_EnterScene();
                protoData.nSecretBossID = bossid;
                Global.SendLuaMsg<SecretBoss.Msg_C2S_SecretBoss_Notify_EnterScene>("SecretBoss", 0x65, protoData);
            }
        }

        /// <summary>
        /// Same shape as the other enter-scene senders but without a log; the argument goes into
        /// nBossID under module SelfCommonBoss.
        /// </summary>
        public void Send_SelfCommonBoss_EnterScene(int bossid)
        {
            XLua.__XLua_Gen_Delegate4 bridge = __Hotfix0_Send_SelfCommonBoss_EnterScene;
            if (bridge != null)
            {
                bridge(this, bossid);
            }
            else
            {
                Global.mGameMsgReceive.flyBossId = this.bossId;
                SelfCommonBoss.C_S_EnterScene protoData = new SelfCommonBoss.C_S_EnterScene();
                protoData.nBossID = bossid;
                Global.SendLuaMsg<SelfCommonBoss.C_S_EnterScene>("SelfCommonBoss", 0x65, protoData);
            }
        }

        /// <summary>
        /// Same as the secret boss sender, except that the SupremeBoss message stores the argument
        /// in its key field.
        /// </summary>
        public void Send_SurpremeBoss_Notify_EnterScene(int bossid)
        {
            XLua.__XLua_Gen_Delegate4 bridge = __Hotfix0_Send_SurpremeBoss_Notify_EnterScene;
            if (bridge != null)
            {
                bridge(this, bossid);
            }
            else
            {
                Global.mGameMsgReceive.flyBossId = this.bossId;
                LoggerHelper.Debug("<color=blue>FlyPathStr-------------------->>寻找boss" + this.bossId.ToString() + "</color>", null, false);
                SupremeBoss.c_s_supremeBoss_enter protoData = new SupremeBoss.c_s_supremeBoss_enter();
                protoData.key = bossid;
                Global.SendLuaMsg<SupremeBoss.c_s_supremeBoss_enter>("SupremeBoss", 0x65, protoData);
            }
        }

        /// <summary>
        /// Decodes the attention action response and rebroadcasts it on Boss_Attention_Action_Res.
        /// This handler does not call ShowAttentionSuccessTip itself.
        /// </summary>
        public void UpdateBossAttentionActionRes(Stream cmd)
        {
            XLua.__XLua_Gen_Delegate5 bridge = __Hotfix0_UpdateBossAttentionActionRes;
            if (bridge != null)
            {
                bridge(this, cmd);
            }
            else
            {
                BossAttention.Msg_S_C_Boss_Attention_Action_Res obj = Global.ProtoDeserialize<BossAttention.Msg_S_C_Boss_Attention_Action_Res>(cmd);
                MsgDispatch.SendMsg(Boss_Attention_Action_Res, obj, false);
            }
        }

        /// <summary>
        /// The state response is forwarded unchanged on Boss_Attention_State_Res. Its type differs
        /// from the BossAttentionState that ShowAttentionSuccessTip takes.
        /// </summary>
        public void UpdateBossAttentionStateRes(Stream cmd)
        {
            XLua.__XLua_Gen_Delegate5 bridge = __Hotfix0_UpdateBossAttentionStateRes;
            if (bridge != null)
            {
                bridge(this, cmd);
            }
            else
            {
                BossAttention.Msg_S_C_Boss_Attention_State_Res obj = Global.ProtoDeserialize<BossAttention.Msg_S_C_Boss_Attention_State_Res>(cmd);
                MsgDispatch.SendMsg(Boss_Attention_State_Res, obj, false);
            }
        }

        /// <summary>
        /// Refresh notices are only decoded and forwarded; no field of this instance is touched.
        /// </summary>
        public void UpdateBossRefreshNotice(Stream cmd)
        {
            XLua.__XLua_Gen_Delegate5 bridge = __Hotfix0_UpdateBossRefreshNotice;
            if (bridge != null)
            {
                bridge(this, cmd);
            }
            else
            {
                BossAttention.Msg_S_C_Boss_Refresh_Notice obj = Global.ProtoDeserialize<BossAttention.Msg_S_C_Boss_Refresh_Notice>(cmd);
                MsgDispatch.SendMsg(Boss_Refresh_Notice, obj, false);
            }
        }

        /// <summary>
        /// The cross-server SC_BossStateWindow message goes out on CrossServer_Boss_Data.
        /// </summary>
        public void UpdateCrossServerBossData(Stream cmd)
        {
            XLua.__XLua_Gen_Delegate5 bridge = __Hotfix0_UpdateCrossServerBossData;
            if (bridge != null)
            {
                bridge(this, cmd);
            }
            else
            {
                ServerInfoProto.SC_BossStateWindow obj = Global.ProtoDeserialize<ServerInfoProto.SC_BossStateWindow>(cmd);
                MsgDispatch.SendMsg(CrossServer_Boss_Data, obj, false);
            }
        }

        /// <summary>
        /// The SC_ServerInfos message is forwarded on CrossServer_List_Data, a channel separate
        /// from the boss data channels.
        /// </summary>
        public void UpdateCrossServerListData(Stream cmd)
        {
            XLua.__XLua_Gen_Delegate5 bridge = __Hotfix0_UpdateCrossServerListData;
            if (bridge != null)
            {
                bridge(this, cmd);
            }
            else
            {
                ServerInfoProto.SC_ServerInfos obj = Global.ProtoDeserialize<ServerInfoProto.SC_ServerInfos>(cmd);
                MsgDispatch.SendMsg(CrossServer_List_Data, obj, false);
            }
        }

        /// <summary>
        /// Material bosses are decoded as the general Bosswindow.Bosswindow message, so listeners
        /// on Material_Boss_Data receive that type.
        /// </summary>
        public void UpdateMaterialBossData(Stream cmd)
        {
            XLua.__XLua_Gen_Delegate5 bridge = __Hotfix0_UpdateMaterialBossData;
            if (bridge != null)
            {
                bridge(this, cmd);
            }
            else
            {
                Bosswindow.Bosswindow obj = Global.ProtoDeserialize<Bosswindow.Bosswindow>(cmd);
                MsgDispatch.SendMsg(Material_Boss_Data, obj, false);
            }
        }

        /// <summary>
        /// Mount boss updates arrive as three messages: full info here, then lead panel and single
        /// lead panel below. Each has its own channel, and listeners must cast to the matching
        /// type.
        /// </summary>
        public void UpdateMountBossData(Stream cmd)
        {
            XLua.__XLua_Gen_Delegate5 bridge = __Hotfix0_UpdateMountBossData;
            if (bridge != null)
            {
                bridge(this, cmd);
            }
            else
            {
                MountBoss.Msg_S2C_MountBoss_Notify_MountBossInfo obj = Global.ProtoDeserialize<MountBoss.Msg_S2C_MountBoss_Notify_MountBossInfo>(cmd);
                MsgDispatch.SendMsg(Mount_Boss_Data, obj, false);
            }
        }

        /// <summary>
        /// The lead panel message goes on Mount_Boss_LeftPanel_Data, separate from the full info
        /// channel.
        /// </summary>
        public void UpdateMountBossLeftPanelData(Stream cmd)
        {
            XLua.__XLua_Gen_Delegate5 bridge = __Hotfix0_UpdateMountBossLeftPanelData;
            if (bridge != null)
            {
                bridge(this, cmd);
            }
            else
            {
                MountBoss.Msg_S2C_MountBoss_LeadPanleInfo obj = Global.ProtoDeserialize<MountBoss.Msg_S2C_MountBoss_LeadPanleInfo>(cmd);
                MsgDispatch.SendMsg(Mount_Boss_LeftPanel_Data, obj, false);
            }
        }

        /// <summary>
        /// The single-boss lead panel message has its own channel, so a listener for the whole
        /// panel does not receive it.
        /// </summary>
        public void UpdateMountBossLeftPanelSingleBossData(Stream cmd)
        {
            XLua.__XLua_Gen_Delegate5 bridge = __Hotfix0_UpdateMountBossLeftPanelSingleBossData;
            if (bridge != null)
            {
                bridge(this, cmd);
            }
            else
            {
                MountBoss.Msg_S2C_MountBoss_SingleLeadPanleInfo obj = Global.ProtoDeserialize<MountBoss.Msg_S2C_MountBoss_SingleLeadPanleInfo>(cmd);
                MsgDispatch.SendMsg(Mount_Boss_LeftPanel_SingleBoss_Data, obj, false);
            }
        }

        /// <summary>
        /// Personal bosses use Bosswindow.S_C_Private_Boss_List, which is forwarded on
        /// Personal_Boss_Data.
        /// </summary>
        public void UpdatePersonalBossData(Stream cmd)
        {
            XLua.__XLua_Gen_Delegate5 bridge = __Hotfix0_UpdatePersonalBossData;
            if (bridge != null)
            {
                bridge(this, cmd);
            }
            else
            {
                Bosswindow.S_C_Private_Boss_List obj = Global.ProtoDeserialize<Bosswindow.S_C_Private_Boss_List>(cmd);
                MsgDispatch.SendMsg(Personal_Boss_Data, obj, false);
            }
        }

        /// <summary>
        /// Full power boss info is forwarded on Power_Boss_Data; the two lead panel messages use
        /// the other Power_Boss channels.
        /// </summary>
        public void UpdatePowerBossData(Stream cmd)
        {
            XLua.__XLua_Gen_Delegate5 bridge = __Hotfix0_UpdatePowerBossData;
            if (bridge != null)
            {
                bridge(this, cmd);
            }
            else
            {
                PowerBoss.Msg_S2C_PowerBoss_Notify_PowerBossInfo obj = Global.ProtoDeserialize<PowerBoss.Msg_S2C_PowerBoss_Notify_PowerBossInfo>(cmd);
                MsgDispatch.SendMsg(Power_Boss_Data, obj, false);
            }
        }

        /// <summary>
        /// The single-boss power lead panel message goes on Power_Boss_LeftPanel_SingleBoss_Data.
        /// </summary>
        public void UpdatePowerBossLeftPanelSingleBossData(Stream cmd)
        {
            XLua.__XLua_Gen_Delegate5 bridge = __Hotfix0_UpdatePowerBossLeftPanelSingleBossData;
            if (bridge != null)
            {
                bridge(this, cmd);
            }
            else
            {
                PowerBoss.Msg_S2C_PowerBoss_SingleLeadPanleInfo obj = Global.ProtoDeserialize<PowerBoss.Msg_S2C_PowerBoss_SingleLeadPanleInfo>(cmd);
                MsgDispatch.SendMsg(Power_Boss_LeftPanel_SingleBoss_Data, obj, false);
            }
        }

        /// <summary>
        /// Secret boss info goes on Secret_Boss_Data, whose value has no NewBossViewData_ prefix.
        /// </summary>
        public void UpdateSecretBossData(Stream cmd)
        {
            XLua.__XLua_Gen_Delegate5 bridge = __Hotfix0_UpdateSecretBossData;
            if (bridge != null)
            {
                bridge(this, cmd);
            }
            else
            {
                SecretBoss.Msg_S2C_SecretBoss_Notify_SecretBossInfo obj = Global.ProtoDeserialize<SecretBoss.Msg_S2C_SecretBoss_Notify_SecretBossInfo>(cmd);
                MsgDispatch.SendMsg(Secret_Boss_Data, obj, false);
            }
        }

        /// <summary>
        /// The secret boss lead panel channel, unlike the info channel, does carry the
        /// NewBossViewData_ prefix.
        /// </summary>
        public void UpdateSecretBossLeftPanelData(Stream cmd)
        {
            XLua.__XLua_Gen_Delegate5 bridge = __Hotfix0_UpdateSecretBossLeftPanelData;
            if (bridge != null)
            {
                bridge(this, cmd);
            }
            else
            {
                SecretBoss.Msg_S2C_SecretBoss_LeadPanleInfo obj = Global.ProtoDeserialize<SecretBoss.Msg_S2C_SecretBoss_LeadPanleInfo>(cmd);
                MsgDispatch.SendMsg(SecretBoss_LeftPanel_Data, obj, false);
            }
        }

        /// <summary>
        /// The single-boss secret lead panel message is forwarded on
        /// SecretBoss_LeftPanel_SingleBoss_Data.
        /// </summary>
        public void UpdateSecretBossLeftPanelSingleBossData(Stream cmd)
        {
            XLua.__XLua_Gen_Delegate5 bridge = __Hotfix0_UpdateSecretBossLeftPanelSingleBossData;
            if (bridge != null)
            {
                bridge(this, cmd);
            }
            else
            {
                SecretBoss.Msg_S2C_SecretBoss_SingleLeadPanleInfo obj = Global.ProtoDeserialize<SecretBoss.Msg_S2C_SecretBoss_SingleLeadPanleInfo>(cmd);
                MsgDispatch.SendMsg(SecretBoss_LeftPanel_SingleBoss_Data, obj, false);
            }
        }

        /// <summary>
        /// Self common boss info is decoded from S_C_BossInfo and sent on SelfCommonBoss_Data.
        /// </summary>
        public void UpdateSelfCommonBossData(Stream cmd)
        {
            XLua.__XLua_Gen_Delegate5 bridge = __Hotfix0_UpdateSelfCommonBossData;
            if (bridge != null)
            {
                bridge(this, cmd);
            }
            else
            {
                SelfCommonBoss.S_C_BossInfo obj = Global.ProtoDeserialize<SelfCommonBoss.S_C_BossInfo>(cmd);
                MsgDispatch.SendMsg(SelfCommonBoss_Data, obj, false);
            }
        }

        /// <summary>
        /// The self common boss lead panel message goes on SelfCommonBoss_LeadPanleInfo, which
        /// shares its spelling with the message class.
        /// </summary>
        public void UpdateSelfCommonBossPanelInfo(Stream cmd)
        {
            XLua.__XLua_Gen_Delegate5 bridge = __Hotfix0_UpdateSelfCommonBossPanelInfo;
            if (bridge != null)
            {
                bridge(this, cmd);
            }
            else
            {
                SelfCommonBoss.S_C_LeadPanleInfo obj = Global.ProtoDeserialize<SelfCommonBoss.S_C_LeadPanleInfo>(cmd);
                MsgDispatch.SendMsg(SelfCommonBoss_LeadPanleInfo, obj, false);
            }
        }

        /// <summary>
        /// Supreme boss info goes on Supreme_Boss_Data, another unprefixed channel value.
        /// </summary>
        public void UpdateSupremeBossData(Stream cmd)
        {
            XLua.__XLua_Gen_Delegate5 bridge = __Hotfix0_UpdateSupremeBossData;
            if (bridge != null)
            {
                bridge(this, cmd);
            }
            else
            {
                SupremeBoss.s_c_supremeBoss_bossInfo obj = Global.ProtoDeserialize<SupremeBoss.s_c_supremeBoss_bossInfo>(cmd);
                MsgDispatch.SendMsg(Supreme_Boss_Data, obj, false);
            }
        }

        /// <summary>
        /// The supreme boss lead panel message is forwarded on SupremeBoss_LeftPanel_Data.
        /// </summary>
        public void UpdateSupremeBossLeftPanelData(Stream cmd)
        {
            XLua.__XLua_Gen_Delegate5 bridge = __Hotfix0_UpdateSupremeBossLeftPanelData;
            if (bridge != null)
            {
                bridge(this, cmd);
            }
            else
            {
                SupremeBoss.s_c_supremeBoss_leadPanleInfo obj = Global.ProtoDeserialize<SupremeBoss.s_c_supremeBoss_leadPanleInfo>(cmd);
                MsgDispatch.SendMsg(SupremeBoss_LeftPanel_Data, obj, false);
            }
        }

        /// <summary>
        /// The single-boss supreme lead panel message is forwarded on
        /// SupremeBoss_LeftPanel_SingleBoss_Data.
        /// </summary>
        public void UpdateSupremeBossLeftPanelSingleBossData(Stream cmd)
        {
            XLua.__XLua_Gen_Delegate5 bridge = __Hotfix0_UpdateSupremeBossLeftPanelSingleBossData;
            if (bridge != null)
            {
                bridge(this, cmd);
            }
            else
            {
                SupremeBoss.s_c_supremeBoss_singleLeadPanleInfo obj = Global.ProtoDeserialize<SupremeBoss.s_c_supremeBoss_singleLeadPanleInfo>(cmd);
                MsgDispatch.SendMsg(SupremeBoss_LeftPanel_SingleBoss_Data, obj, false);
            }
        }

        /// <summary>
        /// This variant reads SC_LeftBossWindow and uses its own channel, separate from
        /// CrossServer_Boss_Data.
        /// </summary>
        public void UpdateTaskCrossServerBossData(Stream cmd)
        {
            XLua.__XLua_Gen_Delegate5 bridge = __Hotfix0_UpdateTaskCrossServerBossData;
            if (bridge != null)
            {
                bridge(this, cmd);
            }
            else
            {
                ServerInfoProto.SC_LeftBossWindow obj = Global.ProtoDeserialize<ServerInfoProto.SC_LeftBossWindow>(cmd);
                MsgDispatch.SendMsg(CrossServer_Task_Boss_Data, obj, false);
            }
        }

        /// <summary>
        /// VIP bosses arrive as Bosswindow.S_C_VipBoss_List and are forwarded on VIP_Boss_Data.
        /// </summary>
        public void UpdateVIPBossData(Stream cmd)
        {
            XLua.__XLua_Gen_Delegate5 bridge = __Hotfix0_UpdateVIPBossData;
            if (bridge != null)
            {
                bridge(this, cmd);
            }
            else
            {
                Bosswindow.S_C_VipBoss_List obj = Global.ProtoDeserialize<Bosswindow.S_C_VipBoss_List>(cmd);
                MsgDispatch.SendMsg(VIP_Boss_Data, obj, false);
            }
        }

        /// <summary>
        /// World boss info is decoded from the WorldBoss module's message and sent on
        /// World_Boss_Data.
        /// </summary>
        public void UpdateWorldBossData(Stream cmd)
        {
            XLua.__XLua_Gen_Delegate5 bridge = __Hotfix0_UpdateWorldBossData;
            if (bridge != null)
            {
                bridge(this, cmd);
            }
            else
            {
                WorldBoss.Msg_S2C_WorldBoss_Notify_WorldBossInfo obj = Global.ProtoDeserialize<WorldBoss.Msg_S2C_WorldBoss_Notify_WorldBossInfo>(cmd);
                MsgDispatch.SendMsg(World_Boss_Data, obj, false);
            }
        }

        /// <summary>
        /// The payload on World_Boss_Fatigue_Msg is Bosswindow.Msg_S2C_WorldBoss_PanelListInfo, so
        /// listeners must cast to that type.
        /// </summary>
        public void UpdateWorldBossFatigueMsg(Stream cmd)
        {
            XLua.__XLua_Gen_Delegate5 bridge = __Hotfix0_UpdateWorldBossFatigueMsg;
            if (bridge != null)
            {
                bridge(this, cmd);
            }
            else
            {
                Bosswindow.Msg_S2C_WorldBoss_PanelListInfo obj = Global.ProtoDeserialize<Bosswindow.Msg_S2C_WorldBoss_PanelListInfo>(cmd);
                MsgDispatch.SendMsg(World_Boss_Fatigue_Msg, obj, false);
            }
        }

        /// <summary>
        /// The method name is spelled Upadte, and its bridge field uses the same spelling, so keep
        /// the two in step when renaming.
        /// </summary>
        public void UpadtePowerBossLeftPanelData(Stream cmd)
        {
            XLua.__XLua_Gen_Delegate5 bridge = __Hotfix0_UpadtePowerBossLeftPanelData;
            if (bridge != null)
            {
                bridge(this, cmd);
            }
            else
            {
                PowerBoss.Msg_S2C_PowerBoss_LeadPanleInfo obj = Global.ProtoDeserialize<PowerBoss.Msg_S2C_PowerBoss_LeadPanleInfo>(cmd);
                MsgDispatch.SendMsg(Power_Boss_LeftPanel_Data, obj, false);
            }
        }
    }
}
