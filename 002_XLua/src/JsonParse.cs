using System;
using UnityEngine;
using LitJson;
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


public class JsonParse
{
    static XLua.__XLua_Gen_Delegate192 __Hotfix0_toJson;
    public T Parse<T>(string json)
    {
        T menu = JsonMapper.ToObject<T>(json);

        return menu;
    }

    public string toJson(object menu)
    {
        XLua.__XLua_Gen_Delegate192 __gen_delegate = __Hotfix0_toJson;
        
        if (__gen_delegate != null) {
            return __gen_delegate(this,menu);
        } else 
    {
            string json = JsonMapper.ToJson(menu);

            return json;
        }
    }
    
    static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    
    public JsonParse()
    {
        XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
        if(__gen_delegate != null)
            __gen_delegate(this);
    }
}
