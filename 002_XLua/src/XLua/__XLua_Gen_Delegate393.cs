/*
 * Delegate signature taking three objects and two ints (_showType, type), returning nothing.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate393(object p0, object CurAttr, object NextAttr, int _showType, int type);
}
