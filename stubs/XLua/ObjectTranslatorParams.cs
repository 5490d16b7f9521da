// Stand-in for XLua's ObjectTranslator.GetParams: gathers the Lua arguments from one stack index to
// the top into the array that a C# method's `params` parameter takes (the generated Global wrappers
// call it for GetTip, GetGlobalConfig and Alert).
using System;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public static class ObjectTranslatorParamsExtensions
    {
        public static T[] GetParams<T>(this ObjectTranslator translator, IntPtr L, int index)
        {
            int top = LuaAPI.lua_gettop(L);
            if (index > top) return new T[0];
            T[] ret = new T[top - index + 1];
            for (int i = index; i <= top; i++)
            {
                translator.Get(L, i, out ret[i - index]);
            }
            return ret;
        }
    }
}
