/*
 * Declares a delegate that takes one object and returns a UtilPetParam.
 */
namespace XLua
{
    public delegate UtilPetParam __XLua_Gen_Delegate627(object p0);
}
