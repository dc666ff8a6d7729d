// Stand-in for the Unity engine's UnityEngine.Rendering.LocalKeyword, not the real one: only the members this project calls.
namespace UnityEngine.Rendering
{
    /// <summary>A shader keyword named on one shader.</summary>
    public readonly struct LocalKeyword
    {
        public LocalKeyword(Shader shader, string name)
        {
            this.name = name;
            isValid = shader != null && !string.IsNullOrEmpty(name);
        }

        public string name { get; }
        public bool isValid { get; }
        public override string ToString() => name;
    }
}
