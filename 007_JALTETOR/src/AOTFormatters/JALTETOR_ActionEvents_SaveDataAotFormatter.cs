/*
 * Reads and writes ActionEvents.SaveData as MessagePack in six numbered slots: a constant integer
 * 0 followed by the integers propertyId1 to propertyId5. Writing emits a version header, the count
 * 6 and then the slot values in order. Reading accepts either that positional form or a map keyed
 * by "mN" or "mNversion". Both forms go through ReadMember, so the case numbers must track the
 * write order and the key table.
 */
using System;
using System.Collections.Generic;
using CalviZa;
using CalviZa.Aot;
using MessagePack;
using JALTETOR.AOTFormatters;

namespace JALTETOR.AOTFormatters
{
    public class JALTETOR_ActionEvents_SaveDataAotFormatter : ITypedFormatter<ActionEvents.SaveData>, ITypedFormatter, IObjectFormatter
    {
        void IObjectFormatter.SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser) => SerialiseObject(instance, instanceType, ref writer, serialiser);
        CalviZa.Result IObjectFormatter.DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser) => DeserialiseObject(ref instance, instanceType, ref reader, serialiser);
        object IObjectFormatter.CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => ReadObject(instanceType, serialiser, ref reader);
        bool IObjectFormatter.RequestCycleSupport(Type type) => false;
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => false;

        private ActionEvents.SaveData ReadInstance(ref MessagePackReader reader)
        {
            ActionEvents.SaveData saveData = new ActionEvents.SaveData();
            // A map token selects keyed reading. Otherwise the data is positional and begins with
            // the version header.
            if (reader.NextMessagePackType == MessagePackType.Map)
            {
                int count = reader.ReadMapHeader();
                for (int i = 0; i < count; i++)
                {
                    int index;
                    // Example: {"m5": 11, "m3version": 4} sets propertyId5 to 11 and propertyId3
                    // to 4. The order of keys in the map does not matter.
                    if (JALTETOR_ActionEvents_SaveDataAotFormatter.memberDeserialiseLookup.TryGetValue(reader.ReadString(), out index))
                    {
                        this.ReadMember(saveData, index, ref reader);
                    }
                    else
                    {
                        // The unknown key's value is skipped so the next ReadString lands on a
                        // key.
                        reader.Skip();
                    }
                }
            }
            else
            {
                AotVersionInfo.Read(this._versionInfo, ref reader);
                // The count comes from the data. A count of 3 fills only propertyId1 and
                // propertyId2, and a count of 7 makes slot 6 fall to the default case and be
                // skipped.
                int num = reader.ReadInt32();
                for (int i = 0; i < num; i++)
                {
                    this.ReadMember(saveData, i, ref reader);
                }
            }
            return saveData;
        }

        private void ReadMember(ActionEvents.SaveData saveData, int index, ref MessagePackReader reader)
        {
            switch (index)
            {
                case 0:
                    // Slot 0 is read only to advance past it; nothing is stored.
                    reader.ReadInt32();
                    break;
                case 1:
                    saveData.propertyId1 = reader.ReadInt32();
                    break;
                case 2:
                    saveData.propertyId2 = reader.ReadInt32();
                    break;
                case 3:
                    saveData.propertyId3 = reader.ReadInt32();
                    break;
                case 4:
                    saveData.propertyId4 = reader.ReadInt32();
                    break;
                case 5:
                    saveData.propertyId5 = reader.ReadInt32();
                    break;
                default:
                    // Skipping one value for an unknown index keeps the reader aligned for the
                    // next slot.
                    reader.Skip();
                    break;
            }
        }

        private bool IsStorageType(Type storageType)
        {
            return storageType == typeof(ActionEvents.SaveData);
        }

        private bool CanFormat(Type type)
        {
            return type == typeof(ActionEvents.SaveData) || this.IsStorageType(type);
        }

        private object ReadObject(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
        {
            return this.ReadInstance(ref reader);
        }

        private Result DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            // A nil token is consumed and the caller's instance stays as it was.
            if (reader.TryReadNil())
            {
                return Result.Success;
            }
            ActionEvents.SaveData saveData = this.ReadInstance(ref reader);
            instance = saveData;
            return Result.Success;
        }

        private void SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            // A null instance is written as nil. An object of another type makes the cast throw
            // InvalidCastException.
            ActionEvents.SaveData saveData = (ActionEvents.SaveData)instance;
            if (saveData == null)
            {
                writer.WriteNil();
                return;
            }
            // The header, then the count 6, then slot 0 and propertyId1 to propertyId5, matching
            // ReadMember's cases 0 to 5.
            AotVersionInfo.Write(this._versionInfo, ref writer);
            writer.Write(6);
            writer.Write(0);
            writer.Write(saveData.propertyId1);
            writer.Write(saveData.propertyId2);
            writer.Write(saveData.propertyId3);
            writer.Write(saveData.propertyId4);
            writer.Write(saveData.propertyId5);
        }

        public void Serialise(ActionEvents.SaveData instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            ActionEvents.SaveData saveData = instance;
            if (saveData == null)
            {
                writer.WriteNil();
                return;
            }
            // The same layout as SerialiseObject, duplicated, so an edit to one must be mirrored
            // in the other.
            AotVersionInfo.Write(this._versionInfo, ref writer);
            writer.Write(6);
            writer.Write(0);
            writer.Write(saveData.propertyId1);
            writer.Write(saveData.propertyId2);
            writer.Write(saveData.propertyId3);
            writer.Write(saveData.propertyId4);
            writer.Write(saveData.propertyId5);
        }

        public Result Deserialise(ref ActionEvents.SaveData instance, ref MessagePackReader reader, Serialiser serialiser)
        {
            if (reader.TryReadNil())
            {
                return Result.Success;
            }
            // The caller's reference is replaced with the newly read object.
            instance = this.ReadInstance(ref reader);
            return Result.Success;
        }

        static JALTETOR_ActionEvents_SaveDataAotFormatter()
        {
            // Twelve keys, two per slot, each pair resolving to the same index.
            Dictionary<string, int> dictionary = new Dictionary<string, int>(12);
            dictionary.Add("m0version", 0);
            dictionary.Add("m0", 0);
            dictionary.Add("m1version", 1);
            dictionary.Add("m1", 1);
            dictionary.Add("m2version", 2);
            dictionary.Add("m2", 2);
            dictionary.Add("m3version", 3);
            dictionary.Add("m3", 3);
            dictionary.Add("m4version", 4);
            dictionary.Add("m4", 4);
            dictionary.Add("m5version", 5);
            dictionary.Add("m5", 5);
            JALTETOR_ActionEvents_SaveDataAotFormatter.memberDeserialiseLookup = dictionary;
        }

        private readonly AotVersionInfo _versionInfo;

        private static readonly Dictionary<string, int> memberDeserialiseLookup;
    }
}
