// Stand-in for the native navigation-mesh library (Recast/Detour) the program's RecastInterface calls:
// no mesh is ever loaded, so no position is snapped, no path is found and no ray hits. Points are
// x, y, z triples of floats.
namespace RecastNavigation
{
    // The library's log callback; the stand-in has nothing to report, so it never calls it.
    public delegate void NavMeshMessageCallback(string message);

    public static class NavMeshLibrary
    {
        public static void SetMessageCallback(NavMeshMessageCallback callback)
        {
        }

        public static string Hello()
        {
            return "navigation mesh library stand-in: no mesh, no path";
        }

        public static bool Init()
        {
            return false;
        }

        public static bool LoadMap(int mapId, string path)
        {
            return false;
        }

        public static bool FreeMap(int mapId)
        {
            return false;
        }

        public static void Finish()
        {
        }

        // The nearest point on the mesh; null: no mesh.
        public static float[] FixPosition(int mapId, float[] pos)
        {
            return null;
        }

        public static bool FindPath(int mapId, float[] start, float[] end)
        {
            return false;
        }

        public static bool Smooth(int mapId, float stepSize, float slop)
        {
            return false;
        }

        public static float[] GetPathSmooth(int mapId, out int size)
        {
            size = 0;
            return null;
        }

        public static bool Raycast(int mapId, float[] start, float[] end)
        {
            return false;
        }

        public static float[] GetHitPosition(int mapId)
        {
            return null;
        }

        public static float[] GetOrigPos(int mapId)
        {
            return null;
        }

        public static float[] GetWidthHeight(int mapId)
        {
            return null;
        }
    }
}
