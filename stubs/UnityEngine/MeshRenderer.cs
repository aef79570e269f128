// Stand-in for the Unity engine, not Unity's code: a renderer that draws nothing, with its material.
namespace UnityEngine
{
    public class MeshRenderer : Component
    {
        public Material material = new Material();
    }
}
