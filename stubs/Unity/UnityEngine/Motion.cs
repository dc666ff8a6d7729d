// Stand-in for the Unity engine's UnityEngine.Motion, not the real one: only the members this project calls.
namespace UnityEngine
{
    public class Motion : Object
    {
        public bool isLooping => false;
    }
}
