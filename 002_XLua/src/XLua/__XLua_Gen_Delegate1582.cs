namespace XLua
{
    /// <summary>
    /// Patch signature of a static getter: no instance parameter.
    /// </summary>
    public delegate GameYmMp3Manager __XLua_Gen_Delegate1582();
}
