/*
 * Declares a void delegate that takes integers type and rank, a dictionary object, a fatherID,
 * panel data and a bool.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate611(object p0, int type, int rank, object _dic, int fatherID, object panelData, bool canIsClickTmp);
}
