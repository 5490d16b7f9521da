// Stand-in for XLua's LuaTable: reads and writes a Lua table from C# (with metamethods, as Lua
// itself would), and sets its metatable.
using System;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public class LuaTable : LuaBase
    {
        public LuaTable(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }

        public TValue Get<TValue>(string key)
        {
            return Get<string, TValue>(key);
        }

        public TValue Get<TKey, TValue>(TKey key)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                ObjectTranslator translator = luaEnv.translator;
                int oldTop = LuaAPI.lua_gettop(L);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, key);
                if (LuaAPI.xlua_pgettable(L, -2) != 0)
                {
                    luaEnv.ThrowExceptionFromError(oldTop);
                }
                TValue value;
                translator.Get(L, -1, out value);
                LuaAPI.lua_settop(L, oldTop);
                return value;
            }
        }

        public void Set<TKey, TValue>(TKey key, TValue value)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                ObjectTranslator translator = luaEnv.translator;
                int oldTop = LuaAPI.lua_gettop(L);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, key);
                translator.PushAny(L, value);
                if (LuaAPI.xlua_psettable(L, -3) != 0)
                {
                    luaEnv.ThrowExceptionFromError(oldTop);
                }
                LuaAPI.lua_settop(L, oldTop);
            }
        }

        public void SetMetaTable(LuaTable metaTable)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int oldTop = LuaAPI.lua_gettop(L);
                LuaAPI.lua_getref(L, luaReference);
                // A null metaTable pushes nil here, which clears the table's metatable; XLua's own
                // SetMetaTable has no null case and calls push on the argument.
                if (metaTable == null) LuaAPI.lua_pushnil(L); else metaTable.push(L);
                LuaAPI.lua_setmetatable(L, -2);
                LuaAPI.lua_settop(L, oldTop);
            }
        }

        public override string ToString()
        {
            return "table :" + luaReference;
        }
    }
}
