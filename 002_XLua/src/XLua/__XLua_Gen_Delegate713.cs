/*
 * Declares a delegate that takes one object and returns a StarPulse.S_C_OpenPanel.
 */
namespace XLua
{
    public delegate StarPulse.S_C_OpenPanel __XLua_Gen_Delegate713(object p0);
}
