/*
 * Declares a void delegate that takes an object, four integers, and two objects named iconName and
 * _name.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate480(object p0, int id, int lwmodelId, int needType, int Num, object iconName, object _name);
}
