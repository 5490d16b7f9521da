/*
 * Declares a delegate that takes one object and returns a Mount.S_C_MountData.
 */
namespace XLua
{
    public delegate Mount.S_C_MountData __XLua_Gen_Delegate617(object p0);
}
