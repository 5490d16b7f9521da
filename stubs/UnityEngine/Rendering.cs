// Stand-in for the engine's rendering objects (Material, Shader, Texture, Texture2D, RenderTexture, Mesh,
// Renderer, MeshRenderer, MeshFilter, LineRenderer, Font): plain holders of the values set on them; nothing
// is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Shader : Object
    {
        private static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();

        private static readonly Dictionary<string, int> s_PropertyIds = new Dictionary<string, int>();

        // The same name always gives the same id.
        public static int PropertyToID(string name)
        {
            lock (s_PropertyIds)
            {
                if (!s_PropertyIds.TryGetValue(name, out int id))
                {
                    id = s_PropertyIds.Count + 1;
                    s_PropertyIds[name] = id;
                }
                return id;
            }
        }

        internal static string PropertyName(int id)
        {
            lock (s_PropertyIds)
            {
                foreach (KeyValuePair<string, int> kv in s_PropertyIds)
                {
                    if (kv.Value == id)
                        return kv.Key;
                }
            }
            return "#" + id;
        }

        // Any name gives a shader object of that name (there is no shader list to check against).
        public static Shader Find(string name)
        {
            lock (s_Shaders)
            {
                if (!s_Shaders.TryGetValue(name, out Shader s) || !IsAlive(s))
                {
                    s = new Shader { name = name };
                    s_Shaders[name] = s;
                }
                return s;
            }
        }
    }

    public class Material : Object
    {
        private Dictionary<string, object> m_Properties = new Dictionary<string, object>();

        internal override void AfterShallowCopy()
        {
            m_Properties = new Dictionary<string, object>(m_Properties);
            m_Keywords = new HashSet<string>(m_Keywords);
            m_DisabledPasses = new HashSet<string>(m_DisabledPasses);
        }

        public Material(Shader shader)
        {
            this.shader = shader;
            name = shader != null ? shader.name : "";
        }

        /// <summary>
        /// Internal here, while Unity's Material has a public constructor that copies a source
        /// material; this one copies the shader, name, render queue, properties, keywords and
        /// disabled passes.
        /// </summary>
        internal Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            renderQueue = source.renderQueue;
            foreach (KeyValuePair<string, object> kv in source.m_Properties)
                m_Properties[kv.Key] = kv.Value;
            m_Keywords = new HashSet<string>(source.m_Keywords);
            m_DisabledPasses = new HashSet<string>(source.m_DisabledPasses);
        }

        public Shader shader { get; set; }

        public int renderQueue { get; set; } = -1;

        public Texture mainTexture
        {
            get { return GetTexture("_MainTex"); }
            set { SetTexture("_MainTex", value); }
        }

        private T Get<T>(string name)
        {
            return m_Properties.TryGetValue(name, out object v) && v is T t ? t : default(T);
        }

        public void SetColor(string name, Color value) { m_Properties[name] = value; }
        public void SetFloat(string name, float value) { m_Properties[name] = value; }
        public float GetFloat(string name) { return Get<float>(name); }
        public void SetTexture(string name, Texture value) { m_Properties[name] = value; }
        public void SetMatrix(int nameID, Matrix4x4 value) { m_Properties[Shader.PropertyName(nameID)] = value; }
        public void SetTextureOffset(string name, Vector2 value) { m_Properties[name + "_ST.offset"] = value; }

        private HashSet<string> m_Keywords = new HashSet<string>();
        private HashSet<string> m_DisabledPasses = new HashSet<string>();

        public void EnableKeyword(string keyword) { m_Keywords.Add(keyword); }
        public void DisableKeyword(string keyword) { m_Keywords.Remove(keyword); }

        public void SetShaderPassEnabled(string passName, bool enabled)
        {
            if (enabled)
                m_DisabledPasses.Remove(passName);
            else
                m_DisabledPasses.Add(passName);
        }
        private Texture GetTexture(string name) { return Get<Texture>(name); }
    }

    public enum FilterMode
    {
        Point = 0,
        Bilinear = 1,
        Trilinear = 2
    }

    public enum TextureWrapMode
    {
        Repeat = 0,
        Clamp = 1,
        Mirror = 2,
        MirrorOnce = 3
    }

    public enum TextureFormat
    {
        Alpha8 = 1,
        ARGB4444 = 2,
        RGB24 = 3,
        RGBA32 = 4,
        ARGB32 = 5,
        RGB565 = 7
    }

    public class Texture : Object
    {
        internal int m_Width;
        internal int m_Height;

        public virtual int width { get { return m_Width; } set { m_Width = value; } }
        public virtual int height { get { return m_Height; } set { m_Height = value; } }
        /// <summary>
        /// A fixed value here, whatever format the texture was made with; Unity reports the
        /// texture's actual graphics format.
        /// </summary>
        public virtual Experimental.Rendering.GraphicsFormat graphicsFormat { get { return Experimental.Rendering.GraphicsFormat.R8G8B8A8_UNorm; } }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapMode { get; set; }
    }

    public class Texture2D : Texture
    {
        private Color32[] m_Pixels;

        internal override void AfterShallowCopy()
        {
            m_Pixels = (Color32[])m_Pixels.Clone();
        }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain, bool linear)
            : this(width, height, textureFormat, mipChain)
        {
        }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            m_Width = width;
            m_Height = height;
            format = textureFormat;
            m_Pixels = new Color32[Math.Max(0, width * height)];
        }

        public TextureFormat format { get; private set; }

        /// <summary>
        /// GetPixel and SetPixel are internal here, unlike Unity's public ones; this GetPixel
        /// always clamps out-of-range coordinates, where Unity clamps or repeats them by wrapMode,
        /// and an empty texture gives Color.clear.
        /// </summary>
        internal Color GetPixel(int x, int y)
        {
            if (m_Width == 0 || m_Height == 0)
                return Color.clear;
            x = Mathf.Clamp(x, 0, m_Width - 1);
            y = Mathf.Clamp(y, 0, m_Height - 1);
            return m_Pixels[y * m_Width + x];
        }

        internal void SetPixel(int x, int y, Color color)
        {
            if (x < 0 || y < 0 || x >= m_Width || y >= m_Height)
                return;
            m_Pixels[y * m_Width + x] = color;
        }

        public void SetPixels32(int x, int y, int blockWidth, int blockHeight, Color32[] colors)
        {
            for (int j = 0; j < blockHeight; j++)
            {
                for (int i = 0; i < blockWidth; i++)
                {
                    int k = j * blockWidth + i;
                    if (k < colors.Length)
                        SetPixel(x + i, y + j, colors[k]);
                }
            }
        }

        /// <summary>
        /// An empty body, where Unity uploads the set pixels to the GPU; updateMipmaps is ignored.
        /// </summary>
        public void Apply(bool updateMipmaps)
        {
        }

        // No image decoder here: a PNG's size is read from its header (the pixels stay blank); other data
        // leaves the texture as it was.
        public bool LoadImage(byte[] data)
        {
            if (data == null || data.Length < 24)
                return false;
            byte[] sig = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };
            for (int i = 0; i < sig.Length; i++)
            {
                if (data[i] != sig[i])
                    return false;
            }
            int w = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
            int h = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
            if (w <= 0 || h <= 0 || (long)w * h > 64L * 1024 * 1024)
                return false;
            m_Width = w;
            m_Height = h;
            m_Pixels = new Color32[w * h];
            return true;
        }
    }

    public enum RenderTextureFormat
    {
        ARGB32 = 0,
        Depth = 1,
        ARGBHalf = 2,
        Shadowmap = 3,
        RGB565 = 4,
        ARGB4444 = 5,
        ARGB1555 = 6,
        Default = 7,
        DefaultHDR = 9
    }

    public enum RenderTextureReadWrite
    {
        Default = 0,
        Linear = 1,
        sRGB = 2
    }

    public class RenderTexture : Texture
    {
        /// <summary>
        /// The depth argument is ignored here, while Unity's RenderTexture keeps it as the depth
        /// buffer's bit count.
        /// </summary>
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            m_Width = width;
            m_Height = height;
            this.format = format;
        }

        public RenderTextureFormat format { get; set; }
        public bool useMipMap { get; set; }
    }

    public sealed class Mesh : Object
    {
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Color[] colors { get; set; } = new Color[0];
    }

    public class Renderer : Component
    {
        private Material[] m_Materials = new Material[0];

        internal override void AfterShallowCopy()
        {
            m_Materials = (Material[])m_Materials.Clone();
            m_OwnMaterial = false;
        }
        private bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        public int sortingOrder { get; set; }
        public int lightmapIndex { get; set; } = -1;
        public Vector4 lightmapScaleOffset { get; set; } = new Vector4(1f, 1f, 0f, 0f);
        public string sortingLayerName { get; set; } = "Default";

        public Material sharedMaterial
        {
            get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
            set
            {
                if (m_Materials.Length == 0)
                    m_Materials = new Material[1];
                m_Materials[0] = value;
            }
        }

        // As in the engine, reading material gives this renderer its own copy of the shared material.
        public Material material
        {
            get
            {
                Material shared = sharedMaterial;
                if (shared == null)
                    return null;
                if (!m_OwnMaterial)
                {
                    m_Materials[0] = new Material(shared) { name = shared.name + " (Instance)" };
                    m_OwnMaterial = true;
                }
                return m_Materials[0];
            }
            set
            {
                sharedMaterial = value;
                m_OwnMaterial = true;
            }
        }

        private bool m_OwnMaterial;

        public Material[] sharedMaterials
        {
            get { return (Material[])m_Materials.Clone(); }
            set { m_Materials = value == null ? new Material[0] : (Material[])value.Clone(); }
        }

        /// <summary>
        /// Unlike Unity, whose materials getter gives the renderer its own instance of each
        /// material, this getter returns a copy of the array that still holds the shared materials
        /// themselves.
        /// </summary>
        public Material[] materials
        {
            get { return (Material[])m_Materials.Clone(); }
            set { m_Materials = value == null ? new Material[0] : (Material[])value.Clone(); }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public sealed class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
    }

    public sealed class LineRenderer : Renderer
    {
        private Dictionary<int, Vector3> m_Positions = new Dictionary<int, Vector3>();

        internal override void AfterShallowCopy()
        {
            base.AfterShallowCopy();
            m_Positions = new Dictionary<int, Vector3>(m_Positions);
        }

        /// <summary>
        /// Unity's LineRenderer has a positionCount that bounds the index, which this stub lacks;
        /// here any index is stored in a dictionary, even one past the end.
        /// </summary>
        public void SetPosition(int index, Vector3 position)
        {
            m_Positions[index] = position;
        }
    }

    public sealed class Font : Object
    {
    }
}
