/*
 * Delegate signature taking two objects, the second named jsonStr, and returning a YmMp3AssetsData
 * array.
 */
namespace XLua
{
    public delegate YmMp3AssetsData[] __XLua_Gen_Delegate1585(object p0, object jsonStr);
}
