// Stand-in for the Unity engine's UnityEngine.MeshRenderer, not the real one: only the members this project calls.
namespace UnityEngine
{
    public class MeshRenderer : Renderer
    {
    }
}
