/*
 * Declares a delegate that takes one object and returns a Country.s_c_country_war_end_panel.
 */
namespace XLua
{
    public delegate Country.s_c_country_war_end_panel __XLua_Gen_Delegate599(object p0);
}
