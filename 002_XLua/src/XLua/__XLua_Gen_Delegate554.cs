/*
 * Declares a delegate that takes one object and returns a TaskHelpButtonView.
 */
namespace XLua
{
    public delegate TaskHelpButtonView __XLua_Gen_Delegate554(object p0);
}
