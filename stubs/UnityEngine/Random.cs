// Stand-in for UnityEngine.Random: a seeded pseudo-random source (Range with the engine's int/float rules).
namespace UnityEngine
{
    public static class Random
    {
        private static System.Random s_Random = new System.Random();

        // Integer range: min inclusive, max exclusive; min when max <= min.
        public static int Range(int minInclusive, int maxExclusive)
        {
            if (maxExclusive <= minInclusive)
                return minInclusive;
            return s_Random.Next(minInclusive, maxExclusive);
        }

        // Float range: both ends inclusive.
        public static float Range(float minInclusive, float maxInclusive)
        {
            return minInclusive + (float)s_Random.NextDouble() * (maxInclusive - minInclusive);
        }

        public static float value
        {
            get { return (float)s_Random.NextDouble(); }
        }
    }
}
