/*
 * Drives one small tag in the auction panel. Setters fill a dictionary with the tag's type,
 * quality, phase and level; a click sends that dictionary to the panel logic and switches the tag
 * to its selected look. Setlbl must run first, because it creates the dictionary that the other
 * setters and the click write into. SettypeArr, Setquality, Setphase and Setlevel each keep their
 * value both in the dictionary and in a public field. UnSelect restores the unselected sprite and
 * colour, and SetRedPoint shows or hides the red dot.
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
/// 类 名 :属性项的数据
/// </summary>
public class SmallTagItemData : MonoBehaviour
{
    #region Properties
    public UILabel lab_lbl;
    public UISprite redPoint_spr;



    /// <summary>
    /// Created by Setlbl and null until then, so a setter or click before Setlbl throws on it. A
    /// new Setlbl call drops every value stored earlier.
    /// </summary>
    private Dictionary<string, object> dic;

    /// <summary>
    ///  "typeArr":装备类型 
    /// "phase":阶段
    /// "quality":品质
    /// "level":等级
    /// </summary>
    public string[] typeArrStrT;
    public string phaseStr;
    public string levelStrT;
    public string quaityStrT;

    public Color selectColor;
    public Color unSelectColor;


    #endregion

    #region Methods

    #region Life cycle
    public void SmallTagItemOnClick(GameObject go)
    {
        var XLuaMethod = __Hotfix0_SmallTagItemOnClick;
        if (XLuaMethod != null)
        {
            XLuaMethod(this, go);
            return;
        }

        // Global.Auction_IsSameClick receives this object's name; when it returns true, the click
        // ends here and nothing is sent or restyled.
        if (Global.Auction_IsSameClick(this.gameObject.name)) { return; }
        // dic outlives clicks, so the ContainsKey guard stops Add from throwing on a second click
        // of the same tag.
        if (!dic.ContainsKey("selectsubobj")) { dic.Add("selectsubobj", this); }

        //清掉其他的------
        MsgDispatch.SendMsg("AuctionBuyPanel_XZ", gameObject.transform);

        //为大标签提供数据
        MsgDispatch.SendMsg("AuctionBuyPanelLogic_TagItemClickEvent", dic);


        // The selected look is applied after both messages. The sprite change needs a UISprite on
        // this same GameObject.
        lab_lbl.effectColor = selectColor;

        GetComponent<UISprite>().spriteName = "btn_jsjm_bq3";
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




    private void Awake()
    {
        if (__Hotfix0_Awake != null)
        {
            __Hotfix0_Awake(this);
            return;
        }
        // Assignment replaces any onClick handler already on the listener instead of adding to it.
        UIEventListener.Get(this.gameObject).onClick = this.SmallTagItemOnClick;
    }
    #endregion
    public void Setlbl(string str)
    {
        var XLuaMethod = __Hotfix0_Setlbl;
        if (XLuaMethod != null)
        {
            XLuaMethod(this, str);
            return;
        }

        lab_lbl.text = str;
        lab_lbl.effectColor = unSelectColor;

        //初始化
        dic = new Dictionary<string, object>();
    }

    public void SettypeArr(string str)
    {
        var XLuaMethod = __Hotfix0_SettypeArr;
        if (XLuaMethod != null)
        {
            XLuaMethod(this, str);
            return;
        }

        // The single string is wrapped in a one-element array, and dic and typeArrStrT share that
        // array: SettypeArr("A") stores {"A"} in both.
        string[] strT = { str };
        dic["typeArr"] = strT;
        typeArrStrT = strT;
    }
    public void Setquality(string str)
    {
        var XLuaMethod = __Hotfix0_Setquality;
        if (XLuaMethod != null)
        {
            XLuaMethod(this, str);
            return;
        }

        // Indexer assignment overwrites, so calling a setter twice keeps only the latest value.
        dic["quality"] = str;
        quaityStrT = str;
    }
    public void Setphase(string str)
    {
        var XLuaMethod = __Hotfix0_Setphase;
        if (XLuaMethod != null)
        {
            XLuaMethod(this, str);
            return;
        }

        dic["phase"] = str;
        phaseStr = str;
    }
    public void Setlevel(string str)
    {
        var XLuaMethod = __Hotfix0_Setlevel;
        if (XLuaMethod != null)
        {
            XLuaMethod(this, str);
            return;
        }
        dic["level"] = str;
        levelStrT = str;
    }


    public void UnSelect()
    {
        var XLuaMethod = __Hotfix0_UnSelect;
        if (XLuaMethod != null)
        {
            XLuaMethod(this);
            return;
        }

        GetComponent<UISprite>().spriteName = "btn_jsjm_bq4";
        lab_lbl.effectColor = unSelectColor;
    }

    public void SetRedPoint(bool isShow)
    {
        var XLuaMethod = __Hotfix0_SetRedPoint;
        if (XLuaMethod != null)
        {
            XLuaMethod(this, isShow);
            return;
        }

        if (isShow)
        {
            redPoint_spr.gameObject.AFShow();
        }
        else
        {
            redPoint_spr.gameObject.AFHide();
        }
    }



    #endregion

    #region Hotfix

    [HotFix]
    private static Action<SmallTagItemData, GameObject> __Hotfix0_SmallTagItemOnClick;

    [HotFix]
    private static Action<SmallTagItemData> __Hotfix0_PlaySound;

    [HotFix]
    private static Action<SmallTagItemData> __Hotfix0_Awake;

    [HotFix]
    private static Action<SmallTagItemData, string> __Hotfix0_Setlbl;

    [HotFix]
    private static Action<SmallTagItemData, string> __Hotfix0_SettypeArr;

    [HotFix]
    private static Action<SmallTagItemData, string> __Hotfix0_Setquality;

    [HotFix]
    private static Action<SmallTagItemData, string> __Hotfix0_Setphase;

    [HotFix]
    private static Action<SmallTagItemData, string> __Hotfix0_Setlevel;

    [HotFix]
    private static Action<SmallTagItemData> __Hotfix0_UnSelect;

    [HotFix]
    private static Action<SmallTagItemData, bool> __Hotfix0_SetRedPoint;

    #endregion
}
