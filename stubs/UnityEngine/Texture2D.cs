// Stand-in for the Unity engine, not Unity's code: a blank texture.
namespace UnityEngine
{
    public class Texture2D : Object
    {
    }
}
