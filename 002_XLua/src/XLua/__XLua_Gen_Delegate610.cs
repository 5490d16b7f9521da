/*
 * Declares a void delegate that takes a _mainrole flag, name and description objects, a current
 * id, an event object and two flags.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate610(object p0, bool _mainrole, object _name, object _desc, int _currentid, object _event, bool isJump, bool isMain);
}
