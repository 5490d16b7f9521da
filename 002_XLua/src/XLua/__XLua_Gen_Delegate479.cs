/*
 * Declares a delegate that takes one object and returns a LogicLibrary.FashionSurfacePanelLogic.
 */
namespace XLua
{
    public delegate LogicLibrary.FashionSurfacePanelLogic __XLua_Gen_Delegate479(object p0);
}
