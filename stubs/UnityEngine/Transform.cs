// Stand-in for the Unity engine, not Unity's code: position and parent, with no rotation or scale.
namespace UnityEngine
{
    public class Transform : Component
    {
        private Vector3 localPosition;

        public Transform parent { get; private set; }

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        /// <summary>
        /// With worldPositionStays false the local position is kept, so the object moves with its
        /// new parent's place.
        /// </summary>
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            Vector3 world = position;
            this.parent = parent;
            if (worldPositionStays)
            {
                position = world;
            }
        }

        public void Translate(Vector3 translation)
        {
            localPosition = localPosition + translation;
        }

        public void Translate(float x, float y, float z)
        {
            Translate(new Vector3(x, y, z));
        }
    }
}
