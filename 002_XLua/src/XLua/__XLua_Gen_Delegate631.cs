/*
 * Declares a delegate that takes an object, integers type and base_attr, and a suit_db object, and
 * returns an integer.
 */
namespace XLua
{
    public delegate int __XLua_Gen_Delegate631(object p0, int type, int base_attr, object suit_db);
}
