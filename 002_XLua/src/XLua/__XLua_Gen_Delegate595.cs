/*
 * Declares a delegate that takes an object, a Country.CountryState and a bool is_enermy, and
 * returns a string.
 */
namespace XLua
{
    public delegate string __XLua_Gen_Delegate595(object p0, Country.CountryState state, bool is_enermy);
}
