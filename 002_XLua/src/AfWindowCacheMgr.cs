/*
 * Process-wide store of arbitrary objects keyed by string, reached through a lazily created shared
 * instance. Values are written, read, removed and cleared by key.
 */
using System.Collections.Generic;

public class AfWindowCacheMgr
{
    /// <summary>
    /// 生成单例
    /// </summary>
    private static AfWindowCacheMgr instance;

    /// <summary>
    /// 缓存字典
    /// </summary>
    private Dictionary<string, object> cacheDic;

    /// <summary>
    /// 构造函数
    /// </summary>
    public AfWindowCacheMgr()
    {
        this.cacheDic = new Dictionary<string, object>();
    }

    /// <summary>
    /// 获得AfWindowCacheMgr对象
    /// </summary>
    public static AfWindowCacheMgr GetInstance()
    {
        if (instance == null)
        {
            instance = new AfWindowCacheMgr();
        }
        return instance;
    }


    /// <summary>
    /// 设置对应key的值
    /// </summary>
    /// <param name="key">键</param>
    /// <param name="value">值</param>
    public void SetCache(string key, object value)
    {
        // An existing key is overwritten, so the last value set wins.
        if (this.cacheDic.ContainsKey(key))
        {
            this.cacheDic[key] = value;
        }
        else
        {
            this.cacheDic.Add(key, value);
        }
    }


    /// <summary>
    /// 删除对应key的值
    /// </summary>
    /// <param name="key">键</param>
    public void DeleteCache(string key)
    {
        // Removing a key that is not present does nothing.
        if (this.cacheDic.ContainsKey(key))
        {
            this.cacheDic.Remove(key);
        }
    }


    /// <summary>
    /// 获取对应key的值
    /// </summary>
    /// <typeparam name="T">值</typeparam>
    /// <param name="key">键</param>
    public T GetCache<T>(string key)
    {
        // A missing key or a stored null returns default(T). A stored value of another type throws
        // on the cast; for example, a boxed int read as long throws.
        object result = this.GetCache(key);
        if (result != null)
        {
            return (T)result;
        }
        return default(T);
    }

    public object GetCache(string key)
    {
        object result;

        if (this.cacheDic.TryGetValue(key, out result))
        {
            return result;
        }
        return null;
    }

    /// <summary>
    /// 清除所有缓存
    /// </summary>
    public void ClearCache()
    {
        this.cacheDic.Clear();
    }
 
}
