/*
 * Declares a delegate that takes one object and returns a
 * GameActivity2.S_C_GetGuildConsumeRebatePanel.
 */
namespace XLua
{
    public delegate GameActivity2.S_C_GetGuildConsumeRebatePanel __XLua_Gen_Delegate569(object p0);
}
