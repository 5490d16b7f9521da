/*
 * Declares a delegate that takes two objects and returns a fashion.RedPointData.
 */
namespace XLua
{
    public delegate fashion.RedPointData __XLua_Gen_Delegate484(object p0, object redPointDatas);
}
