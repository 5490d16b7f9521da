/*
 * Delegate signature taking one object and returning a list of GameActivity.LuckWheelButtonInfo.
 */
namespace XLua
{
    public delegate System.Collections.Generic.List<GameActivity.LuckWheelButtonInfo> __XLua_Gen_Delegate2149(object p0);
}
