// Stand-in for the Unity engine, not Unity's code: a sound that plays nothing, with its mute and volume.
namespace UnityEngine
{
    public class AudioSource : Component
    {
        public bool mute;
        public float volume = 1f;
    }
}
