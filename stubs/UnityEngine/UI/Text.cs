// Stand-in for the Unity engine, not Unity's code: a UI label that draws nothing.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }
}
