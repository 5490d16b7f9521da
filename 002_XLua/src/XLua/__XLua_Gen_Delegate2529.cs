namespace XLua
{
    /// <summary>
    /// Patch signature of an instance method taking two ints and a reference (InterClient ItemTalk,
    /// TranslateMsg): p0 is the instance.
    /// </summary>
    public delegate void __XLua_Gen_Delegate2529(object p0, int p1, int p2, object p3);
}
