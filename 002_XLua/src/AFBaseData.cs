using System;
using UnityEngine;
using UnityEngine.UI;
#if !USE_UNI_LUA
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#else
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#endif

using XLua;


public class AFBaseData : MonoBehaviour
{
    [HideInInspector]
    public int PanelInstanceId = 0;
    object typeObj = null;
    string className;

    static XLua.__XLua_Gen_Delegate5 __Hotfix0_LoadLogic;
    public void LoadLogic(string logicClass)
    {
        XLua.__XLua_Gen_Delegate5 __gen_delegate = __Hotfix0_LoadLogic;
        
        if (__gen_delegate != null) {
            __gen_delegate(this,logicClass);
        } else 
    {
            this.className = "LogicLibrary." + logicClass;
            typeObj = HotInterface.InitObject(this.className);
        }
    }

    // 获取逻辑，提供给Panel使用
    public T GetLogic<T>()
    {
        return (T)typeObj;
    }

    static XLua.__XLua_Gen_Delegate54 __Hotfix0_GetTypeObj;
    public object GetTypeObj()
    {
    
        XLua.__XLua_Gen_Delegate54 __gen_delegate = __Hotfix0_GetTypeObj;
        
        if (__gen_delegate != null) {
            return __gen_delegate(this);
        } else 
    {
            return typeObj;
        }
    }

    static XLua.__XLua_Gen_Delegate5 __Hotfix0_CallMethodNoParam;
    public void CallMethodNoParam(string method)
    {
        XLua.__XLua_Gen_Delegate5 __gen_delegate = __Hotfix0_CallMethodNoParam;
        
        if (__gen_delegate != null) {
            __gen_delegate(this,method);
        } else 
    {
            if (typeObj != null) HotInterface.CallMethod(typeObj, className, method, null);
        }
    }

    static XLua.__XLua_Gen_Delegate56 __Hotfix0_CallMethodOneParam;
    public void CallMethodOneParam(string method, object param)
    {
        XLua.__XLua_Gen_Delegate56 __gen_delegate = __Hotfix0_CallMethodOneParam;
        
        if (__gen_delegate != null) {
            __gen_delegate(this,method,param);
        } else 
    {
            if (typeObj != null) HotInterface.CallMethod(typeObj, className, method, param);
        }
    }
    
    static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    
    public AFBaseData()
    {
        XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
        if(__gen_delegate != null)
            __gen_delegate(this);
    }
}
