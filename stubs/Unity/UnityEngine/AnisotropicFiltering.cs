// Stand-in for the Unity engine's UnityEngine.AnisotropicFiltering, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum AnisotropicFiltering
    {
        Disable = 0,
        Enable = 1
    }
}
