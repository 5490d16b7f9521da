/*
 * Declares a delegate that takes one object and returns a HousePet.housePetNode.
 */
namespace XLua
{
    public delegate HousePet.housePetNode __XLua_Gen_Delegate621(object p0);
}
