/*
 * Declares a void delegate that takes lists, a scroll bar value and a reset flag, nine arguments
 * in total.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate487(object p0, object fashionDatas, object fashionsystemDBs, object objItem, int curType, int curShowFashionId, object uIScrollBar, float scrollBarValue, bool resetIs);
}
