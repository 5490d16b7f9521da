/*
 * Declares a delegate that takes an integer configID, two text objects and two callbacks, and
 * returns an UnlockParam.
 */
namespace XLua
{
    public delegate UnlockParam __XLua_Gen_Delegate711(int configID, object lFontText, object rFontText, object LCallBack, object RCallBack);
}
