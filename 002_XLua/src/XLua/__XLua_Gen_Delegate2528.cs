namespace XLua
{
    /// <summary>
    /// Patch signature of an instance method taking three references (InterClient IconTalk,
    /// SetGuildInfo): p0 is the instance.
    /// </summary>
    public delegate void __XLua_Gen_Delegate2528(object p0, object p1, object p2, object p3);
}
