/*
 * Declares a delegate that takes one object and returns a PetBaseItemView.
 */
namespace XLua
{
    public delegate PetBaseItemView __XLua_Gen_Delegate628(object p0);
}
