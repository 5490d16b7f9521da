/*
 * Delegate signature taking one object and returning a list of FlowerSystem.RecodeInfo.
 */
namespace XLua
{
    public delegate System.Collections.Generic.List<FlowerSystem.RecodeInfo> __XLua_Gen_Delegate2176(object p0);
}
