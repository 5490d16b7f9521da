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

public class Menu
{
    public static readonly string KEY_TITLE = "title";
    public static readonly string KEY_MENUS = "menus";
    public static readonly string KEY_NOLIST = "nolist";
    public static readonly string KEY_PANELTYPE = "panelType";
    public static readonly string KEY_TITLE_DISPLAY_NAME = "titleDisplayName";

    public AfMenuItem[] menus;
    public bool nolist;
    public string title;
    public int panelType;                         // 0主界面，1聊天界面的任务菜单，2聊天界面的活动菜单，3相册任务菜单
    public string titleDisplayName;

    static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    
    public Menu()
    {
        XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
        if(__gen_delegate != null)
            __gen_delegate(this);
    }
    
    static XLua.__XLua_Gen_Delegate41 __Hotfix0_Contain;
    public bool Contain(string Name)
    {
        XLua.__XLua_Gen_Delegate41 __gen_delegate = __Hotfix0_Contain;
        
        if (__gen_delegate != null) {
            return __gen_delegate(this,Name);
        } else 
    {
            if (string.IsNullOrEmpty(Name))
                return false;
            if (menus == null)
                return false;
            if (menus.Length == 0)
                return false;
            for (int i = 0; i < menus.Length; i++)
            {
                if (menus[i] != null && Name == menus[i].UID)
                    return true;
            }
            return false;
        }
    }
    
    static XLua.__XLua_Gen_Delegate1453 __Hotfix0_Get;
    public AfMenuItem Get(string name)
    {
        XLua.__XLua_Gen_Delegate1453 __gen_delegate = __Hotfix0_Get;
        
        if (__gen_delegate != null) {
            return __gen_delegate(this,name);
        } else 
    {
            if (Contain(name))
            {
                for (int i = 0; i < menus.Length; i++)
                {
                    if (menus[i] != null && menus[i].UID == name)
                        return menus[i];
                }
            }
            else
            {
                LoggerHelper.Debug("子菜单===不存在==" + name, null, false);
            }
            return null;
        }
    }
    
}
