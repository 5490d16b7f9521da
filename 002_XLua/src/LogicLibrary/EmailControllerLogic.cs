using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// Logic of the mail window: the view forwards its events as "emailController_" messages with
    /// itself (or a "this"/"param" dictionary) as the payload, and each handler acts only for the
    /// view this logic was bound to.
    /// </summary>
    internal class EmailControllerLogic
    {
        private EmailControllerData DataClass;

        public EmailControllerLogic()
        {
            MsgDispatch.AddListener("emailController_Awake", new Action<object>(Awake));
            MsgDispatch.AddListener("emailController_OnDestroy", new Action<object>(OnDestroy));
            MsgDispatch.AddListener("emailController_ShowItemTips", new Action<object>(ShowItemTips));
            MsgDispatch.AddListener("emailController_Lingqu", new Action<object>(Lingqu));
            MsgDispatch.AddListener("emailController_OnGetAll", new Action<object>(OnGetAll));
            MsgDispatch.AddListener("emailController_ButtonSound", new Action<object>(ButtonSound));
        }

        private void Awake(object param)
        {
            if (this.DataClass == null)
            {
                this.DataClass = (EmailControllerData)param;
                // The item tip opens only on an attachment click.
                this.DataClass.mItemTip.gameObject.AFHide();
            }
        }

        private void OnDestroy(object param)
        {
            if (this.DataClass != (EmailControllerData)param)
            {
                return;
            }
            MsgDispatch.RemoveListener("emailController_Awake", new Action<object>(Awake));
            MsgDispatch.RemoveListener("emailController_OnDestroy", new Action<object>(OnDestroy));
            MsgDispatch.RemoveListener("emailController_ShowItemTips", new Action<object>(ShowItemTips));
            MsgDispatch.RemoveListener("emailController_Lingqu", new Action<object>(Lingqu));
            MsgDispatch.RemoveListener("emailController_OnGetAll", new Action<object>(OnGetAll));
            MsgDispatch.RemoveListener("emailController_ButtonSound", new Action<object>(ButtonSound));
        }

        /// <summary>
        /// Opens the item tip over the clicked attachment.
        /// </summary>
        private void ShowItemTips(object param)
        {
            Dictionary<string, object> dic = (Dictionary<string, object>)param;
            if (this.DataClass != (EmailControllerData)dic["this"])
            {
                return;
            }
            GameObject sender = (GameObject)dic["param"];
            this.DataClass.mItemTip.position = sender.transform.position;
            this.DataClass.mItemTip.gameObject.AFShow();
        }

        /// <summary>
        /// Asks the server for the attachment of the mail shown (mFromID).
        /// </summary>
        private void Lingqu(object param)
        {
            if (this.DataClass != (EmailControllerData)param)
            {
                return;
            }
            Global.mInterClient.GetMailItem(this.DataClass.mFromID);
        }

        /// <summary>
        /// -1 asks for the attachments of every mail, as the mail panel does.
        /// </summary>
        private void OnGetAll(object param)
        {
            if (this.DataClass != (EmailControllerData)param)
            {
                return;
            }
            Global.mInterClient.GetMailItem(-1);
        }

        private void ButtonSound(object param)
        {
            if (this.DataClass != (EmailControllerData)param)
            {
                return;
            }
            Global.OpenCloseSound();
        }
    }
}
