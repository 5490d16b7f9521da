/*
 * Declares a void delegate that takes two DBVector2 attribute sets, two max-value objects and a
 * bool.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate482(object p0, DBVector2 attrInfos, DBVector2 nextAttrInfos, object attrMaxValue, object nextAttrMaxValue, bool covRateIs);
}
