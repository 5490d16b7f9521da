// Stand-in for XLua's C#-function glue: hands C# functions to Lua as Lua functions. A C# function
// never unwinds with Lua's longjmp: it returns a status first, and a small Lua wrapper raises the
// error from Lua when the status says so.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    internal static class CSharpFunctions
    {
        static readonly List<Func<IntPtr, int>> functions = new List<Func<IntPtr, int>>();
        static readonly object functionsLock = new object();

        [ThreadStatic]
        static bool raisePending;

        /// <summary>Marks the running C# function as failed; its message is on top of the stack.</summary>
        internal static void RaiseOnReturn()
        {
            raisePending = true;
        }

        internal static int Register(Func<IntPtr, int> function)
        {
            lock (functionsLock)
            {
                functions.Add(function);
                return functions.Count - 1;
            }
        }

        /// <summary>Accepts any delegate of the shape int(IntPtr), whatever its declared type.</summary>
        internal static Func<IntPtr, int> FromDelegate(Delegate function)
        {
            if (function == null) throw new ArgumentNullException("function");
            var typed = function as Func<IntPtr, int>;
            if (typed != null) return typed;
            return (Func<IntPtr, int>)Delegate.CreateDelegate(typeof(Func<IntPtr, int>), function.Target, function.Method);
        }

        internal static void Push(IntPtr L, Func<IntPtr, int> function)
        {
            PushRegistered(L, Register(function));
        }

        internal static unsafe void PushRegistered(IntPtr L, int id)
        {
            LuaAPI.lua_checkstack(L, 4);
            LuaState.PushHelper(L, LuaState.HELPER_WRAPCF);
            LuaAPI.lua_pushinteger(L, id);
            delegate* unmanaged[Cdecl]<IntPtr, int> tramp = &Trampoline;
            LuaAPI.lua_pushcclosure(L, (IntPtr)tramp, 1);
            LuaAPI.lua_pcall(L, 1, 1, 0);
        }

        /// <summary>Pushes the one Lua function kept for a registered id (made on first use).</summary>
        internal static void PushCached(IntPtr L, int id)
        {
            LuaAPI.lua_checkstack(L, 4);
            LuaState.PushHelper(L, LuaState.HELPER_FUNCTION_CACHE);
            LuaAPI.lua_rawgeti(L, -1, id);
            if (LuaAPI.lua_type(L, -1) != LuaTypes.LUA_TFUNCTION)
            {
                LuaAPI.lua_pop(L, 1);
                PushRegistered(L, id);
                LuaAPI.lua_pushvalue(L, -1);
                LuaAPI.lua_rawseti(L, -3, id);
            }
            LuaAPI.lua_remove(L, -2);
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvCdecl) })]
        static int Trampoline(IntPtr L)
        {
            bool saved = raisePending;
            raisePending = false;
            int results;
            bool failed;
            try
            {
                int id = LuaAPI.xlua_tointeger(L, LuaAPI.lua_upvalueindex(1));
                Func<IntPtr, int> function;
                lock (functionsLock) function = functions[id];
                results = function(L);
                failed = raisePending;
            }
            catch (Exception e)
            {
                try
                {
                    LuaAPI.lua_checkstack(L, 2);
                    LuaAPI.lua_pushstring(L, "c# exception:" + e);
                }
                catch
                {
                }
                results = 1;
                failed = true;
            }
            raisePending = saved;
            LuaAPI.lua_checkstack(L, 2);
            if (failed)
            {
                // (false, message)
                LuaAPI.lua_pushboolean(L, false);
                LuaAPI.lua_insert(L, -2);
                return 2;
            }
            int top = LuaAPI.lua_gettop(L);
            if (results < 0) results = 0;
            if (results > top) results = top;
            LuaAPI.lua_pushboolean(L, true);
            LuaAPI.lua_insert(L, -(results + 1));
            return results + 1;
        }
    }
}
