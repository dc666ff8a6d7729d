// Stand-in for Unity.Entities' PlaybackPolicy, not the real one: only the members this project calls.
namespace Unity.Entities
{
    public enum PlaybackPolicy
    {
        SinglePlayback,
        MultiPlayback,
    }
}
