/*
 * Holds the settings for displaying a mount model: parent transform, model id, name, level, system
 * definition, position and visibility flags.
 */
using UnityEngine;

/// <summary>
/// Pub坐骑显示参数
/// </summary>
public class PubMountShowParam
{
    public Transform parent;
    public int modelId;
    public int pos;
    public bool showModelBg = true;
    public bool showDown = true;
    public bool showTop = true;
    public bool showEquip = true;
    public int downType;
    public string mName;
    public int lv;
    public PlayerSystemDef def;

    /// <summary>
    /// The constructor leaves showEquip at its initializer value true and downType at 0, so those
    /// two are set only through the fields.
    /// </summary>
    public PubMountShowParam(Transform Parent, int modelId = 0, string mName = "", 
        int lv = 0, PlayerSystemDef def = null, int Pos = 0, bool ShowModelBg = true, bool ShowDown = true, bool ShowTop = true)
    {
        this.parent = Parent;
        this.modelId = modelId;
        this.pos = Pos;
        this.showModelBg = ShowModelBg;
        this.showDown = ShowDown;
        this.showTop = ShowTop;
        this.mName = mName;
        this.lv = lv;
        this.def = def;
    }
}
