/*
 * Caches loaded UI effect prefabs by name, clones them under a caller-given parent, and counts the
 * live clones of each name. LoadUIEffect uses a prefab already in effDic, or moves one back from
 * unUseEffDic. Otherwise it queues the request and starts an async load, once per name while that
 * load is pending, and LoadCompleted then serves every queued request. DoComplete gives each clone
 * a UIEffectController, whose OnDestroy calls ClearUIEffect to lower the count and drop the cached
 * prefab at zero. SetUICenterSprite links the clone's render queue to a sprite and reports whether
 * a delayed refresh is still needed.
 */
using System;
using System.Collections.Generic;
using GarteRel;
using UnityEngine;
using AllaNor;
using Object = UnityEngine.Object;

/// <summary>
/// Added to every clone by the manager; it refreshes the render queue after a short delay and
/// reports its own destruction so the per-name count stays correct.
/// </summary>
public class UIEffectController : MonoBehaviour
{
	/// <summary>
	/// Key passed back to ClearUIEffect when this clone is destroyed; set by Init.
	/// </summary>
	private string effectName = "";

	private RenderQueueBySprite renderQ;

	public void Init(string name, bool needDelay)
	{
		effectName = name;
		if (needDelay)
		{
			// Invoke finds DelayRefresh by its string name, so renaming that method breaks the
			// call without a compile error. needDelay is true when the sprite had no panel yet.
			Invoke("DelayRefresh", 0.1f);
		}
	}

	private void DelayRefresh()
	{
		// Component lookup is cached after the first success; if none is found the lookup repeats
		// on the next call.
		if (renderQ == null)
		{
			renderQ = GetComponent<RenderQueueBySprite>();
		}

		if (renderQ != null)
		{
			renderQ.ForeceUpdate();
		}
	}

	private void OnEnable()
	{
		// OnEnable also runs when AddComponent attaches this to an active object, so a refresh is
		// scheduled even when Init gets needDelay false, and again on every reactivation.
		Invoke("DelayRefresh", 0.1f);
	}

	private void OnDestroy()
	{
		// Runs once per destroyed clone, so each clone made by DoComplete lowers the count exactly
		// once.
		UIEffectManager.Instance.ClearUIEffect(effectName);
	}
}

//界面中的特效加载使用此管理器
public class UIEffectManager
{
    /// <summary>
    /// Lazily created plain object, not a MonoBehaviour, so its caches survive scene changes.
    /// </summary>
    private static UIEffectManager instance = null;
    //用来缓存当前特效的Dic
    private Dictionary<string, object> effDic = new Dictionary<string, object>();
    //对于当前界面中同特效的计数
    private Dictionary<string, int> effCount = new Dictionary<string, int>();
    //异步读取特效时参数防止同时读取冲突
    private Dictionary<string, List<UIEffectParam>> effParamDic = new Dictionary<string, List<UIEffectParam>>();
    //卸载所有敌特效的缓存
    private Dictionary<string, object> unUseEffDic = new Dictionary<string, object>();
    /// <summary>
    /// 实例化
    /// </summary>
    public static UIEffectManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new UIEffectManager();
            }
            return instance;
        }
    }

    /// <summary>
    /// 清空已卸载特效的缓存
    /// </summary>
    public void UnloadEff()
    {
        unUseEffDic.Clear();
    }
    /// <summary>
    /// 加载特效
    /// </summary>
    /// <param name="effectParam">特效参数设置</param>
    /// <param name="loaderType">使用加载方式</param>
    public void LoadUIEffect(UIEffectParam effectParam, StaticData.SourceLoderType loaderType = StaticData.SourceLoderType.EFECT)
    {
        // Cached prefab: the clone is made synchronously, so loadDoneAction runs before
        // LoadUIEffect returns. A request without a parent is dropped with a warning and its
        // callback never runs.
        if (effDic.ContainsKey(effectParam.effectName) && effDic[effectParam.effectName] != null)
        {
            if (effectParam.parentTf == null)
            {
                LoggerHelper.Warning(string.Concat("已有资源加载UI特效参数父对象为空！！！ ", effectParam.effectName), null, true);
                return;
            }

            DoComplete(effectParam);
            return;
        }
        if (unUseEffDic.ContainsKey(effectParam.effectName) && unUseEffDic[effectParam.effectName] != null)
        {
            if (effectParam.parentTf == null)
            {
                LoggerHelper.Warning(string.Concat("已有资源加载UI特效参数父对象为空！！！ ", effectParam.effectName), null, true);
                return;
            }
            // Moving the prefab back into effDic makes later requests take the cached path above.
            effDic[effectParam.effectName] = unUseEffDic[effectParam.effectName];
            unUseEffDic.Remove(effectParam.effectName);
            DoComplete(effectParam);
            return;
        }
        // A load for this name is already pending; the request waits in the list and LoadCompleted
        // serves it, so only one LoadGameAsset call runs per name at a time.
        if (effParamDic.ContainsKey(effectParam.effectName))
        {
            effParamDic[effectParam.effectName].Add(effectParam);
            return;
        }
        effParamDic[effectParam.effectName] = new List<UIEffectParam>();
        effParamDic[effectParam.effectName].Add(effectParam);
        // The effect name is passed as the callback parameter so LoadCompleted can find its
        // request list.
        Global.netload.LoadGameAsset(effectParam.effectName, LoadCompleted, effectParam.effectName, "", false, true, loaderType);
    }

    private void LoadCompleted(object retVal, object param)
    {
        // param is the effect name handed to LoadGameAsset.
        string effName = param.ToString();
        if (retVal == null)
        {
            LoggerHelper.Error("加载UI特效出错！！！", null, false);
            LoggerHelper.Error("找不到特效资源：" + effName, null, false);
            return;
        }
        if (string.IsNullOrEmpty(effName))
        {
            LoggerHelper.Error("加载UI特效名为空！！！", null, false);
            return;
        }
        // Requests are served in the order they were queued; null entries or entries without a
        // parent are logged and skipped with no callback. The list is then removed so the next
        // request after this starts a new load.
        if (effParamDic.ContainsKey(effName))
        {
            for (int i = 0; i < effParamDic[effName].Count; i++)
            {
                UIEffectParam romateEffectParam = effParamDic[effName][i];
                if (romateEffectParam == null)
                {
                    LoggerHelper.Error("加载UI特效参数为空！！！", null, false);
                }
                else
                {
                    if (romateEffectParam.parentTf == null)
                    {
                        LoggerHelper.Warning("加载UI特效参数父对象为空！！！ " + romateEffectParam.effectName, null, true);
                    }
                    else
                    {
                        effDic[romateEffectParam.effectName] = retVal;
                        DoComplete(romateEffectParam);
                    }
                }
            }
            effParamDic.Remove(effName);
        }
    }

    private void DoComplete(UIEffectParam effectParam)
    {
        // Cloned onto the NGUI layer; scale and position are reset so the effect sits at the
        // parent's origin at unit size.
        GameObject gameObject = Model3DLoader.Clone(effDic[effectParam.effectName] as GameObject, ModelLayer.NGUI, null);
        gameObject.transform.parent = effectParam.parentTf;
        gameObject.transform.localScale = Vector3.one;
        gameObject.transform.localPosition = Vector3.zero;
        bool needDelay = SetUICenterSprite(gameObject, effectParam.uiCenterSprite, effectParam.isUseShardedMat);
        SetController(gameObject, effectParam.effectName, needDelay);
        // One count per clone: two nodes showing the same name give a count of 2, and the prefab
        // is released only after both clones are destroyed.
        if (effCount.ContainsKey(effectParam.effectName))
        {
            effCount[effectParam.effectName]++;
        }
        else
        {
            effCount[effectParam.effectName] = 1;
        }
        if (effectParam.loadDoneAction != null)
        {
            effectParam.loadDoneAction(gameObject);
        }
    }

    /// <summary>
    /// Looks for RenderQueueBySprite on the root, then on children, else adds one. Returns true
    /// only when the sprite has no panel yet, leaving the forced update to the controller's delayed
    /// refresh; returns false when there is no sprite or the update was already forced.
    /// </summary>
    private bool SetUICenterSprite(GameObject go, UISprite centerSprite, bool isUseShardedMat)
    {
        if (go == null || centerSprite == null)
        {
            return false;
        }
        RenderQueueBySprite renderQueueBySprite = go.GetComponent<RenderQueueBySprite>();
        if (renderQueueBySprite == null)
        {
            renderQueueBySprite = go.GetComponentInChildren<RenderQueueBySprite>();
        }

        if (renderQueueBySprite == null)
        {
            renderQueueBySprite = go.AddComponent<RenderQueueBySprite>();
        }
        if (renderQueueBySprite != null)
        {
            renderQueueBySprite.useSharedMaterial = isUseShardedMat;
            renderQueueBySprite.SetRenderAction(centerSprite);
            if (centerSprite.panel != null)
            {
                renderQueueBySprite.ForeceUpdate();
                return false;
            }
        }
        return true;
    }

    private void SetController(GameObject go, string effectName, bool needDelay)
    {
        UIEffectController uiecontroll = go.AddComponent<UIEffectController>();
        uiecontroll.Init(effectName, needDelay);
    }

    /// <summary>
    /// Names absent from effCount are ignored. When the count falls to zero, both the count and the
    /// cached prefab are removed, so the next request for that name loads the asset again.
    /// </summary>
    public void ClearUIEffect(string effectName)
    {
        if (effCount.ContainsKey(effectName))
        {
            Dictionary<string, int> dictionary = effCount;
            string key = effectName;
            int value = dictionary[key];
            dictionary[key] = value - 1;
            if (effCount[effectName] <= 0)
            {
                if (effDic.ContainsKey(effectName))
                {
                    effDic.Remove(effectName);
                }
                effCount.Remove(effectName);
            }
        }
    }
}

//UIEffect特效加载参数设置
public class UIEffectParam
{
    public string effectName;
    public UISprite uiCenterSprite;
    /// <summary>
    /// Defaults to true; forwarded to RenderQueueBySprite.useSharedMaterial.
    /// </summary>
    public bool isUseShardedMat;
    /// <summary>
    /// Required; requests with a null parent are dropped with a warning.
    /// </summary>
    public Transform parentTf;

    /// <summary>
    /// Receives the new clone, either during LoadUIEffect when the prefab is cached or later from
    /// LoadCompleted.
    /// </summary>
    public Action<GameObject> loadDoneAction;
    public UIEffectParam()
    {
        effectName = "";
        isUseShardedMat = true;
    }
}
