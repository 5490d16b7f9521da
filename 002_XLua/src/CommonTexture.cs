/*
 * Loads one texture through UITextureManager when the component wakes, then puts it on every
 * listed UITexture, optionally setting repeat wrapping and pixel-perfect size. OnDestroy clears
 * the texture by the same URL.
 */
using UnityEngine;
using ObnoRio;
using System.Collections.Generic;
using XLua;


[Hotfix]
public class CommonTexture : MonoBehaviour
{
    public string name;
    public string path = "CommonTex";
    public bool MakePixelPerfect = false;
    public bool NormalizeUV = true;
    public List<UITexture> textures = new List<UITexture>();

    private string url = "";

    public void Awake()
    {
        LoadTex();
    }
    private void LoadTex()
    {
        // Example: path "CommonTex" and name "bg" give "data/CommonTex/bg".
        url = "data/" + path + "/" + name;

        // For the logo, the file name comes from Global.ProductName, looked up by the
        // application's product name. With no entry, it logs an error and loads nothing.
        if (path == "Logo" && name.Contains("LOGO"))
        {
            if (Global.ProductName.ContainsKey(Application.productName))
            {
                url = "data/Logo/" + Global.ProductName[Application.productName];
            }
            else
            {
                LoggerHelper.Error("找不到Logo图片");
                return;
            }
        }
        var uiTextureParam = new UITextureParam(this.gameObject);
        uiTextureParam.texturePath = url;
        uiTextureParam.loadDoneAction = LoadDone;

        UITextureManager.Instance.LoadTexture(uiTextureParam, true);
    }
    void LoadDone(Texture tex, UITextureParam texParam)
    {

        for (int i = 0; i < textures.Count; i++)
        {
            if (textures[i])
            {
                textures[i].mainTexture = tex;

                if (NormalizeUV)//贴图必须开启readwrite,而且要unlit shader
                    textures[i].mainTexture.wrapMode = TextureWrapMode.Repeat;

                if (MakePixelPerfect)
                {
                    // The x and y scale are read before MakePixelPerfect and passed back through
                    // AFSetScaleXY afterwards, so only the pixel size is applied.
                    float x = textures[i].transform.localScale.x;
                    float y = textures[i].transform.localScale.y;

                    textures[i].MakePixelPerfect();

                    textures[i].transform.AFSetScaleXY(x, y);
                }
            }
        }
    }
    private void OnDestroy()
    {
        UITextureManager.Instance.ClearTexture(url);
    }

}
