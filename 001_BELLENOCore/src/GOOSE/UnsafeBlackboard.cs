using System;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A blackboard read and written in place through a pointer: Count variables, each found by
    /// its hash (see AbstractBlackboardVariable.CreateVariableHash) and stored at its offset in Data.
    /// Other is the paired blackboard of a flip-flop pair.
    /// </summary>
    public unsafe struct UnsafeBlackboard
    {
        public UnsafeBlackboard* Other;
        public int* Hashes;
        public int* Offsets;
        public byte* Data;
        public int Count;

        public bool TryGetIndexOfHash(int hash, out int index)
        {
            for (index = 0; index < Count; index++)
            {
                if (Hashes[index] == hash)
                    return true;
            }
            index = -1;
            return false;
        }

        /// <summary>
        /// Copies size bytes from value into the variable with the given hash; nothing is written
        /// when the blackboard holds no such variable.
        /// </summary>
        public void SetRaw(int hash, void* value, int size)
        {
            if (TryGetIndexOfHash(hash, out int index))
                Buffer.MemoryCopy(value, Data + Offsets[index], size, size);
        }
    }
}
