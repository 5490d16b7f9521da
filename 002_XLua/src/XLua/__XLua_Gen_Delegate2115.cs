/*
 * Delegate signature taking one object and returning a list of ZeroToBuyAwardsStruct.
 */
namespace XLua
{
    public delegate System.Collections.Generic.List<GameActivity2.ZeroToBuyAwardsStruct> __XLua_Gen_Delegate2115(object p0);
}
