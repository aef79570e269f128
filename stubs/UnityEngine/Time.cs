// Stand-in for the Unity engine, not Unity's code: the length of the frame being run.
namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// The frame's length times timeScale, set by SceneHost.RunFrame.
        /// </summary>
        public static float deltaTime { get; internal set; }

        public static float timeScale { get; set; } = 1f;
    }
}
