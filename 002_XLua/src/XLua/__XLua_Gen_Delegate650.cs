/*
 * Declares a delegate that takes an object, a str object and two bools for alert and tip display,
 * and returns a bool.
 */
namespace XLua
{
    public delegate bool __XLua_Gen_Delegate650(object p0, object str, bool isShowAlert, bool isShowTip);
}
