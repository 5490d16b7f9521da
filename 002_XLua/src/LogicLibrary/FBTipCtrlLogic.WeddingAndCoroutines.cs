/*
 * Builds and clears the guild-war and wedding info panels, formats help text, and runs small
 * coroutines for the tip countdowns and layout refreshes. Panel messages that arrive before their
 * widget exists are stored in activityMsgDic under a message id. A panel asset bundle is then
 * loaded, and its load callback reads that id back and applies the stored message. Each widget
 * field stays null until its callback has attached the loaded GameObject, and it goes back to null
 * when a Clear method destroys it. Coroutines wait a frame or a short delay before touching the
 * UI.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

namespace LogicLibrary
{
    public partial class FBTipCtrlLogic
    {
        /// <summary>
        /// Load callback for the guild-war top panel; param is the message id passed through
        /// LoadLeftPanelAssetBundle. The widget is created under the main top panel only if none
        /// exists, so a second completed load reuses the first widget.
        /// </summary>
        private void GuildWarTopLoadDone(object retVal, object param)
        {
            if (this.guildWarTopPanelData == null)
            {
                if (retVal == null)
                {
                    LoggerHelper.Error("加载仙盟争霸顶部面板失败！！！", null, false);
                    return;
                }
                this.guildWarTopPanelData = Global.AddWidget<GuildWarTopPanelData>(MainPanel._instance.topPanel, (retVal as GameObject));
            }
            if (this.guildWarTopPanelData == null)
            {
                LoggerHelper.Error("初始化仙盟争霸顶部面板失败！！！", null, false);
                return;
            }
            // Only id 2704 carries data for this panel, and its entry must already be in
            // activityMsgDic because the indexer is read without a ContainsKey check.
            int msgId = (int)param;
            if (msgId == 2704)
            {
                this.guildWarTopPanelData.SetStatusData(this.activityMsgDic[msgId] as GuildWar.Msg_S2C_GuildWar_Update_War_Info);
            }
        }

        /// <summary>
        /// Destroys both guild-war widgets and nulls their fields so the next message rebuilds
        /// them; the help label is cleared only along with the left panel.
        /// </summary>
        private void ClearGuildWarLeftPanelData()
        {
            if (this.guildWarLeftPanelData != null)
            {
                UnityEngine.Object.Destroy(this.guildWarLeftPanelData.gameObject);
                this.guildWarLeftPanelData = null;
                this.FBTipCtrl.HelpLabel.text = "";
            }
            if (this.guildWarTopPanelData != null)
            {
                UnityEngine.Object.Destroy(this.guildWarTopPanelData.gameObject);
                this.guildWarTopPanelData = null;
            }
        }

        /// <summary>
        /// Messages of any other type are ignored. When the left panel is not built yet, the
        /// message is stored under 10301 and the load started, and WeddingLoadDone applies it when
        /// the bundle arrives.
        /// </summary>
        private void WeddingUpdateMainInfo(object param)
        {
            WeddingParty.S_C_LeftRankPanel s_C_LeftRankPanel = param as WeddingParty.S_C_LeftRankPanel;
            if (s_C_LeftRankPanel != null)
            {
                if (this.weddingLeftPanelData == null)
                {
                    this.activityMsgDic[10301] = s_C_LeftRankPanel;
                    this.InitWeddingLeftPanelData(10301);
                    return;
                }
                this.weddingLeftPanelData.SetStatusData(s_C_LeftRankPanel);
            }
        }

        /// <summary>
        /// Same flow as WeddingUpdateMainInfo for the top panel, using key 10302 and
        /// WeddingTopLoadDone.
        /// </summary>
        private void WeddingUpdateProgressInfo(object param)
        {
            WeddingParty.S_C_TopInfo s_C_TopInfo = param as WeddingParty.S_C_TopInfo;
            if (s_C_TopInfo != null)
            {
                if (this.weddingTopPanelData == null)
                {
                    this.activityMsgDic[10302] = s_C_TopInfo;
                    this.InitWeddingTopPanelData(10302);
                    return;
                }
                this.weddingTopPanelData.SetStatusData(s_C_TopInfo);
            }
        }

        private void InitWeddingLeftPanelData(int key)
        {
            if (this.weddingLeftPanelData == null)
            {
                this.LoadLeftPanelAssetBundle("weddingleftpanel", new AllaNor.LoadCallback(this.WeddingLoadDone), key);
            }
        }

        /// <summary>
        /// Attaches the loaded wedding panel under the tip control's left object, then sets up the
        /// shared tip frame: empty name, wedding left text, a 274 by 294 background raised 5 units,
        /// and help entry 139.
        /// </summary>
        private void WeddingLoadDone(object retVal, object param)
        {
            if (this.weddingLeftPanelData == null)
            {
                if (retVal == null)
                {
                    LoggerHelper.Error("加载婚宴面板失败！！！", null, false);
                    return;
                }
                this.weddingLeftPanelData = Global.AddWidget<WeddingLeftPanelData>(this.FBTipCtrl.LeftObj.transform, (retVal as GameObject));
            }
            if (this.weddingLeftPanelData == null)
            {
                LoggerHelper.Error("初始化婚宴面板失败！！！", null, false);
                return;
            }
            // ServerChange and ShowState are reset only the first time, while ServerChange is
            // still false.
            if (!ServerChange)
            {
                ServerChange = true;
                ShowState = 0;
            }
            this.FBTipCtrl.Name_lbl.text = "";
            this.LeftText = this.wedding;
            this.StringDesp = "";
            this.SetBG(274, 294, Vector3.up * 5f);
            this.SetHelpMsg(139, true);
            int msgId = (int)param;
            // The stored message is applied only for key 10301 and only if it was stored;
            // otherwise the panel stays blank until the next WeddingUpdateMainInfo.
            if (this.activityMsgDic.ContainsKey(msgId))
            {
                if (msgId == 10301)
                {
                    this.weddingLeftPanelData.SetStatusData(this.activityMsgDic[msgId] as WeddingParty.S_C_LeftRankPanel);
                    return;
                }
            }
        }

        private void InitWeddingTopPanelData(int key)
        {
            if (this.weddingTopPanelData == null)
            {
                this.LoadLeftPanelAssetBundle("weddingtoppanel", new AllaNor.LoadCallback(this.WeddingTopLoadDone), key);
            }
        }

        private void WeddingTopLoadDone(object retVal, object param)
        {
            if (this.weddingTopPanelData == null)
            {
                if (retVal == null)
                {
                    LoggerHelper.Error("加载婚宴顶部面板失败！！！", null, false);
                    return;
                }
                this.weddingTopPanelData = Global.AddWidget<WeddingTopPanelData>(MainPanel._instance.topPanel, (retVal as GameObject));
            }
            if (this.weddingTopPanelData == null)
            {
                LoggerHelper.Error("初始化婚宴顶部面板失败！！！", null, false);
                return;
            }
            int msgId = (int)param;
            if (msgId == 10302)
            {
                this.weddingTopPanelData.SetStatusData(this.activityMsgDic[msgId] as WeddingParty.S_C_TopInfo);
            }
        }

        /// <summary>
        /// Destroys both wedding widgets and nulls their fields; as with the guild-war panels, the
        /// help label is cleared only with the left panel.
        /// </summary>
        private void ClearWeddingPanelData()
        {
            if (this.weddingLeftPanelData != null)
            {
                UnityEngine.Object.Destroy(this.weddingLeftPanelData.gameObject);
                this.weddingLeftPanelData = null;
                this.FBTipCtrl.HelpLabel.text = "";
            }
            if (this.weddingTopPanelData != null)
            {
                UnityEngine.Object.Destroy(this.weddingTopPanelData.gameObject);
                this.weddingTopPanelData = null;
            }
        }

        private void ClearMWMKData()
        {
            this.isMWMKSetHelpMsg = false;
        }

        /// <summary>
        /// Builds the bundle path as ab_dir + lowercased name + ".assetbundle", e.g.
        /// "WeddingTopPanel" becomes ab_dir + "weddingtoppanel.assetbundle". param is handed to
        /// loadCompleted as its second argument.
        /// </summary>
        private void LoadLeftPanelAssetBundle(string panelName, AllaNor.LoadCallback loadCompleted, object param)
        {
            Global.netload.LoadPanelAsset(StringHelper.BuildString(new object[] { AssetsManager.ab_dir, panelName.ToLower(), ".assetbundle" }), loadCompleted, param, null, false);
        }

        /// <summary>
        /// A missing help entry leaves the label empty. Otherwise each '#' in the content becomes a
        /// line break, and the label's collider is refitted to the new text size.
        /// </summary>
        private void SetHelpMsg(int helpId, bool needResetBg = true)
        {
            HelpDB helpDB = JsonDB.Get_HelpDB(helpId);
            if (helpDB == null)
            {
                this.FBTipCtrl.HelpLabel.text = "";
                return;
            }

            this.FBTipCtrl.HelpLabel.text = helpDB._content.Replace("#", "\n");
            NGUITools.UpdateWidgetCollider(this.FBTipCtrl.HelpLabel.gameObject);
            if (needResetBg)
            {
                this.ReSetRightDrag();
                this.ResetHelpDefaultBg();
            }
        }

        /// <summary>
        /// Waits one frame so grid children added this frame exist before Reposition lays them out.
        /// </summary>
        public IEnumerator initGrid()
        {
            yield return 1;
            this.FBTipCtrl.playerGrid.Reposition();
            yield break;
        }

        /// <summary>
        /// Fills the short description template for info.nKey with each parameter the message marks
        /// as specified. The first $digits$ token is then treated as seconds remaining and turned
        /// into a live countdown on the label.
        /// </summary>
        private IEnumerator CoroutineShowFBTipsTime(FuBenDisplayInfo.sLeftTipsInfo info, UILabel label)
        {
            yield return 1;
            Regex rex = new Regex("\\$(\\d+)\\$", RegexOptions.IgnoreCase);
            string str = JsonDB.Get_fbleftdisplyDB(info.nKey)._shortdesp;
            if (info.strParam0Specified)
            {
                str = str.Replace("##param_0##", info.strParam0);
            }
            if (info.strParam1Specified)
            {
                str = str.Replace("##param_1##", info.strParam1);
            }
            if (info.strParam2Specified)
            {
                str = str.Replace("##param_2##", info.strParam2);
            }
            if (info.strParam3Specified)
            {
                str = str.Replace("##param_3##", info.strParam3);
            }
            if (info.strParam4Specified)
            {
                str = str.Replace("##param_4##", info.strParam4);
            }
            if (info.strParam5Specified)
            {
                str = str.Replace("##param_5##", info.strParam5);
            }
            Match match = rex.Match(str);
            // With no $n$ token the text is static, so it is shown once and the coroutine for this
            // key is stopped.
            if (rex == null || string.IsNullOrEmpty(match.Value))
            {
                label.text = str;
                this.stopCoroutine(info.nKey);
                yield break;
            }
            int remainSeconds = AFUtil.ParseInt(match.Value.Replace("$", ""), 0);
            label.text = str.Replace(match.Value, this.sec2string(remainSeconds));
            float sec = 0f;
            // Frame time builds up in sec, and one second is taken off per full second. Starting
            // from 3, the label updates at about 1, 2, 3 and 4 seconds, and the loop ends once the
            // count drops below zero.
            while (remainSeconds >= 0)
            {
                yield return 1;
                sec += Time.deltaTime;
                if (sec >= 1f)
                {
                    sec -= 1f;
                    int num2 = remainSeconds;
                    remainSeconds = num2 - 1;
                    label.text = str.Replace(match.Value, this.sec2string(remainSeconds));
                }
            }
            this.stopCoroutine(info.nKey);
            yield break;
        }

        private IEnumerator DelayResetPos(UIScrollView uIScrollView)
        {
            // The view may have been destroyed during the wait, hence the null check before
            // ResetPosition.
            yield return WaitForSecondsCache.WaitForSeconds_02;
            if (uIScrollView != null)
            {
                uIScrollView.ResetPosition();
            }
            yield break;
        }

        /// <summary>
        /// Waits 0.21 s of unscaled time, so a paused timescale does not hold it up. It then
        /// disables the panel and arrow position tweens and flips isInScreen to record the new
        /// side.
        /// </summary>
        private IEnumerator SetPanelPos()
        {
            yield return new WaitForSecondsRealtime(0.21f);
            TweenPosition component = this.FBTipCtrl.mObj.GetComponent<TweenPosition>();
            if (component)
            {
                component.enabled = false;
            }
            component = this.FBTipCtrl.Arrow.GetComponent<TweenPosition>();
            if (component)
            {
                component.enabled = false;
            }
            this.isInScreen = !this.isInScreen;
            yield break;
        }
    }
}
