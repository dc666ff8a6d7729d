/*
 * Reads and writes ActionClub.SaveData as MessagePack in three numbered slots: a constant integer
 * 0, propertyId1 and propertyId2. Writing emits a version header, the count 3 and then those
 * values. Reading accepts either that positional form or a map keyed by "mN" or "mNversion". Both
 * forms are routed through ReadMember by slot index, so the write order, the case numbers and the
 * key table describe one layout.
 */
using System;
using System.Collections.Generic;
using CalviZa;
using CalviZa.Aot;
using MessagePack;
using JALTETOR.AOTFormatters;

namespace JALTETOR.AOTFormatters
{
    public class JALTETOR_ActionClub_SaveDataAotFormatter : ITypedFormatter<ActionClub.SaveData>, ITypedFormatter, IObjectFormatter
    {
        void IObjectFormatter.SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser) => SerialiseObject(instance, instanceType, ref writer, serialiser);
        CalviZa.Result IObjectFormatter.DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser) => DeserialiseObject(ref instance, instanceType, ref reader, serialiser);
        object IObjectFormatter.CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => ReadObject(instanceType, serialiser, ref reader);
        bool IObjectFormatter.RequestCycleSupport(Type type) => false;
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => false;

        private ActionClub.SaveData ReadInstance(ref MessagePackReader reader)
        {
            ActionClub.SaveData saveData = new ActionClub.SaveData();
            // A map token means keyed data. Any other token starts the positional form with its
            // version header.
            if (reader.NextMessagePackType == MessagePackType.Map)
            {
                int count = reader.ReadMapHeader();
                for (int i = 0; i < count; i++)
                {
                    int index;
                    // Example: {"m2version": 8, "m9": 1} sets propertyId2 to 8. "m9" is unknown,
                    // so its value is skipped.
                    if (JALTETOR_ActionClub_SaveDataAotFormatter.memberDeserialiseLookup.TryGetValue(reader.ReadString(), out index))
                    {
                        this.ReadMember(saveData, index, ref reader);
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
                // The loop trusts the stored count. A count of 2 leaves propertyId2 at its
                // default, and extra slots beyond 2 are skipped by ReadMember.
                int num = reader.ReadInt32();
                for (int i = 0; i < num; i++)
                {
                    this.ReadMember(saveData, i, ref reader);
                }
            }
            return saveData;
        }

        private void ReadMember(ActionClub.SaveData saveData, int index, ref MessagePackReader reader)
        {
            switch (index)
            {
                case 0:
                    // The integer in slot 0 is consumed without being stored, which keeps slot 1
                    // in the right place.
                    reader.ReadInt32();
                    break;
                case 1:
                    saveData.propertyId1 = reader.ReadInt32();
                    break;
                case 2:
                    saveData.propertyId2 = reader.ReadInt32();
                    break;
                default:
                    // One value is skipped for any index without a case.
                    reader.Skip();
                    break;
            }
        }

        private bool IsStorageType(Type storageType)
        {
            return storageType == typeof(ActionClub.SaveData);
        }

        private bool CanFormat(Type type)
        {
            return type == typeof(ActionClub.SaveData) || this.IsStorageType(type);
        }

        private object ReadObject(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
        {
            return this.ReadInstance(ref reader);
        }

        private Result DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            // A nil token is consumed and leaves the caller's instance untouched.
            if (reader.TryReadNil())
            {
                return Result.Success;
            }
            ActionClub.SaveData saveData = this.ReadInstance(ref reader);
            instance = saveData;
            return Result.Success;
        }

        private void SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            // A null instance is written as nil. A non-null object of another type makes the cast
            // throw.
            ActionClub.SaveData saveData = (ActionClub.SaveData)instance;
            if (saveData == null)
            {
                writer.WriteNil();
                return;
            }
            // The count 3 covers slot 0 and the two properties; it has to match the number of
            // values written after it.
            AotVersionInfo.Write(this._versionInfo, ref writer);
            writer.Write(3);
            writer.Write(0);
            writer.Write(saveData.propertyId1);
            writer.Write(saveData.propertyId2);
        }

        public void Serialise(ActionClub.SaveData instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            ActionClub.SaveData saveData = instance;
            if (saveData == null)
            {
                writer.WriteNil();
                return;
            }
            // The same layout as SerialiseObject, kept as a separate copy that must change with
            // it.
            AotVersionInfo.Write(this._versionInfo, ref writer);
            writer.Write(3);
            writer.Write(0);
            writer.Write(saveData.propertyId1);
            writer.Write(saveData.propertyId2);
        }

        public Result Deserialise(ref ActionClub.SaveData instance, ref MessagePackReader reader, Serialiser serialiser)
        {
            if (reader.TryReadNil())
            {
                return Result.Success;
            }
            // The freshly read object replaces the caller's reference.
            instance = this.ReadInstance(ref reader);
            return Result.Success;
        }

        static JALTETOR_ActionClub_SaveDataAotFormatter()
        {
            // Both key spellings for a slot resolve to the same index, six keys in all.
            Dictionary<string, int> dictionary = new Dictionary<string, int>(8);
            dictionary.Add("m0version", 0);
            dictionary.Add("m0", 0);
            dictionary.Add("m1version", 1);
            dictionary.Add("m1", 1);
            dictionary.Add("m2version", 2);
            dictionary.Add("m2", 2);
            JALTETOR_ActionClub_SaveDataAotFormatter.memberDeserialiseLookup = dictionary;
        }

        private readonly AotVersionInfo _versionInfo;

        private static readonly Dictionary<string, int> memberDeserialiseLookup;
    }
}
