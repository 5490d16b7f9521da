// Stand-in for XLua's native API surface (XLua.LuaDLL.Lua): each call works on the real Lua 5.4
// state served by the KeraLua package; the xlua_* helpers are written here over the plain Lua API.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace XLua.LuaDLL
{
    public static partial class Lua
    {
        const string LUADLL = "lua54";

        internal const int LUA_REGISTRYINDEX = -1000000 - 1000;
        internal const int LUA_RIDX_MAINTHREAD = 1;
        internal const int LUA_MULTRET = -1;

        internal static int lua_upvalueindex(int i) { return LUA_REGISTRYINDEX - i; }

        // ---- the plain Lua API --------------------------------------------------------------

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_gettop(IntPtr L);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_settop(IntPtr L, int newTop);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushvalue(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void lua_rotate(IntPtr L, int idx, int n);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int lua_absindex(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int lua_checkstack(IntPtr L, int n);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_type")]
        static extern int lua_type_raw(IntPtr L, int idx);

        public static LuaTypes lua_type(IntPtr L, int idx)
        {
            return (LuaTypes)lua_type_raw(L, idx);
        }

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void lua_pushnil(IntPtr L);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushnumber(IntPtr L, double number);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void lua_pushinteger(IntPtr L, long n);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_pushboolean")]
        static extern void lua_pushboolean_raw(IntPtr L, int b);

        public static void lua_pushboolean(IntPtr L, bool value)
        {
            lua_pushboolean_raw(L, value ? 1 : 0);
        }

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushlightuserdata(IntPtr L, IntPtr udata);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_touserdata(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr lua_pushlstring(IntPtr L, byte[] s, UIntPtr len);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr lua_tolstring(IntPtr L, int idx, out UIntPtr len);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        static extern double lua_tonumberx(IntPtr L, int idx, IntPtr isnum);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        static extern long lua_tointegerx(IntPtr L, int idx, IntPtr isnum);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_toboolean")]
        static extern int lua_toboolean_raw(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int lua_isinteger(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        static extern int lua_pcallk(IntPtr L, int nargs, int nresults, int errfunc, IntPtr ctx, IntPtr k);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int lua_rawgeti(IntPtr L, int idx, long n);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void lua_rawseti(IntPtr L, int idx, long n);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int lua_rawget(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void lua_rawset(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int lua_rawequal(IntPtr L, int idx1, int idx2);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        internal static extern long lua_rawlen(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int lua_next(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void lua_createtable(IntPtr L, int narr, int nrec);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int lua_setmetatable(IntPtr L, int objindex);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int lua_getmetatable(IntPtr L, int objindex);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr lua_newuserdatauv(IntPtr L, UIntPtr size, int nuvalue);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void lua_pushcclosure(IntPtr L, IntPtr fn, int n);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr lua_setupvalue(IntPtr L, int funcindex, int n);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr lua_tothread(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int luaL_ref(IntPtr L, int t);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void luaL_unref(IntPtr L, int t, int reference);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        static extern int luaL_loadbufferx(IntPtr L, byte[] buff, UIntPtr sz, byte[] name, IntPtr mode);

        // ---- the calls the program makes -------------------------------------------------------

        public static void lua_pop(IntPtr L, int amount)
        {
            lua_settop(L, -amount - 1);
        }

        public static void lua_remove(IntPtr L, int idx)
        {
            lua_rotate(L, idx, -1);
            lua_pop(L, 1);
        }

        internal static void lua_insert(IntPtr L, int idx)
        {
            lua_rotate(L, idx, 1);
        }

        public static bool lua_isnil(IntPtr L, int idx)
        {
            return lua_type(L, idx) == LuaTypes.LUA_TNIL;
        }

        public static bool lua_isfunction(IntPtr L, int idx)
        {
            return lua_type(L, idx) == LuaTypes.LUA_TFUNCTION;
        }

        public static bool lua_toboolean(IntPtr L, int idx)
        {
            return lua_toboolean_raw(L, idx) != 0;
        }

        public static double lua_tonumber(IntPtr L, int idx)
        {
            return lua_tonumberx(L, idx, IntPtr.Zero);
        }

        public static int lua_pcall(IntPtr L, int nArgs, int nResults, int errfunc)
        {
            return lua_pcallk(L, nArgs, nResults, errfunc, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>Pushes the value a registry reference names.</summary>
        public static void lua_getref(IntPtr L, int reference)
        {
            lua_rawgeti(L, LUA_REGISTRYINDEX, reference);
        }

        public static void lua_pushstring(IntPtr L, string str)
        {
            if (str == null)
            {
                lua_pushnil(L);
                return;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(str);
            lua_pushlstring(L, bytes, (UIntPtr)bytes.Length);
        }

        public static void lua_pushstring(IntPtr L, byte[] str)
        {
            if (str == null)
            {
                lua_pushnil(L);
                return;
            }
            lua_pushlstring(L, str, (UIntPtr)str.Length);
        }

        public static void xlua_pushasciistring(IntPtr L, string str)
        {
            lua_pushstring(L, str);
        }

        public static byte[] lua_tobytes(IntPtr L, int idx)
        {
            LuaTypes t = lua_type(L, idx);
            if (t != LuaTypes.LUA_TSTRING && t != LuaTypes.LUA_TNUMBER) return null;
            UIntPtr len;
            IntPtr p = lua_tolstring(L, idx, out len);
            if (p == IntPtr.Zero) return null;
            byte[] buf = new byte[(int)len];
            Marshal.Copy(p, buf, 0, buf.Length);
            return buf;
        }

        /// <summary>A string or a number as text, else null (numbers are turned into text in place, as Lua does).</summary>
        public static string lua_tostring(IntPtr L, int idx)
        {
            byte[] buf = lua_tobytes(L, idx);
            return buf == null ? null : Encoding.UTF8.GetString(buf);
        }

        public static void xlua_pushinteger(IntPtr L, int n)
        {
            lua_pushinteger(L, n);
        }

        public static void xlua_pushuint(IntPtr L, uint n)
        {
            lua_pushinteger(L, n);
        }

        static long tolong(IntPtr L, int idx)
        {
            if (lua_isinteger(L, idx) != 0) return lua_tointegerx(L, idx, IntPtr.Zero);
            double d = lua_tonumberx(L, idx, IntPtr.Zero);
            if (double.IsNaN(d)) return 0;
            // A float with a fraction is truncated toward zero here, so 2.7 gives 2 and -2.7 gives
            // -2. XLua's native xlua_tointeger uses Lua's lua_tointeger, which in Lua 5.4 gives 0
            // for such a value.
            return (long)d;
        }

        public static int xlua_tointeger(IntPtr L, int idx)
        {
            return (int)tolong(L, idx);
        }

        public static uint xlua_touint(IntPtr L, int idx)
        {
            return (uint)tolong(L, idx);
        }

        public static void lua_pushint64(IntPtr L, long n)
        {
            lua_pushinteger(L, n);
        }

        public static void lua_pushuint64(IntPtr L, ulong n)
        {
            lua_pushinteger(L, unchecked((long)n));
        }

        public static long lua_toint64(IntPtr L, int idx)
        {
            return tolong(L, idx);
        }

        public static ulong lua_touint64(IntPtr L, int idx)
        {
            if (lua_isinteger(L, idx) != 0) return unchecked((ulong)lua_tointegerx(L, idx, IntPtr.Zero));
            double d = lua_tonumberx(L, idx, IntPtr.Zero);
            if (double.IsNaN(d) || d < 0) return unchecked((ulong)(long)d);
            return (ulong)d;
        }

        public static bool lua_isint64(IntPtr L, int idx)
        {
            return lua_isinteger(L, idx) != 0;
        }

        /// <summary>
        /// Raises a Lua error with the message. Lua's own luaL_error unwinds with longjmp, which must
        /// not cross managed frames here, so the message is left on the stack and the C# function
        /// bridge (CSharpFunctions) raises it from Lua once the C# function has returned.
        /// </summary>
        public static int luaL_error(IntPtr L, string message)
        {
            lua_pushstring(L, message ?? "error");
            CSharpFunctions.RaiseOnReturn();
            return 1;
        }

        /// <summary>Pushes the error handler a reference names and returns its index.</summary>
        public static int load_error_func(IntPtr L, int reference)
        {
            lua_getref(L, reference);
            return lua_gettop(L);
        }

        /// <summary>
        /// Pushes the error handler then the function to call; returns the handler's index, so the
        /// call's results start one above it.
        /// </summary>
        public static int pcall_prepare(IntPtr L, int errorFuncRef, int funcRef)
        {
            lua_getref(L, errorFuncRef);
            int errFunc = lua_gettop(L);
            lua_getref(L, funcRef);
            return errFunc;
        }

        /// <summary>
        /// t[k] with metamethods, where t is at idx and k on top; the key is replaced by the value.
        /// Returns 0, or a Lua error code with the message in the key's place.
        /// </summary>
        public static int xlua_pgettable(IntPtr L, int idx)
        {
            idx = lua_absindex(L, idx);
            int key = lua_gettop(L);
            lua_checkstack(L, 4);
            LuaState.PushHelper(L, LuaState.HELPER_GETTABLE);
            lua_pushvalue(L, idx);
            lua_pushvalue(L, key);
            int status = lua_pcall(L, 2, 1, 0);
            lua_remove(L, key);
            return status;
        }

        /// <summary>t[k] = v with metamethods, where t is at idx and k, v are the top two; pops both.</summary>
        internal static int xlua_psettable(IntPtr L, int idx)
        {
            idx = lua_absindex(L, idx);
            int top = lua_gettop(L);
            lua_checkstack(L, 4);
            LuaState.PushHelper(L, LuaState.HELPER_SETTABLE);
            lua_pushvalue(L, idx);
            lua_pushvalue(L, top - 1);
            lua_pushvalue(L, top);
            int status = lua_pcall(L, 3, 0, 0);
            if (status == 0)
            {
                lua_settop(L, top - 2);
            }
            else
            {
                lua_insert(L, top - 1);
                lua_settop(L, top - 1);
            }
            return status;
        }

        internal static int luaL_loadbuffer(IntPtr L, byte[] buff, string name)
        {
            byte[] chunkName = Encoding.UTF8.GetBytes((name ?? "chunk") + "\0");
            return luaL_loadbufferx(L, buff, (UIntPtr)buff.Length, chunkName, IntPtr.Zero);
        }
    }
}
