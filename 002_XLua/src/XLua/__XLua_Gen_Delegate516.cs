/*
 * Declares a void delegate that takes a scroll view, an unlock flag, amulet data, a key string and
 * a bool.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate516(object p0, object uIScrollView, bool unLockIs, object amuletDB, object keyTypeStr, bool curShowIs);
}
