/*
 * Declares a delegate that takes one object and returns a BagItemParam.
 */
namespace XLua
{
    public delegate BagItemParam __XLua_Gen_Delegate660(object p0);
}
