// Stand-in for the Unity engine's UnityEngine.HumanBodyBones, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum HumanBodyBones
    {
        Hips = 0,
        Head = 10,
        LeftShoulder = 11,
        RightShoulder = 12,
        LastBone = 55
    }
}
