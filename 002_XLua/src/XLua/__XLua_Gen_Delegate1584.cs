/*
 * Delegate signature taking two objects, the second named name, and returning YmMp3AssetsData.
 */
namespace XLua
{
    public delegate YmMp3AssetsData __XLua_Gen_Delegate1584(object p0, object name);
}
