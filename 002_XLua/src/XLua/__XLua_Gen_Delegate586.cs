/*
 * Declares a delegate that takes one object and returns a PlayerSystemDef.
 */
namespace XLua
{
    public delegate PlayerSystemDef __XLua_Gen_Delegate586(object p0);
}
