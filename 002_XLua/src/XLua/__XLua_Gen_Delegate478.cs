/*
 * Declares a delegate that takes an object and an integer id, and returns a fashion.FashionData.
 */
namespace XLua
{
    public delegate fashion.FashionData __XLua_Gen_Delegate478(object p0, int id);
}
