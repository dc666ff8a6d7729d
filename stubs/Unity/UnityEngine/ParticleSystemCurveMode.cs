// Stand-in for the Unity engine's UnityEngine.ParticleSystemCurveMode, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum ParticleSystemCurveMode
    {
        Constant = 0,
        Curve = 1,
        TwoConstants = 3
    }
}
