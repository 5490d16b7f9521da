/*
 * Binds one exchange-shop entry's NGUI widgets and turns each lifecycle event and public call into
 * a named MsgDispatch message, leaving all display and purchase logic to handlers outside this
 * class. Each call with arguments packs them into a string-keyed dictionary with the instance
 * under "this", so handlers must read these exact key strings.
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class MallDuiHuanItemData : MonoBehaviour
{
    public UILabel nameLab;

    public UILabel data;

    public UISprite data_Icon;

    public Transform IconParent;

    public UILabel buyTimes;

    public UISprite shuLiangBg;

    public GameObject Tip;

    public GameObject NormalData;

    public GameObject XianGoudata;
    public UILabel yuanjiaLabel;
    public UILabel xianjiaLabel;

    // 数据Key
    public int mItemKey = 0;

    public GameObject upTag;

    void Awake()
    {
        // The named logic is initialised here first, and only then is the Awake message sent.
        HotInterface.InitObject("LogicLibrary.MallDuiHuanItemLogic");
        MsgDispatch.SendMsg("MallDuiHuanItemData_Awake", this);
    }

    void OnDestroy()
    {
        MsgDispatch.SendMsg("MallDuiHuanItemData_OnDestroy", this);
    }

    public void SetJsonData(shop_itemDB dataParam, MallPanelData target)
    {
        Dictionary<string, object> _dict = new Dictionary<string, object>();
        _dict.Add("this", this);
        _dict.Add("dataParam", dataParam);
        _dict.Add("target", target);
        MsgDispatch.SendMsg("MallDuiHuanItemData_SetJsonData", _dict);
    }

    /// <summary>
    /// All three values default to 0, so a call with no arguments still sends every key.
    /// </summary>
    public void SetSeverData(int havetime = 0, int itemkey = 0, int sumTime = 0)
    {
        Dictionary<string, object> _dict = new Dictionary<string, object>();
        _dict.Add("this", this);
        _dict.Add("havetime", havetime);
        _dict.Add("itemkey", itemkey);
        _dict.Add("sumTime", sumTime);
        MsgDispatch.SendMsg("MallDuiHuanItemData_SetSeverData", _dict);
    }

    public void ShowBuyTimes(int haveTime, int sumTime)
    {
        Dictionary<string, object> _dict = new Dictionary<string, object>();
        _dict.Add("this", this);
        // The key is the lowercase "havetime", the same as in SetSeverData, not the parameter's
        // spelling.
        _dict.Add("havetime", haveTime);
        _dict.Add("sumTime", sumTime);
        MsgDispatch.SendMsg("MallDuiHuanItemData_ShowBuyTimes", _dict);
    }

    public void ShowBuyPanel()
    {
        MsgDispatch.SendMsg("MallDuiHuanItemData_ShowBuyPanel", this);
        Global.OpenCloseSound();
    }
}
