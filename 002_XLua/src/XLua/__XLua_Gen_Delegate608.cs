/*
 * Declares a delegate that takes one object and returns a Country.CellInfo.
 */
namespace XLua
{
    public delegate Country.CellInfo __XLua_Gen_Delegate608(object p0);
}
