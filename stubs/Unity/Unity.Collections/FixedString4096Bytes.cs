// Stand-in for Unity.Collections' FixedString4096Bytes, not the real one: only the members this project calls.
using System;
using System.Text;

namespace Unity.Collections
{
    /// <summary>A string of at most 4093 UTF-8 bytes, held by value.</summary>
    [Serializable]
    public struct FixedString4096Bytes : IEquatable<FixedString4096Bytes>, IComparable<FixedString4096Bytes>
    {
        public const int UTF8MaxLengthInBytes = 4093;

        /// <summary>
        /// A managed string, so unlike the real type this struct is not unmanaged and holds no
        /// inline bytes.
        /// </summary>
        string m_Value;

        public FixedString4096Bytes(string source)
        {
            if (source != null && Encoding.UTF8.GetByteCount(source) > UTF8MaxLengthInBytes)
                throw new ArgumentException($"String '{source}' is too long for FixedString4096Bytes ({UTF8MaxLengthInBytes} bytes).");
            m_Value = source ?? "";
        }

        public int Length => Encoding.UTF8.GetByteCount(m_Value ?? "");

        public bool IsEmpty => string.IsNullOrEmpty(m_Value);

        public static implicit operator FixedString4096Bytes(string b) => new FixedString4096Bytes(b);

        public static bool operator ==(FixedString4096Bytes a, FixedString4096Bytes b) => a.Equals(b);

        public static bool operator !=(FixedString4096Bytes a, FixedString4096Bytes b) => !a.Equals(b);

        public bool Equals(FixedString4096Bytes other) => string.Equals(m_Value ?? "", other.m_Value ?? "", StringComparison.Ordinal);

        public override bool Equals(object obj) => obj is FixedString4096Bytes other && Equals(other);

        public int CompareTo(FixedString4096Bytes other) => string.CompareOrdinal(m_Value ?? "", other.m_Value ?? "");

        public override int GetHashCode() => (m_Value ?? "").GetHashCode();

        public override string ToString() => m_Value ?? "";
    }
}
