/*
 * Declares a delegate that takes one object and returns a GameActivity.IconPic.
 */
namespace XLua
{
    public delegate GameActivity.IconPic __XLua_Gen_Delegate506(object p0);
}
