/*
 * Shows a button with a label and a red dot. The dot is looked up in RedPointTipsData by this
 * GameObject's name parsed as an integer, both at InitData and on every FRESH_RED_POINT message
 * until the button is destroyed.
 */
using UnityEngine;
using XLua;

public class InvestmentBtnItemData : AFBaseData
{ 
    public UILabel name_lbl;
    public UISprite redpoint_spr;

    private static __XLua_Gen_Delegate0 __Hotfix0_Awake;
    private static __XLua_Gen_Delegate0 __Hotfix0_OnDestroy;
    private static __XLua_Gen_Delegate5 __Hotfix0_InitData;
    private static __XLua_Gen_Delegate5 __Hotfix0_RefreshRedPoint;
    private static __XLua_Gen_Delegate0 __Hotfix0_PlaySound;
    private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    public InvestmentBtnItemData()
    {
        if (null != _c__Hotfix0_ctor)
        {
            _c__Hotfix0_ctor(this);
        }
    }

    private void Awake()
    {
            if (null != __Hotfix0_Awake)
            {
                __Hotfix0_Awake( this);
                return ;
            }

        // Added here and removed in OnDestroy, so the dispatcher stops calling this button once it
        // is destroyed.
        AllaNor.MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, RefreshRedPoint);
    }

    private void OnDestroy()
    {
            if (null != __Hotfix0_OnDestroy)
            {
                __Hotfix0_OnDestroy( this);
                return ;
            }

        AllaNor.MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, RefreshRedPoint);
    }

    public void InitData(string name)
    {
            if (null != __Hotfix0_InitData)
            {
                __Hotfix0_InitData( this,  name);
                return ;
            }

        name_lbl.text = name;
        // The GameObject's name is the red point key, so renaming the object changes which red
        // point is read.
        if (RedPointTipsData.HasRedPoint(StringExpand.AFToInt(this.name)))
        {
            redpoint_spr.gameObject.AFShow();
        }
        else
        {
            redpoint_spr.gameObject.AFHide();
        }
    }

    private void RefreshRedPoint(object param)
    {
            if (null != __Hotfix0_RefreshRedPoint)
            {
                __Hotfix0_RefreshRedPoint( this,  param);
                return ;
            }

        // The message payload is ignored; the red point is read again for this button's key.
        if (RedPointTipsData.HasRedPoint(StringExpand.AFToInt(this.name)))
        {
            redpoint_spr.gameObject.AFShow();
        }
        else
        {
            redpoint_spr.gameObject.AFHide();
        }
    }

	public void PlaySound()
	{
            if (null != __Hotfix0_PlaySound)
            {
                __Hotfix0_PlaySound( this);
                return ;
            }

        Global.OpenCloseSound();
	}
}
