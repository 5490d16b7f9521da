// Stand-in for UnityEngine.Experimental.Rendering.GraphicsFormat: the texture formats a texture reports.
namespace UnityEngine.Experimental.Rendering
{
    public enum GraphicsFormat
    {
        None = 0,
        R8G8B8A8_SRGB = 8,
        R8G8B8A8_UNorm = 4
    }
}
