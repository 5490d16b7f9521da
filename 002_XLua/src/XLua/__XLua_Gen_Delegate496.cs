/*
 * Declares a void delegate that takes an object, a float _y and an integer _height.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate496(object p0, float _y, int _height);
}
