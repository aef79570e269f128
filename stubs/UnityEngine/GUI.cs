// Stand-in for the Unity engine, not Unity's code: immediate-mode GUI state; it draws nothing.
namespace UnityEngine
{
    public static class GUI
    {
        public static Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
        public static int depth { get; set; }

        public static void DrawTexture(Rect position, Texture2D image)
        {
        }
    }
}
