using System;
using System.Collections.Generic;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Base of the named graph variables; the name hash keys a variable in the graph's buffers.
    /// </summary>
    [Serializable()]
    public abstract class GraphVar : IGraphVar
    {
        public string _name;

        public string Name => _name;

        public abstract Type BufferType { get; }

        /// <summary>
        /// Hash of the variable's name, the key of its value in the graph entity's buffer.
        /// </summary>
        public int NameHash => GenerateNameHash(_name);

        public static int GenerateNameHash(string name)
        {
            // FNV-1a over the characters, so the hash is the same in every run.
            unchecked
            {
                int hash = (int)2166136261;
                if (name != null)
                    foreach (char c in name)
                        hash = (hash ^ c) * 16777619;
                return hash;
            }
        }

        public static int GenerateNameHash(IGraphVar graphVar) => GenerateNameHash(graphVar?.Name);

        public static int GenerateNameHash(DynamicVar dynamicVar) => GenerateNameHash(dynamicVar?.Reference?.Name);

        public void BuildVersionHash(ref List<int> hashList)
        {
            hashList.Add(NameHash);
            hashList.Add(BufferType.FullName.GetHashCode());
        }

        public virtual bool PreprocessBlittable(int idxInBuffer) => idxInBuffer >= 0;

        public virtual bool CheckBlittableMismatch(int bufferIdx) => bufferIdx != NameHash;
    }
}
