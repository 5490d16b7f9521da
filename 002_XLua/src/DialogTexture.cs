/*
 * Resets an NGUI texture's rotation and optionally its depth on init, and spins it every frame
 * while its current texture is named "yuanl".
 */
using UnityEngine;

public class DialogTexture : MonoBehaviour
{
    public UITexture mTexture;

    private int typeid;
    private int depth;
    public bool isEmpty = true;
    public Texture LoadingTexture;

    [XLua.BlackList]
    public void init(int typeid, int depth)
    {
        this.typeid = typeid;
        this.depth = depth;
        TextureInit();
    }

    void Update()
    {
        if (mTexture != null && mTexture.mainTexture != null && mTexture.mainTexture.name == "yuanl")
        {
            // It turns 5 degrees per frame, so the speed depends on the frame rate.
            mTexture.transform.localEulerAngles -= new Vector3(0, 0, 5.0f);
        }
    }

    public void doAutoRotation()
    {
        AutoRotation();
    }
    void AutoRotation()
    {
        // LoadingTexture is swapped in only while isEmpty is true.
        if (isEmpty)
        {
            mTexture.mainTexture = LoadingTexture;
        }
    }

    void OnClick()
    { }

    void TextureInit()
    {
        mTexture.transform.localEulerAngles = new Vector3(0, 0, 0);
        
        // A depth of 0 or below keeps the widget's existing depth.
        if (depth > 0)
        {
            mTexture.GetComponent<UIWidget>().depth = depth;
        }
        GameObjectExpand.AFShow(mTexture.gameObject);       
    }
}
