/*
 * Declares a delegate that takes one object and returns a HousePet.HousePetInfo.
 */
namespace XLua
{
    public delegate HousePet.HousePetInfo __XLua_Gen_Delegate626(object p0);
}
