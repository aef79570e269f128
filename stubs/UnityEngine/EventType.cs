// Stand-in for the Unity engine, not Unity's code: the kinds of GUI event that the host sends.
namespace UnityEngine
{
    public enum EventType
    {
        Layout,
        Repaint
    }
}
