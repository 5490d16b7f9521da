using System;

/// <summary>
/// Tells where a panel field's object lies in the panel's hierarchy and what it is: a path of
/// child names below the panel ("Window/panel_xiaoxi/time_lbl") and the kind of component taken
/// from the object found there (BlockbusterPanelView).
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class AutoFindAttribute : Attribute
{
    /// <summary>
    /// What the field holds: the GameObject, its Transform, or one of its NGUI components.
    /// </summary>
    public enum Type
    {
        GameObject,
        Transform,
        UILabel,
        UISprite,
        UITexture,
        UIScrollView,
        UIGrid,
    }

    /// <summary>Child path below the panel's transform.</summary>
    public readonly string path;
    public readonly Type type;
    /// <summary>Third argument; every field passes "".</summary>
    public readonly string desc;

    public AutoFindAttribute(string path, Type type, string desc)
    {
        this.path = path;
        this.type = type;
        this.desc = desc;
    }
}
