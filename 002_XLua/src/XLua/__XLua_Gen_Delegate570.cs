/*
 * Declares a void delegate that takes an object, integers day and now, and a long rebateNum.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate570(object p0, int day, int now, long rebateNum);
}
