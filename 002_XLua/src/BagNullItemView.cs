/*
 * Shows an empty bag or depot slot and what unlocks it. ShowLock stores the lock type and its
 * number, then sets the lock overlay and label. OnBgClick later reads the same two fields to
 * either alert the player with a tip or send a price request for buying cells. Awake hides the
 * overlay, so a slot looks unlocked until ShowLock is called.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.EventSystems;
using AllaNor;
using bagdepotsystem;
using XLua;

/// <summary>
/// 类 名 :背包空格子
/// </summary>
public class BagNullItemView : MonoBehaviour
{
    public UILabel lock_lbl;
    public GameObject lock_go;

    /// <summary>
    /// Set only by ShowLock; OnBgClick branches on it.
    /// </summary>
    private UtilBagLockType lockType;

    /// <summary>
    /// Its use depends on lockType: it is passed to GetTip for the level types and sent as buyNum
    /// for the buy types.
    /// </summary>
    private int lockParam = 0;

    public void PlaySound()
    {
        var XLuaMethod = __Hotfix0_PlaySound;
        if (XLuaMethod != null)
        {
            XLuaMethod(this);
            return;
        }

        Global.OpenCloseSound();
    }


    private void Awake()
    {
        var XLuaMethod = __Hotfix0_Awake;
        if (XLuaMethod != null)
        {
            XLuaMethod(this);
            return;
        }

        lock_go.AFHide();
    }

    public void OnBgClick()
    {
        var XLuaMethod = __Hotfix0_OnBgClick;
        if (XLuaMethod != null)
        {
            XLuaMethod(this);
            return;
        }


        // Example: after ShowLock(UtilBagLockType.Level, 30), a click alerts the tip
        // ID_BAG_LOCK_ITEM_INFO1 built with 30. A None lock matches no branch, so the click does
        // nothing.
        if (lockType == UtilBagLockType.Level)
        {
            Global.Alert(Global.GetTip("ID_BAG_LOCK_ITEM_INFO1", lockParam));
        }
        else if (lockType == UtilBagLockType.VipLevel)
        {
            Global.Alert(Global.GetTip("ID_BAG_LOCK_ITEM_INFO2", lockParam));
        }
        else if (lockType == UtilBagLockType.Buy)
        {
            // The buy branches only send a bagdepot message carrying lockParam as buyNum; nothing
            // local changes here.
            var msg = new bagdepotsystem.c_s_get_buy_bagCell_price();
            msg.buyNum = lockParam;
            Global.SendLuaMsg("bagdepot", 101, msg);
        }
        else if (lockType == UtilBagLockType.DepotVipLevel)
        {
            Global.Alert(Global.GetTip("ID_BAG_LOCK_ITEM_INFO4", lockParam));
        }
        else if (lockType == UtilBagLockType.DepotBuy)
        {
            var msg = new bagdepotsystem.c_s_get_buy_depotCell_price();
            msg.buyNum = lockParam;
            Global.SendLuaMsg("bagdepot", 103, msg);
        }

    }


    public void ShowLock(UtilBagLockType lock_type, int param = 0)
    {
        var XLuaMethod = __Hotfix0_ShowLock;
        if (XLuaMethod != null)
        {
            XLuaMethod(this, lock_type, param);
            return;
        }


        // The fields are stored before the switch. An enum value with no case therefore still
        // updates what OnBgClick sees, while the overlay and label stay as they were.
        lockType = lock_type;
        lockParam = param;
        LoggerHelper.Debug("type----------> " + lockType);


        switch (lock_type)
        {
            case UtilBagLockType.None:
                {
                    lock_go.AFHide();
                    lock_lbl.text = "";
                    break;
                }
            case UtilBagLockType.Level:
                {
                    lock_go.AFShow();
                    lock_lbl.text = Global.GetTip("B_N_I_D_1", lockParam);
                    break;
                }
            case UtilBagLockType.VipLevel:
                {
                    lock_go.AFShow();
                    lock_lbl.text = Global.GetTip("B_N_I_D_2", lockParam);
                    break;
                }
            case UtilBagLockType.Buy:
                {
                    lock_go.AFShow();
                    lock_lbl.text = "";
                    break;
                }
            // Depot VIP locks reuse the B_N_I_D_2 label tip of VipLevel; only their click alerts
            // differ.
            case UtilBagLockType.DepotVipLevel:
                {
                    lock_go.AFShow();
                    lock_lbl.text = Global.GetTip("B_N_I_D_2", lockParam);
                    break;
                }
            case UtilBagLockType.DepotBuy:
                {
                    lock_go.AFShow();
                    lock_lbl.text = "";
                    break;
                }
        }
    }

    #region Hotfix

    [HotFix]
    static private Action<BagNullItemView> __Hotfix0_PlaySound;

    [HotFix]
    static private Action<BagNullItemView> __Hotfix0_Awake;

    [HotFix]
    static private Action<BagNullItemView> __Hotfix0_OnBgClick;

    [HotFix]
    static private Action<BagNullItemView, UtilBagLockType, int> __Hotfix0_ShowLock;

    #endregion
}
