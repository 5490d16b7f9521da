/*
 * Declares a void delegate that takes an object, a type id, a count, an item object and two bool
 * flags.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate514(object p0, int _typeId, int num, object it, bool isCanClick, bool checkGrey);
}
