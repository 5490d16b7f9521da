using UnityEngine;
using XLua;

/// <summary>
/// Base class for managers: Init is required, and listener registration and disposal are optional
/// overrides.
/// </summary>
[Hotfix]
public abstract class BaseManager
{
    /// <summary>
    /// 压入对象
    /// </summary>
    public abstract void Init();

    /// <summary>
    /// 注册监听
    /// </summary>
    public virtual void RegisterListener()
    {
    }

    /// <summary>
    /// 销毁监听
    /// </summary>
    public virtual void DisposeListener()
    {
        
    }
}
