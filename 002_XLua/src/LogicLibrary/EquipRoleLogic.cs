/*
 * Routes three named dispatch messages to one equipment role view: Awake binds the first
 * EquipRoleData it receives, ShowMode shows or hides that data's objects, and OnDestroy
 * unsubscribes all three handlers when the bound data is destroyed.
 */
namespace LogicLibrary
{
    using MessageLibrary;
    using System;
    using UnityEngine;
    using XLua;
    using AllaNor;
    
    public class EquipRoleLogic
    {
        /// <summary>
        /// Null until the first Awake message, so ShowMode does nothing before then.
        /// </summary>
        private EquipRoleData EquipRole;

        public EquipRoleLogic()
        {
            MsgDispatch.AddListener("EquipRole_Awake", new Action<object>(this.Awake));
            MsgDispatch.AddListener("EquipRole_ShowMode", new Action<object>(this.ShowMode));
            MsgDispatch.AddListener("EquipRole_OnDestroy", new Action<object>(this.OnDestroy));
        }

        private void Awake(object param)
        {
            // Later Awake messages, even with different data, keep the first binding.
            if (this.EquipRole == null)
            {
                this.EquipRole = (EquipRoleData) param;
            }
        }

        private void OnDestroy(object param)
        {
            EquipRoleData data = (EquipRoleData) param;
            // Destroy messages for any other data leave the handlers subscribed.
            if (this.EquipRole == data)
            {
                MsgDispatch.RemoveListener("EquipRole_Awake", new Action<object>(this.Awake));
                MsgDispatch.RemoveListener("EquipRole_ShowMode", new Action<object>(this.ShowMode));
                MsgDispatch.RemoveListener("EquipRole_OnDestroy", new Action<object>(this.OnDestroy));
            }
        }

        private void ShowMode(object param)
        {
            // Any exception from the bool cast or either SetActive call is caught and discarded
            // here.
            try
            {
                if (this.EquipRole)
                {
                    // Both objects take the same flag, so false hides both together.
                    this.EquipRole.NeedHideObj.SetActive((bool) param);
                    this.EquipRole.data.gameObject.SetActive((bool) param);
                }
            }
            catch
            {
            }
        }
    }
}
