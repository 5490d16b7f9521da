using LogicLibrary;
using XLua;
using AllaNor;

[Hotfix]
public class setInfo
{
    /// <summary>
    /// v only has an effect while k switches the option on.
    /// </summary>
    public int k; //开关
    public int v; //效果 开才有

    public setInfo()
    {
    }
}
