// Stand-in for the Unity engine, not Unity's code: an object of the scene and its components.
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;
        public string tag = "Untagged";

        public Transform transform { get; private set; }

        /// <summary>
        /// Makes an object that joins the open scene.
        /// </summary>
        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool joinScene)
        {
            this.name = name;
            Attach(new Transform());
            if (joinScene)
            {
                SceneHost.Join(this);
            }
        }

        /// <summary>
        /// Adds a component; on an object of the scene its Awake runs at once.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T part = new T();
            Attach(part);
            if (inScene)
            {
                SceneHost.Send(part, "Awake", null);
            }
            return part;
        }

        // A RectTransform takes the place of the plain Transform, as on Unity's UI objects.
        internal void Attach(Component part)
        {
            part.gameObject = this;
            if (part is Transform)
            {
                components.Remove(transform);
                transform = (Transform)part;
            }
            components.Add(part);
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component part in components)
            {
                if (part is T)
                {
                    return (T)part;
                }
            }
            return null;
        }

        /// <summary>
        /// Looks on this object first, then on each parent up the hierarchy.
        /// </summary>
        public T GetComponentInParent<T>() where T : Component
        {
            for (Transform level = transform; level != null; level = level.parent)
            {
                T found = level.gameObject.GetComponent<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public static GameObject Find(string name)
        {
            return SceneHost.objects.Find(item => item.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return SceneHost.objects.Find(item => item.tag == tag);
        }
    }
}
