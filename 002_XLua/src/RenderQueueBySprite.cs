/*
 * Keeps the render queues of the Renderers under this GameObject in step with the NGUI draw call
 * that draws centerSprite, along with a sorting layer and order. Renderers are gathered in Awake,
 * or after delayUpdateTime seconds in LateUpdate when delayUpdate is set. With isPanelRender,
 * UpdateState runs whenever the panel raises RefreshRenderQueueAc; otherwise LateUpdate polls it
 * each frame. When _controlShowByRenderQ is set, each renderer is also shown or hidden depending
 * on whether a queue is known.
 */
using XLua;
using UnityEngine;

public class RenderQueueBySprite : MonoBehaviour
{
    /// <summary>
    /// With a draw call present, materials are only rewritten when this is true, and RenderActivite
    /// only shows or hides renderers when it is true.
    /// </summary>
    public bool _controlShowByRenderQ;

    /// <summary>
    /// Last queue read from the draw call; 0 means none has been read, and Awake resets it so the
    /// next UpdateState sees a change and reapplies.
    /// </summary>
    public int renderQueue;
    public UISprite centerSprite;
    public bool delayUpdate = false;
    /// <summary>
    /// Set while waiting out delayUpdateTime; LateUpdate does the deferred setup once Time.time
    /// passes awakeTime.
    /// </summary>
    bool delayUpateState = false;
    float awakeTime;
    public float delayUpdateTime=0.4f;
    public bool isPanelRender = false;
    public bool useSharedMaterial = true;
    Renderer[] rendererList;
    public UIPanel currentPanel;
    public string _sortLayer="default";
    public int _sortingOrder;

    /// <summary>
    /// Guards against adding RefreshQueue to the panel's event twice, which would run UpdateState
    /// twice per refresh.
    /// </summary>
    bool alreadyAddAction = false;

    /// <summary>
    /// Takes the panel from center.panel and turns on event-driven refresh; if the sprite has no
    /// panel, no subscription is made and LateUpdate stops polling, so nothing refreshes until this
    /// is called again.
    /// </summary>
    [XLua.DoNotGen]
    public void SetRenderAction(UISprite center)
    {
        centerSprite = center;
        isPanelRender = true;
        currentPanel = center.panel;
        if (currentPanel!=null && !alreadyAddAction)
        {
            alreadyAddAction = true;
            currentPanel.RefreshRenderQueueAc += RefreshQueue;
        }
    }
    /// <summary>
    /// Like the overload above, but with an explicit panel; with panelRender false a subscription
    /// is still added, and LateUpdate keeps polling as well.
    /// </summary>
    [XLua.DoNotGen]
    public void SetRenderAction(UISprite center ,UIPanel parentPanel,bool panelRender = true)
    {
        centerSprite = center;
        isPanelRender = panelRender;
        currentPanel = parentPanel;
        if (currentPanel != null && !alreadyAddAction)
        {
            alreadyAddAction = true;
            currentPanel.RefreshRenderQueueAc += RefreshQueue;
        }
    }
    [XLua.DoNotGen]
    public void RemoveRenderAction()
    {
        // Any instance holding a panel subscription unsubscribes here.
        if (isPanelRender || alreadyAddAction)
        {
            // Clearing the flag lets a later SetRenderAction subscribe again.
            if (currentPanel != null && alreadyAddAction)
            {
                alreadyAddAction = false;
                currentPanel.RefreshRenderQueueAc -= RefreshQueue;
            }
        }
    }

    /// <summary>
    /// Unsubscribing here stops the panel's event from calling into this destroyed component.
    /// </summary>
    void OnDestroy()
    {
        RemoveRenderAction();
    }


    void Awake()
    {
        // Without delayUpdate the renderers are collected now; with it, collection waits, so
        // renderers added under this object in the meantime are included.
        if (!delayUpdate)
        {

            renderQueue = 0;
            delayUpateState = false;
            rendererList = gameObject.GetComponentsInChildren<Renderer>(true);
            if (isPanelRender)
            {
                // Subscribes only if isPanelRender was already set, for example by an earlier
                // SetRenderAction or in the inspector.
                SetRenderAction(centerSprite);
            }
        }
        else
        {
            delayUpateState = true;
            // Example: with Time.time at 10 and the default 0.4, setup runs on the first
            // LateUpdate after 10.4.
            awakeTime = Time.time + delayUpdateTime;
        }
        
    }

    void Start()
    {
        if (centerSprite==null)
        {
            Debug.LogWarning("centerSprite is null!", gameObject);
            return;
        }
        // With no atlas, a fallback atlas stored under RenderQSCAtlas in Global.AtlasDic is
        // assigned with sprite di; without that key nothing is done.
        if (centerSprite.atlas == null)
        {
            if (Global.AtlasDic.ContainsKey("RenderQSCAtlas"))
            {
                centerSprite.atlas = Global.AtlasDic["RenderQSCAtlas"];
                centerSprite.spriteName = "di";
                // Invoke looks the method up by this string, so renaming ForeceUpdate breaks it
                // without a compile error.
                Invoke("ForeceUpdate", 0.1f);
            }
            
            
        }

       
    }

    /// <summary>
    /// Reruns Awake; with delayUpdate set, this restarts the delay timer instead of collecting
    /// renderers at once.
    /// </summary>
    public void ForeceUpdate()
    {
        Awake();
    }

    void LateUpdate()
    {
        // Repeats the non-delayed Awake setup, then returns, so queues are first applied on a
        // later frame.
        if (delayUpateState && Time.time > awakeTime)
        {
            renderQueue = 0;
            delayUpateState = false;
            rendererList = gameObject.GetComponentsInChildren<Renderer>(true);
            if (isPanelRender)
            {
                SetRenderAction(centerSprite);
            }
            return;
        }
        

        // Instances driven by the panel wait for RefreshRenderQueueAc; all others run UpdateState
        // every frame.
        if (!isPanelRender)
        {
            RefreshQueue();
        }
        
        
    }

    void RefreshQueue()
    {
        UpdateState();
    }
    void UpdateState()
    {
        // With a draw call, work happens only when its queue differs from the cached value.
        if (centerSprite!=null && centerSprite.drawCall!=null)
        {
            if (renderQueue != centerSprite.drawCall.renderQueue)
            {
                renderQueue = centerSprite.drawCall.renderQueue;
                if (_controlShowByRenderQ && rendererList != null)
                {
                    for (int i = 0; i < rendererList.Length; i++)
                    {
                        if (rendererList[i] != null && rendererList[i].material != null)
                        {
                            RenderActivite(rendererList[i]);
                            rendererList[i].sortingLayerName = _sortLayer;
                            rendererList[i].sortingOrder = _sortingOrder;
                            // Particle renderers have their main and trail materials set; other
                            // renderers have every material set, with shader unit_rwsder two above
                            // the rest, e.g. a draw call at 3000 gives 3000 and 3002.
                            if (rendererList[i] is ParticleSystemRenderer)
                            {
                                ParticleSystemRenderer particle = rendererList[i] as ParticleSystemRenderer;
                                if (particle.trailMaterial != null)
                                {
                                    particle.trailMaterial.renderQueue = renderQueue;
                                }
                                particle.material.renderQueue = renderQueue;
                            }
                            else
                            {
                                for (int j = 0; j < rendererList[i].materials.Length; j++)
                                {
                                    if (rendererList[i].materials[j].shader.name == "unit_rwsder")
                                    {
                                        rendererList[i].materials[j].renderQueue = renderQueue + 2;
                                    }
                                    else
                                    {
                                        rendererList[i].materials[j].renderQueue = renderQueue;
                                    }
                                }
                            }
                        }
                    }

                }
            }
        }
        else
        {
            // With no sprite or draw call, the cached renderQueue is applied on every call;
            // useSharedMaterial decides whether per-renderer materials or shared assets are
            // written.
            if (!useSharedMaterial)
            {
                if (rendererList != null)
                {
                    for (int i = 0; i < rendererList.Length; i++)
                    {
                        if (rendererList[i] != null && rendererList[i].material != null)
                        {
                            RenderActivite(rendererList[i]);
                            rendererList[i].sortingLayerName = _sortLayer;
                            rendererList[i].sortingOrder = _sortingOrder;
                            if (rendererList[i] is ParticleSystemRenderer)
                            {
                                ParticleSystemRenderer particle = rendererList[i] as ParticleSystemRenderer;
                                if (particle.trailMaterial != null)
                                {
                                    particle.trailMaterial.renderQueue = renderQueue;
                                }
                                particle.material.renderQueue = renderQueue;
                            }else
                            {
                                for (int j = 0; j < rendererList[i].materials.Length; j++)
                                {
                                    if (rendererList[i].materials[j].shader.name == "unit_rwsder")
                                    {
                                        rendererList[i].materials[j].renderQueue = renderQueue + 2;
                                    }
                                    else
                                    {
                                        rendererList[i].materials[j].renderQueue = renderQueue;
                                    }
                                }
                            }
                        }

                    }
                }



            }
            else
            {
                // Shared materials are assets, so these queue changes reach every renderer using
                // the same material; null slots are skipped.
                if (rendererList != null)
                {
                    for (int i = 0; i < rendererList.Length; i++)
                    {
                        if (rendererList[i] != null && rendererList[i].sharedMaterial != null)
                        {
                            RenderActivite(rendererList[i]);
                            rendererList[i].sortingLayerName = _sortLayer;
                            rendererList[i].sortingOrder = _sortingOrder;
                            for (int j = 0; j < rendererList[i].sharedMaterials.Length; j++)
                            {
                                if (rendererList[i].sharedMaterials[j] != null)
                                {
                                    if (rendererList[i].sharedMaterials[j].shader.name == "unit_rwsder")
                                    {
                                        rendererList[i].sharedMaterials[j].renderQueue = renderQueue + 2;
                                    }
                                    else
                                    {
                                        rendererList[i].sharedMaterials[j].renderQueue = renderQueue;
                                    }

                                }

                            }
                        }
                    }
                }
            }
            
        }
    }
    /// <summary>
    /// Only acts when _controlShowByRenderQ is set: it calls AFHide while renderQueue is 0 and
    /// AFShow otherwise.
    /// </summary>
    void RenderActivite(Renderer renderItem)
    {
        if (_controlShowByRenderQ)
        {
            if (renderQueue == 0)
            {
                renderItem.gameObject.AFHide();
            }
            else
            {
                renderItem.gameObject.AFShow();
            }
        }
    }
}
