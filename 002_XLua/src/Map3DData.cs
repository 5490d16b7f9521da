/*
 * Serialized settings for a 3D map: name, position offsets, grid counts and sizes, small-map
 * capture values, a ray-check height and an optional integer height grid with its own width and
 * height. It has no logic beyond constructor defaults. With ExecuteInEditMode its OnEnable also
 * runs in the editor, but it does nothing unless its delegate is assigned.
 */
using UnityEngine;
using UnityEngine.Events;
using ObnoRio;

[ExecuteInEditMode]
public class Map3DData : MonoBehaviour
{
    [SerializeField]
    public Vector3 _excursionPos;
    public Vector3 _leftPos;
    [SerializeField]
    public string _mapName;

    [SerializeField]
    public int _widthNum;
    [SerializeField]
    public int _heightNum;
    [SerializeField]
    public int _width;
    [SerializeField]
    public int _height;
    [SerializeField]
    public float _smallRatio;
    [SerializeField]
    public int _captureRatio;
    [SerializeField]
    public int _smallMapWidth;
    [SerializeField]
    public int _smallMapHeight;

    [SerializeField]
    public int _widthAddNum;
    [SerializeField]
    public int _heightAddNum;

    /// <summary>
    /// 3D射线检测高度值
    /// </summary>
    [SerializeField]
    public int map3DCheckHeight;

    [SerializeField]
    public bool useMapHeightGrid;

    [SerializeField]
    public int[] mapHeightMesh;

    [SerializeField]
    public int mapHeightMeshWidth;

    [SerializeField]
    public int mapHeightMeshHeight;

    [SerializeField]
    public bool useMapHeightMeshCollider;

    #region 自动生成Hotfix标记,不要删除
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnEnable;

    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    #endregion

    private void OnEnable()
    {
        var hotfix = __Hotfix0_OnEnable;
        if (hotfix != null) {
            hotfix(this);
            return;
        }
    }
    /// <summary>
    /// The defaults are set before the delegate check, so an assigned constructor delegate still
    /// starts from them. Unity deserialization may later replace them with stored values.
    /// </summary>
    public Map3DData()
    {
        _leftPos = Vector3.zero;
            _smallRatio = 1;
            _captureRatio = 6;
            _smallMapWidth = 512;
            _smallMapHeight = 512;
        map3DCheckHeight = 10000;
        var hotfix = _c__Hotfix0_ctor;
        if (hotfix != null) {
            hotfix(this);
            return;
        }
    }
}
