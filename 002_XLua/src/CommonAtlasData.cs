using System;
using System.Collections.Generic;

/// <summary>
/// One shared atlas of CommonAtlas, set in the prefab: the atlas's name (its key in
/// Global.AtlasDic), the path it is loaded from and the sprites to point at it.
/// </summary>
[Serializable]
public class CommonAtlasData
{
    public string atlasName;

    public string path;

    public List<UISprite> SpriteList = new List<UISprite>();
}
