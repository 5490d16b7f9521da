/*
 * Declares a delegate that takes one object and returns a Country.s_c_country_war_data_extra.
 */
namespace XLua
{
    public delegate Country.s_c_country_war_data_extra __XLua_Gen_Delegate600(object p0);
}
