// Stand-in for the native navigation-mesh library (Recast/Detour) the program's RecastInterface calls.
// LoadMap reads a Detour tile-set file (header "MSET", then each tile's ref, size and data, whose mesh
// header "DNAV" gives the tile's bounds); the walkable ground is the box the tiles' bounds span, flat at its
// lowest height (the tiles' polygons are not read). Paths are the straight segment between two points on
// that ground. Points are x, y, z triples of floats.
using System;
using System.Collections.Generic;
using System.IO;

namespace RecastNavigation
{
    // The library's log callback.
    public delegate void NavMeshMessageCallback(string message);

    public static class NavMeshLibrary
    {
        private const int SetMagic = 'M' << 24 | 'S' << 16 | 'E' << 8 | 'T';
        private const int TileMagic = 'D' << 24 | 'N' << 16 | 'A' << 8 | 'V';
        private const int MaxSmooth = 2048;

        private class NavMap
        {
            public float[] Min;
            public float[] Max;
            public List<float[]> Path;
            public List<float[]> SmoothPath;
            public float[] Hit;
        }

        private static readonly Dictionary<int, NavMap> s_Maps = new Dictionary<int, NavMap>();
        private static NavMeshMessageCallback s_Callback;

        public static void SetMessageCallback(NavMeshMessageCallback callback)
        {
            s_Callback = callback;
        }

        private static void Log(string message)
        {
            if (s_Callback != null)
                s_Callback(message);
        }

        public static string Hello()
        {
            return "navigation mesh library stand-in: straight paths over each map's tile bounds";
        }

        public static bool Init()
        {
            return true;
        }

        public static bool LoadMap(int mapId, string path)
        {
            if (!File.Exists(path))
            {
                Log("LoadMap " + mapId + ": no file " + path);
                return false;
            }
            try
            {
                using (BinaryReader r = new BinaryReader(File.OpenRead(path)))
                {
                    if (r.ReadInt32() != SetMagic || r.ReadInt32() != 1)
                    {
                        Log("LoadMap " + mapId + ": not a tile set " + path);
                        return false;
                    }
                    int numTiles = r.ReadInt32();
                    r.ReadBytes(28); // the mesh parameters: origin, tile size, max tiles and polygons
                    float[] min = null, max = null;
                    for (int i = 0; i < numTiles; i++)
                    {
                        r.ReadUInt32(); // tile ref
                        byte[] data = r.ReadBytes(r.ReadInt32());
                        if (data.Length < 100 || BitConverter.ToInt32(data, 0) != TileMagic)
                            continue;
                        if (min == null)
                        {
                            min = new float[] { float.MaxValue, float.MaxValue, float.MaxValue };
                            max = new float[] { float.MinValue, float.MinValue, float.MinValue };
                        }
                        for (int k = 0; k < 3; k++)
                        {
                            min[k] = Math.Min(min[k], BitConverter.ToSingle(data, 72 + 4 * k));
                            max[k] = Math.Max(max[k], BitConverter.ToSingle(data, 84 + 4 * k));
                        }
                    }
                    if (min == null)
                    {
                        Log("LoadMap " + mapId + ": no tiles in " + path);
                        return false;
                    }
                    s_Maps[mapId] = new NavMap { Min = min, Max = max };
                    return true;
                }
            }
            catch (EndOfStreamException)
            {
                Log("LoadMap " + mapId + ": file ends early " + path);
                return false;
            }
        }

        public static bool FreeMap(int mapId)
        {
            return s_Maps.Remove(mapId);
        }

        public static void Finish()
        {
            s_Maps.Clear();
        }

        // The point on the ground below or above pos; null: no such map, or pos is off the ground.
        public static float[] FixPosition(int mapId, float[] pos)
        {
            NavMap map;
            if (!s_Maps.TryGetValue(mapId, out map))
                return null;
            return OnGround(map, pos);
        }

        private static float[] OnGround(NavMap map, float[] pos)
        {
            if (pos[0] < map.Min[0] || pos[0] > map.Max[0] || pos[2] < map.Min[2] || pos[2] > map.Max[2])
                return null;
            // The height is always the box's lowest y. A real mesh gives the height of the polygon
            // under the point, so slopes and floors at other heights differ here.
            return new float[] { pos[0], map.Min[1], pos[2] };
        }

        // False when either point is off the ground.
        public static bool FindPath(int mapId, float[] start, float[] end)
        {
            NavMap map;
            if (!s_Maps.TryGetValue(mapId, out map))
                return false;
            float[] from = OnGround(map, start);
            float[] to = OnGround(map, end);
            map.Path = from == null || to == null ? null : new List<float[]> { from, to };
            map.SmoothPath = null;
            return map.Path != null;
        }

        // Points along the last path, stepSize apart, ending at its end; slop is the distance that counts
        // as arrived.
        public static bool Smooth(int mapId, float stepSize, float slop)
        {
            NavMap map;
            if (!s_Maps.TryGetValue(mapId, out map) || map.Path == null)
                return false;
            float[] from = map.Path[0];
            float[] to = map.Path[map.Path.Count - 1];
            float dx = to[0] - from[0], dy = to[1] - from[1], dz = to[2] - from[2];
            float length = (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
            List<float[]> points = new List<float[]> { from };
            for (float d = stepSize; d < length - slop && points.Count < MaxSmooth - 1; d += stepSize)
                points.Add(new float[] { from[0] + dx * d / length, from[1] + dy * d / length, from[2] + dz * d / length });
            if (length > slop)
                points.Add(to);
            map.SmoothPath = points;
            return true;
        }

        public static float[] GetPathSmooth(int mapId, out int size)
        {
            NavMap map;
            size = 0;
            if (!s_Maps.TryGetValue(mapId, out map) || map.SmoothPath == null)
                return null;
            size = map.SmoothPath.Count;
            float[] flat = new float[size * 3];
            for (int i = 0; i < size; i++)
                Array.Copy(map.SmoothPath[i], 0, flat, i * 3, 3);
            return flat;
        }

        // True when the straight line leaves the ground; GetHitPosition then gives where it does.
        public static bool Raycast(int mapId, float[] start, float[] end)
        {
            NavMap map;
            if (!s_Maps.TryGetValue(mapId, out map))
                return false;
            float t = 1f;
            // Only x and z (k = 0 and 2) are clipped against the map's box, so a line stops only
            // where it leaves the tiles' bounds; Detour's own raycast walks the mesh's polygons
            // and also stops at walls inside them. For example, start x = 0, end x = 20 and Max x
            // = 10 give t = 0.5, so the hit is the midpoint.
            for (int k = 0; k < 3; k += 2)
            {
                float d = end[k] - start[k];
                if (d > 0 && end[k] > map.Max[k])
                    t = Math.Min(t, (map.Max[k] - start[k]) / d);
                else if (d < 0 && end[k] < map.Min[k])
                    t = Math.Min(t, (map.Min[k] - start[k]) / d);
            }
            t = Math.Max(t, 0f);
            map.Hit = new float[] { start[0] + (end[0] - start[0]) * t, start[1] + (end[1] - start[1]) * t, start[2] + (end[2] - start[2]) * t };
            return t < 1f;
        }

        public static float[] GetHitPosition(int mapId)
        {
            NavMap map;
            return s_Maps.TryGetValue(mapId, out map) ? map.Hit : null;
        }

        public static float[] GetOrigPos(int mapId)
        {
            NavMap map;
            return s_Maps.TryGetValue(mapId, out map) ? (float[])map.Min.Clone() : null;
        }

        public static float[] GetWidthHeight(int mapId)
        {
            NavMap map;
            return s_Maps.TryGetValue(mapId, out map) ? new float[] { map.Max[0] - map.Min[0], map.Max[2] - map.Min[2] } : null;
        }
    }
}
