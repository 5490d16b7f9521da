/*
 * Drives the mount and wing window from messages its view sends by name. The constructor registers
 * six handlers; Awake binds the first view to arrive, and every other handler acts only when its
 * payload, or the dictionary's "this" entry, is that view. The wing level-up part starts hidden
 * and opens from WingLevelUp. OnDestroy of the bound view removes all six listeners.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// Logic of the mount and wing window. The view sends "mountAndWing_" messages with itself,
    /// or a "this"/"param" dictionary, as the payload.
    /// </summary>
    internal class MountAndWingLogic
    {
        /// <summary>
        /// Set once by Awake; the handlers compare each payload against it, so messages from
        /// another view instance are ignored.
        /// </summary>
        private MountAndWingData DataClass;

        public MountAndWingLogic()
        {
            MsgDispatch.AddListener("mountAndWing_Awake", new Action<object>(Awake));
            MsgDispatch.AddListener("mountAndWing_OnDestroy", new Action<object>(OnDestroy));
            MsgDispatch.AddListener("mountAndWing_WingLevelUp", new Action<object>(WingLevelUp));
            MsgDispatch.AddListener("mountAndWing_MountItem_Click", new Action<object>(MountItem_Click));
            MsgDispatch.AddListener("mountAndWing_OnHelpClick", new Action<object>(OnHelpClick));
            MsgDispatch.AddListener("mountAndWing_Close_Guide", new Action<object>(Close_Guide));
        }

        private void Awake(object param)
        {
            // Later Awake messages leave the first bound view in place.
            if (this.DataClass == null)
            {
                this.DataClass = (MountAndWingData)param;
                // The wing level-up part opens from its button.
                this.DataClass.levelupWing.AFHide();
            }
        }

        private void OnDestroy(object param)
        {
            // A destroy from any other view returns here and leaves this logic listening.
            if (this.DataClass != (MountAndWingData)param)
            {
                return;
            }
            MsgDispatch.RemoveListener("mountAndWing_Awake", new Action<object>(Awake));
            MsgDispatch.RemoveListener("mountAndWing_OnDestroy", new Action<object>(OnDestroy));
            MsgDispatch.RemoveListener("mountAndWing_WingLevelUp", new Action<object>(WingLevelUp));
            MsgDispatch.RemoveListener("mountAndWing_MountItem_Click", new Action<object>(MountItem_Click));
            MsgDispatch.RemoveListener("mountAndWing_OnHelpClick", new Action<object>(OnHelpClick));
            MsgDispatch.RemoveListener("mountAndWing_Close_Guide", new Action<object>(Close_Guide));
        }

        private void WingLevelUp(object param)
        {
            if (this.DataClass != (MountAndWingData)param)
            {
                return;
            }
            Global.OpenCloseSound();
            // Reopens the part Awake hid.
            this.DataClass.levelupWing.AFShow();
        }

        /// <summary>
        /// Frames the clicked mount in the list and clears the frame of every other one.
        /// </summary>
        private void MountItem_Click(object param)
        {
            Dictionary<string, object> dic = (Dictionary<string, object>)param;
            if (this.DataClass != (MountAndWingData)dic["this"])
            {
                return;
            }
            // The view must box the mount id as an int, or this cast throws.
            int mountID = (int)dic["param"];
            foreach (Transform child in this.DataClass.scrollGrid.transform)
            {
                MountAndWingItem item = child.GetComponent<MountAndWingItem>();
                // Grid children without a MountAndWingItem are skipped.
                if (item != null)
                {
                    // Each remaining child gets exactly one of the two messages, e.g. with mounts
                    // 1, 2 and 3 listed and 2 clicked, mount 2 gets Select and mounts 1 and 3 get
                    // UnSelect.
                    item.gameObject.SendMessage(item.mMountID == mountID ? "Select" : "UnSelect");
                }
            }
        }

        /// <summary>
        /// Help 73 is the one the mount and the wing panels of the fashion window show.
        /// </summary>
        private void OnHelpClick(object param)
        {
            if (this.DataClass != (MountAndWingData)param)
            {
                return;
            }
            Global.OpenCloseSound();
            Global.ShowHelp(73);
        }

        private void Close_Guide(object param)
        {
            if (this.DataClass != (MountAndWingData)param)
            {
                return;
            }
            // The guide tip is closed through the shared GuideManagerLogic model, not through this
            // window's view.
            ModelManager.Instance.Get<GuideManagerLogic>().CloseGuideTipPanel();
        }
    }
}
