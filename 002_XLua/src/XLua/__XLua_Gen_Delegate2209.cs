/*
 * Delegate signature taking one object argument and returning a Country.CountryState.
 */
namespace XLua
{
    public delegate Country.CountryState __XLua_Gen_Delegate2209(object p0);
}
