/*
 * Delegate signature taking one object and returning a list of GameActivity2.AssistData.
 */
namespace XLua
{
    public delegate System.Collections.Generic.List<GameActivity2.AssistData> __XLua_Gen_Delegate2110(object p0);
}
