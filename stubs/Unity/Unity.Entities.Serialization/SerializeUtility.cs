// Stand-in for Unity.Entities' SerializeUtility, not the real one: only the members this project calls.
namespace Unity.Entities.Serialization
{
    public static class SerializeUtility
    {
    }
}
