/*
 * Assigns bitmap fonts to labels in Awake. Each font is taken from Global.FontDic, or loaded from
 * Resources at path/fontName and cached. Each label that gets a new font has its text filled from
 * the tip table. OnDestroy releases the listed textures and materials.
 */
using UnityEngine;
using ObnoRio;
using System.Collections.Generic;
using XLua;

[Hotfix]
public class CommonFont : MonoBehaviour
{
    public List<CommonFontData> FontDataList = new List<CommonFontData>();
    public List<CommonUnLoadAtlas> UnloadAsset = new List<CommonUnLoadAtlas>();
    public void Awake()
    {
        int fontCount = FontDataList.Count;
        for (int i = 0; i < fontCount; ++i)
        {
            if (!string.IsNullOrEmpty(FontDataList[i].fontName))
            {
                UIFont atlas = LoaUIFont(FontDataList[i].fontName, FontDataList[i].path);
                int lableCount = FontDataList[i].LableList.Count;
                for (int j = 0; j < lableCount; j++)
                {
                    // Labels that already use this font are skipped, so their text is not refilled
                    // either.
                    if (FontDataList[i].LableList[j] != null && FontDataList[i].LableList[j].bitmapFont != atlas)
                    {
                        FontDataList[i].LableList[j].bitmapFont = atlas;
                        SetInitText(FontDataList[i].LableList[j]);
                    }
                }
            }
        }
    }
    public void SetInitText(UILabel la)
    {
        // Text is only filled once the JSON data has been parsed; before that, the label keeps
        // whatever text it had.
        if (AssetsManager.FinishParseJsonDB)
        {
            //经常会出现如果该属性没用过，这里会出BUG
            if (!string.IsNullOrEmpty(la.mAwakeTextKey))
            {
                la.text = Global.GetTip(la.mAwakeTextKey);
                if (string.IsNullOrEmpty(la.text))
                {
                    Debug.LogError("------------------->>>(需要修改，文字配置表没有找到数据)" + la.mAwakeTextKey, la);
                }
            }
        }
    }
    public UIFont LoaUIFont(string fontName, string path)
    {
        if (Global.FontDic.ContainsKey(fontName))
        {
            return Global.FontDic[fontName];
        }

        // Example: path "UI" and fontName "Num" give the Resources path "UI/Num".
        string newPath = path + "/" + fontName;
        UIFont ui = Resources.Load(newPath, typeof(UIFont)) as UIFont;
        // A null load result is cached too, so later calls for that name return null without
        // loading again.
        Global.FontDic.Add(fontName, ui);
        return ui;
    }
    public void OnDestroy()
    {
        for (int i = 0; i < UnloadAsset.Count; i++)
        {
            if (UnloadAsset[i].texture != null)
            {
                Global.RemoveTexResoure(UnloadAsset[i].texture, true);
                Global.RemoveTexResoure(UnloadAsset[i].material, true);
            }
        }
        UnloadAsset.Clear();
    }
}
