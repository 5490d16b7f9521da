/*
 * Declares a void delegate that takes an object, a DBVector2 of attributes, a max-value object and
 * a bool.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate481(object p0, DBVector2 attrInfos, object attrMaxValue, bool covRateIs);
}
