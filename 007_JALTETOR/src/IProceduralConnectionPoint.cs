/*
 * Declares a NetworkPoint connection point that reports whether it can be split, and can delete
 * itself.
 */
namespace JALTETOR
{
    using Procedural;

    public interface IProceduralConnectionPoint
    {
        NetworkPoint ConnectionPoint { get; }

        bool CanBeSplit { get; }

        void Delete();
    }
}
