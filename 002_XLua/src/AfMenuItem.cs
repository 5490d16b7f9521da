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


public class AfMenuItem
{
    public static readonly string KEY_NAME = "Name";
    public static readonly string KEY_UID = "UID";
    public static readonly string KEY_DISPLAY_NAME = "DisplayName";
    public static readonly string KEY_PATH = "Path";
    public static readonly string KEY_OPEN_OTHER = "OpenOther";
    public static readonly string KEY_SUB_MENUS = "SubMenus";
    public static readonly string KEY_STYLE = "Style";
    public static readonly string KEY_SIZE = "Size";
    public static readonly string KEY_TIP_COUNT = "TipCount";
    public static readonly string KEY_ACTIVITY_KEY = "activityKey";
    public static readonly string KEY_TITLE = "title";
    public static readonly string KEY_TITLE_DISPLAY_NAME = "titleDisplayName";
    public static readonly string KEY_COIN_BAR = "ShowCoinBar";
    public static readonly string KEY_SHOW_BG = "ShowBG";

    private string _Name;
    private string _UID;
    private string _DisplayName;
    private string _Path;
    private string _OpenOther;
    private string _Style;
    private string _Size;
    private bool _ShowCoinBar;
    private bool _ShowBG;

    static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_Name;
    static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_Name;
    public string Name
    {
        get
        {
            XLua.__XLua_Gen_Delegate25 __gen_delegate = __Hotfix0_get_Name;
            
            if (__gen_delegate != null) {
                return __gen_delegate(this);
            } else 
    {
                return _Name;
            }
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 __gen_delegate = __Hotfix0_set_Name;
            
            if (__gen_delegate != null) {
                __gen_delegate(this,value);
            } else 
    {
                _Name = value;
            }
        }
    }

    static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_UID;
    static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_UID;
    public string UID
    {
        get
        {
            XLua.__XLua_Gen_Delegate25 __gen_delegate = __Hotfix0_get_UID;
            
            if (__gen_delegate != null) {
                return __gen_delegate(this);
            } else 
    {
                return _UID;
            }
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 __gen_delegate = __Hotfix0_set_UID;
            
            if (__gen_delegate != null) {
                __gen_delegate(this,value);
            } else 
    {
                _UID = value;
            }
        }
    }

    static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_DisplayName;
    static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_DisplayName;
    public string DisplayName
    {
        get
        {
            XLua.__XLua_Gen_Delegate25 __gen_delegate = __Hotfix0_get_DisplayName;
            
            if (__gen_delegate != null) {
                return __gen_delegate(this);
            } else 
    {
                return _DisplayName;
            }
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 __gen_delegate = __Hotfix0_set_DisplayName;
            
            if (__gen_delegate != null) {
                __gen_delegate(this,value);
            } else 
    {
                _DisplayName = value;
            }
        }
    }

    static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_Path;
    static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_Path;
    public string Path
    {
        get
        {
            XLua.__XLua_Gen_Delegate25 __gen_delegate = __Hotfix0_get_Path;
            
            if (__gen_delegate != null) {
                return __gen_delegate(this);
            } else 
    {
                return _Path;
            }
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 __gen_delegate = __Hotfix0_set_Path;
            
            if (__gen_delegate != null) {
                __gen_delegate(this,value);
            } else 
    {
                _Path = value;
            }
        }
    }

    static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_OpenOther;
    static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_OpenOther;
    public string OpenOther
    {
        get
        {
            XLua.__XLua_Gen_Delegate25 __gen_delegate = __Hotfix0_get_OpenOther;
            
            if (__gen_delegate != null) {
                return __gen_delegate(this);
            } else 
    {
                return _OpenOther;
            }
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 __gen_delegate = __Hotfix0_set_OpenOther;
            
            if (__gen_delegate != null) {
                __gen_delegate(this,value);
            } else 
    {
                _OpenOther = value;
            }
        }
    }

    static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_Style;
    static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_Style;
    public string Style
    {
        get
        {
            XLua.__XLua_Gen_Delegate25 __gen_delegate = __Hotfix0_get_Style;
            
            if (__gen_delegate != null) {
                return __gen_delegate(this);
            } else 
    {
                return _Style;
            }
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 __gen_delegate = __Hotfix0_set_Style;
            
            if (__gen_delegate != null) {
                __gen_delegate(this,value);
            } else 
    {
                _Style = value;
            }
        }
    }

    static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_Size;
    static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_Size;
    public string Size
    {
        get
        {
            XLua.__XLua_Gen_Delegate25 __gen_delegate = __Hotfix0_get_Size;
            
            if (__gen_delegate != null) {
                return __gen_delegate(this);
            } else 
    {
                return _Size;
            }
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 __gen_delegate = __Hotfix0_set_Size;
            
            if (__gen_delegate != null) {
                __gen_delegate(this,value);
            } else 
    {
                _Size = value;
            }
        }
    }

    static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_ShowCoinBar;
    static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_ShowCoinBar;
    public bool ShowCoinBar
    {
        get
        {
            XLua.__XLua_Gen_Delegate1 __gen_delegate = __Hotfix0_get_ShowCoinBar;
            
            if (__gen_delegate != null) {
                return __gen_delegate(this);
            } else 
    {
                return _ShowCoinBar;
            }
        }
        set
        {
            XLua.__XLua_Gen_Delegate24 __gen_delegate = __Hotfix0_set_ShowCoinBar;
            
            if (__gen_delegate != null) {
                __gen_delegate(this,value);
            } else 
    {
                _ShowCoinBar = value;
            }
        }
    }

    static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_ShowBG;
    static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_ShowBG;
    public bool ShowBG
    {
        get
        {
            XLua.__XLua_Gen_Delegate1 __gen_delegate = __Hotfix0_get_ShowBG;
            
            if (__gen_delegate != null) {
                return __gen_delegate(this);
            } else 
    {
                return _ShowBG;
            }
        }
        set
        {
            XLua.__XLua_Gen_Delegate24 __gen_delegate = __Hotfix0_set_ShowBG;
            
            if (__gen_delegate != null) {
                __gen_delegate(this,value);
            } else 
    {
                _ShowBG = value;
            }
        }
    }

    public AfMenuItem[] SubMenus;
    public int TipCount;
    public int activityKey;
    public string title;
    public string titleDisplayName;

    static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    
    public AfMenuItem()
    {
        XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
        if(__gen_delegate != null)
            __gen_delegate(this);
    }
    
    static XLua.__XLua_Gen_Delegate1 __Hotfix0_HasSub;
    public bool HasSub()
    {
        XLua.__XLua_Gen_Delegate1 __gen_delegate = __Hotfix0_HasSub;
        
        if (__gen_delegate != null) {
            return __gen_delegate(this);
        } else 
    {
            if (SubMenus == null || SubMenus.Length == 0)
            {
                return false;
            }
            return true;
        }
    }
    
    static XLua.__XLua_Gen_Delegate41 __Hotfix0_ContainSub;
    public bool ContainSub(string name)
    {
        XLua.__XLua_Gen_Delegate41 __gen_delegate = __Hotfix0_ContainSub;
        
        if (__gen_delegate != null) {
            return __gen_delegate(this,name);
        } else 
    {
            if (HasSub())
            {
                for (int i = 0; i < SubMenus.Length; i++)
                {
                    if (SubMenus[i].Name == name)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
    
    static XLua.__XLua_Gen_Delegate192 __Hotfix0_GetSubPath;
    public string GetSubPath(string name)
    {
        XLua.__XLua_Gen_Delegate192 __gen_delegate = __Hotfix0_GetSubPath;
        
        if (__gen_delegate != null) {
            return __gen_delegate(this,name);
        } else 
    {
            if (HasSub())
            {
                for (int i = 0; i < SubMenus.Length; i++)
                {
                    if (SubMenus[i].Name == name)
                    {
                        return SubMenus[i].Path;
                    }
                }
            }
            return null;
        }
    }
}
