/*
 * At start, sets the attached camera's depth texture mode to Depth if it is None; any mode already
 * set is left as is.
 */
using AllaNor;
using XLua;


[UnityEngine.RequireComponent(typeof(UnityEngine.Camera))]
public class EnableCameraDepthInForward : UnityEngine.MonoBehaviour
{
    private void Start()
    {
        Set();
    }

    private void Set()
    {
        // Only None is replaced, so a mode such as DepthNormals set elsewhere is kept.
        if (this.GetComponent<UnityEngine.Camera>().depthTextureMode == UnityEngine.DepthTextureMode.None)
        {
            this.GetComponent<UnityEngine.Camera>().depthTextureMode = UnityEngine.DepthTextureMode.Depth;
        }
    }
}
