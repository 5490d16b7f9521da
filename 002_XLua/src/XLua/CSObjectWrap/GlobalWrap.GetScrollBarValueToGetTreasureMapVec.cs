/*
 * Wraps static methods of Global as Lua-callable C functions so that xLua scripts can call them.
 * Each wrapper takes the raw Lua state L, reads its arguments from the Lua stack by 1-based
 * position, calls the matching Global method, pushes any result back, and returns how many values
 * it pushed. Wrappers for overloaded methods check the argument count and the Lua types, then
 * choose the overload; if nothing matches they raise an "invalid arguments" Lua error. Wrappers
 * that need C# object conversion get this state's ObjectTranslator from ObjectTranslatorPool
 * first. Any C# exception is caught and turned into a Lua error, so it never crosses back into
 * native Lua code.
 */
using System;
using XLua;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public partial class GlobalWrap 
	{
        /// <summary>
        /// Lua-facing wrapper for Global.GetScrollBarValue, which takes a grid, a scroll view and a
        /// transform at stack positions 1, 2 and 3 and returns a float. The MonoPInvokeCallback
        /// attribute marks the static method as one native Lua can call back into, which
        /// ahead-of-time targets such as IL2CPP require. The argument count and types are not
        /// checked before reading, so arguments beyond the third are ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_GetScrollBarValue_xlua_st_(System.IntPtr L)
        {
            try {
                // Each Lua state has its own translator, and only the translator can turn Lua
                // userdata back into C# objects. The state is passed in, so the lookup is made on
                // every call rather than cached.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // No Assignable check is made, so whatever GetObject returns is cast directly; an
                // object of another type fails the cast, and the catch below reports it as a Lua
                // error.
                UIGrid _obj = (UIGrid)translator.GetObject(L, 1, typeof(UIGrid));
                UIScrollView _resetWin = (UIScrollView)translator.GetObject(L, 2, typeof(UIScrollView));
                UnityEngine.Transform centerTrans = (UnityEngine.Transform)translator.GetObject(L, 3, typeof(UnityEngine.Transform));
                float __cl_gen_ret = Global.GetScrollBarValue( _obj, _resetWin, centerTrans );
                // The float is widened to a Lua number. Returning 1 tells Lua that exactly one
                // value was pushed as the call's result.
                LuaDLL.Lua.lua_pushnumber(L, __cl_gen_ret);
                return 1;
            } catch(System.Exception __gen_e) {
                // Any exception from argument conversion or from Global becomes a Lua error. Its
                // message is "c# exception:" followed by the exception's text, so a Lua caller
                // using pcall sees the C# failure instead of a crash.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        
        /// <summary>
        /// Overloaded wrapper for Global.SetScroll. The call is dispatched by the number of Lua
        /// arguments (3, 2 or 1) and by their types, and nothing is returned to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_SetScroll_xlua_st_(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // lua_gettop gives the number of values on this call's stack, which is the number
                // of arguments the Lua caller passed.
                int __gen_param_count = LuaAPI.lua_gettop(L);
                
                // Three-argument form: a scroll view, a UtilScrollDic value and a number. Each
                // branch compares the count exactly, so the order of the branches does not affect
                // which one matches.
                if(__gen_param_count == 3&& translator.Assignable<UIScrollView>(L, 1)&& translator.Assignable<UtilScrollDic>(L, 2)&& LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 3))
                {
                    UIScrollView _viewScroll = (UIScrollView)translator.GetObject(L, 1, typeof(UIScrollView));
                    // The UtilScrollDic value is read through translator.Get, which fills the out
                    // variable after the Assignable check above has passed.
                    UtilScrollDic _dir;translator.Get(L, 2, out _dir);
                    // lua_tonumber returns a double, and the cast narrows it to float, so very
                    // precise Lua values are rounded.
                    float time = (float)LuaDLL.Lua.lua_tonumber(L, 3);
                    
                    Global.SetScroll( _viewScroll, _dir, time );
                    
                    
                    // Returning 0 tells Lua the call produced no results.
                    return 0;
                }
                
                // Two-argument form, with no time argument. For example, SetScroll(view, dir) from
                // Lua gives a count of 2, fails the first branch's count test, and reaches this
                // call.
                if(__gen_param_count == 2&& translator.Assignable<UIScrollView>(L, 1)&& translator.Assignable<UtilScrollDic>(L, 2))
                {
                    UIScrollView _viewScroll = (UIScrollView)translator.GetObject(L, 1, typeof(UIScrollView));
                    UtilScrollDic _dir;translator.Get(L, 2, out _dir);
                    
                    Global.SetScroll( _viewScroll, _dir );
                    
                    
                    return 0;
                }
                
                // One-argument form, taking only the scroll view.
                if(__gen_param_count == 1&& translator.Assignable<UIScrollView>(L, 1))
                {
                    UIScrollView _viewScroll = (UIScrollView)translator.GetObject(L, 1, typeof(UIScrollView));
                    
                    Global.SetScroll( _viewScroll );
                    
                    
                    return 0;
                }
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            // Control reaches this point only when no branch matched. Examples are a call with no
            // arguments, four or more arguments, or a second argument that is not assignable to
            // UtilScrollDic.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to Global.SetScroll!");
        }
        
        
        
        /// <summary>
        /// Wrapper for Global.GetNationSprName: it converts the argument at position 1 to
        /// UtilCountryType and returns the resulting string to Lua. Unlike SetScroll, no Assignable
        /// check comes before the read.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_GetNationSprName_xlua_st_(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UtilCountryType countryType;translator.Get(L, 1, out countryType);
                string __cl_gen_ret = Global.GetNationSprName( countryType );
                // lua_pushstring copies the C# string onto the Lua stack as the single result.
                LuaDLL.Lua.lua_pushstring(L, __cl_gen_ret);
                return 1;
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        
        /// <summary>
        /// Wrapper for Global.GetNationState. It reads position 1 as the nested
        /// Country.CountryState type through the translator and returns a string.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_GetNationState_xlua_st_(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Country.CountryState state;translator.Get(L, 1, out state);
                string __cl_gen_ret = Global.GetNationState( state );
                LuaDLL.Lua.lua_pushstring(L, __cl_gen_ret);
                return 1;
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        
        /// <summary>
        /// Wrapper for Global.GetEquipPosDefaultSpriteName. Only primitive values are involved, so
        /// no translator lookup is needed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_GetEquipPosDefaultSpriteName_xlua_st_(System.IntPtr L)
        {
            try {
                
                
                {
                    // xlua_tointeger reads position 1 without first checking that it holds a
                    // number.
                    int _type = LuaAPI.xlua_tointeger(L, 1);
                    string __cl_gen_ret = Global.GetEquipPosDefaultSpriteName( _type );
                    LuaDLL.Lua.lua_pushstring(L, __cl_gen_ret);
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        /// <summary>
        /// Same shape as the sprite-name wrapper above: one integer in, one string out, passed
        /// through Global.GetEquipPosDefaultLabelName.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_GetEquipPosDefaultLabelName_xlua_st_(System.IntPtr L)
        {
            try {
                
                
                {
                    int _type = LuaAPI.xlua_tointeger(L, 1);
                    string __cl_gen_ret = Global.GetEquipPosDefaultLabelName( _type );
                    LuaDLL.Lua.lua_pushstring(L, __cl_gen_ret);
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        
        /// <summary>
        /// Wrapper for Global.AddSelectTween. It passes the GameObject at position 1 and returns no
        /// values to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_AddSelectTween_xlua_st_(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.GameObject obj = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                
                Global.AddSelectTween( obj );
                
                
                return 0;
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        
        /// <summary>
        /// Wrapper for Global.CancelDoubleMount, which takes no arguments. Any values the Lua
        /// caller passes are left on the stack and ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_CancelDoubleMount_xlua_st_(System.IntPtr L)
        {
            try {
            
                {
                    
                    Global.CancelDoubleMount(  );
                    
                    
                    return 0;
                }
                
        	} catch (System.Exception __gen_e) {
        		return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
        	}
        }
        
        
        /// <summary>
        /// Wrapper for Global.CancelDoubleSauan, with the same no-argument, no-result shape as
        /// CancelDoubleMount.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_CancelDoubleSauan_xlua_st_(System.IntPtr L)
        {
            try {
            
                {
                    
                    Global.CancelDoubleSauan(  );
                    
                    
                    return 0;
                }
                
        	} catch (System.Exception __gen_e) {
        		return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
        	}
        }
        
        
        /// <summary>
        /// Wrapper for Global.CancelDoubleMountBox. It reads one integer at position 1 and returns
        /// nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_CancelDoubleMountBox_xlua_st_(System.IntPtr L)
        {
            try {
            
                {
                    int _boxtype = LuaAPI.xlua_tointeger(L, 1);
                    
                    Global.CancelDoubleMountBox( _boxtype );
                    
                    
                    return 0;
                }
                
        	} catch (System.Exception __gen_e) {
        		return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
        	}
        }
        
        
        /// <summary>
        /// Wrapper for Global.IsDoubleMount. It takes one integer and pushes the bool result as a
        /// Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_IsDoubleMount_xlua_st_(System.IntPtr L)
        {
            try {
                
                
                {
                    int _boxtype = LuaAPI.xlua_tointeger(L, 1);
                    bool __cl_gen_ret = Global.IsDoubleMount( _boxtype );
                    LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        /// <summary>
        /// Wrapper for Global.GetDoubleMountModeName. It reads an integer at position 1 and a
        /// string at position 2 and returns a string. Neither position is type-checked before
        /// conversion.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_GetDoubleMountModeName_xlua_st_(System.IntPtr L)
        {
            try {
                
                
                {
                    int _boxtype = LuaAPI.xlua_tointeger(L, 1);
                    string _id = LuaAPI.lua_tostring(L, 2);
                    string __cl_gen_ret = Global.GetDoubleMountModeName( _boxtype, _id );
                    LuaDLL.Lua.lua_pushstring(L, __cl_gen_ret);
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        
        /// <summary>
        /// Overloaded wrapper for Global.ShowUIEffectPanel, with six branches for argument counts 6
        /// down to 1. Each branch accepts a longer prefix of the same argument list: trigger, hp,
        /// attack, delayTime, killInvoke and onDisposeCall. Each branch returns the UIEffectNode
        /// that Global produces.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_ShowUIEffectPanel_xlua_st_(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                int __gen_param_count = LuaAPI.lua_gettop(L);
                
                // In every branch, position 1 may be nil or a string. Positions 2 to 4 must be Lua
                // numbers, position 5 a boolean, and position 6 something the translator can
                // assign to UIEffectNode.DisposeCallback.
                if (__gen_param_count == 6 && (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 5) && translator.Assignable<UIEffectNode.DisposeCallback>(L, 6))
                {
                    string trigger = LuaAPI.lua_tostring(L, 1);
                    float hp = (float)LuaDLL.Lua.lua_tonumber(L, 2);
                    float attack = (float)LuaDLL.Lua.lua_tonumber(L, 3);
                    float delayTime = (float)LuaDLL.Lua.lua_tonumber(L, 4);
                    bool killInvoke = LuaDLL.Lua.lua_toboolean(L, 5);
                    // GetDelegate converts the Lua value at position 6 into a C# DisposeCallback
                    // delegate, so Global can call back into Lua when the effect node is disposed.
                    UIEffectNode.DisposeCallback onDisposeCall = translator.GetDelegate<UIEffectNode.DisposeCallback>(L, 6);
                    
                        // translator.Push hands the returned UIEffectNode to Lua as an object
                        // reference that later wrapper calls can pass back in.
                        UIEffectNode __cl_gen_ret = Global.ShowUIEffectPanel( trigger, hp, attack, delayTime, killInvoke, onDisposeCall );
                        translator.Push(L, __cl_gen_ret);
                    return 1;
                }
                
                // Five arguments: everything except the dispose callback.
                if (__gen_param_count == 5 && (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 5))
                {
                    string trigger = LuaAPI.lua_tostring(L, 1);
                    float hp = (float)LuaDLL.Lua.lua_tonumber(L, 2);
                    float attack = (float)LuaDLL.Lua.lua_tonumber(L, 3);
                    float delayTime = (float)LuaDLL.Lua.lua_tonumber(L, 4);
                    bool killInvoke = LuaDLL.Lua.lua_toboolean(L, 5);
                    
                        UIEffectNode __cl_gen_ret = Global.ShowUIEffectPanel( trigger, hp, attack, delayTime, killInvoke );
                        translator.Push(L, __cl_gen_ret);
                    return 1;
                }
                
                // Four arguments: trigger, hp, attack and delayTime.
                if (__gen_param_count == 4 && (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4))
                {
                    string trigger = LuaAPI.lua_tostring(L, 1);
                    float hp = (float)LuaDLL.Lua.lua_tonumber(L, 2);
                    float attack = (float)LuaDLL.Lua.lua_tonumber(L, 3);
                    float delayTime = (float)LuaDLL.Lua.lua_tonumber(L, 4);
                    
                        UIEffectNode __cl_gen_ret = Global.ShowUIEffectPanel( trigger, hp, attack, delayTime );
                        translator.Push(L, __cl_gen_ret);
                    return 1;
                }
                
                // Three arguments. For example, ShowUIEffectPanel("x", 100, 20) gives a count of
                // 3, a string and then two numbers, so it lands here.
                if (__gen_param_count == 3 && (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))
                {
                    string trigger = LuaAPI.lua_tostring(L, 1);
                    float hp = (float)LuaDLL.Lua.lua_tonumber(L, 2);
                    float attack = (float)LuaDLL.Lua.lua_tonumber(L, 3);
                    
                        UIEffectNode __cl_gen_ret = Global.ShowUIEffectPanel( trigger, hp, attack );
                        translator.Push(L, __cl_gen_ret);
                    return 1;
                }
                
                // Two arguments: trigger and hp.
                if (__gen_param_count == 2 && (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))
                {
                    string trigger = LuaAPI.lua_tostring(L, 1);
                    float hp = (float)LuaDLL.Lua.lua_tonumber(L, 2);
                    
                        UIEffectNode __cl_gen_ret = Global.ShowUIEffectPanel( trigger, hp );
                        translator.Push(L, __cl_gen_ret);
                    return 1;
                }
                
                // One argument: only the trigger, which may be nil.
                if (__gen_param_count == 1 && (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING))
                {
                    string trigger = LuaAPI.lua_tostring(L, 1);
                    
                        UIEffectNode __cl_gen_ret = Global.ShowUIEffectPanel( trigger );
                        translator.Push(L, __cl_gen_ret);
                    return 1;
                }
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            // Reached when no branch matched. Examples are seven arguments, a table at position 1,
            // or a string where a number is expected, such as ShowUIEffectPanel("x", "100").
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to Global.ShowUIEffectPanel!");
        }
        
        
        
        /// <summary>
        /// Wrapper for Global.GetRankIconStr. It reads one integer rank and pushes the string
        /// result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_GetRankIconStr_xlua_st_(System.IntPtr L)
        {
            try {
                
                
                {
                    int rank = LuaAPI.xlua_tointeger(L, 1);
                    string __cl_gen_ret = Global.GetRankIconStr( rank );
                    LuaDLL.Lua.lua_pushstring(L, __cl_gen_ret);
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        
        /// <summary>
        /// Wrapper for Global.DoShake. It passes the GameObject at position 1 and returns no
        /// values.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_DoShake_xlua_st_(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.GameObject gameObject = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                
                Global.DoShake( gameObject );
                
                
                return 0;
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        
        /// <summary>
        /// Wrapper for Global.SetCardNationIcon. It reads one integer and, going by the code,
        /// pushes the string that Global returns as the Lua result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_SetCardNationIcon_xlua_st_(System.IntPtr L)
        {
            try {
                
                
                {
                    int _race = LuaAPI.xlua_tointeger(L, 1);
                    string __cl_gen_ret = Global.SetCardNationIcon( _race );
                    LuaDLL.Lua.lua_pushstring(L, __cl_gen_ret);
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        
        /// <summary>
        /// Wrapper for Global.GetBossNationIcon. It takes one integer and returns a string.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_GetBossNationIcon_xlua_st_(System.IntPtr L)
        {
            try {
                
                
                {
                    int _country = LuaAPI.xlua_tointeger(L, 1);
                    string __cl_gen_ret = Global.GetBossNationIcon( _country );
                    LuaDLL.Lua.lua_pushstring(L, __cl_gen_ret);
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        
        /// <summary>
        /// Wrapper for Global.GetPlantIDByName. The argument is read as an integer, and the result
        /// is also an integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_GetPlantIDByName_xlua_st_(System.IntPtr L)
        {
            try {
                
                
                {
                    int name = LuaAPI.xlua_tointeger(L, 1);
                    int __cl_gen_ret = Global.GetPlantIDByName( name );
                    // xlua_pushinteger pushes the int result as a Lua integer-valued number.
                    LuaAPI.xlua_pushinteger(L, __cl_gen_ret);
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        
        /// <summary>
        /// Wrapper for Global.GetGodBeastBeadName. It takes no arguments and returns one string.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_GetGodBeastBeadName_xlua_st_(System.IntPtr L)
        {
            try {
            
                {
                    
                    string __cl_gen_ret = Global.GetGodBeastBeadName(  );
                    LuaDLL.Lua.lua_pushstring(L, __cl_gen_ret);
                    
                    
                    return 1;
                }
                
        	} catch (System.Exception __gen_e) {
        		return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
        	}
        }
        
        
        /// <summary>
        /// Wrapper for Global.GetCardTypeName. It takes one integer and returns a string.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_GetCardTypeName_xlua_st_(System.IntPtr L)
        {
            try {
                
                
                {
                    int _id = LuaAPI.xlua_tointeger(L, 1);
                    string __cl_gen_ret = Global.GetCardTypeName( _id );
                    LuaDLL.Lua.lua_pushstring(L, __cl_gen_ret);
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        
        /// <summary>
        /// Wrapper for Global.GetSexString. It takes one integer and returns a string.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_GetSexString_xlua_st_(System.IntPtr L)
        {
            try {
                
                
                {
                    int _sex = LuaAPI.xlua_tointeger(L, 1);
                    string __cl_gen_ret = Global.GetSexString( _sex );
                    LuaDLL.Lua.lua_pushstring(L, __cl_gen_ret);
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        
        /// <summary>
        /// Overloaded wrapper for Global.ComputeAndSetUIScale, dispatched on counts 4, 3, 2 and 1.
        /// The arguments are the transform, enable, _w and _h, and every form returns the float
        /// result as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_ComputeAndSetUIScale_xlua_st_(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                int __gen_param_count = LuaAPI.lua_gettop(L);
                
                // Four-argument form: a transform, a boolean, then two Lua numbers for width and
                // height.
                if(__gen_param_count == 4&& translator.Assignable<UnityEngine.Transform>(L, 1)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4))
                {
                    UnityEngine.Transform _transform = (UnityEngine.Transform)translator.GetObject(L, 1, typeof(UnityEngine.Transform));
                    bool enable = LuaAPI.lua_toboolean(L, 2);
                    // Positions 3 and 4 pass the test as Lua numbers but are read as integers.
                    // This is why they are bound to int parameters, not float ones.
                    int _w = LuaAPI.xlua_tointeger(L, 3);
                    int _h = LuaAPI.xlua_tointeger(L, 4);
                    
                        float __cl_gen_ret = Global.ComputeAndSetUIScale( _transform, enable, _w, _h );
                        LuaDLL.Lua.lua_pushnumber(L, __cl_gen_ret);
                    return 1;
                }
                
                // Three-argument form, with the height omitted.
                if(__gen_param_count == 3&& translator.Assignable<UnityEngine.Transform>(L, 1)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))
                {
                    UnityEngine.Transform _transform = (UnityEngine.Transform)translator.GetObject(L, 1, typeof(UnityEngine.Transform));
                    bool enable = LuaAPI.lua_toboolean(L, 2);
                    int _w = LuaAPI.xlua_tointeger(L, 3);
                    
                        float __cl_gen_ret = Global.ComputeAndSetUIScale( _transform, enable, _w );
                        LuaDLL.Lua.lua_pushnumber(L, __cl_gen_ret);
                    return 1;
                }
                
                // Two-argument form: only the transform and the enable flag. For example,
                // ComputeAndSetUIScale(t, true) lands here.
                if(__gen_param_count == 2&& translator.Assignable<UnityEngine.Transform>(L, 1)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2))
                {
                    UnityEngine.Transform _transform = (UnityEngine.Transform)translator.GetObject(L, 1, typeof(UnityEngine.Transform));
                    bool enable = LuaAPI.lua_toboolean(L, 2);
                    
                        float __cl_gen_ret = Global.ComputeAndSetUIScale( _transform, enable );
                        LuaDLL.Lua.lua_pushnumber(L, __cl_gen_ret);
                    return 1;
                }
                
                // One-argument form: only the transform.
                if(__gen_param_count == 1&& translator.Assignable<UnityEngine.Transform>(L, 1))
                {
                    UnityEngine.Transform _transform = (UnityEngine.Transform)translator.GetObject(L, 1, typeof(UnityEngine.Transform));
                    
                        float __cl_gen_ret = Global.ComputeAndSetUIScale( _transform );
                        LuaDLL.Lua.lua_pushnumber(L, __cl_gen_ret);
                    return 1;
                }
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            // Reached when no branch matched. Examples are a non-boolean second argument or no
            // arguments at all.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to Global.ComputeAndSetUIScale!");
        }
        
        
        
        /// <summary>
        /// Wrapper for Global.GetFourSystemEquipNameByPos. It maps one integer position to a
        /// string.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_GetFourSystemEquipNameByPos_xlua_st_(System.IntPtr L)
        {
            try {
                
                
                {
                    int pos = LuaAPI.xlua_tointeger(L, 1);
                    string __cl_gen_ret = Global.GetFourSystemEquipNameByPos( pos );
                    LuaDLL.Lua.lua_pushstring(L, __cl_gen_ret);
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        
        /// <summary>
        /// Wrapper for Global.GetPetQuality. It takes one integer and returns a string.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_GetPetQuality_xlua_st_(System.IntPtr L)
        {
            try {
                
                
                {
                    int quality = LuaAPI.xlua_tointeger(L, 1);
                    string __cl_gen_ret = Global.GetPetQuality( quality );
                    LuaDLL.Lua.lua_pushstring(L, __cl_gen_ret);
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        
        /// <summary>
        /// Wrapper for Global.GetServerAreaChange. It takes one integer and returns an integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_GetServerAreaChange_xlua_st_(System.IntPtr L)
        {
            try {
                
                
                {
                    int area = LuaAPI.xlua_tointeger(L, 1);
                    int __cl_gen_ret = Global.GetServerAreaChange( area );
                    LuaAPI.xlua_pushinteger(L, __cl_gen_ret);
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        
        /// <summary>
        /// Wrapper for Global.Auction_IsSameClick. It reads position 1 as a string and pushes the
        /// bool result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_Auction_IsSameClick_xlua_st_(System.IntPtr L)
        {
            try {
                
                
                {
                    string itemID = LuaAPI.lua_tostring(L, 1);
                    bool __cl_gen_ret = Global.Auction_IsSameClick( itemID );
                    LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        /// <summary>
        /// Wrapper for Global.GetPosVec. It takes one string and returns a list of Vector2 values,
        /// which is why the translator is looked up here.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_GetPosVec_xlua_st_(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    string guildName = LuaAPI.lua_tostring(L, 1);
                    
                        System.Collections.Generic.List<UnityEngine.Vector2> __cl_gen_ret = Global.GetPosVec( guildName );
                        // The list goes through the general translator.Push, which decides how the
                        // list is represented on the Lua side.
                        translator.Push(L, __cl_gen_ret);
                    return 1;
                }
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        
        /// <summary>
        /// Overloaded wrapper for Global.ShowItemInsufficientTips. The forms are (number, boolean)
        /// and (number). No translator is needed, because both forms take only primitive values.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_ShowItemInsufficientTips_xlua_st_(System.IntPtr L)
        {
            try {
                
                int __gen_param_count = LuaAPI.lua_gettop(L);
            
                // The two-argument form needs a boolean at position 2. For example,
                // ShowItemInsufficientTips(3, true) matches this branch, but
                // ShowItemInsufficientTips(3, 1) matches no branch.
                if(__gen_param_count == 2&& LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 1)&& LuaTypes.LUA_TBOOLEAN == LuaDLL.Lua.lua_type(L, 2))
                {
                    int _type = LuaAPI.xlua_tointeger(L, 1);
                    bool _fun = LuaDLL.Lua.lua_toboolean(L, 2);
                    
                    Global.ShowItemInsufficientTips( _type, _fun );
                    
                    
                    return 0;
                }
                
                if(__gen_param_count == 1&& LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 1))
                {
                    int _type = LuaAPI.xlua_tointeger(L, 1);
                    
                    Global.ShowItemInsufficientTips( _type );
                    
                    
                    return 0;
                }
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            // Reached when no branch matched, such as a string at position 1 or a non-boolean
            // second argument.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to Global.ShowItemInsufficientTips!");
        }
        
        
        
        /// <summary>
        /// Wrapper for Global.GetMapCountry. It reads a string at position 1 and pushes the integer
        /// result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_GetMapCountry_xlua_st_(System.IntPtr L)
        {
            try {
                
                
                {
                    string cite = LuaAPI.lua_tostring(L, 1);
                    int __cl_gen_ret = Global.GetMapCountry( cite );
                    LuaAPI.xlua_pushinteger(L, __cl_gen_ret);
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        /// <summary>
        /// Wrapper for Global.GetTreasureMapVec. It takes no arguments and returns a single
        /// Vector2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_GetTreasureMapVec_xlua_st_(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    
                    UnityEngine.Vector2 __cl_gen_ret = Global.GetTreasureMapVec(  );
                    // This wrapper uses the translator's dedicated Vector2 push, not the general
                    // object Push used for the list and the effect node above.
                    translator.PushUnityEngineVector2(L, __cl_gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		
	}
}
