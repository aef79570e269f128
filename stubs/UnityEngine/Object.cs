// Stand-in for the Unity engine, not Unity's code: the base of engine objects, with Instantiate and Destroy.
namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>
        /// Puts a clone of original into the open scene, with all its components and their field
        /// values, named original + "(Clone)"; Awake runs on the clone before it is returned.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = new GameObject(original.name + "(Clone)", false);
            clone.tag = original.tag;
            foreach (Component part in original.components)
            {
                Component copy = (Component)part.MemberwiseClone();
                if (copy is Behaviour)
                {
                    ((Behaviour)copy).started = false;
                }
                clone.Attach(copy);
            }
            clone.transform.position = position;
            SceneManagement.SceneHost.Join(clone);
            return clone;
        }

        /// <summary>
        /// Removes obj that many seconds of game time later, at the end of a frame; null, or an
        /// object already destroyed, is left alone.
        /// </summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            if (obj != null)
            {
                SceneManagement.SceneHost.Schedule((GameObject)obj, t);
            }
        }

        public static void DestroyObject(Object obj, float t = 0f)
        {
            Destroy(obj, t);
        }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aGone = (object)a == null || a.destroyed;
            bool bGone = (object)b == null || b.destroyed;
            return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }
    }
}
