namespace RecastNavMap
{
    using RecastNavigation;
    using UnityEngine;

    /// <summary>
    /// The program's door to the navigation-mesh library: each map is loaded under an id, and every
    /// query names the map id it asks about. Positions go to the library as x, y, z float triples,
    /// and points come back the same way (a path is a flat run of triples).
    /// </summary>
    public class RecastInterface
    {
        /// <summary>
        /// Kept in a static field so the callback handed to the library stays alive.
        /// </summary>
        private static NavMeshMessageCallback messageCallback;

        [MonoPInvokeCallback]
        private static void OnLibraryMessage(string message)
        {
            Debug.Log("Recast: " + message);
        }

        /// <summary>
        /// Routes the library's log lines to the Unity log.
        /// </summary>
        public static void SetMessageCallBack()
        {
            messageCallback = OnLibraryMessage;
            NavMeshLibrary.SetMessageCallback(messageCallback);
        }

        public static string RecastHello()
        {
            return NavMeshLibrary.Hello();
        }

        public static bool Init()
        {
            return NavMeshLibrary.Init();
        }

        public static bool LoadMap(int id, string path)
        {
            return NavMeshLibrary.LoadMap(id, path);
        }

        public static bool FreeMap(int id)
        {
            return NavMeshLibrary.FreeMap(id);
        }

        /// <summary>
        /// Frees every map and shuts the library down.
        /// </summary>
        public static void Finish()
        {
            NavMeshLibrary.Finish();
        }

        /// <summary>
        /// The point on the mesh nearest to pos, or null when there is none.
        /// </summary>
        public static float[] fixposition(int id, Vector3 pos)
        {
            return NavMeshLibrary.FixPosition(id, ToArray(pos));
        }

        /// <summary>
        /// Searches a path; on success Smooth and GetPathSmooth give its points.
        /// </summary>
        public static bool FindPath(int id, Vector3 startPos, Vector3 endPos)
        {
            return NavMeshLibrary.FindPath(id, ToArray(startPos), ToArray(endPos));
        }

        public static bool Smooth(int id, float stepSize, float slop)
        {
            return NavMeshLibrary.Smooth(id, stepSize, slop);
        }

        /// <summary>
        /// The smoothed path of the last search as x, y, z triples; size is the number of points.
        /// </summary>
        public static float[] GetPathSmooth(int id, out int size)
        {
            return NavMeshLibrary.GetPathSmooth(id, out size);
        }

        /// <summary>
        /// True when the straight line is blocked; getHitPosition then gives where.
        /// </summary>
        public static bool Raycast(int id, Vector3 startPos, Vector3 endPos)
        {
            return NavMeshLibrary.Raycast(id, ToArray(startPos), ToArray(endPos));
        }

        public static float[] getHitPosition(int id)
        {
            return NavMeshLibrary.GetHitPosition(id);
        }

        /// <summary>
        /// The mesh's origin as x, y, z.
        /// </summary>
        public static float[] getOrigPos(int id)
        {
            return NavMeshLibrary.GetOrigPos(id);
        }

        /// <summary>
        /// The mesh's width and height.
        /// </summary>
        public static float[] getWitdhHeigth(int id)
        {
            return NavMeshLibrary.GetWidthHeight(id);
        }

        private static float[] ToArray(Vector3 v)
        {
            return new float[] { v.x, v.y, v.z };
        }
    }
}
