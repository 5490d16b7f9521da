namespace XLua
{
    /// <summary>
    /// Patch signature of an instance method taking a reference, an int and a reference (InterClient
    /// LuaMsg, ByteLuaMsg, CreateGuild): p0 is the instance.
    /// </summary>
    public delegate void __XLua_Gen_Delegate2527(object p0, object p1, int p2, object p3);
}
