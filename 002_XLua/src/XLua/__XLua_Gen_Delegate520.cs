/*
 * Declares a delegate that takes an object and an integer level, and returns an achieve_amuletDB.
 */
namespace XLua
{
    public delegate achieve_amuletDB __XLua_Gen_Delegate520(object p0, int level);
}
