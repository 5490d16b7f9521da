// Stand-in for the XLua hot-fix switch the patched methods read: patches run only while it is on.
namespace XLua
{
    public static class XLuaConfig
    {
        public static bool hotfix = true;
    }
}
