using System;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// Logic of the VIP expiry alert: renewing opens the VIP panel, and either answer closes the
    /// alert. The view sends "vIPAlert_" messages with itself as the payload.
    /// </summary>
    internal class VIPAlertLogic
    {
        private VIPAlertData DataClass;

        public VIPAlertLogic()
        {
            MsgDispatch.AddListener("vIPAlert_Awake", new Action<object>(Awake));
            MsgDispatch.AddListener("vIPAlert_OnDestroy", new Action<object>(OnDestroy));
            MsgDispatch.AddListener("vIPAlert_xufei", new Action<object>(xufei));
            MsgDispatch.AddListener("vIPAlert_quxiao", new Action<object>(quxiao));
            MsgDispatch.AddListener("vIPAlert_PlaySound", new Action<object>(PlaySound));
        }

        private void Awake(object param)
        {
            if (this.DataClass == null)
            {
                this.DataClass = (VIPAlertData)param;
            }
        }

        private void OnDestroy(object param)
        {
            if (this.DataClass != (VIPAlertData)param)
            {
                return;
            }
            MsgDispatch.RemoveListener("vIPAlert_Awake", new Action<object>(Awake));
            MsgDispatch.RemoveListener("vIPAlert_OnDestroy", new Action<object>(OnDestroy));
            MsgDispatch.RemoveListener("vIPAlert_xufei", new Action<object>(xufei));
            MsgDispatch.RemoveListener("vIPAlert_quxiao", new Action<object>(quxiao));
            MsgDispatch.RemoveListener("vIPAlert_PlaySound", new Action<object>(PlaySound));
        }

        /// <summary>
        /// 续费: opens the VIP panel in place of the alert.
        /// </summary>
        private void xufei(object param)
        {
            if (this.DataClass != (VIPAlertData)param)
            {
                return;
            }
            UIManager.GetInstance().Open("vippanelbase", null, 1000);
            UnityEngine.Object.Destroy(this.DataClass.gameObject);
        }

        /// <summary>
        /// 取消: closes the alert.
        /// </summary>
        private void quxiao(object param)
        {
            if (this.DataClass != (VIPAlertData)param)
            {
                return;
            }
            UnityEngine.Object.Destroy(this.DataClass.gameObject);
        }

        private void PlaySound(object param)
        {
            if (this.DataClass != (VIPAlertData)param)
            {
                return;
            }
            Global.OpenCloseSound();
        }
    }
}
