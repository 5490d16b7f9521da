/*
 * Lets Lua assign to a set of static fields on Global. Each function is a Lua C callback that
 * reads the new value from stack slot 1, converts it, stores it on Global and returns 0 because a
 * setter pushes nothing back. Slot 1 holds the value because a static setter has no instance slot
 * ahead of it. Collections and arrays go through the ObjectTranslator found for the calling state,
 * while the strings and the boolean are read with direct Lua API calls. Any C# exception thrown
 * during conversion or assignment is turned into a Lua error.
 */
using System;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    public partial class GlobalWrap
    {
		/// <summary>
		/// Converts slot 1 to a Dictionary&lt;int, EquipSystem.HardenDataNode&gt; through the
		/// translator; if GetObject yields an object of another type, the explicit cast throws
		/// InvalidCastException and the catch below handles it.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_otherPlayerHardenNodeDic(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Global.otherPlayerHardenNodeDic = (System.Collections.Generic.Dictionary<int, EquipSystem.HardenDataNode>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<int, EquipSystem.HardenDataNode>));
				
			} catch(System.Exception e) {
				// Raises a Lua error whose message is "c# exception:" followed by the exception
				// text, so the failure reaches the calling Lua code; Global keeps its previous
				// value because the assignment never completed.
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
			}
			// Zero results: a setter leaves nothing on the Lua stack for its caller.
			return 0;
        }
        
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_otherPlayerSignatureNodeDic(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Global.otherPlayerSignatureNodeDic = (System.Collections.Generic.Dictionary<int, EquipSystem.EquipSignatureNode>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<int, EquipSystem.EquipSignatureNode>));
				
			} catch(System.Exception e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
			}
			return 0;
        }
        
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_WIFITip(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Arrays take the same translator path as the dictionaries, here with string[] as
			    // the target type.
			    Global.WIFITip = (string[])translator.GetObject(L, 1, typeof(string[]));
				
			} catch(System.Exception e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
			}
			return 0;
        }
        
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_NumberToCharacter(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Global.NumberToCharacter = (string[])translator.GetObject(L, 1, typeof(string[]));
				
			} catch(System.Exception e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
			}
			return 0;
        }
        
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_dic_DropTips(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // A Dictionary<int, string> is built from slot 1 and replaces the whole field
			    // rather than being merged into the old one.
			    Global.dic_DropTips = (System.Collections.Generic.Dictionary<int, string>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<int, string>));
				
			} catch(System.Exception e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
			}
			return 0;
        }
        
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_TIP_ERROE(RealStatePtr L)
        {
			try {
			    // Strings skip the translator and are read straight from slot 1 with lua_tostring,
			    // so no translator lookup is needed here.
			    Global.TIP_ERROE = LuaAPI.lua_tostring(L, 1);
				
			} catch(System.Exception e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
			}
			return 0;
        }
        
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_TIP_ALREADY(RealStatePtr L)
        {
			try {
			    Global.TIP_ALREADY = LuaAPI.lua_tostring(L, 1);
				
			} catch(System.Exception e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
			}
			return 0;
        }
        
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_chatLimitInfos(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Both chat fields share the type Dictionary<int, string[]> and are converted the
			    // same way, but each setter writes only its own field.
			    Global.chatLimitInfos = (System.Collections.Generic.Dictionary<int, string[]>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<int, string[]>));
				
			} catch(System.Exception e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
			}
			return 0;
        }
        
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_chatIsShow(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Global.chatIsShow = (System.Collections.Generic.Dictionary<int, string[]>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<int, string[]>));
				
			} catch(System.Exception e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
			}
			return 0;
        }
        
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_shouChongBtnTipShowState(RealStatePtr L)
        {
			try {
			    // lua_toboolean follows Lua truthiness: nil and false give false, and any other
			    // value, including the number 0, gives true.
			    Global.shouChongBtnTipShowState = LuaAPI.lua_toboolean(L, 1);
				
			} catch(System.Exception e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
			}
			return 0;
        }
        
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mapNeedShowHPBar(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // The list is converted from slot 1 and assigned whole, replacing any list
			    // previously held in mapNeedShowHPBar.
			    Global.mapNeedShowHPBar = (System.Collections.Generic.List<string>)translator.GetObject(L, 1, typeof(System.Collections.Generic.List<string>));
				
			} catch(System.Exception e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
			}
			return 0;
        }
    }
}
