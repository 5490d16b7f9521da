/*
 * Drives the instance-side boss and guild-battle panels for FBTipCtrlLogic: the secret, power,
 * supreme and cross-server bosses; the world, TumoBoss and god power bosses; immortal war; and
 * guild war. Server messages reach update handlers that either refresh a panel that is already
 * built or store the message in activityMsgDic under a numeric key and request the panel's asset
 * bundle through LoadLeftPanelAssetBundle with that key. The matching LoadDone callback attaches
 * the prefab under FBTipCtrl.LeftObj, or MainPanel's top panel for the immortal war top panel. It
 * then sets shared header state (ServerChange, ShowState, LeftText, StringDesp, background and
 * help text) and reads the stored message back by its key to fill the view. Clear methods destroy
 * a view and null its field, and a null field is what makes the next message start a fresh load.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DataLibrary;
using LogicLibrary;

namespace LogicLibrary
{
    public partial class FBTipCtrlLogic
    {

        //超级世界boss
        void SupremeBossUpdateInfo(object param)
        {
            // The hard cast throws if param is some other non-null type; a null param passes the
            // cast and is then ignored by the check below.
            SupremeBoss.s_c_supremeBoss_leadPanleInfo info = (SupremeBoss.s_c_supremeBoss_leadPanleInfo)param;
            if (info != null)
            {
                // The full list is stored under 203002 whether or not the panel exists, so
                // SupremeBossUpdateSingleInfo can patch it later and SecretBossLoadDone can read
                // it when a load finishes.
                activityMsgDic[203002] = info;

                // With no panel, a load is requested and SecretBossLoadDone applies the stored
                // 203002 entry; with a panel present, the refresh runs only while buttonSpr1 shows
                // btnSelectName, otherwise the stored list waits for a later refresh.
                if (secretBossLeftPanelData == null)
                {
                    this.InitSecretBossLeftPanelData(203002);
                }
                else if (FBTipCtrl.buttonSpr1.spriteName.Equals(FBTipCtrl.btnSelectName))
                    secretBossLeftPanelData.FreshPanel(info);
            }
        }

        void SupremeBossUpdateSingleInfo(object param)
        {
            SupremeBoss.s_c_supremeBoss_singleLeadPanleInfo info = (SupremeBoss.s_c_supremeBoss_singleLeadPanleInfo)param;
            // A single-boss update is dropped unless a full 203002 list is already stored, because
            // all it can do is patch that list.
            if (info != null && activityMsgDic.ContainsKey(203002))
            {

                SupremeBoss.s_c_supremeBoss_leadPanleInfo oldInfo = (SupremeBoss.s_c_supremeBoss_leadPanleInfo)activityMsgDic[203002];
                // Linear search by key: the first entry with the same key is replaced and the loop
                // stops. If nothing matches, the update is not appended and the list stays as it
                // was. Example: list keys 5, 8, 9 with an update keyed 8 replaces index 1.
                for (int i = 0; i < oldInfo.leadPanleInfo.Count; i++)
                {
                    if (oldInfo.leadPanleInfo[i].key == info.singleleadPanleInfo.key)
                    {
                        oldInfo.leadPanleInfo[i] = info.singleleadPanleInfo;
                        break;
                    }
                }
                if (secretBossLeftPanelData == null)
                {
                    // The load is keyed 203003, so SecretBossLoadDone takes its single-boss
                    // branch, which refreshes only if activityMsgDic holds an entry under 203003;
                    // this method writes the message only into the 203002 list.
                    this.InitSecretBossLeftPanelData(203003);
                }
                else if (FBTipCtrl.buttonSpr1.spriteName.Equals(FBTipCtrl.btnSelectName))
                    secretBossLeftPanelData.FreshSingleBossInfo(info);
            }

        }


        /// <summary>
        /// Loads only while no secret boss view exists, so a second call with a view present does
        /// nothing; the key travels to SecretBossLoadDone as its param.
        /// </summary>
        void InitSecretBossLeftPanelData(int key)
        {
            if (secretBossLeftPanelData == null)
            {
                this.LoadLeftPanelAssetBundle("secretbossleftpanel", this.SecretBossLoadDone, key);
            }
        }

        /// <summary>
        /// Unlike the secret boss path, an existing view is kept and ChangeLeftInfo is called
        /// instead of reloading.
        /// </summary>
        void InitTumoBossLeftPanelData_K6(int key)
        {
            if (tumoBossLeftPanelView == null)
            {
                this.LoadLeftPanelAssetBundle("TumoBossLeftPanel", this.TumoBossLoadDone_K6, key);
            }
            else
            {
                ChangeLeftInfo();
            }
        }

        void InitWorldBossLeftPanelData_K6(int key)
        {
            if (worldBossLeftPanelView == null)
            {
                this.LoadLeftPanelAssetBundle("worldbossleftpanel", this.WorldBossLoadDone_K6, key);
            }
            else
            {
                ChangeLeftInfo();
            }
        }
        void InitWorldBossLeftPanelData(int key)
        {
            if (secretBossLeftPanelData == null)
            {
                this.LoadLeftPanelAssetBundle("worldbossleftpanel", this.WorldBossLoadDone, key);
            }
        }

        void TumoBossLoadDone_K6(System.Object retVal, object param)
        {
            // A callback that arrives after a view was already built does nothing at all here.
            if (tumoBossLeftPanelView == null)
            {
                if (retVal == null)
                {
                    LoggerHelper.Error("加载世界boss面板失败！！！");
                    return;
                }

                // AddWidget attaches the loaded prefab under FBTipCtrl.LeftObj, and the view is
                // then moved to y = 65.
                tumoBossLeftPanelView = Global.AddWidget<TumoBossLeftPanelView>(FBTipCtrl.LeftObj.transform, retVal as GameObject);
                tumoBossLeftPanelView.transform.AFSetY(65.0f);
                // The view is shown at once only when LeftTopControllerLogic reports the head area
                // active; ChangeLeftInfo runs either way.
                if (LeftTopControllerLogic.GetHeadActive())
                {
                    ShowK6BossPanel(null);
                }
                this.ChangeLeftInfo();
            }

        }


        void WorldBossLoadDone_K6(System.Object retVal, object param)
        {
            if (worldBossLeftPanelView == null)
            {
                if (retVal == null)
                {
                    LoggerHelper.Error("加载世界boss面板失败！！！");
                    return;
                }

                worldBossLeftPanelView = Global.AddWidget<WorldBossLeftPanelView>(FBTipCtrl.LeftObj.transform, retVal as GameObject);
                // param is the key handed to InitWorldBossLeftPanelData_K6 and must be a boxed
                // int, since unboxing any other type throws. Key 3628 is read as a country injury
                // ranking; any other key is read as a BossMeet hurt ranking.
                int key = (int)param;
                if (key == 3628)
                {
                    if (activityMsgDic.ContainsKey(key))
                    {
                        FuBenDisplayInfo.S_C_InjuryRanking info = activityMsgDic[key] as FuBenDisplayInfo.S_C_InjuryRanking;
                        worldBossLeftPanelView.InitBossId(info.nId);
                        worldBossLeftPanelView.FreshPanel_CountryRank(info);
                    }
                }
                else
                {
                    if (activityMsgDic.ContainsKey(key))
                    {
                        BossMeet.S_C_HurtRank info = activityMsgDic[key] as BossMeet.S_C_HurtRank;
                        bool isCountryWatch = false;

                        // 是否显示国家关注排行榜
                        foreach (var mapKeyPair in Global.mInterClient.mMap.mGhosts)
                        {
                            if (info.id.ToString() == mapKeyPair.Key)
                            {
                                isCountryWatch = Global.IsBianJingBoss(mapKeyPair.Value.mUniqueID);
                                break;
                            }
                        }

                        // 未满足国家关注排行榜显示条件
                        if (!isCountryWatch)
                        {
                            worldBossLeftPanelView.InitBossId(info.id);
                            worldBossLeftPanelView.FreshPanel(info);
                        }
                        else
                        {
                            // Both branches first show the boss's own hurt ranking; the watched
                            // case then adds the country ranking on top.
                            worldBossLeftPanelView.InitBossId(info.id);
                            worldBossLeftPanelView.FreshPanel(info);

                            // When a 3628 country ranking is stored, InitBossId is called again
                            // with its nId, so the view ends up holding that id instead of
                            // info.id.
                            if (activityMsgDic.ContainsKey(3628))
                            {

                                FuBenDisplayInfo.S_C_InjuryRanking info2 = activityMsgDic[3628] as FuBenDisplayInfo.S_C_InjuryRanking;
                                worldBossLeftPanelView.InitBossId(info2.nId);
                                worldBossLeftPanelView.FreshPanel_CountryRank(info2);
                            }
                        }
                    }
                }

                // Same rule as the TumoBoss callback: shown at once only when the head area is
                // active.
                if (LeftTopControllerLogic.GetHeadActive())
                {
                    ShowK6BossPanel(null);
                }

                this.ChangeLeftInfo();
            }
        }

        /// <summary>
        /// Nulling the field makes the next InitTumoBossLeftPanelData_K6 reload the bundle; the
        /// voice channel object and mini task panel are shown again, littleMap rechecks its
        /// seven-day UI, and FBTipCtrl.mObj is hidden. Nothing happens without a view.
        /// </summary>
        void ClearTumoBossLeftPanelData_K6(object param = null)
        {
            if (tumoBossLeftPanelView != null)
            {
                GameObject.Destroy(tumoBossLeftPanelView.gameObject);
                tumoBossLeftPanelView = null;
                GameObjectExpand.AFShow(Global.uiMsgReceive._DisplayGround._LeftTopController.yuyinpindao2_go);
                GameObjectExpand.AFShow(Global.uiMsgReceive._MiniTaskController.gameObject);
                ModelManager.Instance.Get<WonderfulActivityViewData>();
                if (Global.uiMsgReceive.littleMap != null)
                {
                    Global.uiMsgReceive.littleMap.CheckShowSevenDayUI(true);
                }
                GameObjectExpand.AFHide(FBTipCtrl.mObj);
            }
        }

        /// <summary>
        /// Shows whichever K6 views exist and skips null ones; param is not read, and the load
        /// callbacks pass null.
        /// </summary>
        void ShowK6BossPanel(object param)
        {
            if (worldBossLeftPanelView != null)
            {
                GameObjectExpand.AFShow(worldBossLeftPanelView.gameObject);
            }

            if (tumoBossLeftPanelView != null)
            {
                GameObjectExpand.AFShow(tumoBossLeftPanelView.gameObject);
            }
        }

        void ClearWorldBossLeftPanelData_K6(object param = null)
        {
            // uid 0 means no filter, so with no param the view is always removed. A non-null param
            // must be a boxed uint. Example: param 42u removes the view only if its BossUID is 42;
            // with BossUID 7 it stays.
            uint uid = 0;
            if (param != null)
            {
                uid = (uint)param;
            }
            if (worldBossLeftPanelView != null)
            {
                if (uid == 0 || worldBossLeftPanelView.BossUID == uid)
                {
                    GameObject.Destroy(worldBossLeftPanelView.gameObject);
                    worldBossLeftPanelView = null;
                    // FBTipCtrl.mObj is hidden only when newPanel_go is inactive in the hierarchy,
                    // so the host stays up while that panel is showing.
                    if (!FBTipCtrl.newPanel_go.activeInHierarchy)
                    {
                        GameObjectExpand.AFHide(FBTipCtrl.mObj);
                    }
                }
            }

        }

        void SecretBossLoadDone(System.Object retVal, object param)
        {
            // The view is created once; a repeated callback skips creation but still runs the
            // header setup and the refresh below with its own key.
            if (secretBossLeftPanelData == null)
            {
                if (retVal == null)
                {
                    LoggerHelper.Error("加载秘境boss面板失败！！！");
                    return;
                }

                secretBossLeftPanelData = Global.AddWidget<SecretBossLeftPanelData>(FBTipCtrl.LeftObj.transform, retVal as GameObject);
            }

            // Covers AddWidget returning null, in which case nothing else runs.
            if (secretBossLeftPanelData == null)
            {
                LoggerHelper.Error("加载秘境boss面板失败！！！");
                return;
            }

            // ServerChange and ShowState are shared with the other LoadDone callbacks: the first
            // panel built while ServerChange is false resets ShowState to 0, and later builds
            // leave ShowState alone until ServerChange is false again.
            if (!ServerChange)
            {
                ServerChange = true;
                ShowState = 0;
            }

            // Header text is emptied and the background set with SetBG(266, 294, raised by 3)
            // before the key-specific refresh.
            StringDesp = "";
            SetBG(266, 294, Vector3.up * 3);

            int key = (int)param;
            // The key picks the message type to cast and the panel method to call. Full-list keys
            // (200702, 202302, 202305, 203002, 999999) also set LeftText, while single-boss keys
            // (200703, 202303, 203003) refresh one boss and keep the current LeftText. Any other
            // key, or one not stored, leaves the view unfilled.
            if (activityMsgDic.ContainsKey(key))
            {
                switch (key)
                {
                    case 200702:
                        {
                            SecretBoss.Msg_S2C_SecretBoss_LeadPanleInfo info = activityMsgDic[key] as SecretBoss.Msg_S2C_SecretBoss_LeadPanleInfo;
                            secretBossLeftPanelData.FreshPanel(info);
                            LeftText = Global.GetTip("N_B_L_10944");
                        }
                        break;
                    case 200703:
                        {
                            SecretBoss.Msg_S2C_SecretBoss_SingleLeadPanleInfo info = activityMsgDic[key] as SecretBoss.Msg_S2C_SecretBoss_SingleLeadPanleInfo;
                            secretBossLeftPanelData.FreshSingleBossInfo(info);
                        }
                        break;
                    case 202302:
                        {
                            PowerBoss.Msg_S2C_PowerBoss_LeadPanleInfo info = activityMsgDic[key] as PowerBoss.Msg_S2C_PowerBoss_LeadPanleInfo;
                            secretBossLeftPanelData.FreshPanel(info);
                            LeftText = Global.GetTip("N_B_L_10948");
                        }
                        break;
                    case 202305:
                        {
                            SelfCommonBoss.S_C_LeadPanleInfo info = activityMsgDic[key] as SelfCommonBoss.S_C_LeadPanleInfo;
                            secretBossLeftPanelData.FreshPanel(info);
                            LeftText = Global.GetTip("N_B_L_10948");
                        }
                        break;
                    case 202303:
                        {
                            PowerBoss.Msg_S2C_PowerBoss_SingleLeadPanleInfo info = activityMsgDic[key] as PowerBoss.Msg_S2C_PowerBoss_SingleLeadPanleInfo;
                            secretBossLeftPanelData.FreshSingleBossInfo(info);
                        }
                        break;

                    case 203002:
                        {
                            SupremeBoss.s_c_supremeBoss_leadPanleInfo info = activityMsgDic[key] as SupremeBoss.s_c_supremeBoss_leadPanleInfo;
                            secretBossLeftPanelData.FreshPanel(info);
                            LeftText = Global.GetTip("N_B_L_10957");
                        }
                        break;
                    case 203003:
                        {
                            SupremeBoss.s_c_supremeBoss_singleLeadPanleInfo info = activityMsgDic[key] as SupremeBoss.s_c_supremeBoss_singleLeadPanleInfo;
                            secretBossLeftPanelData.FreshSingleBossInfo(info);
                        }
                        break;
                    case 999999:
                        {
                            ServerInfoProto.SC_LeftBossWindow info = activityMsgDic[key] as ServerInfoProto.SC_LeftBossWindow;
                            // The cross-server panel is filled from the message together with
                            // crossServerBossDateTimeDic held by this class.
                            secretBossLeftPanelData.FreshCrossServerBossPanel(info, crossServerBossDateTimeDic);
                            LeftText = Global.GetTip("N_B_L_10943");
                        }
                        break;
                }
            }

        }

        /// <summary>
        /// Nulling the field lets the next InitSecretBossLeftPanelData reload the bundle; HelpLabel
        /// text is emptied along with the view.
        /// </summary>
        void ClearSecretBossLeftPanelData()
        {
            if (secretBossLeftPanelData != null)
            {
                GameObject.Destroy(secretBossLeftPanelData.gameObject);
                secretBossLeftPanelData = null;
                FBTipCtrl.HelpLabel.text = "";
            }
        }

        /// <summary>
        /// The load passes a null key, so GodPowerBossLoadDone reads nothing from activityMsgDic.
        /// </summary>
        void InitGodPowerBossLeftPanelData()
        {
            if (godPowerBossLeftPanelView == null)
            {
                this.LoadLeftPanelAssetBundle("GodPowerLeftPanel", this.GodPowerBossLoadDone, null);
            }
            else
            {
                ChangeLeftInfo();
            }
        }

        void GodPowerBossLoadDone(object retVal, object param)
        {
            if (godPowerBossLeftPanelView == null)
            {
                if (retVal == null)
                {
                    LoggerHelper.Error("加载世界boss面板失败！！！");
                    return;
                }
                // The host UIPanel is read from FBTipCtrl.mObj; when it exists, its depth is
                // passed to the view's SettingSelfPanel after the view is added.
                var selfPanel = FBTipCtrl.mObj.transform.GetComponent<UIPanel>();
                godPowerBossLeftPanelView = Global.AddWidget<GodPowerLeftPanelView>(FBTipCtrl.LeftObj.transform, retVal as GameObject);
                // The view is placed at (184, -108) on its own transform.
                godPowerBossLeftPanelView.transform.AFSetXY(92*2, -54*2);
                 if (selfPanel != null)
                {
                    godPowerBossLeftPanelView.SettingSelfPanel(selfPanel.depth);
                }
                // Button1_Click(null) and ChangeLeftInfo run only on first build; a callback
                // arriving with a view already present does nothing.
                Button1_Click(null);

                this.ChangeLeftInfo();
            }
        }

        /// <summary>
        /// Same teardown as the TumoBoss clear, except the voice channel object is not shown again.
        /// </summary>
        void ClearGodPowerBossLeftPanelData(object param = null)
        {
            if (godPowerBossLeftPanelView != null)
            {
                GameObject.Destroy(godPowerBossLeftPanelView.gameObject);
                godPowerBossLeftPanelView = null;
                GameObjectExpand.AFShow(Global.uiMsgReceive._MiniTaskController.gameObject);
                ModelManager.Instance.Get<WonderfulActivityViewData>();
                if (Global.uiMsgReceive.littleMap != null)
                {
                    Global.uiMsgReceive.littleMap.CheckShowSevenDayUI(true);
                }
                GameObjectExpand.AFHide(FBTipCtrl.mObj);
            }
        }

        void InitImmortalWarLeftPanelData(int key)
        {
            // The load is requested only without a view, but immortalWaiting is cleared on every
            // call and pushed to an existing top panel, so any left-panel message ends the waiting
            // state.
            if (immortalWarLeftPanelData == null)
            {
                this.LoadLeftPanelAssetBundle("immortalwarleftpanel", this.ImmortalWarLoadDone, key);
            }

            immortalWaiting = false;
            if (immortalWarTopPanelData != null)
            {
                immortalWarTopPanelData.SetWaitingState(immortalWaiting);
            }
        }

        void InitImmortalWarTopPanelData(int key)
        {
            if (immortalWarTopPanelData == null)
            {
                this.LoadLeftPanelAssetBundle("immortalwartoppanel", this.ImmortalWarTopLoadDone, key);
            }
        }

        void ImmortalWarMainInfo(FuBenDisplayInfo.VecLeftTipsInfo info)
        {
            if (immortalWarLeftPanelData == null)
            {
                // Without a view, an empty VecInfo is dropped. Otherwise the key is 36150 plus
                // what CheckFreshType returns for the first entry's nKey, and ImmortalWarLoadDone
                // applies stored data only for 36151 and 36152, so other offsets build the panel
                // unfilled.
                if (info.VecInfo.Count > 0)
                {
                    int key = 36150;
                    key += ImmortalWarLeftPanelData.CheckFreshType(info.VecInfo[0].nKey);
                    activityMsgDic[key] = info;
                    InitImmortalWarLeftPanelData(key);
                }
            }
            else
            {
                immortalWarLeftPanelData.Init(info);
            }
        }

        void ImmortalWarScoreTextInfo(FuBenDisplayInfo.GuildScoreDisPanel info)
        {
            if (immortalWarLeftPanelData == null)
            {
                // The score text is stored under 3621 and applied by ImmortalWarLoadDone once the
                // view is built.
                activityMsgDic[3621] = info;
                InitImmortalWarLeftPanelData(3621);
            }
            else
            {
                immortalWarLeftPanelData.SetScoreText(info);
            }
        }

        void ImmortalWarLoadDone(System.Object retVal, object param)
        {
            if (immortalWarLeftPanelData == null)
            {
                if (retVal == null)
                {
                    LoggerHelper.Error("加载决战仙域面板失败！！！");
                    return;
                }

                immortalWarLeftPanelData = Global.AddWidget<ImmortalWarLeftPanelData>(FBTipCtrl.LeftObj.transform, retVal as GameObject);
                // InitLeftItem runs once, right after creation and before any stored data is
                // applied.
                immortalWarLeftPanelData.InitLeftItem();
            }

            if (immortalWarLeftPanelData == null)
            {
                LoggerHelper.Error("初始化决战仙域面板失败！！！");
                return;
            }

            if (!ServerChange)
            {
                ServerChange = true;
                ShowState = 0;
            }

            // Unlike the top panel callback, this one always selects Button1, whatever
            // immortalWaiting holds.
            LeftText = immortalWar;
            StringDesp = "";
            SetBG(300, leftHelpBgHeight, Vector3.up * 3);
            SetHelpMsg(132, true);
            ResetHelpDefaultBg();
            Button1_Click(null);

            // Entries are read without a ContainsKey check; the callers store the entry before
            // requesting the load.
            int key = (int)param;
            switch (key)
            {
                case 3621:
                    {
                        FuBenDisplayInfo.GuildScoreDisPanel info = activityMsgDic[key] as FuBenDisplayInfo.GuildScoreDisPanel;
                        immortalWarLeftPanelData.SetScoreText(info);
                    }
                    break;
                case 36151:
                case 36152:
                    {
                        FuBenDisplayInfo.VecLeftTipsInfo info = activityMsgDic[key] as FuBenDisplayInfo.VecLeftTipsInfo;
                        immortalWarLeftPanelData.Init(info);
                    }
                    break;
            }
        }

        void ImmortalWarTopLoadDone(System.Object retVal, object param)
        {
            if (immortalWarTopPanelData == null)
            {
                if (retVal == null)
                {
                    LoggerHelper.Error("加载决战仙域顶部面板失败！！！");
                    return;
                }

                // The top panel hangs under MainPanel._instance.topPanel, not under
                // FBTipCtrl.LeftObj.
                immortalWarTopPanelData = Global.AddWidget<ImmortalWarTopPanelData>(MainPanel._instance.topPanel, retVal as GameObject);
            }

            if (immortalWarTopPanelData == null)
            {
                LoggerHelper.Error("初始化决战仙域顶部面板失败！！！");
                return;
            }

            if (!ServerChange)
            {
                ServerChange = true;
                ShowState = 0;
            }

            LeftText = immortalWar;
            // immortalWaiting picks the state. True, as left by ClearImmortalWarLeftPanelData,
            // shows the activityWillStart tip and Button2. False, as set by
            // InitImmortalWarLeftPanelData, empties the text and shows Button1. So if a left-panel
            // message came first, the top panel opens in the active state.
            if (immortalWaiting)
            {
                StringDesp = Global.GetTip(activityWillStart);
                Button2_Click(null);
            }
            else
            {
                StringDesp = "";
                Button1_Click(null);
            }
            immortalWarTopPanelData.SetWaitingState(immortalWaiting);
            SetHelpMsg(132, false);
            ResetHelpDefaultBg();

            int key = (int)param;
            // 3618 carries top scores and 3619 award items; any other key builds the panel without
            // applying stored data.
            switch (key)
            {
                case 3618:
                    {
                        FuBenDisplayInfo.TopScoreInfo info = activityMsgDic[key] as FuBenDisplayInfo.TopScoreInfo;
                        immortalWarTopPanelData.InitTopScore(info);
                    }
                    break;
                case 3619:
                    {
                        FuBenDisplayInfo.TopScoreAwardInfo info = activityMsgDic[key] as FuBenDisplayInfo.TopScoreAwardInfo;
                        immortalWarTopPanelData.InitItem(info);
                    }
                    break;
            }
        }

        /// <summary>
        /// Without a view, the scores are stored under 3618 and a load is requested; with one, they
        /// are applied directly.
        /// </summary>
        void ImmortalWarTopInitTopScore(FuBenDisplayInfo.TopScoreInfo info)
        {
            if (immortalWarTopPanelData == null)
            {
                activityMsgDic[3618] = info;
                InitImmortalWarTopPanelData(3618);
            }
            else
            {
                immortalWarTopPanelData.InitTopScore(info);
            }
        }

        /// <summary>
        /// Same store-or-apply rule as ImmortalWarTopInitTopScore, using key 3619 for award items.
        /// </summary>
        void ImmortalWarTopInitItem(FuBenDisplayInfo.TopScoreAwardInfo info)
        {
            if (immortalWarTopPanelData == null)
            {
                activityMsgDic[3619] = info;
                InitImmortalWarTopPanelData(3619);
            }
            else
            {
                immortalWarTopPanelData.InitItem(info);
            }
        }

        /// <summary>
        /// Clears both immortal war panels together and sets immortalWaiting back to true, so the
        /// next top panel build starts waiting unless a left-panel message arrives first.
        /// </summary>
        void ClearImmortalWarLeftPanelData()
        {
            if (immortalWarLeftPanelData != null)
            {
                GameObject.Destroy(immortalWarLeftPanelData.gameObject);
                immortalWarLeftPanelData = null;
                FBTipCtrl.HelpLabel.text = "";
            }

            if (immortalWarTopPanelData != null)
            {
                GameObject.Destroy(immortalWarTopPanelData.gameObject);
                immortalWarTopPanelData = null;
            }

            immortalWaiting = true;
        }

        void InitGuildBossLeftPanelData(int key)
        {
        }

        void GuildBossMainInfo(FuBenDisplayInfo.RankInfos info)
        {
        }

        void GuildBossLoadDone(System.Object retVal, object param)
        {
        }

        void ClearGuildBossLeftPanelData()
        {
        }

        void GuildWarSetHelpInfo(object param)
        {
            // The as cast turns a wrong type into null, which is then ignored rather than
            // throwing, unlike the hard casts in the supreme boss handlers.
            GuildWar.Msg_S2C_GuildWar_send_help_info info = param as GuildWar.Msg_S2C_GuildWar_send_help_info;
            if (info != null)
            {
                if (!ServerChange)
                {
                    ServerChange = true;
                    ShowState = 0;
                }

                // Sets the pre-start header without loading any panel: the activityWillStart tip,
                // the help id sent by the server, a 294 background and the guildWar label.
                StringDesp = Global.GetTip(activityWillStart);
                SetHelpMsg(info.nHelpInfo, true);
                SetBG(294);
                LeftText = guildWar;
            }
        }

        void GuildWarUpdateMainInfo(object param)
        {
            GuildWar.Msg_S2C_GuildWar_Update_War_Info info = param as GuildWar.Msg_S2C_GuildWar_Update_War_Info;
            if (info != null)
            {
                // One war-info message feeds both guild war panels. Each missing panel gets the
                // message stored under 2704 plus its own load request, and each present one is
                // refreshed directly, so a single message can request two loads.
                if (guildWarLeftPanelData == null)
                {
                    activityMsgDic[2704] = info;
                    InitGuildWarLeftPanelData(2704);
                }
                else
                {
                    guildWarLeftPanelData.SetStatusData(info);
                }

                if (guildWarTopPanelData == null)
                {
                    activityMsgDic[2704] = info;
                    InitGuildWarTopPanelData(2704);
                }
                else
                {
                    guildWarTopPanelData.SetStatusData(info);
                }
            }
        }

        void GuildWarUpdateScoreInfo(object param)
        {
            GuildWar.Msg_S2C_GuildWar_Answer_Score info = param as GuildWar.Msg_S2C_GuildWar_Answer_Score;
            if (info != null)
            {
                // Score data is stored under 2705 and used by the left panel only.
                if (guildWarLeftPanelData == null)
                {
                    activityMsgDic[2705] = info;
                    InitGuildWarLeftPanelData(2705);
                }
                else
                {
                    guildWarLeftPanelData.SetScoreData(info);
                }
            }
        }

        void GuildWarUpdateMonsterInfo(object param)
        {
            GuildWar.Msg_S2C_GuildWar_Send_Init info = param as GuildWar.Msg_S2C_GuildWar_Send_Init;
            if (info != null)
            {
                // Monster data is stored under 2707 and used by the left panel only.
                if (guildWarLeftPanelData == null)
                {
                    activityMsgDic[2707] = info;
                    InitGuildWarLeftPanelData(2707);
                }
                else
                {
                    guildWarLeftPanelData.SetMonsterData(info);
                }
            }
        }

        void InitGuildWarLeftPanelData(int key)
        {
            if (guildWarLeftPanelData == null)
            {
                this.LoadLeftPanelAssetBundle("guildwarleftpanel", this.GuildWarLoadDone, key);
            }
        }

        void GuildWarLoadDone(System.Object retVal, object param)
        {
            // Built once; a repeated callback skips creation and only redoes the header setup and
            // data refresh.
            if (guildWarLeftPanelData == null)
            {
                if (retVal == null)
                {
                    LoggerHelper.Error("加载仙盟争霸面板失败！！！");
                    return;
                }

                guildWarLeftPanelData = Global.AddWidget<GuildWarLeftPanelData>(FBTipCtrl.LeftObj.transform, retVal as GameObject);
            }

            if (guildWarLeftPanelData == null)
            {
                LoggerHelper.Error("初始化仙盟争霸面板失败！！！");
                return;
            }

            if (!ServerChange)
            {
                ServerChange = true;
                ShowState = 0;
            }

            LeftText = guildWar;
            StringDesp = "";
            // Background 306 by 294 raised by 3, with help message 134 shown.
            SetBG(306, 294, Vector3.up * 3);
            SetHelpMsg(134, true);

            int key = (int)param;
            // Unlike ImmortalWarLoadDone, the entry is checked with ContainsKey before being read,
            // so a missing key leaves the panel without data.
            if (activityMsgDic.ContainsKey(key))
            {
                switch (key)
                {
                    case 2704:
                        {
                            GuildWar.Msg_S2C_GuildWar_Update_War_Info info = activityMsgDic[key] as GuildWar.Msg_S2C_GuildWar_Update_War_Info;
                            guildWarLeftPanelData.SetStatusData(info);
                        }
                        break;
                    case 2705:
                        {
                            GuildWar.Msg_S2C_GuildWar_Answer_Score info = activityMsgDic[key] as GuildWar.Msg_S2C_GuildWar_Answer_Score;
                            guildWarLeftPanelData.SetScoreData(info);
                        }
                        break;
                    case 2707:
                        {
                            GuildWar.Msg_S2C_GuildWar_Send_Init info = activityMsgDic[key] as GuildWar.Msg_S2C_GuildWar_Send_Init;
                            guildWarLeftPanelData.SetMonsterData(info);
                        }
                        break;
                }
            }
        }

        void InitGuildWarTopPanelData(int key)
        {
            // Requested from GuildWarUpdateMainInfo with key 2704, the same stored entry the left
            // panel reads.
            if (guildWarTopPanelData == null)
            {
                this.LoadLeftPanelAssetBundle("guildwartoppanel", this.GuildWarTopLoadDone, key);
            }
        }
    }
}
