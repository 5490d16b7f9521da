/*
 * Declares a delegate that takes one object and returns a UnityEngine.Transform.
 */
namespace XLua
{
    public delegate UnityEngine.Transform __XLua_Gen_Delegate59(object p0);
}
