// Stand-in for Unity.Properties' contravariant IVisit adapter, not the real one: only the members this project calls.
namespace Unity.Properties.Adapters.Contravariant
{
    public interface IVisit<in TValue>
    {
    }
}
