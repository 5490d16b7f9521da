/*
 * Declares a delegate that takes an object, an item_db object, an integer pos and another object,
 * and returns an integer.
 */
namespace XLua
{
    public delegate int __XLua_Gen_Delegate540(object p0, object item_db, int pos, object itOther);
}
