/*
 * Declares a void delegate that takes two objects and a DataLibrary.WarType.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate596(object p0, object param, DataLibrary.WarType war_type);
}
