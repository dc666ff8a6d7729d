// Stand-in for the Unity engine's UnityEngine.SpriteRenderer, not the real one: only the members this project calls.
namespace UnityEngine
{
    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public Vector2 size { get; set; }
    }
}
