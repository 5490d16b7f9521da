/*
 * Declares a void delegate that takes an object and a DBVector2 size.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate522(object p0, DBVector2 size);
}
