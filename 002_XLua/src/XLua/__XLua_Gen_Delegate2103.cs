/*
 * Delegate signature taking one object and returning a list of GameActivity2.CommonAwardStu.
 */
namespace XLua
{
    public delegate System.Collections.Generic.List<GameActivity2.CommonAwardStu> __XLua_Gen_Delegate2103(object p0);
}
