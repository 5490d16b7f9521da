/*
 * Builds the equipment bag screen. Awake creates LogicLibrary.EquipBagSystemLogic and sends
 * EquipBagSystem_Awake with this instance. It then adds the bag and quick-sell panels from prefabs
 * through Global.AddWidget and asks Global.uiMsgReceive for a player display prefab. Init and
 * OnDestroy go to LogicInit and LogicOnDestroy, OnStart sends EquipBagSystem_OnStart, and
 * PlaySound falls back to Global.OpenCloseSound. The ten button handlers contain only their hotfix
 * call, so their effect comes entirely from whatever patch is assigned; with none, they return
 * without acting.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.EventSystems;
using AllaNor;
using XLua;

/// <summary>
/// 类 名 : 装备
/// </summary>
public class EquipBagSystemView : CustomBehavior
{
    /// <summary>
    /// Filled in Awake from BagPanel_pref under bag_tf, not through the Inspector; null before
    /// Awake.
    /// </summary>
    [HideInInspector]
    public EquipBagView mBag;
    /// <summary>
    /// Filled in Awake from QuickSellPanel_pref under quickSell_tf.
    /// </summary>
    [HideInInspector]
    public QuickSellView mQuickSell;
    /// <summary>
    /// Parent for the bag panel created in Awake. bag_tf and BagPanel_pref must be set on the
    /// object before Awake runs.
    /// </summary>
    public Transform bag_tf;
    /// <summary>
    /// The parent and prefab for the quick-sell panel are used the same way as bag_tf and
    /// BagPanel_pref.
    /// </summary>
    public Transform quickSell_tf;
    public GameObject BagPanel_pref;
    public GameObject QuickSellPanel_pref;

    /// <summary>
    /// Holds the result of ShowPubPlayerShowPrefab in Awake, called with a parameter built from
    /// this view's transform and true.
    /// </summary>
    [HideInInspector]
    public PubPlayerShowData pubPlayerShowData;

    private void Awake()
    {
        if (__Hotfix0_Awake != null)
        {
            __Hotfix0_Awake(this);
            return;
        }

        HotInterface.InitObject("LogicLibrary.EquipBagSystemLogic");
        MsgDispatch.SendMsg("EquipBagSystem_Awake", this);
        // The panels are added after the Awake message, and the player display after them. If the
        // patch replaces Awake, none of the three is created and the fields above stay null.
        mBag = Global.AddWidget<EquipBagView>(bag_tf, BagPanel_pref);
        mQuickSell = Global.AddWidget<QuickSellView>(quickSell_tf, QuickSellPanel_pref);

        var para = new PubPlayerShowParam(this.transform, true);
        pubPlayerShowData = Global.uiMsgReceive.ShowPubPlayerShowPrefab(para);
    }



    private void OnDestroy()
    {
        var XLuaMethod = __Hotfix0_OnDestroy;
        if (XLuaMethod != null)
        {
            XLuaMethod(this);
            return;
        }

        // LogicOnDestroy receives this instance and must be assigned before the view is destroyed.
        LogicOnDestroy(this);
    }
    public DataCallLogic LogicOnDestroy;


    /// <summary>
    /// 市场按钮
    /// </summary>
    public void ShowMarketClick(GameObject go)
    {
        var XLuaMethod = __Hotfix0_ShowMarketClick;
        if (XLuaMethod != null)
        {
            XLuaMethod(this, go);
            return;
        }
    }

    /// <summary>
    /// 商店按钮
    /// </summary>
    public void SingleShopClick(GameObject go)
    {
        var XLuaMethod = __Hotfix0_SingleShopClick;
        if (XLuaMethod != null)
        {
            XLuaMethod(this, go);
            return;
        }
    }


    public void TagAllClick(GameObject go)
    {
        var XLuaMethod = __Hotfix0_TagAllClick;
        if (XLuaMethod != null)
        {
            XLuaMethod(this, go);
            return;
        }
    }


    public void TagEquipClick(GameObject go)
    {
        var XLuaMethod = __Hotfix0_TagEquipClick;
        if (XLuaMethod != null)
        {
            XLuaMethod(this, go);
            return;
        }
    }

    public void TagMaterialClick(GameObject go)
    {
        var XLuaMethod = __Hotfix0_TagMaterialClick;
        if (XLuaMethod != null)
        {
            XLuaMethod(this, go);
            return;
        }
    }

    public void TagBoxClick(GameObject go)
    {
        var XLuaMethod = __Hotfix0_TagBoxClick;
        if (XLuaMethod != null)
        {
            XLuaMethod(this, go);
            return;
        }
    }


    public void ZhengliClick(GameObject go)
    {
        var XLuaMethod = __Hotfix0_ZhengliClick;
        if (XLuaMethod != null)
        {
            XLuaMethod(this, go);
            return;
        }
    }

    /// <summary>
    /// 仓库按钮
    /// </summary>
    public void DepotClick(GameObject go)
    {
        var XLuaMethod = __Hotfix0_DepotClick;
        if (XLuaMethod != null)
        {
            XLuaMethod(this, go);
            return;
        }
    }

    public void QuickSellClick(GameObject go)
    {
        var XLuaMethod = __Hotfix0_QuickSellClick;
        if (XLuaMethod != null)
        {
            XLuaMethod(this, go);
            return;
        }
    }


    public void CloseQuickSellClick(GameObject go)
    {
        var XLuaMethod = __Hotfix0_CloseQuickSellClick;
        if (XLuaMethod != null)
        {
            XLuaMethod(this, go);
            return;
        }
    }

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

    /// <summary>
    /// Overrides the base Init. param reaches LogicInit unchanged, so LogicInit must be assigned
    /// before Init is called.
    /// </summary>
    public override void Init(object param)
    {
        var XLuaMethod = __Hotfix0_Init;
        if (XLuaMethod != null)
        {
            XLuaMethod(this, param);
            return;
        }
        LogicInit(param);
    }
    public DataCallLogic LogicInit;

    /// <summary>
    /// Sends this instance and false with the start message; unlike Init and OnDestroy, it does not
    /// use the Logic delegate fields.
    /// </summary>
    public override void OnStart()
    {
        var XLuaMethod = __Hotfix0_OnStart;
        if (XLuaMethod != null)
        {
            XLuaMethod(this);
            return;
        }
        MsgDispatch.SendMsg("EquipBagSystem_OnStart", this, false);
    }


    #region Hotfix

    /// <summary>
    /// Each handler's patch receives the clicked GameObject as well as the view.
    /// </summary>
    [HotFix]
    static private Action<EquipBagSystemView, GameObject> __Hotfix0_ShowMarketClick;

    [HotFix]
    static private Action<EquipBagSystemView, GameObject> __Hotfix0_SingleShopClick;

    [HotFix]
    static private Action<EquipBagSystemView, GameObject> __Hotfix0_TagAllClick;

    [HotFix]
    static private Action<EquipBagSystemView, GameObject> __Hotfix0_TagEquipClick;

    [HotFix]
    static private Action<EquipBagSystemView, GameObject> __Hotfix0_TagMaterialClick;

    [HotFix]
    static private Action<EquipBagSystemView, GameObject> __Hotfix0_TagBoxClick;

    [HotFix]
    static private Action<EquipBagSystemView, GameObject> __Hotfix0_ZhengliClick;

    [HotFix]
    static private Action<EquipBagSystemView, GameObject> __Hotfix0_DepotClick;

    [HotFix]
    static private Action<EquipBagSystemView, GameObject> __Hotfix0_QuickSellClick;

    [HotFix]
    static private Action<EquipBagSystemView, GameObject> __Hotfix0_CloseQuickSellClick;

    [HotFix]
    static private Action<EquipBagSystemView> __Hotfix0_PlaySound;

    [HotFix]
    static private Action<EquipBagSystemView> __Hotfix0_Awake;

    [HotFix]
    static private Action<EquipBagSystemView> __Hotfix0_OnDestroy;

    [HotFix]
    static private Action<EquipBagSystemView, object> __Hotfix0_Init;

    [HotFix]
    static private Action<EquipBagSystemView> __Hotfix0_OnStart;

    #endregion
}
