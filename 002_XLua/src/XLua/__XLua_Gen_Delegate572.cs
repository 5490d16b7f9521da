/*
 * Declares a void delegate that takes an object, a UtilBookType and four objects, including two
 * callbacks.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate572(object p0, UtilBookType type, object str, object btnName, object buyBtnCallBack, object bgBtnCallBack);
}
