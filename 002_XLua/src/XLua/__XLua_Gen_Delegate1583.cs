/*
 * Delegate signature taking one object and returning a dictionary of YmMp3AssetsData keyed by
 * string.
 */
namespace XLua
{
    public delegate System.Collections.Generic.Dictionary<string, YmMp3AssetsData> __XLua_Gen_Delegate1583(object p0);
}
