// Reference https://docs.unity3d.com/Manual/class-LightmapSettings.html
using UnityEngine;
using UnityEngine.Rendering;

/// <summary>
/// Reapplies saved lightmap indices and scale/offset to its renderers against the lightmaps of a
/// PrefabLightmapData. It never writes LightmapSettings itself, so that component must already have
/// set up the scene.
/// </summary>
public class PrefabLightmapDataItem : MonoBehaviour
{
    [System.Serializable]
    struct RendererInfo
    {
        public Renderer renderer;
        public int lightmapIndex;
        public Vector4 lightmapOffsetScale;
    }

    [SerializeField] RendererInfo[] m_RendererInfo;
    Texture2D[] m_Lightmaps;

    //漫反射贴图，为销毁准备的
    public Texture[] m_allMapTexs;

    //存储材质和shader属性
    [SerializeField] public Map3dHDMaterialData[] m_Map3dHDInfo;

    /// <summary>
    /// Outside code must call this; Awake does not. With no entries it returns before taking the
    /// lightmap array.
    /// </summary>
    public void Init(PrefabLightmapData prefabLightmapData)
    {
        if (m_RendererInfo == null || m_RendererInfo.Length == 0) return;

        // Keeps a reference to the same array, so when PrefabLightmapData.DestroyLightmaps clears
        // its entries, they read as null here too.
        m_Lightmaps = prefabLightmapData.m_Lightmaps;

        int count = m_Lightmaps.Length;

        // An offset of 0 means the stored indices point straight into the shared lightmap array.
        ApplyRendererInfo(m_RendererInfo, 0);
    }

    static void ApplyRendererInfo(RendererInfo[] infos, int lightmapOffsetIndex)
    {
        for (int i = 0; i < infos.Length; i++)
        {
            var info = infos[i];

            if (info.renderer != null)
            {
                info.renderer.lightmapIndex = info.lightmapIndex + lightmapOffsetIndex;
                info.renderer.lightmapScaleOffset = info.lightmapOffsetScale;
            }
        }
    }

    /// <summary>
    /// Releases only the diffuse textures, because the lightmaps belong to PrefabLightmapData.
    /// </summary>
    private void OnDestroy()
    {
        DestroyMapTexs();
    }

    /// <summary>
    /// 销毁场景内的漫反射贴图
    /// </summary>
    public void DestroyMapTexs()
    {
        if (m_allMapTexs != null)
        {
            for (int i = 0; i < m_allMapTexs.Length; i++)
            {
                Global.RemoveTexResoure(m_allMapTexs[i], true);
                m_allMapTexs[i] = null;
            }
        }
        m_allMapTexs = null;
    }
}
