using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    /// <summary>
    /// A reference to data that the owning graph keeps alive by reference count.
    /// </summary>
    public class Ref_RefCountedSetByOwner<T>
    {
        public T Data { get; set; }

        public Ref_RefCountedSetByOwner(T data, GraphDefinition graph)
        {
            Data = data;
        }
    }
}
