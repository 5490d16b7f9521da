using System.Collections.Generic;
using UnityEngine;
using ObnoRio;

[ExecuteInEditMode]
public class Map3DHDTextures : MonoBehaviour {
    public List<Map3dHDTextureData> mMap3dHDTextureData;
    #region 自动生成Hotfix标记,不要删除
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_ApplyHDMapTexs;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnDestroy;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_DestroyMapTexs;
    #endregion


    /// <summary>
    /// Builds a lookup of HD material records keyed by mMaterialGUID, then, for every material
    /// reference in each texture entry, sets that entry's mMainTexture on the matched record's
    /// mMainMateria under the reference's shader property name. If either argument is null, nothing
    /// is changed.
    /// </summary>
    public static void ApplyHDMapTexs(List<Map3dHDTextureData> mMap3dHDTextureData, Map3dHDMaterialData[] map3dHDInfo) {
        var hotfix = __Hotfix0_ApplyHDMapTexs;
        if (hotfix != null) {
            hotfix(mMap3dHDTextureData, map3dHDInfo);
            return;
        }
        Dictionary<int, Map3dHDMaterialData> map = null;
        if(map3dHDInfo != null && mMap3dHDTextureData != null)
        {
            map = new Dictionary<int, Map3dHDMaterialData>();
            for (int i = 0; i < map3dHDInfo.Length; i++)
            {
                if(map3dHDInfo[i] != null)
                {
                    // Dictionary.Add throws on a repeated key, so two records sharing one
                    // mMaterialGUID abort the whole call before any texture is set.
                    map.Add(map3dHDInfo[i].mMaterialGUID, map3dHDInfo[i]);
                }
            }
        }

        if (map != null && mMap3dHDTextureData != null)
        {
            for (int i = 0; i < mMap3dHDTextureData.Count; i++)
            {
                if(mMap3dHDTextureData[i] != null && mMap3dHDTextureData[i].mMap3dMatData != null)
                {
                    for (int k = 0; k < mMap3dHDTextureData[i].mMap3dMatData.Count; k++)
                    {
                        Map3dMaterialData matData = mMap3dHDTextureData[i].mMap3dMatData[k];
                        if (matData != null)
                        {
                            Map3dHDMaterialData matHDData = null;
                            // A GUID with no matching record leaves matHDData null, and that
                            // reference is skipped.
                            map.TryGetValue(matData.mMaterialGUID, out matHDData);
                            if (matHDData != null)
                            {
                                // Example: an entry holding texture T with references to GUIDs 5
                                // and 9 sets T on both materials when both GUIDs are in the array,
                                // each time under its own property name.
                                matHDData.mMainMateria.SetTexture(matData.mShaderProName, mMap3dHDTextureData[i].mMainTexture);
                            }
                        }
                    }
                }
            }
        }
    }

    private void OnDestroy()
    {
        var hotfix = __Hotfix0_OnDestroy;
        if (hotfix != null) {
            hotfix(this);
            return;
        }
        // Destroying the component hands every listed texture to DestroyMapTexs, unless the
        // OnDestroy delegate replaces this body.
        DestroyMapTexs();
    }

    public void DestroyMapTexs()
    {
        var hotfix = __Hotfix0_DestroyMapTexs;
        if (hotfix != null) {
            hotfix(this);
            return;
        }
        if (mMap3dHDTextureData != null)
        {
            for (int i = 0; i < mMap3dHDTextureData.Count; i++)
            {
                if(mMap3dHDTextureData[i] != null)
                {
                    // Null entries are skipped. The true flag is passed for every texture in the
                    // list.
                    Global.RemoveTexResoure(mMap3dHDTextureData[i].mMainTexture, true);
                }
            }
        }
    }

    #region 自动生成Hotfix标记,不要删除
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    #endregion


    public Map3DHDTextures()
    {
        // The list is created before the delegate check, so it is non-null even when an assigned
        // constructor delegate replaces the rest.
        mMap3dHDTextureData = new List<Map3dHDTextureData>();
        var hotfix = _c__Hotfix0_ctor;
        if (hotfix != null) {
            hotfix(this);
            return;
        }
    }
}
