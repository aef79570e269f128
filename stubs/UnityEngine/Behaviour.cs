// Stand-in for the Unity engine, not Unity's code: a component that can be turned off.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        public bool enabled = true;
        internal bool started;
    }
}
