namespace XLua
{
    /// <summary>
    /// Patch signature of an instance method or property setter taking one int: p0 is the
    /// instance, value the int argument.
    /// </summary>
    public delegate void __XLua_Gen_Delegate4(object p0, int value);
}
