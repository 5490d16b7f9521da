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
        private MountAndWingData DataClass;

        /// <summary>
        /// Whether an up-star spends diamonds for missing items ("1" in the request).
        /// </summary>
        private bool mUseVcoin;

        public MountAndWingLogic()
        {
            MsgDispatch.AddListener("mountAndWing_Awake", new Action<object>(Awake));
            MsgDispatch.AddListener("mountAndWing_OnDestroy", new Action<object>(OnDestroy));
            MsgDispatch.AddListener("mountAndWing_WingLevelUp", new Action<object>(WingLevelUp));
            MsgDispatch.AddListener("mountAndWing_MountItem_Click", new Action<object>(MountItem_Click));
            MsgDispatch.AddListener("mountAndWing_Up", new Action<object>(Up));
            MsgDispatch.AddListener("mountAndWing_OnkeyUp", new Action<object>(OnkeyUp));
            MsgDispatch.AddListener("mountAndWing_MountOnekeyUp", new Action<object>(MountOnekeyUp));
            MsgDispatch.AddListener("mountAndWing_LevelUp", new Action<object>(LevelUp));
            MsgDispatch.AddListener("mountAndWing_SelectVcoin", new Action<object>(SelectVcoin));
            MsgDispatch.AddListener("mountAndWing_OnHelpClick", new Action<object>(OnHelpClick));
            MsgDispatch.AddListener("mountAndWing_Close_Guide", new Action<object>(Close_Guide));
        }

        private void Awake(object param)
        {
            if (this.DataClass == null)
            {
                this.DataClass = (MountAndWingData)param;
                // The wing level-up part opens from its button.
                this.DataClass.levelupWing.AFHide();
            }
        }

        private void OnDestroy(object param)
        {
            if (this.DataClass != (MountAndWingData)param)
            {
                return;
            }
            MsgDispatch.RemoveListener("mountAndWing_Awake", new Action<object>(Awake));
            MsgDispatch.RemoveListener("mountAndWing_OnDestroy", new Action<object>(OnDestroy));
            MsgDispatch.RemoveListener("mountAndWing_WingLevelUp", new Action<object>(WingLevelUp));
            MsgDispatch.RemoveListener("mountAndWing_MountItem_Click", new Action<object>(MountItem_Click));
            MsgDispatch.RemoveListener("mountAndWing_Up", new Action<object>(Up));
            MsgDispatch.RemoveListener("mountAndWing_OnkeyUp", new Action<object>(OnkeyUp));
            MsgDispatch.RemoveListener("mountAndWing_MountOnekeyUp", new Action<object>(MountOnekeyUp));
            MsgDispatch.RemoveListener("mountAndWing_LevelUp", new Action<object>(LevelUp));
            MsgDispatch.RemoveListener("mountAndWing_SelectVcoin", new Action<object>(SelectVcoin));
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
            int mountID = (int)dic["param"];
            foreach (Transform child in this.DataClass.scrollGrid.transform)
            {
                MountAndWingItem item = child.GetComponent<MountAndWingItem>();
                if (item != null)
                {
                    item.gameObject.SendMessage(item.mMountID == mountID ? "Select" : "UnSelect");
                }
            }
        }

        /// <summary>
        /// Up-stars the mount once, as the system panels ask it: request 101 of the "mount"
        /// system, with "1" when diamonds may stand in for missing items.
        /// </summary>
        private void Up(object param)
        {
            if (this.DataClass != (MountAndWingData)param)
            {
                return;
            }
            Global.OpenCloseSound();
            this.SendUp("mount", 101);
        }

        /// <summary>
        /// Request 102 is the automatic (one-key) up-star of the same system.
        /// </summary>
        private void MountOnekeyUp(object param)
        {
            if (this.DataClass != (MountAndWingData)param)
            {
                return;
            }
            Global.OpenCloseSound();
            this.SendUp("mount", 102);
        }

        /// <summary>
        /// Raises the wing a level: request 101 of the "wing" system.
        /// </summary>
        private void LevelUp(object param)
        {
            if (this.DataClass != (MountAndWingData)param)
            {
                return;
            }
            Global.OpenCloseSound();
            this.SendUp("wing", 101);
        }

        private void OnkeyUp(object param)
        {
            if (this.DataClass != (MountAndWingData)param)
            {
                return;
            }
            Global.OpenCloseSound();
            this.SendUp("wing", 102);
        }

        private void SendUp(string system, int msgid)
        {
            Global.mInterClient.LuaMsg(system, msgid, this.mUseVcoin ? "1" : "0");
        }

        private void SelectVcoin(object param)
        {
            Dictionary<string, object> dic = (Dictionary<string, object>)param;
            if (this.DataClass != (MountAndWingData)dic["this"])
            {
                return;
            }
            this.mUseVcoin = ((UIToggle)dic["param"]).value;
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
            ModelManager.Instance.Get<GuideManagerLogic>().CloseGuideTipPanel();
        }
    }
}
