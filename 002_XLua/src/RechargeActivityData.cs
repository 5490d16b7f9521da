#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CsFunction;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using XLua;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class RechargeActivityData : CustomBehavior
{
    public UIMsgReceive uiMsgReceive;

    public Transform rechargeButtonItemTran;
    public Transform rechargeRowTran;
    public UILabel labelText;
    public UIScrollBar mScrollRightUp;
    public UIScrollBar mScrollRight;
    public UIScrollBar mScrollLeft;

    public RechargeActivityButton buttonResource;
    public RechargeRow rowResource;

    List<RechargeActivityButton> buttonList = new List<RechargeActivityButton>();

    object typeObj;

    void Awake()
    {
        typeObj = HotInterface.InitObject("LogicLibrary.RechargeActivityLogic");
        MsgDispatch.SendMsg("rechargeActivity_Awake", this);
    }

    void OnDestroy()
    {
        MsgDispatch.SendMsg("rechargeActivity_OnDestroy", this);
    }

    void OnEnable()
    {
        MsgDispatch.SendMsg("rechargeActivity_OnEnable", this);
    }

    void OnDisable()
    {
        MsgDispatch.SendMsg("rechargeActivity_OnDisable", this);
    }

    public override void Init(object msgP)
    {
        var d = new Dictionary<string, object>();
        d.Add("this", this);
        d.Add("param", msgP);
        MsgDispatch.SendMsg("rechargeActivity_Init", d);
    }

    void Start()
    {
        MsgDispatch.SendMsg("rechargeActivity_Start", this);
    }

    public void OnButtonClick(int id)
    {
        var d = new Dictionary<string, object>();
        d.Add("this", this);
        d.Add("param", id);
        MsgDispatch.SendMsg("rechargeActivity_OnButtonClick", d);
    }

    //点击进入充值
    public void OnRechargeClick()
    {
        MsgDispatch.SendMsg("rechargeActivity_OnRechargeClick", this);
    }

    //立即进入商城
    public void OnMallClick()
    {
        MsgDispatch.SendMsg("rechargeActivity_OnMallClick", this);
    }
}
