/*
 * Declares a delegate that takes one object and returns a UtilStrategryParam.
 */
namespace XLua
{
    public delegate UtilStrategryParam __XLua_Gen_Delegate606(object p0);
}
