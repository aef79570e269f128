// Stand-in for the Unity engine, not Unity's code: random numbers with Unity's range rules.
namespace UnityEngine
{
    public static class Random
    {
        private static System.Random source = new System.Random();

        public static void InitState(int seed)
        {
            source = new System.Random(seed);
        }

        /// <summary>
        /// A whole number from min up to max, max left out.
        /// </summary>
        public static int Range(int min, int max)
        {
            return min < max ? source.Next(min, max) : min;
        }

        /// <summary>
        /// A number from min to max, both ends in.
        /// </summary>
        public static float Range(float min, float max)
        {
            return min + (max - min) * (float)(source.Next(0, int.MaxValue) / (double)(int.MaxValue - 1));
        }
    }
}
