/*
 * Connects a bag or depot slot background to its logic only through named messages, not through
 * delegate fields. Awake creates the object named LogicLibrary.BagDepotItemBGLogic and then sends
 * BagDepotItemBG_Awake with this instance. Later, the destroy, position, extend and drag calls
 * each send their own BagDepotItemBG_ message. Every method first checks a static hotfix delegate
 * and, if it is set, runs only that.
 */
using System;
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using AllaNor;
using XLua;
/// <summary>
/// 类 名 :锁的背景框数据
/// 模块描述 :Logic中处理背包和仓库列表，连接到view的名称为BagDepotBGItem-----------背包、仓库
/// </summary>
public class BagDepotItemBGData : MonoBehaviour
{
    public GameObject mLockObj;
    public GameObject mLockTip;
    public GameObject mEffect;
    public UILabel StateLabel;

    private void Awake()
    {
        if (__Hotfix0_Awake != null)
        {
            __Hotfix0_Awake(this);
            return;
        }

        // The returned object is discarded here, unlike in EQItemData, which stores it.
        HotInterface.InitObject("LogicLibrary.BagDepotItemBGLogic");
        MsgDispatch.SendMsg("BagDepotItemBG_Awake", this);
    }

    private void OnDestroy()
    {
        if (__Hotfix0_OnDestroy != null)
        {
            __Hotfix0_OnDestroy(this);
            return;
        }

        MsgDispatch.SendMsg("BagDepotItemBG_OnDestroy", this);
    }

    public void InitPos(int pos, bool isSell = false)
    {
        if (__Hotfix0_InitPos != null)
        {
            __Hotfix0_InitPos(this, pos, isSell);
            return;
        }

        // Packs the instance, position and sell flag into one dictionary. The keys data, pos and
        // sell are case-sensitive, so whoever reads the payload must use these exact spellings.
        // Example: InitPos(12) sends {data: this, pos: 12, sell: false}.
        var param = new Dictionary<string, object>();
        param.Add("data", this);
        param.Add("pos", pos);
        param.Add("sell", isSell);

        MsgDispatch.SendMsg("BagDepotItemBG_InitPos", param);
    }

    public void ExtendPos()
    {
        if (__Hotfix0_ExtendPos != null)
        {
            __Hotfix0_ExtendPos(this);
            return;
        }

        MsgDispatch.SendMsg("BagDepotItemBG_ExtendPos", this);
    }

    public void DragStart()
    {
        if (__Hotfix0_DragStart != null)
        {
            __Hotfix0_DragStart(this);
            return;
        }

        MsgDispatch.SendMsg("BagDepotItemBG_DragStart", this);
    }

    public void DragEnd()
    {
        if (__Hotfix0_DragEnd != null)
        {
            __Hotfix0_DragEnd(this);
            return;
        }

        MsgDispatch.SendMsg("BagDepotItemBG_DragEnd", this);
    }

    #region Hotfix

    [HotFix]
    static private Action<BagDepotItemBGData> __Hotfix0_Awake;

    [HotFix]
    static private Action<BagDepotItemBGData> __Hotfix0_OnDestroy;

    [HotFix]
    static private Action<BagDepotItemBGData, int, bool> __Hotfix0_InitPos;

    [HotFix]
    static private Action<BagDepotItemBGData> __Hotfix0_ExtendPos;

    [HotFix]
    static private Action<BagDepotItemBGData> __Hotfix0_DragStart;

    [HotFix]
    static private Action<BagDepotItemBGData> __Hotfix0_DragEnd;

    #endregion
}
