/*
 * Declares a delegate with no parameters that returns a GuidePanelData.
 */
namespace XLua
{
    public delegate GuidePanelData __XLua_Gen_Delegate521();
}
