/*
 * Declares a delegate that takes a target, scale options, a world-space flag, a duration and a
 * callback, and returns an UnlockParam.
 */
namespace XLua
{
    public delegate UnlockParam __XLua_Gen_Delegate710(object param, object toTrans, bool scale, UnityEngine.Vector3 toScale, bool worldspace, float during, object finishCallback);
}
