/*
 * Copies the render queue of the NGUI draw call that draws centerTexture onto the shared material
 * of each Renderer under this GameObject, with a sorting layer and order. Renderers are gathered
 * in Awake or, with delayUpdate, in Update once delayUpdateTime has passed. UpdateState runs every
 * Update, or from OnWillRenderObject instead when isWillRender is set.
 */
using XLua;
using UnityEngine;

public class RenderQueueByTexture : MonoBehaviour
{

    int renderQueue;
    public UITexture centerTexture;
    public bool delayUpdate = false;
    bool delayUpateState = false;
    float awakeTime;
    public float delayUpdateTime = 0.4f;
    public bool isWillRender=false;
    Renderer[] rendererList;
    public string _sortLayer = "default";
    public int _sortingOrder;
    void Awake()
    {
        if (!delayUpdate)
        {

            renderQueue = 0;
            delayUpateState = false;
            rendererList = gameObject.GetComponentsInChildren<Renderer>(true);
        }
        else
        {
            delayUpateState = true;
            awakeTime = Time.time + delayUpdateTime;
        }
    }

    void Start()
    {
        if (centerTexture == null)
        {
            Debug.LogError("centerTexture is null!");
            return;
        }
 
    }

    public void EditorUpdate()
    {
        Awake();
    }

    void OnWillRenderObject()
    {
        if (isWillRender)
        {
            UpdateState();
        }
        
    }

    void Update()
    {
        if (delayUpateState && Time.time > awakeTime)
        {
            renderQueue = 0;
            delayUpateState = false;
            rendererList = gameObject.GetComponentsInChildren<Renderer>(true);
            
        }
        if (!isWillRender)
        {
            UpdateState();
        }
       
    }
    void UpdateState()
    {
        // Returns early when the queue is unchanged; with no texture or draw call it falls through
        // and reapplies the cached value, which is 0 after Awake.
        if (centerTexture != null && centerTexture.drawCall!=null)
        {
            if (renderQueue != centerTexture.drawCall.renderQueue)
            {
                renderQueue = centerTexture.drawCall.renderQueue;
            }
            else
            {
                return;
            }
        }
        if (rendererList != null)
        {
            for (int i = 0; i < rendererList.Length; i++)
            {
                if (rendererList[i] != null && rendererList[i].sharedMaterial != null)
                {
                    rendererList[i].sortingLayerName = _sortLayer;
                    rendererList[i].sortingOrder = _sortingOrder;
                    // Only the first shared material is set, and since it is a shared asset the
                    // change affects every renderer using it.
                    rendererList[i].sharedMaterial.renderQueue = renderQueue;
                }
                
            }
        }
    }
}
