// Stand-in for the Unity engine, not Unity's code: the base of scripts; SceneHost finds their
// messages (Awake, Start, Update, OnGUI, OnTrigger..., OnLevelWasLoaded, OnApplicationQuit) by name.
namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
    }
}
