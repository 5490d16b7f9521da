/*
 * Declares a delegate that takes one object and returns a shopsystem.pShopItemNode.
 */
namespace XLua
{
    public delegate shopsystem.pShopItemNode __XLua_Gen_Delegate691(object p0);
}
