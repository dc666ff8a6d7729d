// Stand-in for the Unity engine's UnityEngine.ResourceRequest, not the real one: only the members this project calls.
namespace UnityEngine
{
    public class ResourceRequest : AsyncOperation
    {
        public Object asset => null;

        internal void Finish() => Complete();
    }
}
