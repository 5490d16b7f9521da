/*
 * Declares a delegate that takes an integer configID and two objects, with no leading object, and
 * returns an UnlockParam.
 */
namespace XLua
{
    public delegate UnlockParam __XLua_Gen_Delegate709(int configID, object mFontText, object MCallBack);
}
