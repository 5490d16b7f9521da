/*
 * Redraws every child renderer with its shared material after image effects on a given camera,
 * using one command buffer. StartRender builds the buffer and attaches it, and EndRender, which
 * also runs on destroy, detaches it and clears it.
 */
using UnityEngine;
using UnityEngine.Rendering;

public class RenderAfterPostEffect : MonoBehaviour
{
    //这个类特别适用于对透明物体使用Alpha To Coverage材质再配合此脚本强制渲染物体，这样可以保证物体边缘像素在后处理前产生透明混合，之后再强制渲染保证不透明。并且Command Buffer会渲染在透明物体之后，因此不会影响复数后处理
    //综上，此脚本需要搭配A2C材质使用

    CommandBuffer commandBuffer;
    Renderer[] targetRenderers;
    new Camera camera;

    void OnDestroy()
    {
        EndRender();
    }

    public void StartRender(Camera camera)
    {
        this.camera = camera;
        targetRenderers = GetComponentsInChildren<Renderer>();

        if(targetRenderers != null && camera != null)
        {
            commandBuffer = new CommandBuffer();
            for (int i = 0; i< targetRenderers.Length; i++)
            {
                // Draws submesh 0 with shader pass 0 only, so other submeshes and passes are not
                // redrawn here.
                commandBuffer.DrawRenderer(targetRenderers[i], targetRenderers[i].sharedMaterial, 0, 0);
            }

            camera.AddCommandBuffer(CameraEvent.AfterImageEffects, commandBuffer);
        }
    }

    public void EndRender()
    {
        if (targetRenderers != null && camera != null)
        {
            camera.RemoveCommandBuffer(CameraEvent.AfterImageEffects, commandBuffer);
            commandBuffer.Clear();
        }
    }
}
