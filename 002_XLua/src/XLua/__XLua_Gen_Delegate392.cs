/*
 * Delegate signature taking an object, an int titleID and two objects, returning nothing.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate392(object p0, int titleID, object titleTex, object uILabel);
}
