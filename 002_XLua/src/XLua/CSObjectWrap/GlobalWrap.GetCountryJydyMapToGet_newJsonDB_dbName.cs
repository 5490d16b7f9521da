/*
 * Static callbacks let Lua scripts call static methods of `Global`. Each one reads its arguments
 * from the Lua stack by position, starting at 1, converts them to C# values, calls the matching
 * `Global` method and pushes any result back. It returns the number of values it pushed: 1 for a
 * result, 0 for a void call. Where `Global` has several overloads, the callback counts the
 * arguments with `lua_gettop`, checks their Lua types in a fixed order and calls the first
 * overload that matches. Arguments that match no overload, and any exception thrown during
 * conversion or the call, become Lua errors through `luaL_error`.
 */
using System;
using System.Collections.Generic;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap {
  public partial class GlobalWrap {
    
    /// <summary>
    /// The attribute marks the method as a native callback of the `lua_CSFunction` shape, so the
    /// Lua runtime can call it directly. The `int` it returns tells Lua how many values on top of
    /// the stack are results.
    /// </summary>
    [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
    private static int _m_GetCountryJydyMap_xlua_st_(System.IntPtr L)
    {
      // The try block also covers argument conversion, so a bad conversion ends as a Lua error and
      // never escapes into native code.
      try {
        {
          
          
            // There is no count or type check here: argument 1 is read as an integer and any extra
            // arguments are ignored.
            var gen_ret = Global.GetCountryJydyMap( LuaAPI.xlua_tointeger(L, 1) );
          XLua.LuaDLL.Lua.lua_pushstring(L, gen_ret);
          
          
          
          // One result, the string pushed just above, goes back to the Lua caller.
          return 1;
        }
      } catch(System.Exception gen_e) {
        // `gen_e` is concatenated through `Exception.ToString`, so the Lua error text holds the
        // exception type, message and stack trace after the "c# exception:" prefix.
        return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
      }
    }
    
    [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
    private static int _m_GetShonesId_xlua_st_(System.IntPtr L)
    {
      try {
        {
          
          
            // This call takes no arguments, so anything the Lua caller passes stays unread on the
            // stack.
            var gen_ret = Global.GetShonesId(  );
          LuaAPI.xlua_pushinteger(L, gen_ret);
          
          
          
          return 1;
        }
      } catch(System.Exception gen_e) {
        return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
      }
    }
    
    [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
    private static int _m_GetBit_xlua_st_(System.IntPtr L)
    {
      try {
        
            // `lua_gettop` gives the number of arguments the Lua caller passed. Overload selection
            // below depends on it.
            int gen_param_count = LuaAPI.lua_gettop(L);
        
        // Branches are tested from top to bottom and the first match wins. This first test accepts
        // a plain Lua number or an xLua 64-bit integer at position 1, so `GetBit(5, 2)` from Lua
        // takes the `long` overload.
        if(gen_param_count == 2&& ( LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1) || LuaAPI.lua_isint64(L, 1)) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) 
        {
            // `lua_toint64` reads the full 64-bit value, so tag bits above bit 31 are kept.
            long _tag = LuaAPI.lua_toint64(L, 1);
            int _tgetBit = LuaAPI.xlua_tointeger(L, 2);
            
              int gen_ret = Global.GetBit( _tag, _tgetBit );
            LuaAPI.xlua_pushinteger(L, gen_ret);
            
            
            
            return 1;
        }
        
        // This test requires a number at both positions, which are the same conditions the branch
        // above already accepts for number arguments.
        if(gen_param_count == 2&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) 
        {
            int _tag = LuaAPI.xlua_tointeger(L, 1);
            int _tgetBit = LuaAPI.xlua_tointeger(L, 2);
            
              int gen_ret = Global.GetBit( _tag, _tgetBit );
            LuaAPI.xlua_pushinteger(L, gen_ret);
            
            
            
            return 1;
        }
        
      } catch(System.Exception gen_e) {
        return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
      }
      // This is reached only when no branch matched. For example, `GetBit(5)` with one argument,
      // or `GetBit(5, "2")`, fails both count-and-type tests and raises this error.
      return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to Global.GetBit!");
    }
    
    [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
    private static int _m_SetMountRateStar_xlua_st_(System.IntPtr L)
    {
      try {
        {
          // The rate is read as a 64-bit integer without a type check before the call.
          long _rate = LuaAPI.lua_toint64(L, 1);
          
            int gen_ret = Global.SetMountRateStar( _rate );
          LuaAPI.xlua_pushinteger(L, gen_ret);
          
          
          
          return 1;
        }
      } catch(System.Exception gen_e) {
        return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
      }
    }
    
    [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
    private static int _m_SetStar_xlua_st_(System.IntPtr L)
    {
      try {
          // The translator bound to this Lua state turns userdata at a stack position into the C#
          // object it stands for. The overload checks below need it.
          ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int gen_param_count = LuaAPI.lua_gettop(L);
        
        // Example traces: `SetStar(3, list, true)` takes this branch and `SetStar(3, list)` takes
        // the next. `SetStar(3, list, 1)` matches neither, because position 3 is not a boolean and
        // the count of 3 fails the two-argument test, so it ends in the invalid-arguments error.
        if(gen_param_count == 3&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1) && translator.Assignable<System.Collections.Generic.List<UISprite>>(L, 2) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3)) 
        {
            int _compare = LuaAPI.xlua_tointeger(L, 1);
            // `Assignable` has already confirmed position 2 converts to `List<UISprite>`, so
            // `GetObject` fetches it and the cast narrows the `object` it returns.
            System.Collections.Generic.List<UISprite> _starList_c = (System.Collections.Generic.List<UISprite>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<UISprite>));
            bool _isLoad = LuaAPI.lua_toboolean(L, 3);
            
            Global.SetStar( _compare, _starList_c, _isLoad );
            
            
            
            // `SetStar` returns nothing, so zero results go back to Lua.
            return 0;
        }
        
        if(gen_param_count == 2&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1) && translator.Assignable<System.Collections.Generic.List<UISprite>>(L, 2)) 
        {
            int _compare = LuaAPI.xlua_tointeger(L, 1);
            System.Collections.Generic.List<UISprite> _starList_c = (System.Collections.Generic.List<UISprite>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<UISprite>));
            
            Global.SetStar( _compare, _starList_c );
            
            
            
            return 0;
        }
        
      } catch(System.Exception gen_e) {
        return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
      }
      return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to Global.SetStar!");
    }
    
    [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
    private static int _m_GetSlaveAwakeDBBySlaveIdAndLv_xlua_st_(System.IntPtr L)
    {
      try {
        {
          // The translator is needed to push `gen_ret`, a C# object, onto the Lua stack.
          ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
          // Both IDs are read as integers without count or type checks.
          int _slaveID = LuaAPI.xlua_tointeger(L, 1);
          int _lv = LuaAPI.xlua_tointeger(L, 2);
          
            slave_awakeDB gen_ret = Global.GetSlaveAwakeDBBySlaveIdAndLv( _slaveID, _lv );
          // `Push` hands the `slave_awakeDB` result to Lua as an object value instead of a
          // primitive.
          translator.Push(L, gen_ret);
          
          
          
          return 1;
        }
      } catch(System.Exception gen_e) {
        return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
      }
    }
    
    [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
    private static int _m_ChangeWhiteToMyColor_xlua_st_(System.IntPtr L)
    {
      try {
        
            int gen_param_count = LuaAPI.lua_gettop(L);
        
        // A Lua `nil` is accepted wherever a string is expected, so `ChangeWhiteToMyColor(nil,
        // nil)` still takes this two-argument branch.
        if(gen_param_count == 2&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)) 
        {
            string _before = LuaAPI.lua_tostring(L, 1);
            string _strColor = LuaAPI.lua_tostring(L, 2);
            
              string gen_ret = Global.ChangeWhiteToMyColor( _before, _strColor );
            XLua.LuaDLL.Lua.lua_pushstring(L, gen_ret);
            
            
            
            return 1;
        }
        
        // With one argument, the overload without `_strColor` is called and `Global` decides what
        // color applies.
        if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)) 
        {
            string _before = LuaAPI.lua_tostring(L, 1);
            
              string gen_ret = Global.ChangeWhiteToMyColor( _before );
            XLua.LuaDLL.Lua.lua_pushstring(L, gen_ret);
            
            
            
            return 1;
        }
        
      } catch(System.Exception gen_e) {
        return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
      }
      return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to Global.ChangeWhiteToMyColor!");
    }
    
    [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
    private static int _m_GetBigHeadIcon_xlua_st_(System.IntPtr L)
    {
      try {
        {
          // Neither integer is type-checked. A caller passing too few arguments is not rejected
          // here.
          int _icon = LuaAPI.xlua_tointeger(L, 1);
          int _iconID = LuaAPI.xlua_tointeger(L, 2);
          
            string gen_ret = Global.GetBigHeadIcon( _icon, _iconID );
          XLua.LuaDLL.Lua.lua_pushstring(L, gen_ret);
          
          
          
          return 1;
        }
      } catch(System.Exception gen_e) {
        return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
      }
    }
    
    [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
    private static int _m_SendPlayerLimitInfo_xlua_st_(System.IntPtr L)
    {
      try {
        {
          int _playerid = LuaAPI.xlua_tointeger(L, 1);
          int _type = LuaAPI.xlua_tointeger(L, 2);
          
          // `SendPlayerLimitInfo` is a void call; its effect happens entirely on the C# side.
          Global.SendPlayerLimitInfo( _playerid, _type );
          
          
          
          return 0;
        }
      } catch(System.Exception gen_e) {
        return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
      }
    }
    
    [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
    private static int _m_LoadEffect_xlua_st_(System.IntPtr L)
    {
      try {
          // The translator converts the `UISprite` at position 2 and wraps the Lua function at
          // position 3.
          ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int gen_param_count = LuaAPI.lua_gettop(L);
        
        // Longest form first: four arguments need a boolean at 4. If position 4 holds a
        // non-boolean, the count of 4 matches neither the 3- nor the 2-argument test, and the call
        // ends in the invalid-arguments error.
        if(gen_param_count == 4&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& translator.Assignable<UISprite>(L, 2)&& translator.Assignable<System.Action<UnityEngine.GameObject>>(L, 3)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4)) 
        {
            string _effectName = LuaAPI.lua_tostring(L, 1);
            UISprite _parent = (UISprite)translator.GetObject(L, 2, typeof(UISprite));
            // `GetDelegate` wraps the Lua value at position 3 as `Action<GameObject>`, so when C#
            // invokes the callback it runs the Lua function with the `GameObject`.
            System.Action<UnityEngine.GameObject> _callback = translator.GetDelegate<System.Action<UnityEngine.GameObject>>(L, 3);
            bool _autoTime = LuaAPI.lua_toboolean(L, 4);
            
            Global.LoadEffect( _effectName, _parent, _callback, _autoTime );
            
            
            
            return 0;
        }
        
        if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& translator.Assignable<UISprite>(L, 2)&& translator.Assignable<System.Action<UnityEngine.GameObject>>(L, 3)) 
        {
            string _effectName = LuaAPI.lua_tostring(L, 1);
            UISprite _parent = (UISprite)translator.GetObject(L, 2, typeof(UISprite));
            System.Action<UnityEngine.GameObject> _callback = translator.GetDelegate<System.Action<UnityEngine.GameObject>>(L, 3);
            
            Global.LoadEffect( _effectName, _parent, _callback );
            
            
            
            return 0;
        }
        
        // The two-argument form passes no callback; the effect is loaded without notifying Lua.
        if(gen_param_count == 2&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& translator.Assignable<UISprite>(L, 2)) 
        {
            string _effectName = LuaAPI.lua_tostring(L, 1);
            UISprite _parent = (UISprite)translator.GetObject(L, 2, typeof(UISprite));
            
            Global.LoadEffect( _effectName, _parent );
            
            
            
            return 0;
        }
        
      } catch(System.Exception gen_e) {
        return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
      }
      return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to Global.LoadEffect!");
    }
    
    [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
    private static int _m_IsInWangchengMap_xlua_st_(System.IntPtr L)
    {
      try {
        {
          
          
            var gen_ret = Global.IsInWangchengMap(  );
          // The C# `bool` becomes a Lua boolean.
          LuaAPI.lua_pushboolean(L, gen_ret);
          
          
          
          return 1;
        }
      } catch(System.Exception gen_e) {
        return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
      }
    }
    
    [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
    private static int _m_OpenSystemEquipSourceUI_xlua_st_(System.IntPtr L)
    {
      try {
        
            int gen_param_count = LuaAPI.lua_gettop(L);
        
        if(gen_param_count == 2&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) 
        {
            int _type = LuaAPI.xlua_tointeger(L, 1);
            int _value = LuaAPI.xlua_tointeger(L, 2);
            
            Global.OpenSystemEquipSourceUI( _type, _value );
            
            
            
            return 0;
        }
        
        if(gen_param_count == 1&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) 
        {
            int _type = LuaAPI.xlua_tointeger(L, 1);
            
            Global.OpenSystemEquipSourceUI( _type );
            
            
            
            return 0;
        }
        
      } catch(System.Exception gen_e) {
        return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
      }
      return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to Global.OpenSystemEquipSourceUI!");
    }
    
    [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
    private static int _m_SetPrice_xlua_st_(System.IntPtr L)
    {
      try {
        {
          ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
          // All five positions are read without a count or type check.
          string _priceStr = LuaAPI.lua_tostring(L, 1);
          string _iconName = LuaAPI.lua_tostring(L, 2);
          // A value of another type at positions 3 to 5 fails the cast with
          // `InvalidCastException`. That exception is caught below and reported as a Lua error.
          UISprite _showEquipTypeSprite = (UISprite)translator.GetObject(L, 3, typeof(UISprite));
          UITexture _showTexture = (UITexture)translator.GetObject(L, 4, typeof(UITexture));
          UILabel _showEquipTypeLabel_c = (UILabel)translator.GetObject(L, 5, typeof(UILabel));
          
          Global.SetPrice( _priceStr, _iconName, _showEquipTypeSprite, _showTexture, _showEquipTypeLabel_c );
          
          
          
          return 0;
        }
      } catch(System.Exception gen_e) {
        return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
      }
    }
    
    [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
    private static int _m_CopyRoleID_xlua_st_(System.IntPtr L)
    {
      try {
        {
          // The role ID is read as a 64-bit integer, so IDs beyond the 32-bit range reach
          // `CopyRoleID` intact.
          long _roleID = LuaAPI.lua_toint64(L, 1);
          
          Global.CopyRoleID( _roleID );
          
          
          
          return 0;
        }
      } catch(System.Exception gen_e) {
        return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
      }
    }
    
    [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
    private static int _m_PasteRoleID_xlua_st_(System.IntPtr L)
    {
      try {
        {
          
          
            var gen_ret = Global.PasteRoleID(  );
          // The `long` result is pushed as a 64-bit integer instead of being narrowed to `int`,
          // which matches how `CopyRoleID` reads its argument.
          LuaAPI.lua_pushint64(L, gen_ret);
          
          
          
          return 1;
        }
      } catch(System.Exception gen_e) {
        return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
      }
    }
    
    [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
    private static int _m_IsVietnam_xlua_st_(System.IntPtr L)
    {
      try {
        {
          
          
            var gen_ret = Global.IsVietnam(  );
          LuaAPI.lua_pushboolean(L, gen_ret);
          
          
          
          return 1;
        }
      } catch(System.Exception gen_e) {
        return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
      }
    }
    
    [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
    private static int _m_ParseSubType_xlua_st_(System.IntPtr L)
    {
      try {
        {
          // Only position 1 is read. The result of `ParseSubType` is pushed as an integer.
          int _type = LuaAPI.xlua_tointeger(L, 1);
          
            int gen_ret = Global.ParseSubType( _type );
          LuaAPI.xlua_pushinteger(L, gen_ret);
          
          
          
          return 1;
        }
      } catch(System.Exception gen_e) {
        return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
      }
    }
    
    [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
    private static int _m_SetCommonAttributeItem_xlua_st_(System.IntPtr L)
    {
      try {
          // Six overloads share this callback. They fall into two groups by the type at position 1
          // (`Dictionary<int, long>` or `DBVectorL2[]`), and each group has a 5-, 4- and
          // 3-argument form.
          ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int gen_param_count = LuaAPI.lua_gettop(L);
        
        // The dictionary forms are tested first, longest to shortest, then the array forms in the
        // same order. Example: an array with four arguments fails the dictionary tests at 454, 469
        // and 483 and is matched at 511.
        if(gen_param_count == 5&& translator.Assignable<System.Collections.Generic.Dictionary<int, long>>(L, 1)&& translator.Assignable<System.Collections.Generic.List<CommonSingleAttrItemData>>(L, 2)&& translator.Assignable<UIGrid>(L, 3)&& translator.Assignable<UIScrollView>(L, 4)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 5)) 
        {
            System.Collections.Generic.Dictionary<int, long> _attributeNameNumDic_c = (System.Collections.Generic.Dictionary<int, long>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<int, long>));
            System.Collections.Generic.List<CommonSingleAttrItemData> _listCsItemInfo_c = (System.Collections.Generic.List<CommonSingleAttrItemData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<CommonSingleAttrItemData>));
            UIGrid _grid_c = (UIGrid)translator.GetObject(L, 3, typeof(UIGrid));
            UIScrollView _scrollView_c = (UIScrollView)translator.GetObject(L, 4, typeof(UIScrollView));
            // `_isChange` is taken only when position 5 is a Lua boolean. A fifth argument of
            // another type rejects both five-argument forms.
            bool _isChange = LuaAPI.lua_toboolean(L, 5);
            
            Global.SetCommonAttributeItem( _attributeNameNumDic_c, _listCsItemInfo_c, _grid_c, _scrollView_c, _isChange );
            
            
            
            return 0;
        }
        
        if(gen_param_count == 4&& translator.Assignable<System.Collections.Generic.Dictionary<int, long>>(L, 1)&& translator.Assignable<System.Collections.Generic.List<CommonSingleAttrItemData>>(L, 2)&& translator.Assignable<UIGrid>(L, 3)&& translator.Assignable<UIScrollView>(L, 4)) 
        {
            System.Collections.Generic.Dictionary<int, long> _attributeNameNumDic_c = (System.Collections.Generic.Dictionary<int, long>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<int, long>));
            System.Collections.Generic.List<CommonSingleAttrItemData> _listCsItemInfo_c = (System.Collections.Generic.List<CommonSingleAttrItemData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<CommonSingleAttrItemData>));
            UIGrid _grid_c = (UIGrid)translator.GetObject(L, 3, typeof(UIGrid));
            UIScrollView _scrollView_c = (UIScrollView)translator.GetObject(L, 4, typeof(UIScrollView));
            
            Global.SetCommonAttributeItem( _attributeNameNumDic_c, _listCsItemInfo_c, _grid_c, _scrollView_c );
            
            
            
            return 0;
        }
        
        if(gen_param_count == 3&& translator.Assignable<System.Collections.Generic.Dictionary<int, long>>(L, 1)&& translator.Assignable<System.Collections.Generic.List<CommonSingleAttrItemData>>(L, 2)&& translator.Assignable<UIGrid>(L, 3)) 
        {
            System.Collections.Generic.Dictionary<int, long> _attributeNameNumDic_c = (System.Collections.Generic.Dictionary<int, long>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<int, long>));
            System.Collections.Generic.List<CommonSingleAttrItemData> _listCsItemInfo_c = (System.Collections.Generic.List<CommonSingleAttrItemData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<CommonSingleAttrItemData>));
            UIGrid _grid_c = (UIGrid)translator.GetObject(L, 3, typeof(UIGrid));
            
            Global.SetCommonAttributeItem( _attributeNameNumDic_c, _listCsItemInfo_c, _grid_c );
            
            
            
            return 0;
        }
        
        if(gen_param_count == 5&& translator.Assignable<DBVectorL2[]>(L, 1)&& translator.Assignable<System.Collections.Generic.List<CommonSingleAttrItemData>>(L, 2)&& translator.Assignable<UIGrid>(L, 3)&& translator.Assignable<UIScrollView>(L, 4)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 5)) 
        {
            DBVectorL2[] _attributeArr_c = (DBVectorL2[])translator.GetObject(L, 1, typeof(DBVectorL2[]));
            System.Collections.Generic.List<CommonSingleAttrItemData> _listCsItemInfo_c = (System.Collections.Generic.List<CommonSingleAttrItemData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<CommonSingleAttrItemData>));
            UIGrid _grid_c = (UIGrid)translator.GetObject(L, 3, typeof(UIGrid));
            UIScrollView _scrollView_c = (UIScrollView)translator.GetObject(L, 4, typeof(UIScrollView));
            bool _isChange = LuaAPI.lua_toboolean(L, 5);
            
            Global.SetCommonAttributeItem( _attributeArr_c, _listCsItemInfo_c, _grid_c, _scrollView_c, _isChange );
            
            
            
            return 0;
        }
        
        if(gen_param_count == 4&& translator.Assignable<DBVectorL2[]>(L, 1)&& translator.Assignable<System.Collections.Generic.List<CommonSingleAttrItemData>>(L, 2)&& translator.Assignable<UIGrid>(L, 3)&& translator.Assignable<UIScrollView>(L, 4)) 
        {
            DBVectorL2[] _attributeArr_c = (DBVectorL2[])translator.GetObject(L, 1, typeof(DBVectorL2[]));
            System.Collections.Generic.List<CommonSingleAttrItemData> _listCsItemInfo_c = (System.Collections.Generic.List<CommonSingleAttrItemData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<CommonSingleAttrItemData>));
            UIGrid _grid_c = (UIGrid)translator.GetObject(L, 3, typeof(UIGrid));
            UIScrollView _scrollView_c = (UIScrollView)translator.GetObject(L, 4, typeof(UIScrollView));
            
            Global.SetCommonAttributeItem( _attributeArr_c, _listCsItemInfo_c, _grid_c, _scrollView_c );
            
            
            
            return 0;
        }
        
        if(gen_param_count == 3&& translator.Assignable<DBVectorL2[]>(L, 1)&& translator.Assignable<System.Collections.Generic.List<CommonSingleAttrItemData>>(L, 2)&& translator.Assignable<UIGrid>(L, 3)) 
        {
            DBVectorL2[] _attributeArr_c = (DBVectorL2[])translator.GetObject(L, 1, typeof(DBVectorL2[]));
            System.Collections.Generic.List<CommonSingleAttrItemData> _listCsItemInfo_c = (System.Collections.Generic.List<CommonSingleAttrItemData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<CommonSingleAttrItemData>));
            UIGrid _grid_c = (UIGrid)translator.GetObject(L, 3, typeof(UIGrid));
            
            Global.SetCommonAttributeItem( _attributeArr_c, _listCsItemInfo_c, _grid_c );
            
            
            
            return 0;
        }
        
      } catch(System.Exception gen_e) {
        return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
      }
      // This is reached when neither group matched, for example a count other than 3, 4 or 5.
      return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to Global.SetCommonAttributeItem!");
    }
    
    [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
    private static int _m_GetRecommendedPlacedCengNnum_xlua_st_(System.IntPtr L)
    {
      try {
        {
          
          
            // The parameterless call pushes its `int` result as one Lua integer.
            int gen_ret = Global.GetRecommendedPlacedCengNnum(  );
          LuaAPI.xlua_pushinteger(L, gen_ret);
          
          
          
          return 1;
        }
      } catch(System.Exception gen_e) {
        return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
      }
    }
    
    [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
    private static int _m_CurrentMapChatTypeIsCanSendPos_xlua_st_(System.IntPtr L)
    {
      try {
        {
          int _type = LuaAPI.xlua_tointeger(L, 1);
          
            // The chat type is read from position 1 without a type check. The `bool` result goes
            // back as a Lua boolean.
            var gen_ret = Global.CurrentMapChatTypeIsCanSendPos( _type );
          LuaAPI.lua_pushboolean(L, gen_ret);
          
          
          
          return 1;
        }
      } catch(System.Exception gen_e) {
        return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
      }
    }
    
    [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
    private static int _m_ZongHeCanIsShowPosMessage_xlua_st_(System.IntPtr L)
    {
      try {
        {
          
          
            // Like the task checks below, this takes no arguments and returns one Lua boolean.
            var gen_ret = Global.ZongHeCanIsShowPosMessage(  );
          LuaAPI.lua_pushboolean(L, gen_ret);
          
          
          
          return 1;
        }
      } catch(System.Exception gen_e) {
        return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
      }
    }
    
    [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
    private static int _m_IsHaveWoXinChangDanTask_xlua_st_(System.IntPtr L)
    {
      try {
        {
          
          
            var gen_ret = Global.IsHaveWoXinChangDanTask(  );
          LuaAPI.lua_pushboolean(L, gen_ret);
          
          
          
          return 1;
        }
      } catch(System.Exception gen_e) {
        return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
      }
    }
    
    [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
    private static int _m_IsHaveQiYunZhiZhenTask_xlua_st_(System.IntPtr L)
    {
      try {
        {
          
          
            var gen_ret = Global.IsHaveQiYunZhiZhenTask(  );
          LuaAPI.lua_pushboolean(L, gen_ret);
          
          
          
          return 1;
        }
      } catch(System.Exception gen_e) {
        return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
      }
    }
    
    [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
    private static int _m_IsHaveCiTanJunQingTask_xlua_st_(System.IntPtr L)
    {
      try {
        {
          
          
            var gen_ret = Global.IsHaveCiTanJunQingTask(  );
          LuaAPI.lua_pushboolean(L, gen_ret);
          
          
          
          return 1;
        }
      } catch(System.Exception gen_e) {
        return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
      }
    }
    
    [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
    private static int _m_MonsterIsPig_xlua_st_(System.IntPtr L)
    {
      try {
        
            int gen_param_count = LuaAPI.lua_gettop(L);
        
        // One argument, a string or `nil`, selects the overload with the monster parameter.
        if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)) 
        {
            string _monster = LuaAPI.lua_tostring(L, 1);
            
              var gen_ret = Global.MonsterIsPig( _monster );
            LuaAPI.lua_pushboolean(L, gen_ret);
            
            
            
            return 1;
        }
        
        if(gen_param_count == 0) 
        {
            
              var gen_ret = Global.MonsterIsPig(  );
            LuaAPI.lua_pushboolean(L, gen_ret);
            
            
            
            return 1;
        }
        
      } catch(System.Exception gen_e) {
        return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
      }
      return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to Global.MonsterIsPig!");
    }
    
    [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
    private static int _m_Get_newJsonDB_dbName_xlua_st_(System.IntPtr L)
    {
      try {
        {
          // The database name is read as a string without a type check. The string from
          // `Get_newJsonDB_dbName` is pushed as the single result.
          string _dbName = LuaAPI.lua_tostring(L, 1);
          
            string gen_ret = Global.Get_newJsonDB_dbName( _dbName );
          XLua.LuaDLL.Lua.lua_pushstring(L, gen_ret);
          
          
          
          return 1;
        }
      } catch(System.Exception gen_e) {
        return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
      }
    }
    

		
		
	}
}
