/*
 * Describes one serialisable member for ahead-of-time version data. Each member pairs its member
 * name with a serialised name, the encoded bytes of that name and a storage type name. A version
 * record keeps separate member arrays for serialising and deserialising, plus a flag saying
 * whether the constructor is public.
 */
using System;

namespace CalviZa.Aot
{
    public partial struct AotVersionInfo
    {
        public bool IsConstructorPublic;
        public Member[] SerialiseProperties;
        public Member[] DeserialiseProperties;

        /// <summary>
        /// Two members are equal when their MemberName, SerialisedName and StorageType match by
        /// ordinal comparison. SerialisedNameBytes is not part of equality or the hash.
        /// </summary>
        public struct Member
        {
            public string MemberName;
            public string SerialisedName;
            public byte[] SerialisedNameBytes;
            public string StorageType;

            public override bool Equals(object obj)
            {
                // A boxed value of any other type, or a null object, is never equal to a Member.
                if (!( obj is Member))
                {
                    return false;
                }
                var member = (Member) obj;
                if (string.Equals(MemberName, member.MemberName, StringComparison.Ordinal)
                 && string.Equals(SerialisedName, member.SerialisedName, StringComparison.Ordinal)
                 && string.Equals(StorageType, member.StorageType, StringComparison.Ordinal))
                {
                    return true;
                }

                return false;
            }

            public override int GetHashCode()
            {
                unchecked
                {
                    // A null string hashes as "". The result is 391 * (h(MemberName) * 391 +
                    // h(SerialisedName)) + h(StorageType), computed in uint so that overflow wraps
                    // instead of throwing.
                    return (int) (391 * ((uint) (MemberName ?? "").GetHashCode()*391 + (uint) (SerialisedName ?? "").GetHashCode())  + (uint) (StorageType ?? "").GetHashCode());
                }
            }

            public static bool operator ==(Member a, Member b)
            {
                return a.Equals(b);
            }

            public static bool operator !=(Member a, Member b)
            {
                return !a.Equals(b);
            }
        }
    }
}
