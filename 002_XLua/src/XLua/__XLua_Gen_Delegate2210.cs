/*
 * Delegate signature taking an object and a Country.CountryState named value, returning nothing.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate2210(object p0, Country.CountryState value);
}
