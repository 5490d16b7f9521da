/*
 * Declares a delegate that takes one object and returns a Country.CountryInfo.
 */
namespace XLua
{
    public delegate Country.CountryInfo __XLua_Gen_Delegate605(object p0);
}
