// Stand-in for the Unity engine, not Unity's code: a UI image that draws nothing.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        private float fill = 1f;
        public Color color = new Color(1f, 1f, 1f, 1f);

        /// <summary>
        /// Kept within 0..1.
        /// </summary>
        public float fillAmount
        {
            get { return fill; }
            set { fill = Mathf.Clamp01(value); }
        }
    }
}
