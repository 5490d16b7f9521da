/*
 * Registers UISoundVolume with xLua as a type with no instance members, leaving only a class table
 * whose call creates a new instance through __CreateInstance.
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

	public class UISoundVolumeWrap
	{
		public static void __Register(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Type type = typeof(UISoundVolume);
			// All member counts are zero because no methods, getters or setters are exposed.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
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
				// A single stack value means no constructor arguments; anything else reports
				// invalid arguments.
				if (LuaAPI.lua_gettop(L) == 1)
				{
					UISoundVolume instance = new UISoundVolume();
					translator.Push(L, instance);
					return 1;
				}
			}
			catch (Exception ex)
			{
				return LuaAPI.luaL_error(L, "c# exception:" + ex);
			}
			return LuaAPI.luaL_error(L, "invalid arguments to UISoundVolume constructor!");
		}
	}
}
