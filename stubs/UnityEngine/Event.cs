// Stand-in for the Unity engine, not Unity's code: the GUI event that OnGUI is running for.
namespace UnityEngine
{
    public class Event
    {
        public static Event current { get; internal set; }
        public EventType type { get; internal set; }
    }
}
