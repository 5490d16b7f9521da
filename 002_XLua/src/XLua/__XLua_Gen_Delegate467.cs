/*
 * Declares a delegate that takes one object and returns a UtilCapeWashDataParam.
 */
namespace XLua
{
    public delegate UtilCapeWashDataParam __XLua_Gen_Delegate467(object p0);
}
