// Stand-in for the Unity engine's UnityEngine.Profiling.Sampler, not the real one: only the members this project calls.
namespace UnityEngine.Profiling
{
    public class Sampler
    {
        internal Sampler(string name)
        {
            this.name = name;
        }

        public string name { get; }
        public bool isValid => true;
    }
}
