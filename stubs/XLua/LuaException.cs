// Stand-in for XLua's LuaException: a Lua error (message and Lua traceback) raised into C#.
using System;

namespace XLua
{
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }
}
