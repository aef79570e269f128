// Stand-in for the Unity engine, not Unity's code: whether a UI group takes clicks.
namespace UnityEngine
{
    public class CanvasGroup : Component
    {
        public bool interactable = true;
        public bool blocksRaycasts = true;
    }
}
