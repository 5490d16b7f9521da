/*
 * Drives the login screen: it wires itself to a NewLoginData view, picks a server, fills the
 * shared globals that the connection step reads, and starts the game entry. The constructor
 * subscribes to dispatcher messages, and "NewLogin_Awake" hands over the view and binds the view's
 * callbacks to the private handlers here. Start resets the globals, restores demo inputs from
 * PlayerPrefs, resolves a server through TryGetServerInfo and processServerchange, and starts a
 * coroutine that refetches the server list every 60 to 119 seconds. Enter_Game checks the
 * agreement, whether the server is open, updates and SDK verification in turn, then
 * OriginEnterGame validates the login name and sends CONNECTSERVER. StartCollider is disabled
 * while an entry attempt is running and re-enabled on every path that returns control to the
 * player.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using UnityEngine;
using AllaNor;
using GamePCSDK;
using DG.Tweening;
using UnityEngine.SceneManagement;

namespace LogicLibrary
{
    /// <summary>
    /// Plain class, not a MonoBehaviour, so it has no Unity lifecycle of its own. Coroutines run on
    /// the NewLoginData it receives, and its own Start and OnDestroy are reached only through the
    /// view's callbacks.
    /// </summary>
    internal class NewLoginLogic
    {
        /// <summary>
        /// The view this logic drives. It is null until the first "NewLogin_Awake" message arrives,
        /// and nearly every handler dereferences it.
        /// </summary>
        private NewLoginData newLogin;

        /// <summary>
        /// Server currently shown on the screen. processServerchange sets it; Change_Server and the
        /// IP fallback in IPInput read it.
        /// </summary>
        private ServerItem mServerData;

        /// <summary>
        /// Loop flag for BeginRefreshServerList. Start sets it and OnDestroy clears it.
        /// </summary>
        private bool autoRefreshServerList;

        /// <summary>
        /// Handle from StartCoroutine, kept so that OnDestroy can stop the refresh loop on the same
        /// view that started it.
        /// </summary>
        private Coroutine refreshServerCor;

        /// <summary>
        /// Zone prefix from the previous server change. The Vietnam branch of processServerchange
        /// rebuilds the new prefix from it.
        /// </summary>
        private string lastArea = "";

        /// <summary>
        /// Set by TryGetServerInfo and read by processServerchange to choose between the
        /// cross-server and the normal id, port and IP. A CHAGESERVER message does not recompute
        /// it.
        /// </summary>
        private bool isCrossServer = false;

        /// <summary>
        /// Registers for the view's awake message, server changes, disconnects, collider resets and
        /// state-sprite refreshes. A disconnect and "NewLogin_ResetStartCollider" share one
        /// handler, which only re-enables the start button.
        /// </summary>
        public NewLoginLogic()
        {
            MsgDispatch.AddListener("NewLogin_Awake", new Action<object>(Awake));
            MsgDispatch.AddListener(LocalMsgType.CHAGESERVER, new Action<object>(processServerchange));
            MsgDispatch.AddListener(LocalMsgType.DISCONNECT, new Action<object>(DISCONNECTPanel));
            MsgDispatch.AddListener("NewLogin_ResetStartCollider", new Action<object>(DISCONNECTPanel));
            MsgDispatch.AddListener(LocalMsgType.LGFIN_POINT_STATE_SPRITE, new Action<object>(MsgRefreshState));
        }

        /// <summary>
        /// Reached through LogicOnDestroy. It unsubscribes the same five handlers, clears the loop
        /// flag so a pending wait in the refresh coroutine cannot fire another request, and stops
        /// that coroutine.
        /// </summary>
        private void OnDestroy(object param)
        {
            MsgDispatch.RemoveListener("NewLogin_Awake", new Action<object>(Awake));
            MsgDispatch.RemoveListener(LocalMsgType.CHAGESERVER, new Action<object>(processServerchange));
            MsgDispatch.RemoveListener(LocalMsgType.DISCONNECT, new Action<object>(DISCONNECTPanel));
            MsgDispatch.RemoveListener("NewLogin_ResetStartCollider", new Action<object>(DISCONNECTPanel));
            MsgDispatch.RemoveListener(LocalMsgType.LGFIN_POINT_STATE_SPRITE, new Action<object>(MsgRefreshState));
            this.autoRefreshServerList = false;
            if (this.refreshServerCor != null)
            {
                this.newLogin.StopCoroutine(this.refreshServerCor);
                this.refreshServerCor = null;
            }
        }

        /// <summary>
        /// Re-enables the start button that Enter_Game disables while a login attempt is in flight.
        /// </summary>
        private void DISCONNECTPanel(object param)
        {
            this.newLogin.StartCollider.enabled = true;
        }

        /// <summary>
        /// Binds only once: Unity's overloaded null test on newLogin makes later awake messages
        /// no-ops while the first view is alive. param must be a NewLoginData, otherwise the cast
        /// throws.
        /// </summary>
        private void Awake(object param)
        {
            if (!this.newLogin)
            {
                this.newLogin = (NewLoginData)param;
                this.newLogin.LogicStart = new DataCallLogic(this.Start);
                this.newLogin.LogicOnDestroy = new DataCallLogic(this.OnDestroy);
                this.newLogin.LogicChange_Server = new DataCallLogic(this.Change_Server);
                this.newLogin.LogicEnter_Game = new DataCallLogic(this.Enter_Game);
                this.newLogin.LogicIPInput = new DataCallLogic(this.IPInput);
                this.newLogin.LogicServerInput = new DataCallLogic(this.ServerInput);
                this.newLogin.LogicChangeAccount = new DataCallLogic(this.ChangeAccount);
                this.newLogin.LogicHelp = new DataCallLogic(this.Help);
                // The login panel stays hidden until processServerchange shows it or auto-enter
                // takes over.
                this.newLogin.loginPanel.AFHide();
                this.CheckIf360SDK();
            }
        }

        /// <summary>
        /// With the 360 PC SDK, outside the AF demo, the change-server control is moved far off
        /// screen and the panel is made almost transparent. processServerchange then calls
        /// Enter_Game directly for that SDK.
        /// </summary>
        private void CheckIf360SDK()
        {
            if (InterfacePCsdk.PCSdkType == InterfacePCsdk.PCSdkTypeEnum.Pc360SDk && !GameConfigManager.IS_AF_DEMO())
            {
                this.newLogin.changeServer_tf.AFSetX(-99999f);
                this.newLogin.GetComponent<UIPanel>().alpha = 0.01f;
            }
        }

        /// <summary>
        /// Entry point from LogicStart. Order matters: the globals are cleared before
        /// TryGetServerInfo refills them through processServerchange, and both branches point the
        /// start button at "Enter_Game".
        /// </summary>
        private void Start(object param)
        {
            this.SetLogo();
            this.SetOther();
            DisplayMap.mGameArea = "";
            Global.server = "";
            Global.serverIP = "";
            DisplayMap.mServerName = "";
            bool hasReceiver = LoginController.mRecieve != null;
            if (hasReceiver)
            {
                // Removes the AFSocket component from the existing receiver object, if there is
                // one, before a new login begins.
                UnityEngine.Object.Destroy(LoginController.mRecieve.GetComponent<AFSocket>());
            }
            this.newLogin.mIPInput.selectAllTextOnFocus = false;
            this.newLogin.mServerInput.selectAllTextOnFocus = false;
            this.newLogin.IDInput.selectAllTextOnFocus = false;
            this.newLogin.DownText.text = Global.GetTip("L_1", new object[0]);
            // Builds the version label from the SDK version and the assets version, for example
            // "1.2" and 5 give "v 1.2_5".
            string version = string.Format("v {0}_{1}", GameSdkManager._instance.GetVersion(), config.assetsVersion);
            this.newLogin.mVer.text = version;
            LoggerHelper.Debug("版本号-----------------〉〉〉" + version, null, false);
            this.newLogin.StartCollider.enabled = true;
            UIMsgReceive.instance.mNetLoadingIcon.AFHide();
            // Global.IsDemo drives the input layout here, while Enter_Game and OriginEnterGame
            // test GameConfigManager.IS_AF_DEMO instead.
            bool isDemo = Global.IsDemo();
            if (isDemo)
            {
                this.newLogin.mServerInput.gameObject.AFShow();
                // In demo mode the server field shows the channel string as both its value and its
                // default text.
                this.newLogin.mServerInput.value = (this.newLogin.mServerInput.defaultText = GameSdkManager._instance.GetChannel());
                this.newLogin.IDInput.gameObject.AFShow();
                bool hasLoginName = PlayerPrefs.HasKey("login_name");
                if (hasLoginName)
                {
                    // A saved name is restored into the input and the label. It becomes the shared
                    // login name only when no cross-play master server id is set.
                    this.newLogin.IDInput.value = (this.newLogin.mID.text = PlayerPrefs.GetString("login_name"));
                    bool notCrossPlay = LoginController.crossPlayiMasterCrossServerID == 0;
                    if (notCrossPlay)
                    {
                        DisplayMap.mLoginName = this.newLogin.mID.text;
                    }
                }
                else
                {
                    // Random.Range with ints excludes the upper bound, so this yields 1000 to
                    // 9999, for example "Random_4821". It is persisted only outside cross-play.
                    int randomId = UnityEngine.Random.Range(1000, 10000);
                    this.newLogin.IDInput.value = (this.newLogin.mID.text = "Random_" + randomId.ToString());
                    bool notCrossPlay = LoginController.crossPlayiMasterCrossServerID == 0;
                    if (notCrossPlay)
                    {
                        DisplayMap.mLoginName = this.newLogin.mID.text;
                        PlayerPrefs.SetString("login_name", DisplayMap.mLoginName);
                    }
                }
                this.newLogin.mIPInput.gameObject.AFShow();
                bool hasSavedIp = PlayerPrefs.HasKey("savedip");
                if (hasSavedIp)
                {
                    // A saved IP fills both the input and Global.serverIP. In demo mode,
                    // processServerchange will later set Global.serverIP to the selected server's
                    // IP.
                    this.newLogin.mIPInput.value = (Global.serverIP = PlayerPrefs.GetString("savedip"));
                }
                else
                {
                    this.newLogin.mIPInput.defaultText = Global.GetTip("N_L_L_10830", new object[0]);
                }
                this.newLogin.mStartFunction.functionName = "Enter_Game";
            }
            else
            {
                this.newLogin.mServerInput.gameObject.AFHide();
                this.newLogin.mIPInput.gameObject.AFHide();
                this.newLogin.IDInput.gameObject.AFHide();
                this.newLogin.mStartFunction.functionName = "Enter_Game";
            }
            // Resolves the server synchronously, so mServerData and the globals are set before the
            // refresh coroutine starts.
            this.TryGetServerInfo();
            DisplayMap.mIsAutoLogin = false;
            this.autoRefreshServerList = true;
            this.refreshServerCor = this.newLogin.StartCoroutine(this.BeginRefreshServerList());
            bool hasUIMsgReceive = UIMsgReceive.instance != null;
            if (hasUIMsgReceive)
            {
                UIMsgReceive.instance.LoadAssetBundle("luaglobaldata");
            }
            this.SetOutLoginScene();
        }

        /// <summary>
        /// Each pass waits a random 60 to 119 seconds, then checks the flag again. Because of that
        /// second check, an OnDestroy during the wait skips the HTTP refetch.
        /// </summary>
        private IEnumerator BeginRefreshServerList()
        {
            while (this.autoRefreshServerList)
            {
                yield return new WaitForSeconds((float)UnityEngine.Random.Range(60, 120));
                if (this.autoRefreshServerList)
                {
                    GameHttpManager._instance.Get_Http_InitInfoAgain();
                }
            }
            yield break;
        }

        /// <summary>
        /// Starts an asynchronous texture load for the channel's "logo" asset. Nothing happens when
        /// the channel has no such entry.
        /// </summary>
        private void SetLogo()
        {
            ChannelAssetsConfigData channelAssetsConfig = AssetsManager._instance.GetChannelAssetsConfig("logo");
            bool hasConfig = channelAssetsConfig != null;
            if (hasConfig)
            {
                Global.netload.LoadTextureNoBytes(channelAssetsConfig.GetPath(), new LoadCallback(this.LoadDone), null);
            }
        }

        /// <summary>
        /// Adjusts the bottom label area from the channel's "login" asset path. A path containing
        /// "_edition" hides the label and its background; otherwise a path containing "_word" only
        /// replaces the label text. The "_edition" test takes priority.
        /// </summary>
        private void SetOther()
        {
            ChannelAssetsConfigData channelAssetsConfig = AssetsManager._instance.GetChannelAssetsConfig("login");
            bool hasConfig = channelAssetsConfig != null;
            if (hasConfig)
            {
                bool isEdition = channelAssetsConfig.path.Contains("_edition");
                if (isEdition)
                {
                    Transform transform = this.newLogin.transform.Find("9_Anchors/1_B/Label");
                    bool hasLabel = transform != null;
                    if (hasLabel)
                    {
                        transform.gameObject.AFHide();
                    }
                    Transform transform2 = this.newLogin.transform.Find("9_Anchors/1_B/Bg");
                    bool hasBg = transform2 != null;
                    if (hasBg)
                    {
                        transform2.gameObject.AFHide();
                    }
                }
                else
                {
                    bool isWord = channelAssetsConfig.path.Contains("_word");
                    if (isWord)
                    {
                        Transform transform3 = this.newLogin.transform.Find("9_Anchors/1_B/Label");
                        bool hasLabel = transform3 != null;
                        if (hasLabel)
                        {
                            UILabel component = transform3.GetComponent<UILabel>();
                            bool hasUILabel = component != null;
                            if (hasUILabel)
                            {
                                component.text = Global.GetTip("L_5", new object[0]);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Load callback for SetLogo. A null result leaves the default logo, and MakePixelPerfect
        /// sizes the widget to the texture.
        /// </summary>
        private void LoadDone(object retVal, object param)
        {
            bool hasTexture = retVal != null;
            if (hasTexture)
            {
                this.newLogin.gameLogoTex.mainTexture = (Texture)retVal;
                this.newLogin.gameLogoTex.MakePixelPerfect();
            }
        }

        /// <summary>
        /// Opens the server list panel with the currently selected server as its argument.
        /// </summary>
        private void Change_Server(object param)
        {
            this.ButtonSound();
            UIManager.GetInstance().Open("serverlistpanel", this.mServerData, 0, null, null, false, UIManager.UILayerType.Default);
        }

        private bool CheckNeedUpdateApkOrRes()
        {
            return GameSdkManager._instance.CheckNeedUpdate();
        }

        /// <summary>
        /// Every check that fails returns without disabling StartCollider, so the button stays
        /// usable. The agreement check comes first, then whether the platform server is open.
        /// Outside the AF demo, a pending update or an unverified SDK login also stops the attempt.
        /// </summary>
        private void Enter_Game(object param = null)
        {
            UIMsgReceive.NeedCheckNetword = false;
            LoggerHelper.Debug("gamenet--->>Enter_Game 0", null, false);
            bool notAgreed = !this.CheckHasAgreementReaded();
            if (!notAgreed)
            {
                GameTimeWatchLog.GameStartGameToRoleWatchStart();
                GameTimeWatchLog.GameStartGameToRoleWatchPrint("调用NewLoginLogic方法Enter_Game");
                // The open check uses the platform server id from the SDK, not mServerData.
                ServerItem serverItem = GameHttpManager._instance.FindServer(GameSdkManager.GetPlatServerID());
                bool notOpen = !GameHttpManager._instance.CheckNeedOpen(serverItem, true);
                if (!notOpen)
                {
                    LoggerHelper.Debug("gamenet--->>Enter_Game 1", null, false);
                    bool notDemo = !GameConfigManager.IS_AF_DEMO();
                    if (notDemo)
                    {
                        bool needUpdate = this.CheckNeedUpdateApkOrRes();
                        if (needUpdate)
                        {
                            Debug.Log("Check---->Enter_Game点击，检测到需要更新！");
                            return;
                        }
                        else
                        {
                            bool notVerified = !GameSdkManager._instance.LoginVerifySucceed;
                            if (notVerified)
                            {
                                // Both buttons start SDK verification with LoginVerifyCompleted as
                                // the callback when a PC SDK is present. Without one, the left
                                // button does nothing and the right button verifies with no
                                // callback.
                                MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, new TipParam
                                {
                                    isSystemTip = true,
                                    Width = 640,
                                    Height = 360,
                                    Title = Global.GetTip("A_U_G_P_L_10119", new object[0]),
                                    Text = Global.GetTip("N_L_L_10831", new object[0]),
                                    LButtonFont = Global.GetTip("C_cancel2", new object[0]),
                                    RButtonFont = Global.GetTip("Sure_tip2", new object[0]),
                                    LCallBack = delegate()
                                    {
                                        bool hasPCSdk = InterfacePCsdk.PCSdkType != InterfacePCsdk.PCSdkTypeEnum.None;
                                        if (hasPCSdk)
                                        {
                                            GameSdkManager._instance.LoginVerify(new Action<bool, object>(this.LoginVerifyCompleted));
                                        }
                                    },
                                    RCallBack = delegate()
                                    {
                                        bool hasPCSdk = InterfacePCsdk.PCSdkType != InterfacePCsdk.PCSdkTypeEnum.None;
                                        if (hasPCSdk)
                                        {
                                            GameSdkManager._instance.LoginVerify(new Action<bool, object>(this.LoginVerifyCompleted));
                                        }
                                        else
                                        {
                                            GameSdkManager._instance.LoginVerify(null);
                                        }
                                    }
                                }, false);
                                return;
                            }
                        }
                    }
                    // Shows the loading icon and disables the start button before the coroutine
                    // runs, so repeated clicks cannot start a second attempt.
                    UIMsgReceive.instance.mNetLoadingIcon.AFShow();
                    this.newLogin.StartCollider.enabled = false;
                    this.newLogin.StartCoroutine(this.OriginEnterGame());
                    MsgDispatch.SendMsg(LocalMsgType.PLAY_SOUND, "clickloginbutton", true);
                }
            }
        }

        /// <summary>
        /// Calls Enter_Game again whatever issucceed is. The retry passes the verification check
        /// only if LoginVerifySucceed became true; otherwise the confirm window appears again.
        /// </summary>
        private void LoginVerifyCompleted(bool issucceed, object loginUser)
        {
            LoggerHelper.Debug("NewLoginLogic LoginVerifyCompleted--->issucceed:" + issucceed.ToString(), null, false);
            LoggerHelper.Debug("NewLoginLogic LoginVerifyCompleted--->Enter_Game!", null, false);
            this.Enter_Game(null);
        }

        /// <summary>
        /// Returns true when no agreement is required. That covers the 360 SDK, or a config value
        /// of AGREEMENT_IN_LOGIN_OPEN that is empty or "0".
        /// </summary>
        private bool CheckHasAgreementReaded()
        {
            bool is360Sdk = InterfacePCsdk.PCSdkType == InterfacePCsdk.PCSdkTypeEnum.Pc360SDk;
            bool result;
            if (is360Sdk)
            {
                result = true;
            }
            else
            {
                string globalConfig = Global.GetGlobalConfig("AGREEMENT_IN_LOGIN_OPEN", new object[0]);
                bool agreementOff = string.IsNullOrEmpty(globalConfig) || globalConfig.Equals("0");
                if (agreementOff)
                {
                    result = true;
                }
                else
                {
                    // The agreement widgets are looked up by name two levels above the start
                    // button. If either node is missing, the check passes.
                    Transform transform = this.newLogin.StartCollider.transform.parent.parent.Find("agreement|go|lua");
                    bool hasAgreement = transform != null;
                    if (hasAgreement)
                    {
                        Transform transform2 = transform.Find("agreementSel|go|lua");
                        bool hasAgreementSel = transform2 != null;
                        if (hasAgreementSel)
                        {
                            // The selection mark being active means the player has ticked the
                            // agreement. Otherwise a one-button notice is shown and entry is
                            // refused.
                            bool activeSelf = transform2.gameObject.activeSelf;
                            if (activeSelf)
                            {
                                return true;
                            }
                            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, new TipParam
                            {
                                Title = Global.GetTip("A_U_G_P_L_10119", new object[0]),
                                isOneButton = true,
                                Text = Global.GetTip("LOGIN_AGREEMENT_9", new object[0]),
                                MButtonFont = Global.GetTip("Sure_tip2", new object[0])
                            }, false);
                            return false;
                        }
                    }
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Accepts dotted IPv4 only. A valid value becomes Global.serverIP and is saved. An invalid
        /// value deletes the saved IP and resets the field to the current server's IP, or to a tip
        /// text when no server IP is known.
        /// </summary>
        private void IPInput(object param)
        {
            bool isValidIp = this.IsCorrectIP(this.newLogin.mIPInput.value);
            if (isValidIp)
            {
                Global.serverIP = this.newLogin.mIPInput.value;
                PlayerPrefs.SetString("savedip", Global.serverIP);
            }
            else
            {
                PlayerPrefs.DeleteKey("savedip");
                bool hasServerIp = this.mServerData != null && !string.IsNullOrEmpty(this.mServerData.ip);
                if (hasServerIp)
                {
                    this.newLogin.mIPInput.value = (Global.serverIP = this.mServerData.ip);
                }
                else
                {
                    this.newLogin.mIPInput.value = Global.GetTip("N_L_L_10830", new object[0]);
                }
            }
        }

        /// <summary>
        /// Clears the typed IP and, outside cross-play, the saved server id. TryGetServerInfo then
        /// looks up the default id 0, and in demo mode processServerchange can refill the IP field
        /// from the chosen server.
        /// </summary>
        private void ServerInput(object param)
        {
            Global.serverIP = "";
            bool clearLastServer = LoginController.crossPlayiMasterCrossServerID == 0 && PlayerPrefs.HasKey("lastserver_id");
            if (clearLastServer)
            {
                PlayerPrefs.DeleteKey("lastserver_id");
            }
            this.TryGetServerInfo();
        }

        /// <summary>
        /// Plays the button sound only.
        /// </summary>
        private void ChangeAccount(object param)
        {
            this.ButtonSound();
        }

        /// <summary>
        /// Plays the button sound and logs; nothing else happens here.
        /// </summary>
        private void Help(object param)
        {
            this.ButtonSound();
            LoggerHelper.Debug("Help", null, false);
        }

        /// <summary>
        /// Runs on the view one cached short wait after Enter_Game. It settles the login name, then
        /// either restores the start button or asks for the server connection.
        /// </summary>
        private IEnumerator OriginEnterGame()
        {
            LoggerHelper.Debug("gamenet--->>OriginEnterGame 0", null, false);
            GameTimeWatchLog.GameStartGameToRoleWatchPrint("调用NewLoginLogic方法OriginEnterGame");
            yield return WaitForSecondsCache.WaitForSeconds_01;
            bool badLoginId = false;
            bool isDemo = GameConfigManager.IS_AF_DEMO();
            if (isDemo)
            {
                // Empty names and names containing a space or any of \ / : * ? " < > | are
                // rejected. For example, "Random_4821" passes and "a b" fails.
                bool hasBadChar = string.IsNullOrEmpty(this.newLogin.mID.text) || this.newLogin.mID.text.Contains(" ") || this.newLogin.mID.text.Contains("\\") || this.newLogin.mID.text.Contains("/") || this.newLogin.mID.text.Contains(":") || this.newLogin.mID.text.Contains("*") || this.newLogin.mID.text.Contains("?") || this.newLogin.mID.text.Contains("\"") || this.newLogin.mID.text.Contains("<") || this.newLogin.mID.text.Contains(">") || this.newLogin.mID.text.Contains("|");
                if (hasBadChar)
                {
                    badLoginId = true;
                }
                else
                {
                    badLoginId = false;
                }
                DisplayMap.mLoginName = this.newLogin.mID.text;
            }
            else
            {
                // Outside the AF demo the login name always comes from the SDK user id, and no
                // character check applies.
                DisplayMap.mLoginName = GameSdkManager._instance.GetUserID();
            }
            LoggerHelper.Debug("gamenet--->>OriginEnterGame--------------mLoginName>>>" + DisplayMap.mLoginName, null, false);
            if (badLoginId)
            {
                LoggerHelper.Debug("gamenet--->>OriginEnterGame errorLoginId", null, false);
                // In the demo an empty name is also flagged as bad, so this test picks the message
                // for an empty name over the one for invalid characters.
                bool noLoginName = DisplayMap.mLoginName == "";
                if (noLoginName)
                {
                    Global.Alert(Global.GetTip("N_L_L_10832", new object[0]), false, new object[0]);
                }
                else
                {
                    Global.Alert(Global.GetTip("N_L_L_10833", new object[0]), false, new object[0]);
                }
                this.newLogin.StartCollider.enabled = true;
                UIMsgReceive.instance.mNetLoadingIcon.AFHide();
            }
            else
            {
                LoggerHelper.Debug("gamenet--->>OriginEnterGame okLoginId", null, false);
                // Global.server is filled only by processServerchange. If it is still empty, no
                // server was resolved, so the button is restored and a tip of type 105 is shown.
                bool noServer = string.IsNullOrEmpty(Global.server);
                if (noServer)
                {
                    this.newLogin.StartCollider.enabled = true;
                    UIMsgReceive.instance.mNetLoadingIcon.AFHide();
                    UnusualTipParam content = default(UnusualTipParam);
                    content.Type = 105;
                    content.Tips = Global.GetTip("N_L_L_10834", new object[0]);
                    MsgDispatch.SendMsg(LocalMsgType.UNUSUALTIPS, content, false);
                }
                else
                {
                    bool hasLoginName = !string.IsNullOrEmpty(DisplayMap.mLoginName);
                    if (hasLoginName)
                    {
                        LoggerHelper.Debug("gamenet--->>OriginEnterGame CONNECTSERVER", null, false);
                        // Outside cross-play the name is saved before connecting, and the server
                        // id is saved after sending CONNECTSERVER. The next Start and
                        // TryGetServerInfo restore both.
                        bool saveLoginName = LoginController.crossPlayiMasterCrossServerID == 0;
                        if (saveLoginName)
                        {
                            PlayerPrefs.SetString("login_name", DisplayMap.mLoginName);
                        }
                        GameSdkManager._instance.SetBuglyUserId(DisplayMap.mLoginName);
                        UIMsgReceive.instance.mNetLoadingIcon.AFShow();
                        GameSdkManager._instance.ReportEnterZone(true);
                        MsgDispatch.SendMsg(LocalMsgType.CONNECTSERVER, null, false);
                        bool saveLastServer = LoginController.crossPlayiMasterCrossServerID == 0;
                        if (saveLastServer)
                        {
                            PlayerPrefs.SetString("lastserver_id", DisplayMap.mServerId);
                        }
                    }
                    else
                    {
                        // With no login name, the button is re-enabled without sending a connect
                        // message.
                        this.newLogin.StartCollider.enabled = true;
                    }
                }
            }
            yield break;
        }

        /// <summary>
        /// Picks the saved server id, or the recommended server when the lookup finds nothing; in
        /// that case the saved IP is dropped too.
        /// </summary>
        private void TryGetServerInfo()
        {
            string lastServerId = "";
            bool hasLastServer = PlayerPrefs.HasKey("lastserver_id");
            if (hasLastServer)
            {
                lastServerId = PlayerPrefs.GetString("lastserver_id");
            }
            int serverId = 0;
            // A missing or non-numeric saved id leaves serverId at 0, and that 0 is then looked up like
            // any other id.
            int.TryParse(lastServerId, out serverId);
            ServerItem serverItem = GameHttpManager._instance.FindServer(serverId);
            bool notFound = serverItem == null;
            if (notFound)
            {
                PlayerPrefs.DeleteKey("savedip");
                serverItem = GameHttpManager._instance.FindRecommendServer();
            }
            // Cross-server entry applies only when a cross-play master id is set and matches the
            // chosen server's cross_id. For example, 7 and 7 enter the cross server, while 0 never
            // does.
            bool enterCross = LoginController.crossPlayiMasterCrossServerID != 0 && LoginController.crossPlayiMasterCrossServerID == serverItem.cross_id;
            if (enterCross)
            {
                LoggerHelper.Debug("进跨服-----------------〉〉〉", null, false);
                this.isCrossServer = true;
            }
            else
            {
                LoggerHelper.Debug("进正常服务器-----------------〉〉〉", null, false);
                this.isCrossServer = false;
            }
            this.processServerchange(serverItem);
        }

        /// <summary>
        /// Also the CHAGESERVER handler. A null param is ignored. It publishes the chosen server to
        /// DisplayMap, Global and config, then shows the panel or starts entry.
        /// </summary>
        private void processServerchange(object param)
        {
            bool isNull = param == null;
            if (!isNull)
            {
                this.mServerData = (ServerItem)param;
                // When a PC SDK is present, the SDK's server id takes precedence over the passed
                // item. The passed item is kept, with an error log, only if that id is not in the
                // list.
                bool hasPCSdk = InterfacePCsdk.PCSdkType != InterfacePCsdk.PCSdkTypeEnum.None;
                if (hasPCSdk)
                {
                    this.mServerData = GameHttpManager._instance.FindServer(InterfacePCsdk.GetSDKServerID().AFToInt(0));
                    bool notFound = this.mServerData == null;
                    if (notFound)
                    {
                        this.mServerData = (ServerItem)param;
                        Debug.LogError("processServerchange--->mServerData is null! " + InterfacePCsdk.GetSDKServerID());
                    }
                }
                string area = "";
                string zoneWord = Global.GetTip("N_L_L_10835", new object[0]);
                // Outside Vietnam the prefix is show_id followed by the zone word, so show_id 12
                // gives "12" plus the word. The Vietnam branch instead moves the zone word of the
                // previous prefix to the front and stays empty when the previous prefix lacks it.
                bool isVietnam = Global.IsVietnam();
                if (isVietnam)
                {
                    string lastAreaText = this.lastArea;
                    bool hasZoneWord = lastAreaText.Contains(zoneWord);
                    if (hasZoneWord)
                    {
                        area = zoneWord + lastAreaText.Replace(zoneWord, "");
                    }
                }
                else
                {
                    area = this.mServerData.show_id.ToString() + zoneWord;
                }
                this.lastArea = area;
                this.newLogin.CurServer.text = string.Concat(new string[]
                {
                    this.lastArea,
                    " ",
                    this.mServerData.name
                });
                this.SetState(this.newLogin.statePoint, this.mServerData.flag);
                string serverIp = "";
                // The cross id is published in both cases. The server id, port and IP switch to
                // their cross fields only when isCrossServer is set, while mGameArea and
                // serverThisID always use the plain id.
                DisplayMap.mServerCrossId = this.mServerData.cross_id.ToString();
                if (this.isCrossServer)
                {
                    DisplayMap.mServerId = this.mServerData.cross_id.ToString();
                    Global.serverPort = this.mServerData.cross_port;
                    serverIp = this.mServerData.cross_ip;
                }
                else
                {
                    DisplayMap.mServerId = this.mServerData.id.ToString();
                    Global.serverPort = this.mServerData.port;
                    serverIp = this.mServerData.ip;
                }
                DisplayMap.mServerName = this.mServerData.name;
                DisplayMap.mGameArea = this.mServerData.id.ToString();
                Global.server = config.serverVerify;
                config.serverThisID = this.mServerData.id;
                bool isDemo = Global.IsDemo();
                if (isDemo)
                {
                    // In demo mode the server's IP fills an empty IP field and is saved, unless
                    // the player is in a cross server. Global.serverIP is then set to the server's
                    // IP either way.
                    bool saveIp = !Global.IsInCrossServer() && string.IsNullOrEmpty(Global.serverIP) && !string.IsNullOrEmpty(serverIp);
                    if (saveIp)
                    {
                        this.newLogin.mIPInput.value = (Global.serverIP = serverIp);
                        PlayerPrefs.SetString("savedip", Global.serverIP);
                    }
                    Global.serverIP = serverIp;
                }
                else
                {
                    // Outside demo mode an empty server IP keeps the previous Global.serverIP.
                    bool hasServerIp = !string.IsNullOrEmpty(serverIp);
                    if (hasServerIp)
                    {
                        Global.serverIP = serverIp;
                    }
                }
                // The globals must be final before SetServerPath and any automatic entry read
                // them.
                GameConfigManager.SetServerPath();
                this.newLogin.StartCollider.enabled = true;
                UIMsgReceive.instance.mNetLoadingIcon.AFHide();
                // Auto-entry waits two seconds before entering; otherwise the panel is revealed.
                // With the 360 SDK, Enter_Game also runs immediately below.
                bool autoEnter = this.CheckNeedAutoEnterGame();
                if (autoEnter)
                {
                    this.newLogin.StartCoroutine(this.DelayEnterGame());
                }
                else
                {
                    this.newLogin.loginPanel.AFShow();
                }
                bool is360Sdk = InterfacePCsdk.PCSdkType == InterfacePCsdk.PCSdkTypeEnum.Pc360SDk;
                if (is360Sdk)
                {
                    this.Enter_Game(null);
                }
            }
        }

        /// <summary>
        /// Cached two-second wait before entering the game automatically.
        /// </summary>
        private IEnumerator DelayEnterGame()
        {
            yield return WaitForSecondsCache.WaitForSeconds_2;
            this.Enter_Game(null);
            yield break;
        }

        /// <summary>
        /// Returns true and clears limitCreateCharAutoEnter when cross-play is active or that flag
        /// is set. For example, a set flag with no cross-play id gives true once, and the next call
        /// gives false.
        /// </summary>
        private bool CheckNeedAutoEnterGame()
        {
            bool noAutoEnter = LoginController.crossPlayiMasterCrossServerID == 0 && !LoginController.limitCreateCharAutoEnter;
            bool result;
            if (noAutoEnter)
            {
                result = false;
            }
            else
            {
                LoginController.limitCreateCharAutoEnter = false;
                result = true;
            }
            return result;
        }

        private bool IsCorrectIP(string ip)
        {
            return Regex.IsMatch(ip, "^((2[0-4]\\d|25[0-5]|[01]?\\d\\d?)\\.){3}(2[0-4]\\d|25[0-5]|[01]?\\d\\d?)$");
        }

        private void ButtonSound()
        {
            Global.OpenCloseSound();
        }

        /// <summary>
        /// Refreshes the status sprite from the platform server's flag and does nothing if that
        /// server is not in the list.
        /// </summary>
        private void MsgRefreshState(object param)
        {
            ServerItem serverItem = GameHttpManager._instance.FindServer(GameSdkManager.GetPlatServerID());
            bool hasServer = serverItem != null;
            if (hasServer)
            {
                this.SetState(this.newLogin.statePoint, serverItem.flag);
            }
        }

        /// <summary>
        /// Flags 1 to 4 share one sprite and 5 has its own. Flag 0 and any other value fall back to
        /// the first sprite.
        /// </summary>
        private void SetState(UISprite sp, int flag)
        {
            switch (flag)
            {
                case 0:
                    sp.spriteName = "img_dljm_fwqzt1";
                    break;
                case 1:
                    sp.spriteName = "img_dljm_fwqzt2";
                    break;
                case 2:
                    sp.spriteName = "img_dljm_fwqzt2";
                    break;
                case 3:
                    sp.spriteName = "img_dljm_fwqzt2";
                    break;
                case 4:
                    sp.spriteName = "img_dljm_fwqzt2";
                    break;
                case 5:
                    sp.spriteName = "img_dljm_fwqzt3";
                    break;
                default:
                    sp.spriteName = "img_dljm_fwqzt1";
                    break;
            }
        }

        /// <summary>
        /// Loads the enter-button effect under mEffectParent and uses that object's UISprite as the
        /// effect's centre sprite.
        /// </summary>
        private void LoadBtnEffect()
        {
            UIEffectParam uieffectParam = new UIEffectParam();
            uieffectParam.effectName = "effect_entergamebtn";
            uieffectParam.uiCenterSprite = this.newLogin.mEffectParent.GetComponent<UISprite>();
            uieffectParam.parentTf = this.newLogin.mEffectParent;
            UIEffectManager.Instance.LoadUIEffect(uieffectParam, GarteRel.StaticData.SourceLoderType.EFECT);
        }

        /// <summary>
        /// Called last in Start. It marks the client as out of the game scene and, if a network
        /// outage was flagged, immediately retries entry, after the server was resolved earlier in
        /// Start.
        /// </summary>
        private void SetOutLoginScene()
        {
            UIMsgReceive.InGameScene = false;
            LoggerHelper.Debug("gamenet--->>SetOutLoginScene InGameScene = " + UIMsgReceive.InGameScene.ToString(), null, false);
            LoggerHelper.Debug("gamenet--->>SetOutLoginScene:isNetworkOutage=" + UIMsgReceive.isNetworkOutage.ToString(), null, false);
            if (UIMsgReceive.isNetworkOutage)
            {
                this.DisconnectAndReconnect("100");
            }
        }

        /// <summary>
        /// Logs the reason and reruns Enter_Game. param is cast to string, which the single
        /// caller's "100" satisfies.
        /// </summary>
        private void DisconnectAndReconnect(object param)
        {
            LoggerHelper.Debug("gamenet--->>DisconnectAndReconnect" + (string)param, null, false);
            this.Enter_Game(null);
        }
    }
}
