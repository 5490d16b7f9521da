/*
 * Declares a void delegate that takes an object and three bools: lvUp, starUp and wash.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate624(object p0, bool lvUp, bool starUp, bool wash);
}
