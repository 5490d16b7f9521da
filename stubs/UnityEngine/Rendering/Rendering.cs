// Stand-in for UnityEngine.Rendering: graphics enums and command buffers; commands are noted, never run.
using System;
using System.Collections.Generic;

namespace UnityEngine.Rendering
{
    public enum GraphicsDeviceType
    {
        Direct3D11 = 2,
        Null = 4,
        OpenGLES2 = 8,
        OpenGLES3 = 11,
        Metal = 16,
        OpenGLCore = 17,
        Vulkan = 21
    }

    [Flags]
    public enum CopyTextureSupport
    {
        None = 0,
        Basic = 1,
        Copy3D = 2,
        DifferentTypes = 4,
        TextureToRT = 8,
        RTToTexture = 16
    }

    public enum CameraEvent
    {
        BeforeDepthTexture = 0,
        AfterDepthTexture = 1,
        BeforeImageEffectsOpaque = 12,
        AfterImageEffectsOpaque = 13,
        BeforeImageEffects = 18,
        AfterImageEffects = 19,
        AfterEverything = 20
    }

    // Names a render target for command buffers; nothing is rendered, so it carries nothing.
    public struct RenderTargetIdentifier
    {
    }

    public class CommandBuffer
    {
        private readonly List<string> m_Commands = new List<string>();

        public void Clear()
        {
            m_Commands.Clear();
        }

        public void DrawRenderer(Renderer renderer, Material material, int submeshIndex, int shaderPass)
        {
            m_Commands.Add("DrawRenderer");
        }
    }
}
