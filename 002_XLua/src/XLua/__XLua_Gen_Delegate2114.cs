/*
 * Delegate signature taking one object and returning a list of ZeroToBuyLeftLabelStruct.
 */
namespace XLua
{
    public delegate System.Collections.Generic.List<GameActivity2.ZeroToBuyLeftLabelStruct> __XLua_Gen_Delegate2114(object p0);
}
