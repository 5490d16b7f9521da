/*
 * Declares a delegate that takes one object and returns a
 * LogicLibrary.ShenBingPracticeSpiritPanelLogic.
 */
namespace XLua
{
    public delegate LogicLibrary.ShenBingPracticeSpiritPanelLogic __XLua_Gen_Delegate670(object p0);
}
