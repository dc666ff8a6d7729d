// Stand-in for the Unity engine's UnityEngine.Avatar, not the real one: only the members this project calls.
namespace UnityEngine
{
    public class Avatar : Object
    {
        public bool isValid => true;
    }
}
