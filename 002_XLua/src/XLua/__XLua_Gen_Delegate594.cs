/*
 * Declares a void delegate that takes a map type, an id object, a Country.CountryState, a uint
 * driver_uid and an integer.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate594(object p0, int map_type, object id, Country.CountryState state, uint driver_uid, int driver_def_id);
}
