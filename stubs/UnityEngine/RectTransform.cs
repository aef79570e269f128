// Stand-in for the Unity engine, not Unity's code: the transform of a UI object.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
        public Vector2 offsetMin;
        public Vector2 offsetMax;
    }
}
