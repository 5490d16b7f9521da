/*
 * Drives one bag or depot slot background through messages dispatched by name and by message ID.
 * The constructor registers every handler, and Awake binds the instance to the first slot data it
 * receives. Most handlers return early unless their payload is that bound data, but CheckLock and
 * CommonLuaMsg act on every bound instance. InitPos stores the slot number, places the slot in its
 * grid and refreshes the lock marker. DragStart and DragEnd compare horizontal pointer positions
 * and broadcast a page-turn message, and OnDestroy unregisters the handlers for the matching data.
 */
using System;
using System.Collections.Generic;
using AllaNor;
using UnityEngine;
using DG.Tweening;
using InterMsg;

namespace LogicLibrary
{
        public class BagDepotItemBGLogic
    {
        /// <summary>
        /// Slot number: 0–999 is a bag slot and 1000–1099 is a depot slot. int.MaxValue marks an
        /// unset slot and falls in neither range.
        /// </summary>
        private int mPostion;
        private bool isSell;
        private bool isLocked;
        /// <summary>
        /// Screen x recorded by DragStart and compared against in DragEnd.
        /// </summary>
        private float StartDragPosX;
        private BagDepotItemBGData mBagDepotItemBG;

        /// <summary>
        /// Only the first payload is kept, so later Awake messages leave an existing binding
        /// unchanged.
        /// </summary>
        void Awake(System.Object param)
        {
            if (null == mBagDepotItemBG)
            {
                mBagDepotItemBG = (BagDepotItemBGData)param;
            }
        }
        void OnDestroy(System.Object param)
        {
            // Only the instance bound to this payload unregisters. The new delegates match the
            // registered ones because they share the same target and method.
            if (mBagDepotItemBG != (BagDepotItemBGData)param)
                return;
            MsgDispatch.RemoveListener("BagDepotItemBG_Awake", new Action<System.Object>(Awake));
            MsgDispatch.RemoveListener("BagDepotItemBG_OnDestroy", new Action<System.Object>(OnDestroy));
            MsgDispatch.RemoveListener("BagDepotItemBG_InitPos", new Action<System.Object>(InitPos));
            MsgDispatch.RemoveListener("BagDepotItemBG_ExtendPos", new Action<System.Object>(ExtendPos));
            MsgDispatch.RemoveListener("BagDepotItemBG_DragStart", new Action<System.Object>(DragStart));
            MsgDispatch.RemoveListener("BagDepotItemBG_DragEnd", new Action<System.Object>(DragEnd));

            MsgDispatch.RemoveListener((int)MsgID.CommonLuaMsgRelation, new Action<System.Object>(CheckLock));
            MsgDispatch.RemoveListener((int)MsgID.CommonLuaMsg, new Action<System.Object>(CommonLuaMsg));
            
        }
        public BagDepotItemBGLogic()
        {
            // Starts unset, so before InitPos the slot counts as neither bag nor depot.
            mPostion = int.MaxValue;
            MsgDispatch.AddListener("BagDepotItemBG_Awake", new Action<System.Object>(Awake));
            MsgDispatch.AddListener("BagDepotItemBG_OnDestroy", new Action<System.Object>(OnDestroy));
            MsgDispatch.AddListener("BagDepotItemBG_InitPos", new Action<System.Object>(InitPos));
            MsgDispatch.AddListener("BagDepotItemBG_ExtendPos", new Action<System.Object>(ExtendPos));
            MsgDispatch.AddListener("BagDepotItemBG_DragStart", new Action<System.Object>(DragStart));
            MsgDispatch.AddListener("BagDepotItemBG_DragEnd", new Action<System.Object>(DragEnd));

            MsgDispatch.AddListener((int)MsgID.CommonLuaMsgRelation, new Action<System.Object>(CheckLock));
            MsgDispatch.AddListener((int)MsgID.CommonLuaMsg, new Action<System.Object>(CommonLuaMsg));
        }

        void CommonLuaMsg(System.Object param)
        {
            // Instances not yet bound by Awake ignore the broadcast.
            if (!mBagDepotItemBG)
                return;
            Dictionary<System.Object, System.Object> msgDict = (Dictionary<System.Object, System.Object>)param;
            int windowid = (int)msgDict["windowid"];
            int talkid = (int)msgDict["talkid"];
            System.IO.Stream msg = (System.IO.Stream)msgDict["msg"];
            if (windowid == (int)WindowID.WINDOW_ID_ISLANDMAIN)
            {//玩法右下角
                if (talkid == (int)ETogicianModuleTalkId.Para2_Refresh)
                {//解锁格子
                    // Only non-shop bag slots above 39 are rechecked, so slots 0–39 are never
                    // lock-checked from this path.
                    if (!isSell && IsBagPos(mPostion) && mPostion > 39)
                    {
                        CheckLock();
                    }
                }
            }
        }
        
        //解锁
        void unLocked()
        {
        }

        void InitPos(System.Object param)
        {
            Dictionary<string, System.Object> msgDict = param as Dictionary<string, System.Object>;
            var itemBG = (BagDepotItemBGData)msgDict["data"];
            if (mBagDepotItemBG != itemBG)
                return;
            // A missing key or a value of the wrong type resets the slot through InitDefault.
            try
            {
                mPostion = (int)msgDict["pos"];
                isSell = (bool)msgDict["sell"];
                mBagDepotItemBG.name = "Pos" + mPostion.ToString();
                SetPos();
                if (!isSell && IsBagPos(mPostion) && mPostion > 39)
                {
                    CheckLock();
                }
            }
            catch
            {
                InitDefault();
            }
        }
        /// <summary>
        /// Only plays the open/close sound for the matching slot.
        /// </summary>
        void ExtendPos(System.Object param)
        {
            var itemBG = (BagDepotItemBGData)param;
            if (mBagDepotItemBG != itemBG)
                return;
            ButtonSound();
        }

        /// <summary>
        /// Pages of 20 slots are laid out as 5-by-4 blocks side by side, 108 units apart; depot
        /// slots reuse the bag layout after subtracting 1000.
        /// </summary>
        void SetPos()
        {
            int pos = mPostion;
            if (IsDepotPos(mPostion))
                pos -= 1000;
            // Unary minus binds before %, but C# remainder and division truncate toward zero, so y
            // equals -(pos%20/5)*108. For pos 7, x = (2+0)*108 = 216 and y = -108. For pos 23, x =
            // (3+5)*108 = 864 and y = 0.
            mBagDepotItemBG.transform.localPosition = new Vector3((pos % 5 + pos / 20 * 5) * 108, - pos % 20 / 5 * 108);
        }

        /// <summary>
        /// The optional parameter lets this run both as a direct call and as a message listener.
        /// The payload is ignored.
        /// </summary>
        void CheckLock(System.Object param = null)
        {
            if (!mBagDepotItemBG)
                return;
            // Hiding all three first clears any marker left from an earlier check before the lock
            // state is recomputed.
            mBagDepotItemBG.mLockObj.AFHide();
            mBagDepotItemBG.mLockTip.AFHide();
            mBagDepotItemBG.mEffect.AFHide();
            // A slot counts as locked from the current bag slot count up to 100. A locked slot
            // shows its lock marker; the tip and effect stay hidden.
            isLocked = (mPostion >= InterItemDef.GetBagSlotNum() && mPostion <= 100);
            if (isLocked)
                mBagDepotItemBG.mLockObj.gameObject.SetActive(true);
        }


        void InitDefault()
        {
            mPostion = int.MaxValue;
            isSell = false;
            CheckLock();
            // Blanks the state text for the reset slot.
            mBagDepotItemBG.StateLabel.text = "";
        }

        bool IsBagPos(int pos)
        {
            if (pos >= 0 && pos < 1000)
                return true;
            else
                return false;
        }

        bool IsDepotPos(int pos)
        {
            if (pos >= 1000 && pos < 1100)
                return true;
            else
                return false;
        }

        //开始滑动
        void DragStart(System.Object param)
        {
            var itemBG = (BagDepotItemBGData)param;
            if (mBagDepotItemBG != itemBG)
                return;
            // With no touches the mouse is used and with one touch that touch is used. With
            // several touches the first one in the Began phase is taken; if none is beginning, the
            // previous start x stays.
            if (Input.touchCount == 0)
                StartDragPosX = Input.mousePosition.x;
            else if (Input.touchCount == 1)
                StartDragPosX = Input.GetTouch(0).position.x;
            else
            {
                for (int i = 0; i < Input.touchCount; i++)
                {
                    Touch touch = Input.GetTouch(i);
                    if (touch.phase == TouchPhase.Began)
                    {
                        StartDragPosX = Input.GetTouch(i).position.x;
                        break;
                    }
                }
            }
        }

        //停止滑动
        void DragEnd(System.Object param)
        {
            var itemBG = (BagDepotItemBGData)param;
            if (mBagDepotItemBG != itemBG)
                return;
            float EndDragPosX = 0;
            if (Input.touchCount == 0)
                EndDragPosX = Input.mousePosition.x;
            else if (Input.touchCount == 1)
            {
                var touch = Input.GetTouch(0);
                EndDragPosX = touch.position.x;
            }
            else
            {
                // If no touch has Ended, EndDragPosX stays 0 and the direction is judged against
                // that.
                for (int i = 0; i < Input.touchCount; i++)
                {
                    var touch = Input.GetTouch(i);
                    if (touch.phase == TouchPhase.Ended)
                    {
                        touch = Input.GetTouch(i);
                        EndDragPosX = touch.position.x;
                        break;
                    }
                }
            }
            // Shop takes priority over bag and depot. An unset slot leaves the prefix empty.
            string eventName = "";
            if (isSell)
                eventName = "EquipShop_";
            else if (IsBagPos(mPostion))
                eventName = "EquipBag_";
            else if (IsDepotPos(mPostion))
                eventName = "EquipDepot_";
            string dir = "";
            // Equal positions leave dir empty, yet the message is still sent. For a bag slot, a
            // start of 300 and an end of 450 send "EquipBag_PageUp".
            if (EndDragPosX > StartDragPosX)
                dir = "PageUp";
            else if (EndDragPosX < StartDragPosX)
                dir = "PageDown";

            MsgDispatch.SendMsg(eventName + dir, null, true);
        }


        void ButtonSound()
        {
            Global.OpenCloseSound();
        }
    }
}
