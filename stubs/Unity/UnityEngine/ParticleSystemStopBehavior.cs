// Stand-in for the Unity engine's UnityEngine.ParticleSystemStopBehavior, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum ParticleSystemStopBehavior
    {
        StopEmitting = 1
    }
}
