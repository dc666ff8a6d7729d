/*
 * Blittable form of IVar: a static value, or, when dynamic, an index into the variable buffer.
 */
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    public interface IVarBlittable<T> where T : struct
    {
        bool IsNotNull { get; }
        bool IsDynamic { get; }
        int IndexInBuffer { get; }
        T StaticValue { get; }
    }
}
