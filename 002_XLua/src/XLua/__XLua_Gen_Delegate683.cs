/*
 * Declares a void delegate that takes three objects and a LogicLibrary.ShopType.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate683(object p0, object dataParam, object target, LogicLibrary.ShopType shop_type);
}
