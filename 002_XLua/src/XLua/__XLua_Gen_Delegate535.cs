/*
 * Declares a delegate that takes only an integer key and returns an integer, with no leading
 * object.
 */
namespace XLua
{
    public delegate int __XLua_Gen_Delegate535(int key);
}
