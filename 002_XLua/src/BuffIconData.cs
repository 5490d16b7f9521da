/*
 * Holds the buff icon widgets and forwards Start, OnDestroy and icon clicks to the DataCallLogic
 * callbacks. Awake creates the BuffIconLogic and broadcasts this instance. The callbacks are
 * called directly, so they must be assigned before Start runs.
 */
using UnityEngine;
using System;

using AllaNor;

using DG.Tweening;

public class BuffIconData : AFBaseData
{
    #region Delegate
    #endregion

    public UISprite spriteIcon;
    public UITexture spriteIconTex;
    public BuffIconLogic logic;

    public DataCallLogic LogicStart;
    public DataCallLogic LogicOnDestroy;
    public DataCallLogic LogicOnIconClick;

    void Awake()
    {
        logic = new BuffIconLogic();
        AllaNor.MsgDispatch.SendMsg("BuffIconData_Awake",this);
    }

    void Start()
    {
        LogicStart(null);
    }

    void OnDestroy()
    {
        LogicOnDestroy(null);
    }

    public void OnIconClick()
    {
        LogicOnIconClick(null);
    }
}
