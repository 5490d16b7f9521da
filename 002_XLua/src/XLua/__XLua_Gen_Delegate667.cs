/*
 * Declares a void delegate that takes only an integer _id, with no leading object.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate667(int _id);
}
