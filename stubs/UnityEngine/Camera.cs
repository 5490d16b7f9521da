// Stand-in for UnityEngine.Camera: keeps its settings; the screen/world conversions use its real transform
// and projection numbers; nothing is rendered.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum DepthTextureMode
    {
        None = 0,
        Depth = 1,
        DepthNormals = 2,
        MotionVectors = 4
    }

    public class Camera : Behaviour
    {
        internal override void AfterShallowCopy()
        {
            m_CommandBuffers = new Dictionary<Rendering.CameraEvent, List<Rendering.CommandBuffer>>();
        }

        public float fieldOfView { get; set; } = 60f;
        public float orthographicSize { get; set; } = 5f;
        [SerializeField]
        private bool m_Orthographic;

        public bool orthographic
        {
            get { return m_Orthographic; }
            set { m_Orthographic = value; }
        }
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public int cullingMask { get; set; } = -1;
        public DepthTextureMode depthTextureMode { get; set; }
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

        /// <summary>
        /// Read-only here and taken from the screen size scaled by rect; Unity's aspect can also be
        /// set.
        /// </summary>
        public float aspect
        {
            get
            {
                return Screen.height == 0 ? 1f : Screen.width * rect.width / (Screen.height * rect.height);
            }
        }

        private int pixelWidth
        {
            get { return (int)(Screen.width * rect.width); }
        }

        private int pixelHeight
        {
            get { return (int)(Screen.height * rect.height); }
        }

        private Matrix4x4 worldToCameraMatrix
        {
            get
            {
                // Camera space looks down -z.
                Matrix4x4 flip = Matrix4x4.Scale(new Vector3(1f, 1f, -1f));
                return flip * transform.worldToLocalMatrix;
            }
        }

        /// <summary>
        /// Private and rebuilt from the settings on each read; Unity exposes projectionMatrix and
        /// worldToCameraMatrix as public properties that can be set.
        /// </summary>
        private Matrix4x4 projectionMatrix
        {
            get
            {
                Matrix4x4 m = new Matrix4x4();
                float n = nearClipPlane, f = farClipPlane;
                if (orthographic)
                {
                    float h = orthographicSize, w = h * aspect;
                    m.m00 = 1f / w;
                    m.m11 = 1f / h;
                    m.m22 = -2f / (f - n);
                    m.m23 = -(f + n) / (f - n);
                    m.m33 = 1f;
                }
                else
                {
                    float t = 1f / (float)System.Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
                    m.m00 = t / aspect;
                    m.m11 = t;
                    m.m22 = -(f + n) / (f - n);
                    m.m23 = -2f * f * n / (f - n);
                    m.m32 = -1f;
                }
                return m;
            }
        }

        private Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 cam = worldToCameraMatrix.MultiplyPoint3x4(position);
            Vector4 clip = projectionMatrix * new Vector4(cam.x, cam.y, cam.z, 1f);
            float w = clip.w == 0f ? 1f : clip.w;
            return new Vector3((clip.x / w + 1f) * 0.5f, (clip.y / w + 1f) * 0.5f, -cam.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = WorldToViewportPoint(position);
            return new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z);
        }

        private Vector3 ViewportToWorldPoint(Vector3 position)
        {
            Matrix4x4 inverseProjection = projectionMatrix.inverse;
            float ndcX = position.x * 2f - 1f, ndcY = position.y * 2f - 1f;
            Vector3 near = inverseProjection.MultiplyPoint(new Vector3(ndcX, ndcY, -1f));
            Vector3 dir = near.normalized;
            // Scale the ray so that its depth along -z equals position.z.
            Vector3 camPoint = orthographic ? new Vector3(near.x, near.y, -position.z) : dir * (dir.z == 0f ? 0f : -position.z / dir.z);
            Matrix4x4 camToWorld = worldToCameraMatrix.inverse;
            return camToWorld.MultiplyPoint3x4(camPoint);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ViewportToWorldPoint(ScreenToViewportPoint(position));
        }

        private Vector3 ScreenToViewportPoint(Vector3 position)
        {
            // The offset rect.x and rect.y is ignored here, whereas Unity measures screen points
            // from its pixel rect's corner, so a camera whose viewport does not start at the
            // screen's corner maps points differently.
            return new Vector3(pixelWidth == 0 ? 0f : position.x / pixelWidth, pixelHeight == 0 ? 0f : position.y / pixelHeight, position.z);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return ViewportPointToRay(ScreenToViewportPoint(position));
        }

        private Ray ViewportPointToRay(Vector3 position)
        {
            Vector3 near = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            Vector3 far = ViewportToWorldPoint(new Vector3(position.x, position.y, farClipPlane));
            return new Ray(near, far - near);
        }

        private Dictionary<Rendering.CameraEvent, List<Rendering.CommandBuffer>> m_CommandBuffers = new Dictionary<Rendering.CameraEvent, List<Rendering.CommandBuffer>>();

        public void AddCommandBuffer(Rendering.CameraEvent evt, Rendering.CommandBuffer buffer)
        {
            if (!m_CommandBuffers.TryGetValue(evt, out List<Rendering.CommandBuffer> list))
                m_CommandBuffers[evt] = list = new List<Rendering.CommandBuffer>();
            list.Add(buffer);
        }

        public void RemoveCommandBuffer(Rendering.CameraEvent evt, Rendering.CommandBuffer buffer)
        {
            if (m_CommandBuffers.TryGetValue(evt, out List<Rendering.CommandBuffer> list))
                list.Remove(buffer);
        }

        public void ResetProjectionMatrix()
        {
        }
    }
}
