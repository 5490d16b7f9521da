// Reference https://docs.unity3d.com/Manual/class-LightmapSettings.html
using UnityEngine;
using UnityEngine.Rendering;

/// <summary>
/// Writes baked lighting saved on this prefab into the scene when it awakes and releases its
/// textures when it is destroyed.
/// </summary>
public class PrefabLightmapData : MonoBehaviour
{
    /// <summary>
    /// Pairs a renderer with the lightmap slot and the scale and offset it samples from that slot.
    /// </summary>
    [System.Serializable]
    struct RendererInfo
    {
        public Renderer renderer;
        public int     lightmapIndex;
        public Vector4 lightmapOffsetScale;
    }

    /// <summary>
    /// Fog and ambient values that Awake copies into RenderSettings.
    /// </summary>
    [System.Serializable]
    struct RendererFogInfo
    {
        public bool    fogOpen;
        public Color   fogColor;
        public FogMode fogMode;
        public float   fogStartDistance;
        public float   fogEndDistance;
        public float   fogDensity;

        //环境光
        public AmbientMode ambientMode;
        public Color       ambientModeColor;

        //均值色
        public Color equatorColor;

        //地面色
        public Color groudColor;
    }

    [SerializeField] RendererFogInfo   m_RendererFogInfo;
    [SerializeField] RendererInfo[]    m_RendererInfo;
    [SerializeField] public Texture2D[]     m_Lightmaps;
    [SerializeField] public LightProbes    m_LightProbes;

    //漫反射贴图，为销毁准备的
    public Texture[] m_allMapTexs;

    //次世代存储材质和shader属性
    [SerializeField] public Map3dHDMaterialData[] m_Map3dHDInfo;

    void Awake()
    {
        // With no renderer entries, Awake returns early and leaves the lightmaps, light probes,
        // fog and ambient settings untouched.
        if (m_RendererInfo == null || m_RendererInfo.Length == 0) return;

        // Builds one LightmapData per texture with only the color map set, so each renderer's
        // lightmapIndex points into m_Lightmaps in array order.
        LightmapData[] lightmaps = new LightmapData[m_Lightmaps.Length];
        for (int i = 0; i < m_Lightmaps.Length; i++)
        {
            lightmaps[i]            = new LightmapData();
            lightmaps[i].lightmapColor = m_Lightmaps[i];
        }


        // An offset of 0 keeps the stored indices as they are, matching the array built above.
        ApplyRendererInfo(m_RendererInfo, 0);
        // Replaces the scene's entire lightmap array rather than adding to it.
        LightmapSettings.lightmaps = lightmaps;
        LightmapSettings.lightProbes = m_LightProbes;

        //设置场景雾效
        RenderSettings.fog            = m_RendererFogInfo.fogOpen;
        RenderSettings.fogMode        = m_RendererFogInfo.fogMode;
        RenderSettings.fogColor       = m_RendererFogInfo.fogColor;
        RenderSettings.fogStartDistance = m_RendererFogInfo.fogStartDistance;
        RenderSettings.fogEndDistance   = m_RendererFogInfo.fogEndDistance;
        RenderSettings.fogDensity       = m_RendererFogInfo.fogDensity;

        //设置场景环境光
        RenderSettings.ambientMode            = m_RendererFogInfo.ambientMode;
        RenderSettings.ambientLight           = m_RendererFogInfo.ambientModeColor;
        RenderSettings.ambientEquatorColor    = m_RendererFogInfo.equatorColor;
        RenderSettings.ambientGroundColor     = m_RendererFogInfo.groudColor;
    }

    /// <summary>
    /// Adds the offset to each stored index, so index 2 with offset 3 becomes 5; entries whose
    /// renderer is null are skipped.
    /// </summary>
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
    /// Releases both the lightmaps and the diffuse textures held by this component.
    /// </summary>
    private void OnDestroy()
    {
        DestroyLightmaps();
        DestroyMapTexs();
    }

    public void DestroyLightmaps()
    {
        if (m_Lightmaps != null)
        {
            for (int i = 0; i < m_Lightmaps.Length; i++)
            {
                // Each texture goes to Global.RemoveTexResoure, and its slot is cleared so the
                // array no longer refers to it.
                Global.RemoveTexResoure(m_Lightmaps[i], true);
                m_Lightmaps[i] = null;
            }
        }
        // After the field is nulled, a second call finds nothing and does no work.
        m_Lightmaps = null;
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
