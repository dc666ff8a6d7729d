namespace JALTETOR
{
    /// <summary>
    /// The zone of the world map a plot lies in; holds the zone's saved (mutable) map resource.
    /// </summary>
    public class MetaMapZone
    {
        public IMutableWorldMapResource MutablePersistentMapResource;

        public IMutableWorldMapResource GetMutablePersistentMapResource() => MutablePersistentMapResource;
    }
}
