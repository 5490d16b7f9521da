/*
 * Declares a void delegate that takes an object and a LogicLibrary.ShopType.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate680(object p0, LogicLibrary.ShopType shopType);
}
