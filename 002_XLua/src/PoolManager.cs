/*
 * Holds named ObjectPool instances in one lazily created shared PoolManager and forwards spawn and
 * recycle requests to them. Pools add themselves after preloading and remove themselves when
 * destroyed.
 */
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public class PoolManager
{
  private static PoolManager instance;
  private Dictionary<string, ObjectPool> ObjectPools = new Dictionary<string, ObjectPool>();

  public static PoolManager Instance()
  {
    if (PoolManager.instance == null)
      PoolManager.instance = new PoolManager();
    return PoolManager.instance;
  }

  public void AddPool(string name, ObjectPool pool)
  {
    // On a duplicate name an error is logged and the first pool keeps the name; the second is
    // never registered.
    if (this.ObjectPools.ContainsKey(name))
    {
      LoggerHelper.Error("已经包含一个名字为" + name + "的对象池!", pool.gameObject, false);
    }
    else
    {
      LoggerHelper.Debug("已经成功添加名字为" + name + "的对象池!", pool.gameObject, false);
      this.ObjectPools.Add(name, pool);
    }
  }

  public void RemovePool(string name)
  {
    // Removing an unknown name only logs a warning.
    if (this.ObjectPools.ContainsKey(name))
    {
      this.ObjectPools.Remove(name);
      LoggerHelper.Debug("已经成功移除名字为" + name + "的对象池!", null, false);
    }
    else
      LoggerHelper.Warning("已经没有名字为" + name + "的对象池!", null, true);
  }

  public int Count => this.ObjectPools.Count;

  public bool ContainsKey(string poolName) => this.ObjectPools.ContainsKey(poolName);

  public GameObject Spawn(string poolName, Transform parentTf = null)
  {
    // An unknown pool name yields null instead of an instance.
    return !this.ContainsKey(poolName) ? (GameObject) null : this.ObjectPools[poolName].New(parentTf);
  }

  public void Recycle(string poolName, GameObject obj)
  {
    if (this.ContainsKey(poolName))
    {
      this.ObjectPools[poolName].Recycle(obj);
    }
    else
    {
      LoggerHelper.Warning(string.Format("A Pool with the name '{0}' not found. \nPools={1}", (object) poolName, (object) this.ToString()), null, true);
      // Without a matching pool the object is destroyed rather than left alive in the scene.
      Object.Destroy((Object) obj);
    }
  }

  public void RecycleAll(string poolName)
  {
    // An unknown pool name only logs a warning; nothing is recycled.
    if (this.ContainsKey(poolName))
      this.ObjectPools[poolName].RecycleAll();
    else
      LoggerHelper.Warning(string.Format("A Pool with the name '{0}' not found. \nPools={1}", (object) poolName, (object) this.ToString()), null, true);
  }
}
