// Stand-in for the Unity engine, not Unity's code: a rotation; the scripts only use no rotation.
namespace UnityEngine
{
    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public static Quaternion identity
        {
            get { return new Quaternion { w = 1f }; }
        }
    }
}
