/*
 * Reads and writes AcademicActivitySaveData as MessagePack. Writing emits a version header, the
 * count 3 and then three values in slot order: a constant 0, ActionUID and ScholarsLastQuery.
 * Reading accepts either that positional form or a map keyed by "mN" or "mNversion". Both forms go
 * through ReadMember, whose case numbers are the slot numbers. The typed and object entry points
 * share ReadInstance for reading, but each serialise method repeats the writes on its own.
 */
using System;
using System.Collections.Generic;
using CalviZa;
using CalviZa.Aot;
using MessagePack;
using JALTETOR.AOTFormatters;

namespace JALTETOR.AOTFormatters
{
    public class JALTETOR_AcademicActivitySaveDataAotFormatter : ITypedFormatter<AcademicActivitySaveData>, ITypedFormatter, IObjectFormatter
    {
        void IObjectFormatter.SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser) => SerialiseObject(instance, instanceType, ref writer, serialiser);
        CalviZa.Result IObjectFormatter.DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser) => DeserialiseObject(ref instance, instanceType, ref reader, serialiser);
        object IObjectFormatter.CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => ReadObject(instanceType, serialiser, ref reader);
        bool IObjectFormatter.RequestCycleSupport(Type type) => false;
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => false;

        private AcademicActivitySaveData ReadInstance(ref MessagePackReader reader)
        {
            AcademicActivitySaveData academicActivitySaveData = new AcademicActivitySaveData();
            // A map token selects key-based reading. Any other token is taken as the positional
            // form, which starts with the version header.
            if (reader.NextMessagePackType == MessagePackType.Map)
            {
                int count = reader.ReadMapHeader();
                for (int i = 0; i < count; i++)
                {
                    int index;
                    // Example: for the map {"m1": 42, "zz": 7}, "m1" resolves to slot 1 and sets
                    // ActionUID to 42. "zz" is not in the lookup, so its value 7 is skipped and
                    // the reader stays aligned on the next key.
                    if (JALTETOR_AcademicActivitySaveDataAotFormatter.memberDeserialiseLookup.TryGetValue(reader.ReadString(), out index))
                    {
                        this.ReadMember(academicActivitySaveData, index, ref reader);
                    }
                    else
                    {
                        reader.Skip();
                    }
                }
            }
            else
            {
                AotVersionInfo.Read(this._versionInfo, ref reader);
                // The count comes from the stream. A count of 2 leaves ScholarsLastQuery at its
                // constructor default, and a count of 4 sends slot 3 to the default branch, which
                // skips it.
                int num = reader.ReadInt32();
                for (int i = 0; i < num; i++)
                {
                    this.ReadMember(academicActivitySaveData, i, ref reader);
                }
            }
            return academicActivitySaveData;
        }

        private void ReadMember(AcademicActivitySaveData academicActivitySaveData, int index, ref MessagePackReader reader)
        {
            switch (index)
            {
                case 0:
                    // Slot 0 carries an integer that is read and discarded; the read moves the
                    // reader past it so slot 1 starts in the right place.
                    reader.ReadInt32();
                    break;
                case 1:
                    academicActivitySaveData.ActionUID = reader.ReadInt32();
                    break;
                case 2:
                    academicActivitySaveData.ScholarsLastQuery = reader.ReadInt32();
                    break;
                default:
                    // Unknown slots skip exactly one value, which keeps later reads aligned.
                    reader.Skip();
                    break;
            }
        }

        private bool IsStorageType(Type storageType)
        {
            return storageType == typeof(AcademicActivitySaveData);
        }

        private bool CanFormat(Type type)
        {
            return type == typeof(AcademicActivitySaveData) || this.IsStorageType(type);
        }

        private object ReadObject(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
        {
            return this.ReadInstance(ref reader);
        }

        private Result DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            // A nil token is consumed and the caller's instance is left unchanged.
            if (reader.TryReadNil())
            {
                return Result.Success;
            }
            AcademicActivitySaveData academicActivitySaveData = this.ReadInstance(ref reader);
            instance = academicActivitySaveData;
            return Result.Success;
        }

        private void SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            AcademicActivitySaveData academicActivitySaveData = (AcademicActivitySaveData)instance;
            if (academicActivitySaveData == null)
            {
                writer.WriteNil();
                return;
            }
            // The write order must match ReadMember's case numbers, and the count must equal the
            // number of values that follow. Otherwise positional reads assign values to the wrong
            // members.
            AotVersionInfo.Write(this._versionInfo, ref writer);
            writer.Write(3);
            writer.Write(0);
            writer.Write(academicActivitySaveData.ActionUID);
            writer.Write(academicActivitySaveData.ScholarsLastQuery);
        }

        public void Serialise(AcademicActivitySaveData instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            AcademicActivitySaveData academicActivitySaveData = instance;
            if (academicActivitySaveData == null)
            {
                writer.WriteNil();
                return;
            }
            AotVersionInfo.Write(this._versionInfo, ref writer);
            writer.Write(3);
            writer.Write(0);
            writer.Write(academicActivitySaveData.ActionUID);
            writer.Write(academicActivitySaveData.ScholarsLastQuery);
        }

        public Result Deserialise(ref AcademicActivitySaveData instance, ref MessagePackReader reader, Serialiser serialiser)
        {
            if (reader.TryReadNil())
            {
                return Result.Success;
            }
            // A new object replaces the caller's instance; the old one is not filled in place.
            instance = this.ReadInstance(ref reader);
            return Result.Success;
        }

        static JALTETOR_AcademicActivitySaveDataAotFormatter()
        {
            Dictionary<string, int> dictionary = new Dictionary<string, int>(14);
            // Each slot is reachable under two key spellings that map to the same index.
            dictionary.Add("m0version", 0);
            dictionary.Add("m0", 0);
            dictionary.Add("m1version", 1);
            dictionary.Add("m1", 1);
            dictionary.Add("m2version", 2);
            dictionary.Add("m2", 2);
            JALTETOR_AcademicActivitySaveDataAotFormatter.memberDeserialiseLookup = dictionary;
        }

        private readonly AotVersionInfo _versionInfo;

        private static readonly Dictionary<string, int> memberDeserialiseLookup;
    }
}
