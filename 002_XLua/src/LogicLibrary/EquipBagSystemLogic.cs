/*
 * Binds one EquipBagSystemView to message-dispatch events and acts on that view. The constructor
 * subscribes handlers by event name. The first "EquipBagSystem_Awake" message supplies the view,
 * which then receives this object's Init and OnDestroy as its callbacks. Init defers a bag action
 * by one frame through a coroutine on the view, and ShowMode moves the player display along x.
 * OnDestroy unsubscribes every handler the constructor added, but only for the bound view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
    public class EquipBagSystemLogic
    {
        EquipBagSystemView EquipBagSystem;

        public EquipBagSystemLogic()
        {
            MsgDispatch.AddListener("EquipBagSystem_Awake", Awake);
            MsgDispatch.AddListener("EquipDepot_Close_Depot", ShowBackground);
            MsgDispatch.AddListener("EquipBag_Close_Shop", ShowBackground);
            MsgDispatch.AddListener("EquipDepot_Show_Depot", HideBackground);
            MsgDispatch.AddListener("EquipBag_Show_Shop", HideBackground);
            MsgDispatch.AddListener("EquipBagSystemLogic_ShowMode", ShowMode);
        }

        void Awake(object param)
        {
            // Only the first view to send Awake is kept, and later Awake messages are ignored
            // while one is bound.
            if (EquipBagSystem == null)
            {
                EquipBagSystem = (EquipBagSystemView)param;
                EquipBagSystem.LogicOnDestroy = OnDestroy;
                EquipBagSystem.LogicInit = Init;
                SetModelSystemID();
            }
        }

        void SetModelSystemID()
        {
            if (EquipBagSystem != null)
            {
               
            }
        }

        void OnDestroy(object param)
        {
            EquipBagSystemView system = (EquipBagSystemView)param;
            // Destroy callbacks from any view other than the bound one return early and leave the
            // subscriptions in place.
            if (EquipBagSystem != system) return;
            MsgDispatch.RemoveListener("EquipBagSystem_Awake", Awake);
            MsgDispatch.RemoveListener("EquipDepot_Close_Depot", ShowBackground);
            MsgDispatch.RemoveListener("EquipBag_Close_Shop", ShowBackground);

            MsgDispatch.RemoveListener("EquipDepot_Show_Depot", HideBackground);
            MsgDispatch.RemoveListener("EquipBag_Show_Shop", HideBackground);

            MsgDispatch.RemoveListener("EquipBagSystemLogic_ShowMode", ShowMode);
        }

        void ShowBackground(object param)
        {

        }

        void HideBackground(object param)
        {

        }

        void ShowMode(object param)
        {
            if (EquipBagSystem.pubPlayerShowData == null) return;

            // The payload must be a bool. True puts the display at x 0, and false moves it to x
            // 10000 instead of deactivating it.
            if ((bool)param == true)
            {
                EquipBagSystem.pubPlayerShowData.transform.AFSetX(0);
            }
            else
            {
                EquipBagSystem.pubPlayerShowData.transform.AFSetX(10000);
            }
        }

        void Init(object param)
        {
            try
            {
                string type = (string)param;
                // Unity cannot start a coroutine on an inactive object, so nothing happens while
                // the view is hidden. A non-string payload throws on the cast and is swallowed by
                // the catch.
                if (EquipBagSystem.gameObject.activeInHierarchy)
                {
                    EquipBagSystem.StartCoroutine(waitSendMsg(type));
                }
            }
            catch (Exception)
            {

            }
        }

        IEnumerator waitSendMsg(string uitype)
        {
            // Waits one frame before acting on the bag.
            yield return 1;
            try
            {
                // "1" calls QuickSellClick, "2" calls SingleShopClick, and "3" calls
                // QuickSellClick followed by mQuickSell.Buy_Click. Any other string does nothing.
                if (uitype == "1")
                {
                    EquipBagSystem.mBag.QuickSellClick(null);
                }
                else if (uitype == "2")
                {
                    EquipBagSystem.mBag.SingleShopClick(null);
                }
                else if (uitype == "3")
                {
                    EquipBagSystem.mBag.QuickSellClick(null);
                    EquipBagSystem.mQuickSell.Buy_Click();
                }
            }
            catch (Exception)
            {

            }

        }
    }
}
