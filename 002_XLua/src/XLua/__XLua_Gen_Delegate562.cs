/*
 * Declares a delegate that takes an object, a str object, an integer _id and an _item object, and
 * returns a bool.
 */
namespace XLua
{
    public delegate bool __XLua_Gen_Delegate562(object p0, object str, int _id, object _item);
}
