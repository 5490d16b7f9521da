/*
 * Declares a delegate that takes one object and returns a Country.s_c_country_base_data.
 */
namespace XLua
{
    public delegate Country.s_c_country_base_data __XLua_Gen_Delegate597(object p0);
}
