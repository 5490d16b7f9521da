/*
 * Abstract base whose subclasses pair RegisterProxy with DisposeProxy.
 */
using UnityEngine;
using XLua;

[Hotfix]
public abstract class BaseProxy
{
    /// <summary>
    /// 注册服务端消息监听
    /// </summary>
    public abstract void RegisterProxy();

    public abstract void DisposeProxy();

}
