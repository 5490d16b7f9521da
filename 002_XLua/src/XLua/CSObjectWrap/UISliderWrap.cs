/*
 * Exposes UISlider to Lua through xLua. __Register builds the object metatable with OnPan as a
 * method and isColliderEnabled as a read-only getter, then builds the class table, whose call runs
 * __CreateInstance. Each callback finds the translator for the calling Lua state, reads self from
 * stack slot 1 and turns any C# exception into a Lua error.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
	using Utils = XLua.Utils;

	public class UISliderWrap
	{
		public static void __Register(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Type type = typeof(UISlider);
			// The two 1 counts match the one method and one getter registered below; no setter is
			// registered, so Lua cannot assign isColliderEnabled.
			Utils.BeginObjectRegister(type, L, translator, 0, 1, 1, 0, -1);

			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPan", new LuaCSFunction(_m_OnPan));
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "isColliderEnabled", new LuaCSFunction(_g_get_isColliderEnabled));

			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

			Utils.BeginClassRegister(type, L, new LuaCSFunction(__CreateInstance), 1, 0, 0);
			Utils.EndClassRegister(type, L, translator);
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int __CreateInstance(RealStatePtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Succeeds only when the called class table is the sole stack value, meaning no
				// constructor arguments; any other count falls through to the invalid-arguments
				// error.
				if (LuaAPI.lua_gettop(L) == 1)
				{
					UISlider instance = new UISlider();
					translator.Push(L, instance);
					return 1;
				}
			}
			catch (Exception ex)
			{
				return LuaAPI.luaL_error(L, "c# exception:" + ex);
			}
			return LuaAPI.luaL_error(L, "invalid arguments to UISlider constructor!");
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int _m_OnPan(RealStatePtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				UISlider self = (UISlider)translator.FastGetCSObj(L, 1);
				Vector2 delta;
				// Slot 2 holds the delta; nothing is pushed, so Lua gets no return value.
				translator.Get(L, 2, out delta);
				self.OnPan(delta);
				return 0;
			}
			catch (Exception ex)
			{
				return LuaAPI.luaL_error(L, "c# exception:" + ex);
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int _g_get_isColliderEnabled(RealStatePtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				UISlider self = (UISlider)translator.FastGetCSObj(L, 1);
				LuaAPI.lua_pushboolean(L, self.isColliderEnabled);
			}
			catch (Exception ex)
			{
				return LuaAPI.luaL_error(L, "c# exception:" + ex);
			}
			return 1;
		}
	}
}
