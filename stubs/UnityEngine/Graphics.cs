// Stand-in for UnityEngine.Graphics and GL: texture copies between Texture2Ds copy their pixels; blits and
// projection tweaks have no device to run on.
namespace UnityEngine
{
    public static class Graphics
    {
        public static void CopyTexture(Texture src, int srcElement, int srcMip, int srcX, int srcY, int srcWidth, int srcHeight, Texture dst, int dstElement, int dstMip, int dstX, int dstY)
        {
            Texture2D from = src as Texture2D;
            Texture2D to = dst as Texture2D;
            if (from == null || to == null)
                return;
            for (int y = 0; y < srcHeight; y++)
            {
                for (int x = 0; x < srcWidth; x++)
                    to.SetPixel(dstX + x, dstY + y, from.GetPixel(srcX + x, srcY + y));
            }
        }

        public static void Blit(Texture source, RenderTexture dest, Material mat)
        {
        }
    }

    public static class GL
    {
        // Without a graphics device the projection is already in the engine's (OpenGL) convention.
        public static Matrix4x4 GetGPUProjectionMatrix(Matrix4x4 proj, bool renderIntoTexture)
        {
            return proj;
        }
    }
}
