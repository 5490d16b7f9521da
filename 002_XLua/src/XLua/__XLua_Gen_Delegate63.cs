/*
 * Declares a void delegate that takes an object and a UIProgressBar.FillDirection value.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate63(object p0, UIProgressBar.FillDirection value);
}
