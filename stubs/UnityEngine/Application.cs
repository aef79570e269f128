// Stand-in for the Unity engine, not Unity's code: level loads and quitting, carried out by SceneHost.
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; }

        /// <summary>
        /// Takes effect at the end of the frame.
        /// </summary>
        public static void LoadLevel(int index)
        {
            SceneHost.RequestLoad(index, index.ToString());
        }

        public static void LoadLevel(string name)
        {
            SceneHost.RequestLoad(-1, name);
        }

        public static void Quit()
        {
            SceneHost.Quit();
        }
    }
}
