/*
 * Declares a delegate that takes an object and a Country.CountryState, and returns a string.
 */
namespace XLua
{
    public delegate string __XLua_Gen_Delegate602(object p0, Country.CountryState state);
}
