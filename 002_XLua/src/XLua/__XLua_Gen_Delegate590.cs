/*
 * Declares a void delegate that takes an object, an integer avata and a UI3DModelMgr.UISystemUID.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate590(object p0, int avata, UI3DModelMgr.UISystemUID system_uid);
}
