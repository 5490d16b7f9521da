/*
 * Declares a delegate that takes one object and returns a personal_shop_baseDB.
 */
namespace XLua
{
    public delegate personal_shop_baseDB __XLua_Gen_Delegate685(object p0);
}
