/*
 * Declares a void delegate that takes avata, a model object, Sex, job, a weapon-visibility flag
 * and a weapon integer.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate598(object p0, int avata, object model_spr, int Sex, int job, bool weaponIsShow, int weapon);
}
