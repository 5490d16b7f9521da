/*
 * Drives a loading screen's progress bar through string messages sent by MsgDispatch, with one
 * handler per message registered in the constructor. Each handler ignores calls whose panel
 * argument differs from the LoadingPanelData bound by the first Awake, so several panels can share
 * the message names. StartLoadProcess shows the panel, resets the bar and, for the UI type, starts
 * it growing. Update then advances the bar every 0.05 s until it is full, restores the camera size
 * saved in Awake and opens the login panel. OnDestroy unregisters all four handlers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
    public class LoadingPanelLogic
    {
        private LoadingPanelData loadingPanel;

        private int tipsRandom;

        private int CurShowtips = 1;

        /// <summary>
        /// Pixels added to the bar width on each 0.05 s tick; StartLoadProcess sets it to 4.
        /// </summary>
        private int AddWidth;

        /// <summary>
        /// Seconds gathered since the last tick; it is reset to 0 on each tick, so any time past
        /// 0.05 s is dropped.
        /// </summary>
        private float LoadTime = 0.0f;

        private bool StartProcess = false;

        /// <summary>
        /// UI camera orthographic size captured in Awake before it is forced to 1.0, and restored
        /// when the UI-type load completes.
        /// </summary>
        private float camsize;

        public LoadingPanelLogic()
        {
            MsgDispatch.AddListener("loadingPanel_Awake", this.Awake);
            MsgDispatch.AddListener("loadingPanel_OnDestroy", this.OnDestroy);
            MsgDispatch.AddListener("loadingPanel_Update", this.Update);
            MsgDispatch.AddListener("loadingPanel_StartLoadProcess", this.StartLoadProcess);
        }

        private void Awake(object param)
        {
            // Only the first Awake binds a panel; a later Awake for another panel falls through to
            // the identity check and returns.
            if (null == loadingPanel)
            {
                loadingPanel = (LoadingPanelData)param;
            }
            if (loadingPanel != param)
            {
                return;
            }
            camsize = CameraManager.NguiCamera.orthographicSize;
            Global.SetUICameraSize(1.0f);

            LoadingPanelData.Instance = loadingPanel;
        }

        private void OnDestroy(object param)
        {
            if (loadingPanel != param)
            {
                return;
            }
            MsgDispatch.RemoveListener("loadingPanel_Awake", this.Awake);
            MsgDispatch.RemoveListener("loadingPanel_OnDestroy", this.OnDestroy);
            MsgDispatch.RemoveListener("loadingPanel_Update", this.Update);
            MsgDispatch.RemoveListener("loadingPanel_StartLoadProcess", this.StartLoadProcess);
        }
        
        private void Update(object param)
        {
            if (loadingPanel != param)
            {
                return;
            }
            if (StartProcess)
            {
                LoadTime += Time.deltaTime;
                if (LoadTime >= 0.05f)
                {
                    LoadTime = 0;
                    // With width starting at 2 and AddWidth 4 the bar goes 2, 6, ... 990; 990 + 4
                    // exceeds 992, so the else branch clamps it after about 247 ticks, at least
                    // 12.35 s.
                    if (loadingPanel.ProcessBar.width + AddWidth <= 992)
                    {
                        loadingPanel.ProcessBar.width += AddWidth;

                        float percent = (((float)loadingPanel.ProcessBar.width / 992f) * 100);

                        GameObjectExpand.AFShow(loadingPanel.objGuangProgress.gameObject);
                        // The glow marker's x tracks the fill across 1170 units: at width 496 the
                        // percent is 50 and x is 585.
                        float x = 1170 * percent / 100;
                        loadingPanel.objGuangProgress.AFSetX(x);
                        loadingPanel.tranProgress.AFSetScaleX(percent / 100f);
                    }
                    else
                    {
                        loadingPanel.ProcessBar.width = 992;
                        // Only the UI type clears StartProcess here and hands off to the login
                        // panel.
                        if (loadingPanel.mType == LoadingPanelData.MyType.UI)
                        {
                            StartProcess = false;
                            Global.uiMsgReceive.loadController = null;
                            Global.SetUICameraSize(camsize);
                            MsgDispatch.SendMsg(eMsgType.MSG_OPEN_LOGINPANEL,null,true);
                            MsgDispatch.SendMsg(eMsgType.MSG_FIRSTANIAMTION,0,true);
                        }
                    }
                }
            }
        }

        public void StartLoadProcess(object param)
        {
            
            Dictionary<string, object> dict = (Dictionary<string, object>)param;
            // The payload must be a dictionary with the keys this, Type and hide; the cast or a
            // key lookup throws otherwise.
            if (loadingPanel != dict["this"])
            {
                return;
            }
            var mType = (LoadingPanelData.MyType)dict["Type"];
            var mHid = (bool)dict["hide"];

            GameObjectExpand.AFShow(loadingPanel.gameObject);
                
            // The branch reads the panel's own mType field, not the Type value from the payload.
            if (loadingPanel.mType == LoadingPanelData.MyType.UI)
            {
                GameObjectExpand.AFShow(loadingPanel.LoadingType.gameObject);
                loadingPanel.LoadingType.text = Global.GetTip("L_P_L_10822");
                loadingPanel.LoadingType.transform.localPosition = new Vector3(0,-80,0);
                loadingPanel.ProcessBar.width = 2;
                AddWidth = 4;
                StartProcess = true;
                int random = UnityEngine.Random.Range(0, LoginController.bgNames.Length - 1);
                var config = AssetsManager._instance.GetChannelAssetsConfig(LoginController.bgNames[random]);
                UITextureParam param2 = new UITextureParam(loadingPanel.mLoadTexture.gameObject);
                // With no channel-specific asset config the background is loaded from the default
                // login background path; the bool passed to LoadTexture differs between the two
                // paths.
                if (config == null)
                {
                    param2.texturePath = AssetsManager.data_loginbjPath + LoginController.bgNames[random];
                    param2.texture = loadingPanel.mLoadTexture;
                    UITextureManager.Instance.LoadTexture(param2, true);
                }
                else
                {
                    param2.texturePath = config.GetPath();
                    param2.texture = loadingPanel.mLoadTexture;
                    UITextureManager.Instance.LoadTexture(param2, false);
                }

                MsgDispatch.SendMsg(eMsgType.MSG_ShowLoading, null);
            }
        }
    }
}
