// Stand-in for Unity.Entities' WorldExposedExtensions, not the real one: only the members this project calls.
namespace Unity.Entities.Exposed
{
    public static class WorldExposedExtensions
    {
    }
}
