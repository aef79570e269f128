// Stand-in for the Unity engine, not Unity's code: a material's texture offset.
namespace UnityEngine
{
    public class Material : Object
    {
        public Vector2 mainTextureOffset;
    }
}
