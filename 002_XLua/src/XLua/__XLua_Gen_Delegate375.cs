/*
 * Delegate signature taking two objects and ints rank and awardId, returning nothing.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate375(object p0, object uIScroll, int rank, int awardId);
}
