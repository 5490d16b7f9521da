/*
 * Declares a void delegate that takes two objects, a bool islock, and two more objects.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate567(object p0, object db, bool islock, object itemdata, object _data);
}
