/*
 * Holds the widgets of one item slot and routes its input and lifecycle to logic delegates. Static
 * hotfix delegates can replace every method and both accessors of ItemPosition. Awake creates
 * LogicLibrary.EQItemLogic, keeps it in Logic, sends EQItem_Awake with this instance and attaches
 * a success effect under effect_spr. InitPos, clicks, drags, tag refresh and OnDestroy then go to
 * the LogicX fields, which must be set before those calls.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.EventSystems;
using AllaNor;
using XLua;

/// <summary>
/// 类 名 :物品的数据
/// </summary>
public class EQItemData : MonoBehaviour
{
    #region Properties
    public UIGrid star_grid;
    public UISprite qua_spr;
    public UISprite icon_spr;
    public GameObject bind_go;
    public GameObject num_go;
    public UILabel num_lbl;
    public UISprite tag_spr;
    public GameObject select_go;
    public UISprite effect_spr;
    public Transform quaEff_tf;
    /// <summary>
    /// Holds whatever HotInterface.InitObject returned in Awake; nothing in this class reads it.
    /// </summary>
    public object Logic;
    public string sucessEffName;
    /// <summary>
    /// Starts at int.MaxValue, which the getter returns until the setter runs. InitPos does not
    /// write it; it only forwards pos to the logic.
    /// </summary>
    private int position = int.MaxValue;    // 格子位置
    #endregion
    public int ItemPosition
    {
        get
        {
            var XLuaMethod = __Hotfix0_get_ItemPosition;
            if (XLuaMethod != null)
            {
                return XLuaMethod(this);
            }
            return position;
        }
        set
        {
            var XLuaMethod = __Hotfix0_set_ItemPosition;
            if (XLuaMethod != null)
            {
                XLuaMethod(this, value);
                return;
            }
            position = value;
        }
    }
    #region Methods

    #region Life cycle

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
        if (__Hotfix0_Awake != null)
        {
            __Hotfix0_Awake(this);
            return;
        }

        Logic = HotInterface.InitObject("LogicLibrary.EQItemLogic");
        MsgDispatch.SendMsg("EQItem_Awake", this);
        // The effect is loaded only when effect_spr has no child yet, so an instance whose sprite
        // already has a child gets no second effect.
        if (effect_spr.transform.childCount == 0)
        {
            // sucessEffName names the effect, effect_spr centres it, and the sprite's transform
            // becomes its parent.
            UIEffectParam param = new UIEffectParam();
            param.effectName = sucessEffName;
            param.uiCenterSprite = effect_spr;
            param.parentTf = effect_spr.transform;
            UIEffectManager.Instance.LoadUIEffect(param, GarteRel.StaticData.SourceLoderType.EFECT);
        }
    }

    private void OnDestroy()
    {
        var XLuaMethod = __Hotfix0_OnDestroy;
        if (XLuaMethod != null)
        {
            XLuaMethod(this);
            return;
        }
        // Passes this instance; LogicOnDestroy must be assigned before the object is destroyed.
        LogicOnDestroy(this);
    }

    public DataCallLogic LogicOnDestroy;
    public DataCallLogic LogicInitPos;
    public DataCallLogic LogicOn_Click;
    public DataCallLogic LogicDouble_Click;
    public DataCallLogic LogicOn_DragStart;
    public DataCallLogic LogicOn_DragEnd;
    public DataCallLogic LogicOn_FreshTag;

    /// <summary>
    /// inDecompose:是否再分解系统中
    /// </summary>
    public void InitPos(int pos, bool inDecompose = false)
    {
        if (__Hotfix0_InitPos != null)
        {
            __Hotfix0_InitPos(this, pos, inDecompose);
            return;
        }

        // Keys are case-sensitive, so the logic must read Data, mPostion and inDecompose spelled
        // exactly this way. Example: InitPos(5) passes {Data: this, mPostion: 5, inDecompose:
        // false}.
        var dic = new Dictionary<string, object>();
        dic.Add("Data", this);
        dic.Add("mPostion", pos);
        dic.Add("inDecompose", inDecompose);
        LogicInitPos(dic);
    }

    public void On_Click()
    {
        var XLuaMethod = __Hotfix0_On_Click;
        if (XLuaMethod != null)
        {
            XLuaMethod(this);
            return;
        }

        // The EQItem_On_Click message goes out with no payload before this item's own click logic
        // runs.
        MsgDispatch.SendMsg("EQItem_On_Click", null);
        LogicOn_Click(this);
    }

    public void Double_Click()
    {
        var XLuaMethod = __Hotfix0_Double_Click;
        if (XLuaMethod != null)
        {
            XLuaMethod(this);
            return;
        }

        LogicDouble_Click(this);
    }

    public void On_DragStart()
    {
        var XLuaMethod = __Hotfix0_On_DragStart;
        if (XLuaMethod != null)
        {
            XLuaMethod(this);
            return;
        }

        LogicOn_DragStart(this);
    }

    public void On_DragEnd()
    {
        var XLuaMethod = __Hotfix0_On_DragEnd;
        if (XLuaMethod != null)
        {
            XLuaMethod(this);
            return;
        }
        LogicOn_DragEnd(this);
    }

    public void FreshTag()
    {
        var XLuaMethod = __Hotfix0_FreshTag;
        if (XLuaMethod != null)
        {
            XLuaMethod(this);
            return;
        }
        // The click and drag handlers pass this instance, but FreshTag hands the logic null.
        LogicOn_FreshTag(null);
    }

    #endregion

    #endregion

    #region Hotfix

    /// <summary>
    /// Getter and setter have separate patches, so patching one leaves the other still reading or
    /// writing the position field.
    /// </summary>
    [HotFix]
    private static Func<EQItemData, int> __Hotfix0_get_ItemPosition;

    [HotFix]
    private static Action<EQItemData, int> __Hotfix0_set_ItemPosition;

    [HotFix]
    private static Action<EQItemData> __Hotfix0_PlaySound;

    [HotFix]
    private static Action<EQItemData> __Hotfix0_Awake;

    [HotFix]
    private static Action<EQItemData> __Hotfix0_OnDestroy;

    [HotFix]
    private static Action<EQItemData, int, bool> __Hotfix0_InitPos;

    [HotFix]
    private static Action<EQItemData> __Hotfix0_On_Click;

    [HotFix]
    private static Action<EQItemData> __Hotfix0_Double_Click;

    [HotFix]
    private static Action<EQItemData> __Hotfix0_On_DragStart;

    [HotFix]
    private static Action<EQItemData> __Hotfix0_On_DragEnd;

    [HotFix]
    private static Action<EQItemData> __Hotfix0_FreshTag;

    #endregion
}
