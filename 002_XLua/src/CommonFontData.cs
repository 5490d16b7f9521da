using System;
using System.Collections.Generic;

/// <summary>
/// One shared bitmap font of CommonFont, set in the prefab: the font's name (its key in
/// Global.FontDic), the path it is loaded from and the labels to give it.
/// </summary>
[Serializable]
public class CommonFontData
{
    public string fontName;

    public string path;

    public List<UILabel> LableList = new List<UILabel>();
}
