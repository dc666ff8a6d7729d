using System;
using MessagePack;

namespace BELLENO.Core.VersionNumbering
{
    /// <summary>
    /// A game version, major.minor.patch, stored in save data to know what wrote it; versions
    /// compare part by part.
    /// </summary>
    [Serializable]
    [MessagePackObject]
    public struct VersionNumber : IEquatable<VersionNumber>, IComparable<VersionNumber>
    {
        /// <summary>
        /// Key indexes fix each field's slot in saved data; changing them misreads versions already
        /// saved.
        /// </summary>
        [Key(0)] public int Major;
        [Key(1)] public int Minor;
        [Key(2)] public int Patch;

        public VersionNumber(int major, int minor, int patch)
        {
            Major = major;
            Minor = minor;
            Patch = patch;
        }

        /// <summary>
        /// Major, then minor, then patch decide; e.g. 1.10.0 is greater than 1.9.5 because 10 &gt;
        /// 9 at minor.
        /// </summary>
        public int CompareTo(VersionNumber other)
        {
            if (Major != other.Major)
                return Major.CompareTo(other.Major);
            if (Minor != other.Minor)
                return Minor.CompareTo(other.Minor);
            return Patch.CompareTo(other.Patch);
        }

        /// <summary>
        /// Equality goes through CompareTo, so it always agrees with the ordering operators.
        /// </summary>
        public bool Equals(VersionNumber other) => CompareTo(other) == 0;

        public override bool Equals(object obj) => obj is VersionNumber other && Equals(other);

        public override int GetHashCode() => HashCode.Combine(Major, Minor, Patch);

        public override string ToString() => $"{Major}.{Minor}.{Patch}";

        public static bool operator ==(VersionNumber a, VersionNumber b) => a.Equals(b);
        public static bool operator !=(VersionNumber a, VersionNumber b) => !a.Equals(b);
        public static bool operator <(VersionNumber a, VersionNumber b) => a.CompareTo(b) < 0;
        public static bool operator >(VersionNumber a, VersionNumber b) => a.CompareTo(b) > 0;
        public static bool operator <=(VersionNumber a, VersionNumber b) => a.CompareTo(b) <= 0;
        public static bool operator >=(VersionNumber a, VersionNumber b) => a.CompareTo(b) >= 0;
    }
}
