/*
 * Holds per-cell data for a map grid in the scene: a state, a height, an index and x/y
 * coordinates, written through setters, plus a material switch on its MeshRenderer and a gizmo
 * ray. Each method first reads its static delegate field; when that delegate is assigned, it runs
 * instead of the method's own body.
 */
using UnityEngine;

public class EditorMapGridItem : MonoBehaviour {
    public Material redMaterial;
    public Material greedMaterial;

    public MeshRenderer meshRenderer;

    public int gridState;
    public int gridHeight;
    public int gridIndex;
    public int gridx;
    public int gridy;

    public Vector3 planeVector;
    #region 自动生成Hotfix标记,不要删除
    /// <summary>
    /// Each delegate receives the instance first, then the method's own arguments, and a non-null
    /// one fully replaces the body below it.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_SetMaterial;

    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_SetGridState;

    private static XLua.__XLua_Gen_Delegate9 __Hotfix0_SetGridXY;

    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_SetIndex;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnDrawGizmos;
    #endregion


    public void SetMaterial(int colorIndex)
    {
        var hotfix = __Hotfix0_SetMaterial;
        if (hotfix != null) {
            hotfix(this, colorIndex);
            return;
        }
        // Only the exact value -32768 selects redMaterial; every other colorIndex, including 0 and
        // negatives, selects greedMaterial.
        if (colorIndex == -32768)
        {
            meshRenderer.material = redMaterial;
        }
        else
        {
            meshRenderer.material = greedMaterial;
        }
    }

    public void SetGridState(int state)
    {
        var hotfix = __Hotfix0_SetGridState;
        if (hotfix != null) {
            hotfix(this, state);
            return;
        }
        gridState = state;
    }

    public void SetGridXY(int x, int y)
    {
        var hotfix = __Hotfix0_SetGridXY;
        if (hotfix != null) {
            hotfix(this, x, y);
            return;
        }
        gridx = x;
        gridy = y;
    }

    public void SetIndex(int index)
    {
        var hotfix = __Hotfix0_SetIndex;
        if (hotfix != null) {
            hotfix(this, index);
            return;
        }
        gridIndex = index;
    }


    private void OnDrawGizmos()
    {
        var hotfix = __Hotfix0_OnDrawGizmos;
        if (hotfix != null) {
            hotfix(this);
            return;
        }
        // planeVector is rewritten on every gizmo pass, so any value set elsewhere is overwritten
        // while gizmos are drawn.
        planeVector = transform.forward;
        Gizmos.color = Color.blue;
        // transform.forward has length 1, so the ray is 20 units long and points backward: a cell
        // at (0,0,0) facing +z draws to (0,0,-20).
        Gizmos.DrawRay(transform.position, -planeVector * 20);
    }

    #region 自动生成Hotfix标记,不要删除
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    #endregion


    public EditorMapGridItem()
    {
        // With no delegate assigned the constructor does nothing extra, leaving every field at its
        // default or serialized value.
        var hotfix = _c__Hotfix0_ctor;
        if (hotfix != null) {
            hotfix(this);
            return;
        }
    }
}
