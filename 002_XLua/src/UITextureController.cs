/*
 * Per-object marker that stores the texture path its UITexture uses and counts load requests,
 * releasing that path's reference when destroyed.
 */
using UnityEngine;

public class UITextureController : MonoBehaviour
{
    public string texturePath = "";
    private int callIndex;

    public void Init(string path)
    {
        texturePath = path;
    }

    public void SetIndex()
    {
        callIndex++;
    }

    public int GetIndex()
    {
        return callIndex;
    }

    public void OnDestroy()
    {
        UITextureManager.Instance.ClearTexture(texturePath);
    }
}
