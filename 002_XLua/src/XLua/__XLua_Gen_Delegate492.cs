/*
 * Declares a void delegate that takes four objects and a bool isLocal.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate492(object p0, object param, object paramX, object paramY, bool isLocal);
}
