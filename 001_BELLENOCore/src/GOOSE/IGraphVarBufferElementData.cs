using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Buffer element carrying its own IndexInBuffer position and a NameHash key.
    /// </summary>
    public interface IGraphVarBufferElementData<T> : IBufferElementData where T: struct
    {
        T Value { get; set; }
        int IndexInBuffer { get; set; }
        int NameHash { get; set; }
    }
}
