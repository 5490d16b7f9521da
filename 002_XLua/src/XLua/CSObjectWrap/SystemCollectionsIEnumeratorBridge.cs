/*
 * Lets a Lua table, held by a registry reference, act as a C# IEnumerator. MoveNext and Reset look
 * up the function of the same name in that table and call it with the table as its only argument,
 * as table:MoveNext() would. Current only reads the table's Current field and calls nothing. Each
 * member holds luaEnv.luaEnvLock while it uses the shared Lua stack, and on success leaves the
 * stack at the height it started with.
 */
using System;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    public class SystemCollectionsIEnumeratorBridge : LuaBase, System.Collections.IEnumerator
    {
        public static LuaBase __Create(int reference, LuaEnv luaenv)
        {
            return new SystemCollectionsIEnumeratorBridge(reference, luaenv);
        }

        public SystemCollectionsIEnumeratorBridge(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }
        
        bool System.Collections.IEnumerator.MoveNext()
        {
            // The lock keeps this push, call and pop sequence from interleaving with other code
            // using the same Lua state.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                // load_error_func pushes the error handler and returns its stack index; pcall uses
                // that index as the handler, and oldTop - 1 is the height before the push, which
                // the error paths and the final settop both return to.
                var oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "MoveNext");
                // With the table at oldTop + 1 and the name at oldTop + 2, xlua_pgettable replaces
                // the name with the value of table.MoveNext; a non-zero result means the lookup
                // itself raised an error.
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                if (!LuaAPI.lua_isfunction(L, -1))
                {
                    LuaAPI.xlua_pushasciistring(L, "no such function MoveNext");
                     luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                // The table is copied above the function and the original is removed, so the stack
                // reads handler, function, table and the table becomes the single argument.
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                // The one requested result lands at oldTop + 1, where the function was, and Lua
                // truthiness turns it into the bool.
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        void System.Collections.IEnumerator.Reset()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var oldTop = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "Reset");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                if (!LuaAPI.lua_isfunction(L, -1))
                {
                    LuaAPI.xlua_pushasciistring(L, "no such function Reset");
                     luaEnv.ThrowExceptionFromError(oldTop - 1);
                }
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_remove(L, -3);
                // The same self-call as in MoveNext, but it asks for no results, so only the
                // handler remains above oldTop - 1.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                
            }
        }
        
        object System.Collections.IEnumerator.Current
        {
            get
            {
                lock (luaEnv.luaEnvLock)
                {
                    var L = luaEnv.L;
                var translator = luaEnv.translator;
                    // Current pushes no error handler, so oldTop is simply the starting height,
                    // and the error path unwinds to that height.
                    int oldTop = LuaAPI.lua_gettop(L);
                    LuaAPI.lua_getref(L, luaReference);
                    LuaAPI.xlua_pushasciistring(L, "Current");
                    
                    if (0 != LuaAPI.xlua_pgettable(L, -2))
                    {
                        luaEnv.ThrowExceptionFromError(oldTop);
                    }
                    
                    // The field value itself is converted to object; lua_pop then removes both
                    // that value and the table beneath it.
                    object __gen_ret = translator.GetObject(L, -1, typeof(object));
                    LuaAPI.lua_pop(L, 2);
                    return __gen_ret;
                }
            }
        }
    }
}
