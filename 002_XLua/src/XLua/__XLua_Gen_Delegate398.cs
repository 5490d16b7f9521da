/*
 * Delegate signature taking four objects and two bools (hideIconIs, loadIs), returning nothing.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate398(object p0, object nameIcon, object spriteIcon, object texIcon, bool hideIconIs, bool loadIs);
}
