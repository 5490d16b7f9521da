// Stand-in for UnityEngine.Rendering: graphics enums and command buffers; commands are kept, never run.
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

    public enum BuiltinRenderTextureType
    {
        None = 0,
        CurrentActive = 1,
        CameraTarget = 2
    }

    public enum ShadowCastingMode
    {
        Off = 0,
        On = 1,
        TwoSided = 2,
        ShadowsOnly = 3
    }

    public struct RenderTargetIdentifier
    {
        private readonly int m_NameID;
        private readonly Texture m_Texture;
        private readonly BuiltinRenderTextureType m_Type;

        public RenderTargetIdentifier(int nameID)
        {
            m_NameID = nameID;
            m_Texture = null;
            m_Type = BuiltinRenderTextureType.None;
        }

        public RenderTargetIdentifier(Texture tex)
        {
            m_NameID = -1;
            m_Texture = tex;
            m_Type = BuiltinRenderTextureType.None;
        }

        public RenderTargetIdentifier(BuiltinRenderTextureType type)
        {
            m_NameID = -1;
            m_Texture = null;
            m_Type = type;
        }

        public static implicit operator RenderTargetIdentifier(int nameID) { return new RenderTargetIdentifier(nameID); }
        public static implicit operator RenderTargetIdentifier(Texture tex) { return new RenderTargetIdentifier(tex); }
        public static implicit operator RenderTargetIdentifier(BuiltinRenderTextureType type) { return new RenderTargetIdentifier(type); }
    }

    public class CommandBuffer : IDisposable
    {
        private readonly List<string> m_Commands = new List<string>();

        public string name { get; set; }

        public int sizeInBytes
        {
            get { return m_Commands.Count; }
        }

        public void Clear()
        {
            m_Commands.Clear();
        }

        public void Blit(RenderTargetIdentifier source, RenderTargetIdentifier dest)
        {
            m_Commands.Add("Blit");
        }

        public void Blit(RenderTargetIdentifier source, RenderTargetIdentifier dest, Material mat)
        {
            m_Commands.Add("Blit");
        }

        public void DrawRenderer(Renderer renderer, Material material, int submeshIndex, int shaderPass)
        {
            m_Commands.Add("DrawRenderer");
        }

        public void Release()
        {
            m_Commands.Clear();
        }

        public void Dispose()
        {
            Release();
        }
    }
}
