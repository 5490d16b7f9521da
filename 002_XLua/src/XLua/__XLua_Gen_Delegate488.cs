/*
 * Declares a delegate that takes two objects and an integer id, and returns a fashion.FashionData.
 */
namespace XLua
{
    public delegate fashion.FashionData __XLua_Gen_Delegate488(object p0, object fashionDatas, int id);
}
