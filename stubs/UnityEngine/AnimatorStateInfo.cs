// Stand-in for the Unity engine, not Unity's code: the state an Animator is in.
namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        private readonly string name;

        internal AnimatorStateInfo(string name)
        {
            this.name = name;
        }

        public bool IsName(string name)
        {
            return this.name == name;
        }
    }
}
