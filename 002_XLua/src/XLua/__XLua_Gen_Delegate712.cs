/*
 * Declares a void delegate that takes an object, integers for level, count, buy and get states,
 * and panel data.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate712(object p0, int _lv, int _num, int _buystate, int _getstate, object panelData);
}
