/*
 * Declares a void delegate that takes attribute info objects, an unlock flag, a UIWidget pivot and
 * color data.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate515(object p0, object attrTipInfo, object attrValueInfo, bool unLockIs, object attrMaxValueInfo, UIWidget.Pivot valuePivot, object space, object valueColor);
}
