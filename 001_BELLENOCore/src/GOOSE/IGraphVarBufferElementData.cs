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
        /// <summary>
        /// Handle of the domain variable the element is bound to; 0 when it holds its own value.
        /// </summary>
        int GraphVarTokenHandle => 0;
    }
}
