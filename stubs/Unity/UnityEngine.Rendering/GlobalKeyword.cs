// Stand-in for the Unity engine's UnityEngine.Rendering.GlobalKeyword, not the real one: only the members this project calls.
namespace UnityEngine.Rendering
{
    /// <summary>A shader keyword that can be set for every shader.</summary>
    public readonly struct GlobalKeyword
    {
        public GlobalKeyword(string name)
        {
            this.name = name;
        }

        public string name { get; }

        public static GlobalKeyword Create(string name) => new GlobalKeyword(name);

        public override string ToString() => name;
    }
}
