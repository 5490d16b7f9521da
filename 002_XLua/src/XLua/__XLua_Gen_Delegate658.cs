/*
 * Declares a void delegate that takes an object, integers skillID and type, and a bool isShow.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate658(object p0, int skillID, int type, bool isShow);
}
