/*
 * Sets or clears the main texture on this object's renderer, and releases cleared textures by name
 * through UITextureManager.
 */
using UnityEngine;
using DG.Tweening;

public class MmsMap : MonoBehaviour
{
    public void SetTexture(Texture texture, int order, Shader shader)
    {
        Renderer r = this.GetComponent<Renderer>();
        // An existing shared material is edited in place, which affects every renderer using it;
        // without one, a new material is made for this renderer.
        if (r.sharedMaterial != null)
        {
            r.sharedMaterial.shader = shader;
            r.sharedMaterial.renderQueue = order;
            r.sharedMaterial.mainTexture = texture;
        }
        else
        {
            Material objMat = new Material(shader);
            objMat.mainTexture = texture;
            objMat.renderQueue = order;
            r.material = objMat;
        }
    }

    public void ClearTexture(string textureName)
    {
        Renderer r = this.GetComponent<Renderer>();
        // Releases only when a texture is actually set.
        if (r != null && r.sharedMaterial != null && r.sharedMaterial.mainTexture!=null)
        {
            r.sharedMaterial.mainTexture = null;
            UITextureManager.Instance.ClearTexture(textureName);
        }
    }
}
