/*
 * Delegate signature taking an object, four float coordinates and two ints, returning nothing.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate135(object p0, float startX, float startY, float endX, float endY, int type, int continueTime);
}
