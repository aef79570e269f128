// Stand-in for the Unity engine, not Unity's code: a rotation; the scripts only ask for none, and
// the stand-in turns nothing.
namespace UnityEngine
{
    public struct Quaternion
    {
        public static Quaternion identity
        {
            get { return new Quaternion(); }
        }
    }
}
