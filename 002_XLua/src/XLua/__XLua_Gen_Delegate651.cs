/*
 * Declares a delegate that takes one object and returns a Realm.S_C_OpenPanel.
 */
namespace XLua
{
    public delegate Realm.S_C_OpenPanel __XLua_Gen_Delegate651(object p0);
}
