/*
 * Keeps reusable instances of one loaded prefab on a MonoBehaviour host. Awake subscribes to the
 * update-check-complete message, whose handler loads the asset. The load callback builds the
 * preload batch and only then registers the pool with PoolManager under PoolName. New hands out a
 * cached or fresh instance and tracks it in the in-use list. Recycle puts it back in the cache up
 * to a limit or destroys it, while OnDestroy and ReleaseAll destroy every tracked instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using Object = UnityEngine.Object;

[Serializable]
public class ObjectPool : MonoBehaviour
{
  public string PoolName;
  private Object mPrefabobj;
  public string prefabObjName;
  public int mPreLoadCount;
  /// <summary>
  /// Upper bound on idle cached instances; Recycle destroys returned objects once the cache holds
  /// this many.
  /// </summary>
  public int mLimitCacheCount = 1;
  /// <summary>
  /// When true, idle instances are hidden by zero scale and stay active instead of being
  /// deactivated.
  /// </summary>
  public bool UseScaleMode;
  public bool isEncrypt = true;
  private Transform mThisTf;
  /// <summary>
  /// Idle instances, handed out first-in first-out by Pop.
  /// </summary>
  public Queue<GameObject> m_objectStack = new Queue<GameObject>();
  /// <summary>
  /// Instances handed out by New and not yet recycled or destroyed.
  /// </summary>
  public List<GameObject> m_objectStackUsing = new List<GameObject>();

  public int CacheCount => this.m_objectStack.Count;

  public int UsingCount => this.m_objectStackUsing.Count;

  private void Awake()
  {
    this.mThisTf = this.transform;
    MsgDispatch.AddListener(LocalMsgType.UPDATE_CHECK_COMPLETE, new Action<object>(this.OnUpdateCheckComplete));
  }

  private void OnDestroy()
  {
    // A new delegate over the same method and target compares equal, so this removes the one added
    // in Awake.
    MsgDispatch.RemoveListener(LocalMsgType.UPDATE_CHECK_COMPLETE, new Action<object>(this.OnUpdateCheckComplete));
    while (this.m_objectStackUsing.Count > 0)
    {
      GameObject gameObject = this.m_objectStackUsing[0];
      this.m_objectStackUsing.Remove(gameObject);
      if ((Object) gameObject != (Object) null)
        Object.Destroy((Object) gameObject);
    }
    while (this.m_objectStack.Count > 0)
    {
      GameObject gameObject = this.m_objectStack.Dequeue();
      if ((Object) gameObject != (Object) null)
        Object.Destroy((Object) gameObject);
    }
    PoolManager.Instance().RemovePool(this.PoolName);
  }

  private void OnUpdateCheckComplete(object param)
  {
    // Banner pools take their asset name from global config, replacing the serialized value before
    // loading.
    if (this.PoolName.Contains("BannerPool"))
      this.prefabObjName = Global.GetGlobalConfig("BANNER_MODELID");
    if (this.isEncrypt)
    {
      Global.netload.LoadGameAsset(this.prefabObjName, new LoadCallback(this.OnLoadGameAssetDone), (object) null, "objectpool", false, true, GarteRel.StaticData.SourceLoderType.POOL);
    }
    else
    {
      // Unencrypted assets are loaded as a bundle file named after the prefab under the bundle
      // directory.
      string path = AssetsManager.ab_dir + this.prefabObjName + ".assetbundle";
      Global.netload.LoadPanelAsset(path, new LoadCallback(this.OnLoadGameAssetDone), (object) null, null, false);
    }
  }

  private void OnLoadGameAssetDone(object retVal, object param)
  {
    this.mPrefabobj = retVal as Object;
    this.PreLoadObjects();
  }

  private void PreLoadObjects()
  {
    // The cap uses <=, so with mPreLoadCount 5 and mLimitCacheCount 1 the loop runs for index 0
    // and 1, creating two instances.
    for (int index = 0; index < this.mPreLoadCount && index <= this.mLimitCacheCount; ++index)
    {
      GameObject gameObject = Instantiate<Object>(this.mPrefabobj) as GameObject;
      gameObject.transform.parent = this.mThisTf;
      if (!this.UseScaleMode)
      {
        gameObject.transform.localScale = Vector3.one;
        gameObject.transform.localPosition = Vector3.zero;
        gameObject.gameObject.SetActive(false);
      }
      else
      {
        gameObject.transform.localScale = Vector3.zero;
        gameObject.transform.localPosition = Vector3.zero;
      }
      this.m_objectStack.Enqueue(gameObject);
    }
    // The pool is registered only here, after the asset arrives, so lookups by name find nothing
    // before then.
    if (string.IsNullOrEmpty(this.PoolName))
      this.PoolName = this.gameObject.name;
    PoolManager.Instance().AddPool(this.PoolName, this);
  }

  public GameObject New(Transform parentTf = null)
  {
    // Cached instances are reused first; a new one is instantiated only when the queue is empty.
    return this.m_objectStack.Count > 0 ? this.Pop(parentTf) : this.Create(parentTf);
  }

  private GameObject Create(Transform parentTf)
  {
    GameObject gameObject = Instantiate<Object>(this.mPrefabobj) as GameObject;
    if ((Object) parentTf == (Object) null)
      gameObject.transform.parent = this.mThisTf;
    else
      gameObject.transform.parent = parentTf;
    if (!this.UseScaleMode)
    {
      gameObject.transform.localScale = Vector3.one;
      gameObject.transform.localPosition = Vector3.zero;
      gameObject.gameObject.SetActive(true);
    }
    else
    {
      gameObject.transform.localScale = Vector3.one;
      gameObject.transform.localPosition = Vector3.zero;
    }
    this.m_objectStackUsing.Add(gameObject);
    return gameObject;
  }

  private GameObject Pop(Transform parentTf)
  {
    GameObject gameObject = this.m_objectStack.Dequeue();
    // An entry destroyed while cached comes out as null and is replaced by a freshly created
    // instance.
    if ((Object) gameObject == (Object) null)
      return this.Create(parentTf);
    if ((Object) parentTf == (Object) null)
      gameObject.transform.parent = this.mThisTf;
    else
      gameObject.transform.parent = parentTf;
    if (!this.UseScaleMode)
    {
      gameObject.transform.localScale = Vector3.one;
      gameObject.transform.localPosition = Vector3.zero;
      gameObject.gameObject.SetActive(true);
    }
    else
    {
      gameObject.transform.localScale = Vector3.one;
      gameObject.transform.localPosition = Vector3.zero;
    }
    this.m_objectStackUsing.Add(gameObject);
    return gameObject;
  }

  public void Recycle(GameObject obj)
  {
    // Null objects and ones already in the cache are ignored, so recycling twice does not enqueue
    // a duplicate.
    if ((Object) obj == (Object) null || this.m_objectStack.Contains(obj))
      return;
    this.m_objectStackUsing.Remove(obj);
    // With mLimitCacheCount 1 and one idle instance already queued, the returned object is
    // destroyed instead of cached.
    if (this.m_objectStack.Count < this.mLimitCacheCount)
    {
      this.m_objectStack.Enqueue(obj);
      if (!this.UseScaleMode)
        obj.gameObject.SetActive(false);
      else
        obj.transform.localScale = Vector3.zero;
      obj.transform.parent = this.mThisTf;
    }
    else
    {
      if (!((Object) obj != (Object) null))
        return;
      Object.Destroy((Object) obj);
    }
  }

  public void RecycleAll()
  {
    // Each pass removes the first entry, directly when it is null or through Recycle otherwise.
    while (this.m_objectStackUsing.Count > 0)
    {
      GameObject go = this.m_objectStackUsing[0];
      if ((Object) go == (Object) null)
      {
        this.m_objectStackUsing.RemoveAt(0);
        continue;
      }
      this.Recycle(go);
    }
  }

  /// <summary>
  /// Same teardown as OnDestroy, but the listener and registration stay, leaving an empty pool that
  /// New can refill by instantiating.
  /// </summary>
  public void ReleaseAll()
  {
    while (this.m_objectStackUsing.Count > 0)
    {
      GameObject gameObject = this.m_objectStackUsing[0];
      this.m_objectStackUsing.Remove(gameObject);
      if ((Object) gameObject != (Object) null)
        Object.Destroy((Object) gameObject);
    }
    while (this.m_objectStack.Count > 0)
    {
      GameObject gameObject = this.m_objectStack.Dequeue();
      if ((Object) gameObject != (Object) null)
        Object.Destroy((Object) gameObject);
    }
  }
}
