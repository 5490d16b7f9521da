// Stand-in for XLua's LuaFunction: a Lua function that reached C# as a plain object.
using System;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public class LuaFunction : LuaBase
    {
        public LuaFunction(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }

        public object[] Call(params object[] args)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                if (args != null)
                {
                    foreach (object arg in args) luaEnv.translator.PushAny(L, arg);
                }
                if (LuaAPI.lua_pcall(L, args == null ? 0 : args.Length, LuaAPI.LUA_MULTRET, errFunc) != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                object[] results = luaEnv.PopResults(errFunc);
                LuaAPI.lua_settop(L, errFunc - 1);
                return results;
            }
        }

        public override string ToString()
        {
            return "function :" + luaReference;
        }
    }
}
