/*
 * Forwards the lifecycle and UI calls of an auction tag child item to logic delegates, and a
 * static hotfix hook can replace each method. Awake loads the logic named AuctionTagChildItemLogic
 * and sends its Awake message with this instance. After that, InitData, ClickEvent and SetNum call
 * the matching Logic delegate fields. Those fields must be assigned by then, because they are
 * invoked without a null check.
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
public class AuctionTagChildItemData : AFBaseData
{
    #region Methods

    #region Life cycle
    /// <summary>
    /// When the static patch is set, it runs instead, and neither the logic load nor the Awake
    /// message happens.
    /// </summary>
    private void Awake()
    {
        if (__Hotfix0_Awake != null)
        {
            __Hotfix0_Awake(this);
            return;
        }
        //绑定数据-----------------
        LoadLogic("AuctionTagChildItemLogic");
        MsgDispatch.SendMsg("AuctionTagChildItemLogic_Awake", this);
    }
    #endregion


    public UILabel mTagNameLab;
    public UITexture mIteTex;
    public UILabel mOnSaleNumLab;
    public UISprite mQuaBg;
    public UISprite mQualityAnim;
    public DataCallLogic LogicInitData;
    public DataCallLogic LogicClickEvent;
    public DataCallLogic LogicSetNum;

    public void InitData(object param)
    {
        var XLuaMethod = __Hotfix0_InitData;
        if (XLuaMethod != null)
        {
            XLuaMethod(this, param);
            return;
        }

        // param goes to the logic unchanged; this class does not inspect it.
        LogicInitData(param);
    }

    public void ClickEvent()
    {
        var XLuaMethod = __Hotfix0_ClickEvent;
        if (XLuaMethod != null)
        {
            XLuaMethod(this);
            return;
        }

        // The click logic receives null, because this method has no argument to pass on.
        LogicClickEvent(null);
    }

    /// <summary>
    /// 购买成功后
    /// </summary>
    public void SetNum(object param)
    {
        var XLuaMethod = __Hotfix0_SetNum;
        if (XLuaMethod != null)
        {
            XLuaMethod(this, param);
            return;
        }
        LogicSetNum(param);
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

    #endregion

    #region Hotfix

    /// <summary>
    /// Hotfix delegates are static, so one assignment patches every instance of this class.
    /// </summary>
    [HotFix]
    private static Action<AuctionTagChildItemData> __Hotfix0_Awake;

    [HotFix]
    private static Action<AuctionTagChildItemData, object> __Hotfix0_InitData;

    [HotFix]
    private static Action<AuctionTagChildItemData> __Hotfix0_ClickEvent;

    [HotFix]
    private static Action<AuctionTagChildItemData, object> __Hotfix0_SetNum;

    [HotFix]
    private static Action<AuctionTagChildItemData> __Hotfix0_PlaySound;

    #endregion
}
