// Stand-in for XLua's configuration attributes: markers its code generator reads; at run time they
// only have to exist.
using System;

namespace XLua
{
    /// <summary>Marks a type whose methods carry hot-fix patch fields.</summary>
    public class HotfixAttribute : Attribute
    {
        /// <summary>Free-form scope note the program sets on some types (e.g. "both").</summary>
        public string IsCommon { get; set; }
    }

    /// <summary>The same marker under the spelling part of the program uses.</summary>
    public class HotFixAttribute : Attribute
    {
    }

    public class LuaCallCSharpAttribute : Attribute
    {
    }

    public class CSharpCallLuaAttribute : Attribute
    {
    }

    public class BlackListAttribute : Attribute
    {
    }

    public class ReflectionUseAttribute : Attribute
    {
    }

    public class DoNotGenAttribute : Attribute
    {
    }

    public class DoNotToLuaAttribute : Attribute
    {
    }

    /// <summary>Marks a static method that native Lua calls through a function pointer.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }
}
