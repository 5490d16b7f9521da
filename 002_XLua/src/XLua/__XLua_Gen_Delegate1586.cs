namespace XLua
{
    /// <summary>
    /// Patch signature of a static method without arguments: no instance parameter.
    /// </summary>
    public delegate YIMEngine.ExtraGifParam __XLua_Gen_Delegate1586();
}
