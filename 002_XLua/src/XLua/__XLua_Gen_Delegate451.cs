/*
 * Declares a void delegate that takes an object, an integer width and height, and a UIWidget
 * pivot.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate451(object p0, int width, int height, UIWidget.Pivot pivot);
}
