// Stand-in for the Unity engine's UnityEngine.SkinWeights, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum SkinWeights
    {
        None = 0,
        TwoBones = 2,
        FourBones = 4
    }
}
