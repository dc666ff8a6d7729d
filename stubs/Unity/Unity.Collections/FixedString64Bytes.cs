// Stand-in for Unity.Collections' FixedString64Bytes, not the real one: only the members this project calls.
using System;
using System.Text;

namespace Unity.Collections
{
    /// <summary>A string of at most 61 UTF-8 bytes, held by value.</summary>
    [Serializable]
    public struct FixedString64Bytes
    {
        public const int UTF8MaxLengthInBytes = 61;

        string m_Value;

        public FixedString64Bytes(string source)
        {
            if (source != null && Encoding.UTF8.GetByteCount(source) > UTF8MaxLengthInBytes)
                throw new ArgumentException($"String '{source}' is too long for FixedString64Bytes ({UTF8MaxLengthInBytes} bytes).");
            m_Value = source ?? "";
        }

        public override string ToString() => m_Value ?? "";
    }
}
