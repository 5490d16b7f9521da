using UnityEngine;

/// <summary>
/// 地图资源的基础信息，通过传送等功能找到地图，就可以将地图中的Data一类信息提取出来
/// </summary>
public class NpcMapData : MonoBehaviour {

    /// <summary>
    /// 小地图名
    /// 如tiannandi10_1
    /// </summary>
    public string mMiniMapName = "";

    /// <summary>
    /// 地图宽度
    /// </summary>
    public int mMiniMapWidth = 0;

    /// <summary>
    /// 地图高度
    /// </summary>
    public int mMiniMapHeight = 0;

    /// <summary>
    /// Intentionally empty; the fields above are read directly.
    /// </summary>
    public void SetMapData() {
    }
}
