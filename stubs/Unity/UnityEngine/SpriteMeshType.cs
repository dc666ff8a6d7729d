// Stand-in for the Unity engine's UnityEngine.SpriteMeshType, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum SpriteMeshType
    {
        Tight = 1
    }
}
