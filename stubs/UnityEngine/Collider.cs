// Stand-in for the Unity engine, not Unity's code: a trigger box around its object's position.
namespace UnityEngine
{
    public class Collider : Component
    {
        // Host side: the box's width, height and depth.
        public Vector3 size = new Vector3(1f, 1f, 1f);

        internal bool Overlaps(Collider other)
        {
            Vector3 a = transform.position;
            Vector3 b = other.transform.position;
            return System.Math.Abs(a.x - b.x) * 2 < size.x + other.size.x
                && System.Math.Abs(a.y - b.y) * 2 < size.y + other.size.y
                && System.Math.Abs(a.z - b.z) * 2 < size.z + other.size.z;
        }
    }
}
