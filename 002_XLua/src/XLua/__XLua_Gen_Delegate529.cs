/*
 * Declares a void delegate that takes a scroll view, a selfIs flag, an integer rank, a config
 * object and an integer.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate529(object p0, object uIScrollView, bool selfIs, int rankT, object heroCfgDB, int winIsGet);
}
