/*
 * Declares a void delegate that takes an object and a UtilClickTaskType.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate702(object p0, UtilClickTaskType type);
}
