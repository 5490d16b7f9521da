/*
 * Declares a delegate that takes one object and returns a UtilRaiseDragonWashDataParam.
 */
namespace XLua
{
    public delegate UtilRaiseDragonWashDataParam __XLua_Gen_Delegate648(object p0);
}
