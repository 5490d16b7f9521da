/*
 * Declares a void delegate that takes an object, a bool isHaveSkillBook, a db object and an
 * integer mijiid.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate688(object p0, bool isHaveSkillBook, object db, int mijiid);
}
