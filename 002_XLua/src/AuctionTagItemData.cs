/*
 * Relays a tag item's lifecycle, selection and red-point updates to logic delegates. Each method
 * sits behind a static hotfix delegate that, when set, replaces the C# body. Awake loads
 * AuctionTagItemLogic and sends its Awake message with this instance. Afterwards InitData,
 * ClickBtnEvent, UnSelect, UpdateRedPoint and OnDestroy invoke their Logic fields, so those fields
 * must be filled before these calls arrive. The public colour, index and object fields are never
 * read in this class.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.EventSystems;
using AllaNor;
using XLua;

/// <summary>
/// 类 名 :属性项的数据
/// </summary>
public class AuctionTagItemData : AFBaseData
{
    private void Awake()
    {
        if (__Hotfix0_Awake != null)
        {
            __Hotfix0_Awake(this);
            return;
        }
        // 绑定数据-----------------
        LoadLogic("AuctionTagItemLogic");
        MsgDispatch.SendMsg("AuctionTagItemLogic_Awake", this);
       
    }

    /// <summary>
    /// Passes null, not this instance, to LogicOnDestroy, which must be assigned before the object
    /// is destroyed.
    /// </summary>
    private void OnDestroy()
    {
        var XLuaMethod = __Hotfix0_OnDestroy;
        if (XLuaMethod != null)
        {
            XLuaMethod(this);
            return;
        }
        LogicOnDestroy(null);
    }

    public UILabel mBtnTextLab;
    public UIGrid grid_grid;
    public GameObject redpoint_go;
    public GameObject SmallTagItem_pref;
    public UISprite arrow_spr;
    public Color selectColor;
    public Color unSelectColor;
    /// <summary>
    /// This class never reads or writes this field; UnSelect takes its own parameter with the same
    /// name.
    /// </summary>
    public int menuIndex;
    public DataCallLogic LogicOnDestroy;
    public DataCallLogic LogicInitData;
    public DataCallLogic LogicClickBtnEvent;
    public DataCallLogic LogicUnSelect;
    public DataCallLogic LogicUpdateRedPoint;


    public void InitData(object param)
    {
        var XLuaMethod = __Hotfix0_InitData;
        if (XLuaMethod != null)
        {
            XLuaMethod(this, param);
            return;
        }
        LogicInitData(param);
    }

    public void ClickBtnEvent()
    {
        var XLuaMethod = __Hotfix0_ClickBtnEvent;
        if (XLuaMethod != null)
        {
            XLuaMethod(this);
            return;
        }
        LogicClickBtnEvent(null);
    }

    /// <summary>
    /// The menuIndex parameter hides the public menuIndex field. The argument (0 when omitted) is
    /// what reaches the patch or LogicUnSelect, and the field is left untouched.
    /// </summary>
    public void UnSelect(int menuIndex = 0)
    {
        var XLuaMethod = __Hotfix0_UnSelect;
        if (XLuaMethod != null)
        {
            XLuaMethod(this, menuIndex);
            return;
        }
        LogicUnSelect(menuIndex);
    }

    public void UpdateRedPoint(object param)
    {
        var XLuaMethod = __Hotfix0_UpdateRedPoint;
        if (XLuaMethod != null)
        {
            XLuaMethod(this, param);
            return;
        }
        LogicUpdateRedPoint(param);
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




    #region Hotfix

    [HotFix]
    private static Action<AuctionTagItemData> __Hotfix0_Awake;
    [HotFix]
    private static Action<AuctionTagItemData> __Hotfix0_OnDestroy;

    [HotFix]
    private static Action<AuctionTagItemData, object> __Hotfix0_InitData;

    [HotFix]
    private static Action<AuctionTagItemData> __Hotfix0_ClickBtnEvent;

    [HotFix]
    private static Action<AuctionTagItemData, int> __Hotfix0_UnSelect;

    [HotFix]
    private static Action<AuctionTagItemData, object> __Hotfix0_UpdateRedPoint;


    [HotFix]
    private static Action<AuctionTagItemData> __Hotfix0_PlaySound;



    #endregion
}
