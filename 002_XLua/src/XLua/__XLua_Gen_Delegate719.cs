/*
 * Declares a void delegate that takes an object and a StageType.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate719(object p0, StageType stage);
}
