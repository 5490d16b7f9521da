/*
 * Sets the sorting layer and the shared-material render queue of the Renderer on this GameObject,
 * which is found when first needed and kept in mRend. Start applies mLayer and mRenderQueue when
 * mInitData is set, and setting mUpdate reapplies them once on the next Update. SetRenderQueue and
 * SetRenderLayer write to the renderer directly without changing those fields, so a later Init
 * restores the field values.
 */
using UnityEngine;

public class SortingLayerController : MonoBehaviour
{

    public string mLayer = "default";
    public int mRenderQueue = 3000;
    public bool mInitData = true;
    public bool mUpdate = false;
    private Renderer mRend;


    void Start()
    {
        if (mInitData)
        {
            Init();
        }
    }

    void Update()
    {
        if (mUpdate)
        {
            mUpdate = false;
            Init();
        }
    }

    void Init()
    {
        if (mRend == null)
        {
            mRend = GetComponent<Renderer>();
        }
        if (mRend != null)
        {
            mRend.sortingLayerName = mLayer;
            if (mRend.sharedMaterial != null)
            {
                mRend.sharedMaterial.renderQueue = mRenderQueue;
            }
        }
    }

    public void SetRenderQueue(int renderQueue)
    {
        if (mRend == null)
        {
            mRend = GetComponent<Renderer>();
        }
       
        if (mRend != null)
        {
            if (mRend.sharedMaterial != null)
            {
                mRend.sharedMaterial.renderQueue = renderQueue;
            }
        }

    }

    public void SetRenderLayer(string layer)
    {
        if (mRend == null)
        {
            mRend = GetComponent<Renderer>();
        }

        if (mRend != null)
        {
            mRend.sortingLayerName = layer;
        }
    }
}
