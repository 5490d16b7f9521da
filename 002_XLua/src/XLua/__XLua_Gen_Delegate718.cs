/*
 * Declares a void delegate that takes an object and an ActorData.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate718(object p0, ActorData actorData);
}
