/*
 * Declares a delegate that takes one object and returns a LogicLibrary.HGYXRewardPanelLogic.
 */
namespace XLua
{
    public delegate LogicLibrary.HGYXRewardPanelLogic __XLua_Gen_Delegate530(object p0);
}
