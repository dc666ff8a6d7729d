// Stand-in for Unity.Entities' InternalBufferCapacityAttribute, not the real one: only the members this project calls.
using System;

namespace Unity.Entities
{
    [AttributeUsage(AttributeTargets.Struct)]
    public class InternalBufferCapacityAttribute : Attribute
    {
        public InternalBufferCapacityAttribute(int capacity)
        {
            Capacity = capacity;
        }

        public readonly int Capacity;
    }
}
