// Stand-in for XLua's ObjectTranslatorPool: finds the translator of a Lua state (or of one of its
// coroutines).
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public class ObjectTranslatorPool
    {
        static readonly ObjectTranslatorPool instance = new ObjectTranslatorPool();

        public static ObjectTranslatorPool Instance
        {
            get { return instance; }
        }

        readonly Dictionary<IntPtr, ObjectTranslator> translators = new Dictionary<IntPtr, ObjectTranslator>();
        readonly object poolLock = new object();

        internal void Add(IntPtr L, ObjectTranslator translator)
        {
            lock (poolLock) translators[L] = translator;
        }

        internal void Remove(IntPtr L)
        {
            lock (poolLock) translators.Remove(L);
        }

        public ObjectTranslator Find(IntPtr L)
        {
            ObjectTranslator translator;
            lock (poolLock)
            {
                if (translators.TryGetValue(L, out translator)) return translator;
            }
            // A coroutine has its own pointer: look its main state up.
            LuaAPI.lua_rawgeti(L, LuaAPI.LUA_REGISTRYINDEX, LuaAPI.LUA_RIDX_MAINTHREAD);
            IntPtr main = LuaAPI.lua_tothread(L, -1);
            LuaAPI.lua_pop(L, 1);
            lock (poolLock)
            {
                translators.TryGetValue(main, out translator);
            }
            return translator;
        }
    }
}
