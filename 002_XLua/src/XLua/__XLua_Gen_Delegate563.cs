/*
 * Declares a delegate that takes an object and integers id, attid and lv, and returns an integer.
 */
namespace XLua
{
    public delegate int __XLua_Gen_Delegate563(object p0, int id, int attid, int lv);
}
