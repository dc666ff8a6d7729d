using System;
using System.Collections.Generic;
using System.Text;
using MessagePack;

namespace CalviZa.Aot
{
    /// <summary>
    /// The version record that a generated (AOT) formatter keeps for its type: the layout version,
    /// the members it writes, and the calls that write and read the record around them.
    /// </summary>
    public partial struct AotVersionInfo
    {
        public delegate void SerialiseObjectMethod(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser);
        public delegate object CreateInstanceMethod(Type storageType, Serialiser serialiser, ref MessagePackReader reader);
        public delegate Result DeserialiseObjectMethod(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser);

        /// <summary>
        /// The layout version written ahead of the members.
        /// </summary>
        public byte Version;

        /// <summary>
        /// The value stored under the record's class-name key.
        /// </summary>
        public int SaveDataClassNameConstant;

        private List<int[]> _memberVersions;

        /// <summary>
        /// Adds a member to the written and read layout. versions[0] is the layout version the member
        /// came in with.
        /// </summary>
        public void AddMember(string name, int[] versions)
        {
            var member = new Member { MemberName = name, SerialisedName = name, SerialisedNameBytes = Encoding.UTF8.GetBytes(name) };
            SerialiseProperties = Append(SerialiseProperties, member);
            DeserialiseProperties = Append(DeserialiseProperties, member);
            (_memberVersions ??= new List<int[]>()).Add(versions);
        }

        /// <summary>
        /// A member is optional when it came in after the first layout, so older data may lack it.
        /// </summary>
        public bool IsOptional(int memberIndex)
        {
            var versions = _memberVersions != null && memberIndex < _memberVersions.Count ? _memberVersions[memberIndex] : null;
            return versions != null && versions.Length > 0 && versions[0] > 0;
        }

        /// <summary>
        /// Writes the fields beyond the known members: there are none, so an empty array.
        /// </summary>
        public void WriteExtendedFields(ref MessagePackWriter writer, Serialiser serialiser)
        {
            writer.WriteArrayHeader(0);
        }

        /// <summary>
        /// Reads the layout version that Write put ahead of the members.
        /// </summary>
        public void ReadHeader(ref MessagePackReader reader)
        {
            reader.ReadByte();
        }

        public static void Write(AotVersionInfo info, ref MessagePackWriter writer)
        {
            writer.Write(info.Version);
        }

        public static void Read(AotVersionInfo info, ref MessagePackReader reader)
        {
            info.ReadHeader(ref reader);
        }

        /// <summary>
        /// Writes instance through the formatter's own write method, as its storage type T.
        /// </summary>
        public void CheckSerialiseVersion<T>(Serialiser serialiser, SerialiseObjectMethod serialise, T instance, ref MessagePackWriter writer)
        {
            serialise(instance, typeof(T), ref writer, serialiser);
        }

        /// <summary>
        /// Reads into the current instance through the formatter's own read method. The storage type
        /// defaults to the current instance's type.
        /// </summary>
        public Result CheckDeserialiseVersion<T>(Serialiser serialiser, CreateInstanceMethod createInstance, Func<T> current,
            Type storageType, DeserialiseObjectMethod deserialise, ref MessagePackReader reader)
        {
            object instance = current();
            return deserialise(ref instance, storageType ?? instance?.GetType(), ref reader, serialiser);
        }

        private static Member[] Append(Member[] members, Member member)
        {
            var length = members?.Length ?? 0;
            Array.Resize(ref members, length + 1);
            members[length] = member;
            return members;
        }
    }
}
