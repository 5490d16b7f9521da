using System;
using UnityEngine;
using AllaNor;
/// <summary>
/// 动态图集每张小图信息
/// </summary>
public class DynamicIconSpriteData
{
    /// <summary>
    /// 小图所属图集ID
    /// </summary>
    public int mDynamicAtlasID;
    /// <summary>
    /// 图标名字
    /// </summary>
    public string spriteName;
    /// <summary>
    /// Only a plain field here; any increments and decrements are made by callers.
    /// </summary>
    public int referenceCount;
    /// <summary>
    /// 小图添加进缓存的时间
    /// </summary>
    public float mtime;

    public int areaId;
    public string spriteMd5;
    /// <summary>
    /// 在大图中的位置
    /// </summary>
    public int mTexX;
    public int mTexY;
    public int mTexWidth;
    public int mTexHeight;
}

/// <summary>
/// 头像小图补丁下载类
/// </summary>
public class DownDynamicIconSprite
{
    /// <summary>
    /// 小图名字
    /// </summary>
    public string spriteName;
    /// <summary>
    /// 回调
    /// </summary>
    public Action<UISprite, DynamicIconSpriteData> callback;
    /// <summary>
    /// 小图在大图中的位置信息
    /// </summary>
    public IntegerRectangle mIntegerRectangle;
    /// <summary>
    /// 赋值的图
    /// </summary>
    public UISprite uiSprite;
}
