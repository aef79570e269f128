// Stand-in for the Unity engine, not Unity's code: axes that the host holds as a player would.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string axisName)
        {
            float value;
            return axes.TryGetValue(axisName, out value) ? value : 0f;
        }

        // Host side: a held key, from -1 to 1.
        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }
    }
}
