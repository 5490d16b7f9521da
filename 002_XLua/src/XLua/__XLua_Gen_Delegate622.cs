/*
 * Declares a void delegate that takes an object, an info object, a float max and another object.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate622(object p0, object info, float max, object lase);
}
