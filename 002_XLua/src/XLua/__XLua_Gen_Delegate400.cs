namespace XLua
{
    /// <summary>
    /// The params array of the patched method arrives as one array.
    /// </summary>
    public delegate void __XLua_Gen_Delegate400(object p0, object[] param);
}
