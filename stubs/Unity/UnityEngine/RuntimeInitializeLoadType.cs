// Stand-in for the Unity engine's UnityEngine.RuntimeInitializeLoadType, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum RuntimeInitializeLoadType
    {
        AfterSceneLoad = 0,
        BeforeSceneLoad = 1
    }
}
