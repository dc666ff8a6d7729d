// Stand-in for the Unity engine's UnityEngine.Terrain, not the real one: only the members this project calls.
namespace UnityEngine
{
    /// <summary>A terrain's settings and data, held; draws nothing.</summary>
    public sealed class Terrain : Behaviour
    {
        public static Terrain activeTerrain { get; private set; }

        public Terrain()
        {
            activeTerrain ??= this;
        }

        public void Flush()
        {
        }
    }
}
