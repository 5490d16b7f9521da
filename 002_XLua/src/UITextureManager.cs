/*
 * Loads textures for UI elements and shares them by path with reference counting. LoadTexture
 * serves a path from the cache when it is held, or asks Global.netload to load it with
 * LoadCompleted as the callback. Both routes end in DoCompleted, which assigns the texture, tags
 * the object with a UITextureController and raises the path's count. Each request stamps the
 * target's controller with a rising call index, so a late callback for an older request is
 * dropped. ClearTexture removes one reference and destroys the texture when none remain, and a
 * per-path count of pending requests decides whether a dropped load result is destroyed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Carries one load request through the manager and back to loadDoneAction; LoadTexture fills in
/// callIndex from the texture's controller.
/// </summary>
public class UITextureParam
{
    public int callIndex;
    public GameObject target;
    public string texturePath = "";

    public UITexture texture;
    public bool isMakePixelPerfect = false;
    public Action<Texture, UITextureParam> loadDoneAction;

    public object otherParam;

    /// <summary>
    /// When true, the current texture is released before loading starts. When false, it stays shown
    /// until DoCompleted and is released there only if it differs from the cached one.
    /// </summary>
    public bool clearNow = true;

    public UITextureParam(GameObject obj)
    {
        target = obj;
    }
}


public class UITextureManager
{
    private static UITextureManager instance;
    public static UITextureManager Instance
    {
        get
        {
            if (instance == null) instance = new UITextureManager();
            return instance;
        }
    }
    /// <summary>
    /// Cached texture per path; an entry is reused only while texCount for that path is above zero.
    /// </summary>
    Dictionary<string, UnityEngine.Texture> texDic = new Dictionary<string, UnityEngine.Texture>();
    /// <summary>
    /// Number of references to each path: raised once per completed request in DoCompleted and
    /// lowered in ClearTexture, which destroys the texture when it reaches zero.
    /// </summary>
    Dictionary<string, int> texCount = new Dictionary<string, int>();

    /// <summary>
    /// Requests per path that have started but not finished; raised in LoadTexture and lowered
    /// through CheckHasCallCount.
    /// </summary>
    Dictionary<string, int> texCallCount = new Dictionary<string, int>();


    /// <summary>
    /// A null param is ignored. The old texture is released before the path check, so an empty path
    /// just clears the element. The pending count is raised before the cache check because both
    /// routes lower it once later.
    /// </summary>
    public void LoadTexture(UITextureParam textureParam, bool isBytes = true)
    {
        if (textureParam != null)
        {
            if (textureParam.clearNow && textureParam.texture != null)
            {
                ClearTexture(textureParam.texture);
            }
            if (string.IsNullOrEmpty(textureParam.texturePath)) return;

            SetCallCount(textureParam.texturePath);


            if (textureParam.texture != null)
            {
                // Advancing the controller's index here makes any earlier request for the same
                // UITexture stale. For example, a first request records 1 and a second records 2;
                // when the first callback arrives, CheckIndexVaild sees 1 < 2 and drops it.
                var ctrl = SetIndexController(textureParam.texture.gameObject);
                if (ctrl != null)
                {
                    textureParam.callIndex = ctrl.GetIndex();
                }
            }

            // A cache hit needs both a non-null texture and a positive reference count; otherwise
            // the path is loaded again.
            if (texDic.ContainsKey(textureParam.texturePath) && texDic[textureParam.texturePath] != null && texCount.ContainsKey(textureParam.texturePath) && texCount[textureParam.texturePath] > 0)
            {
                DoCompleted(textureParam);
                return;
            }

            if (isBytes == true)
            {
                Global.netload.LoadTexture(textureParam.texturePath, LoadCompleted, textureParam, null);
            }
            else
            {
                Global.netload.LoadTextureNoBytes(textureParam.texturePath, LoadCompleted, textureParam);
            }
        }
    }

    /// <summary>
    /// TryGetValue leaves 0 for an absent key, so the first request for a path stores 1.
    /// </summary>
    private void SetCallCount(string texturePath)
    {
        int count = 0;
        texCallCount.TryGetValue(texturePath, out count);
        texCallCount[texturePath] = count + 1;
    }

    /// <summary>
    /// Lowers the pending count for a path and returns true only when other requests remain after
    /// the decrement; at zero the entry is removed. With 2 pending it stores 1 and returns true;
    /// with 1 pending it removes the entry and returns false.
    /// </summary>
    private bool CheckHasCallCount(string texturePath)
    {
        int count = -1;
        texCallCount.TryGetValue(texturePath, out count);
        if (count >= 0)
        {
            texCallCount[texturePath]--;
            if (texCallCount[texturePath] <= 0)
            {
                texCallCount.Remove(texturePath);
            }
            else
            {
                return true;
            }
        }
        return false;

    }



    /// <summary>
    /// Makes sure the object has a controller, then advances its call index by one.
    /// </summary>
    private UITextureController SetIndexController(GameObject go)
    {
        if (go == null) return null;
        var ctrl = go.GetComponent<UITextureController>();
        if (ctrl == null)
        {
            ctrl = go.AddComponent<UITextureController>();
        }
        ctrl.SetIndex();
        return ctrl;
    }

    /// <summary>
    /// A loaded texture whose requester is gone or stale is destroyed only when no other request
    /// for the same path is still pending, because that request would still use it.
    /// </summary>
    void LoadCompleted(object retVal, object param)
    {
        var textureParam = param as UITextureParam;

        if (retVal == null)
        {
            LoggerHelper.Error("加载图片出错！！！");
            if (textureParam != null)
            {
                LoggerHelper.Error("找不到图片资源：" + textureParam.texturePath);
            }
            return;
        }

        if (textureParam != null)
        {
            if (string.IsNullOrEmpty(textureParam.texturePath))
            {
                LoggerHelper.Error("加载图片参数图片名为空！！！");
                return;
            }

            // Equals(null) is used because the UnityEngine.Object override reports destroyed
            // objects as equal to null.
            if (textureParam.target.Equals(null))
            {
                LoggerHelper.Debug("LoadCompleted 加载图片的对象已经不存在！！！" + textureParam.texturePath);
                if (!CheckHasCallCount(textureParam.texturePath))
                {
                    GameObject.Destroy(retVal as Texture);
                }
                return;
            }

            if (!CheckIndexVaild(textureParam))
            {
                if (!CheckHasCallCount(textureParam.texturePath))
                {
                    GameObject.Destroy(retVal as Texture);
                }
                return;
            }
            // Stored before DoCompleted, which reads texDic for this path; it replaces any earlier
            // cached texture for the path.
            texDic[textureParam.texturePath] = retVal as Texture;
            DoCompleted(textureParam);
        }
        else
        {
            LoggerHelper.Error("加载图片参数为空！！！");
            GameObject.Destroy(retVal as Texture);
        }
    }

    /// <summary>
    /// The final step for both cache hits and fresh loads. The pending count is lowered first, so
    /// requests that turn out stale still release their slot; the reference count is raised only
    /// after the stale checks pass.
    /// </summary>
    private void DoCompleted(UITextureParam textureParam)
    {
        CheckHasCallCount(textureParam.texturePath);

        if (textureParam.target == null)
        {
            LoggerHelper.Debug("DoCompleted 加载图片的对象已经不存在！！！" + textureParam.texturePath);
            return;
        }

        if (!CheckIndexVaild(textureParam))
        {
            return;
        }

        // With clearNow off, the previous texture is released only once the new one is ready, and
        // this is skipped when the element already shows the cached texture.
        if (!textureParam.clearNow && textureParam.texture != null && textureParam.texture.mainTexture != texDic[textureParam.texturePath])
        {
            ClearTexture(textureParam.texture);
        }

        if (textureParam.texture != null && texDic.ContainsKey(textureParam.texturePath))
        {
            textureParam.texture.mainTexture = texDic[textureParam.texturePath];
            if (textureParam.isMakePixelPerfect)
            {
                textureParam.texture.MakePixelPerfect();
            }

            // Records the path on the controller so that ClearTexture and OnDestroy can release it
            // later.
            SetController(textureParam.texture.gameObject, textureParam.texturePath);
        }

        // One reference is added per completed request, even when no UITexture was given and only
        // the callback uses the texture.
        if (texCount.ContainsKey(textureParam.texturePath))
        {
            texCount[textureParam.texturePath]++;
        }
        else
        {
            texCount[textureParam.texturePath] = 1;
        }


        if (textureParam.loadDoneAction != null)
        {
            textureParam.loadDoneAction(texDic[textureParam.texturePath], textureParam);
        }

    }

    /// <summary>
    /// A request is stale when its recorded callIndex is below the controller's current index. A
    /// request without a UITexture, or one whose object has no controller, always passes.
    /// </summary>
    private bool CheckIndexVaild(UITextureParam textureParam)
    {
        if (textureParam == null) return false;
        if (textureParam.texture != null)
        {
            var ctrl = textureParam.texture.gameObject.GetComponent<UITextureController>();
            if (ctrl != null && textureParam.callIndex < ctrl.GetIndex())
            {
                if (GameConfigManager.IS_AF_DEMO())
                    LoggerHelper.Debug("加载图片的回调已经被更新！！！" + textureParam.texturePath + "   textureParam.callIndex = " + textureParam.callIndex + " ctrl.GetIndex() = " + ctrl.GetIndex(), textureParam.texture.gameObject);
                return false;
            }
        }
        return true;
    }

    private UITextureController SetController(GameObject go, string texturePath)
    {
        if (go != null)
        {
            var ctrl = go.GetComponent<UITextureController>();
            if (ctrl == null)
            {
                ctrl = go.AddComponent<UITextureController>();
            }
            ctrl.Init(texturePath);
            return ctrl;
        }
        return null;
    }

    /// <summary>
    /// Unassigns the texture and releases the path stored on its controller. Blanking texturePath
    /// afterwards stops a later clear or OnDestroy from releasing the same path again.
    /// </summary>
    public void ClearTexture(UITexture texture)
    {
        if (texture != null)
        {
            texture.mainTexture = null;
            var ctrl = texture.gameObject.GetComponent<UITextureController>();

            if (ctrl != null && !string.IsNullOrEmpty(ctrl.texturePath))
            {
                ClearTexture(ctrl.texturePath);
                ctrl.texturePath = "";
            }
        }
    }

    /// <summary>
    /// Unknown paths are ignored. With a count of 2, one call leaves 1; the next call reaches 0,
    /// destroys the cached texture and removes both entries.
    /// </summary>
    public void ClearTexture(string texturePath)
    {
        if (texCount.ContainsKey(texturePath))
        {
            texCount[texturePath]--;
            if (texCount[texturePath] <= 0)
            {
                if (texDic.ContainsKey(texturePath))
                {
                    if (texDic[texturePath] != null)
                    {
                        GameObject.Destroy(texDic[texturePath]);
                    }
                    texDic.Remove(texturePath);
                }
                texCount.Remove(texturePath);
            }
        }
    }
}
