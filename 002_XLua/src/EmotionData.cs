/*
 * Holds one emotion entry's index range, atlas and sprite names, width, line index, position and
 * object; a non-null static delegate replaces the constructor body.
 */
using UnityEngine;

public class EmotionData
{
    public EmotionData()
    {
        var __hotfix = _c__Hotfix0_ctor;
        if (__hotfix != null)
        {
            __hotfix(this);
            return;
        }
    }
    public int start_index;
    public int end_index;
    public string atlas_name;
    public string sprite_name;
    public float sprite_width;
    public int line_index;
    public Vector3 pos;
    public GameObject go;
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
}
