// Stand-in for XLua's LuaBase: a C# handle on a Lua value, held through a registry reference.
// A handle the C# GC collects is queued and released by the next LuaEnv.Tick.
using System;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public abstract class LuaBase : IDisposable
    {
        protected bool disposed;
        protected int luaReference;
        protected LuaEnv luaEnv;

        protected LuaBase()
        {
        }

        public LuaBase(int reference, LuaEnv luaenv)
        {
            Bind(reference, luaenv);
        }

        internal void Bind(int reference, LuaEnv luaenv)
        {
            luaReference = reference;
            luaEnv = luaenv;
        }

        internal int Reference
        {
            get { return luaReference; }
        }

        internal LuaEnv Env
        {
            get { return luaEnv; }
        }

        ~LuaBase()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public virtual void Dispose(bool disposeManagedResources)
        {
            if (disposed) return;
            disposed = true;
            if (luaEnv == null || luaReference == 0) return;
            if (disposeManagedResources)
            {
                luaEnv.ReleaseNow(luaReference);
            }
            else
            {
                luaEnv.EnqueueRelease(luaReference);
            }
        }

        internal virtual void push(IntPtr L)
        {
            LuaAPI.lua_getref(L, luaReference);
        }
    }
}
