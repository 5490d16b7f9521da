using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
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


public class AutoCollectTextMat : MonoBehaviour
{
    public List<Texture2D> TexList = new List<Texture2D>();
    public List<Material> MatList = new List<Material>();
    
    static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    
    public AutoCollectTextMat()
    {
        XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
        if(__gen_delegate != null)
            __gen_delegate(this);
    }
}
