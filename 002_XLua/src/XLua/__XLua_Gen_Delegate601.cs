/*
 * Declares a delegate that takes an object and a UtilCountryType, and returns a string.
 */
namespace XLua
{
    public delegate string __XLua_Gen_Delegate601(object p0, UtilCountryType type);
}
