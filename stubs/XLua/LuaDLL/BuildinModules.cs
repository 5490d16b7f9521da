// Stand-in for the native modules XLua builds in (rapidjson, lpeg, protobuf.c): no served package
// holds them, so each loader gives a module table whose functions fail plainly when called.
using System;

namespace XLua.LuaDLL
{
    public static partial class Lua
    {
        static int PushMissingModule(IntPtr L, string name)
        {
            lua_checkstack(L, 3);
            LuaState.PushHelper(L, LuaState.HELPER_MISSING_MODULE);
            lua_pushstring(L, name);
            if (lua_pcall(L, 1, 1, 0) != 0)
            {
                return luaL_error(L, lua_tostring(L, -1));
            }
            return 1;
        }

        public static int LoadRapidJson(IntPtr L)
        {
            return PushMissingModule(L, "rapidjson");
        }

        public static int LoadLpeg(IntPtr L)
        {
            return PushMissingModule(L, "lpeg");
        }

        public static int LoadProtobufC(IntPtr L)
        {
            return PushMissingModule(L, "protobuf.c");
        }
    }
}
