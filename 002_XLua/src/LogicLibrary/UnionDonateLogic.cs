using System;
using DataLibrary;
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// Logic of the guild donation panel. Only the Awake message carries the panel and only the
    /// item click carries the clicked item; the other messages carry nothing.
    /// </summary>
    internal class UnionDonateLogic
    {
        private UnionDonateData DataClass;

        public UnionDonateLogic()
        {
            MsgDispatch.AddListener("UnionDonate_Awake", new Action<object>(Awake));
            MsgDispatch.AddListener("UnionDonate_OnDestroy", new Action<object>(OnDestroy));
            MsgDispatch.AddListener("UnionDonate_Item_Click", new Action<object>(Item_Click));
            MsgDispatch.AddListener("UnionDonate_Close_Click", new Action<object>(Close_Click));
            MsgDispatch.AddListener("UnionDonate_GoldDonate_Click", new Action<object>(GoldDonate_Click));
            MsgDispatch.AddListener("UnionDonate_DiamondDonate_Click", new Action<object>(DiamondDonate_Click));
            MsgDispatch.AddListener("UnionDonate_ItemDonate_Click", new Action<object>(ItemDonate_Click));
            MsgDispatch.AddListener("UnionDonate_LevelUp_Click", new Action<object>(LevelUp_Click));
        }

        private void Awake(object param)
        {
            if (this.DataClass == null)
            {
                this.DataClass = (UnionDonateData)param;
                // The selection frame shows once an item is chosen.
                this.DataClass.Selected.gameObject.AFHide();
            }
        }

        private void OnDestroy(object param)
        {
            MsgDispatch.RemoveListener("UnionDonate_Awake", new Action<object>(Awake));
            MsgDispatch.RemoveListener("UnionDonate_OnDestroy", new Action<object>(OnDestroy));
            MsgDispatch.RemoveListener("UnionDonate_Item_Click", new Action<object>(Item_Click));
            MsgDispatch.RemoveListener("UnionDonate_Close_Click", new Action<object>(Close_Click));
            MsgDispatch.RemoveListener("UnionDonate_GoldDonate_Click", new Action<object>(GoldDonate_Click));
            MsgDispatch.RemoveListener("UnionDonate_DiamondDonate_Click", new Action<object>(DiamondDonate_Click));
            MsgDispatch.RemoveListener("UnionDonate_ItemDonate_Click", new Action<object>(ItemDonate_Click));
            MsgDispatch.RemoveListener("UnionDonate_LevelUp_Click", new Action<object>(LevelUp_Click));
        }

        /// <summary>
        /// Puts the selection frame on the clicked item.
        /// </summary>
        private void Item_Click(object param)
        {
            GameObject sender = (GameObject)param;
            this.DataClass.Selected.position = sender.transform.position;
            this.DataClass.Selected.gameObject.AFShow();
        }

        private void Close_Click(object param)
        {
            Global.CloseButtonSound();
            UnityEngine.Object.Destroy(this.DataClass.gameObject);
        }

        /// <summary>
        /// The donation kinds are numbered as the guild's donation info counts them: gold 1,
        /// diamond 2, item 3.
        /// </summary>
        private void GoldDonate_Click(object param)
        {
            Global.OpenCloseSound();
            ModelManager.Instance.Get<GuildSystemViewData>().Send_GuildDonation(1);
        }

        private void DiamondDonate_Click(object param)
        {
            Global.OpenCloseSound();
            ModelManager.Instance.Get<GuildSystemViewData>().Send_GuildDonation(2);
        }

        private void ItemDonate_Click(object param)
        {
            Global.OpenCloseSound();
            ModelManager.Instance.Get<GuildSystemViewData>().Send_GuildDonation(3);
        }

        /// <summary>
        /// Raises the guild itself, the interior affairs' type 1.
        /// </summary>
        private void LevelUp_Click(object param)
        {
            Global.OpenCloseSound();
            ModelManager.Instance.Get<GuildSystemViewData>().Send_InteriorUpLv(1);
        }
    }
}
