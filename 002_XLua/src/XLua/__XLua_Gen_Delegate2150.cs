/*
 * Delegate signature taking one object and returning a list of GameActivity.RecordInfo.
 */
namespace XLua
{
    public delegate System.Collections.Generic.List<GameActivity.RecordInfo> __XLua_Gen_Delegate2150(object p0);
}
