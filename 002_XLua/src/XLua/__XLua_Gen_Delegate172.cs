/*
 * Delegate signature taking an object and an int boxIndex, returning a UnityEngine.GameObject.
 */
namespace XLua
{
    public delegate UnityEngine.GameObject __XLua_Gen_Delegate172(object p0, int boxIndex);
}
