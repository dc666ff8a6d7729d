/*
 * Reads and writes AccommodationRoomSaveData as MessagePack in five numbered slots: a constant
 * integer 0, RoomType, XPos, YPos and the boolean Target. Writing emits a version header, the
 * count 5 and those values in slot order. Reading accepts that positional form or a map keyed by
 * "mN" or "mNversion". Both forms go through ReadMember, so the case numbers, the write order and
 * the key table must stay aligned.
 */
using System;
using System.Collections.Generic;
using CalviZa;
using CalviZa.Aot;
using MessagePack;
using JALTETOR.AOTFormatters;

namespace JALTETOR.AOTFormatters
{
    public class JALTETOR_AccommodationRoomSaveDataAotFormatter : ITypedFormatter<AccommodationRoomSaveData>, ITypedFormatter, IObjectFormatter
    {
        void IObjectFormatter.SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser) => SerialiseObject(instance, instanceType, ref writer, serialiser);
        CalviZa.Result IObjectFormatter.DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser) => DeserialiseObject(ref instance, instanceType, ref reader, serialiser);
        object IObjectFormatter.CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => ReadObject(instanceType, serialiser, ref reader);
        bool IObjectFormatter.RequestCycleSupport(Type type) => false;
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => false;

        private AccommodationRoomSaveData ReadInstance(ref MessagePackReader reader)
        {
            AccommodationRoomSaveData accommodationRoomSaveData = new AccommodationRoomSaveData();
            // A map token selects keyed reading. Anything else is taken as the positional form,
            // which starts with the version header.
            if (reader.NextMessagePackType == MessagePackType.Map)
            {
                int count = reader.ReadMapHeader();
                for (int i = 0; i < count; i++)
                {
                    int index;
                    // Example: {"m3": 9, "m4version": true} sets YPos to 9 and Target to true.
                    // Members not named in the map keep their constructor defaults.
                    if (JALTETOR_AccommodationRoomSaveDataAotFormatter.memberDeserialiseLookup.TryGetValue(reader.ReadString(), out index))
                    {
                        this.ReadMember(accommodationRoomSaveData, index, ref reader);
                    }
                    else
                    {
                        // The value of an unknown key is skipped so the next iteration reads a
                        // key.
                        reader.Skip();
                    }
                }
            }
            else
            {
                AotVersionInfo.Read(this._versionInfo, ref reader);
                // The count is read from the stream. A count of 4 leaves Target at its default,
                // and a count of 6 makes slot 5 fall to the default branch and be skipped.
                int num = reader.ReadInt32();
                for (int i = 0; i < num; i++)
                {
                    this.ReadMember(accommodationRoomSaveData, i, ref reader);
                }
            }
            return accommodationRoomSaveData;
        }

        private void ReadMember(AccommodationRoomSaveData accommodationRoomSaveData, int index, ref MessagePackReader reader)
        {
            switch (index)
            {
                case 0:
                    // Slot 0 is read and discarded, but the read is needed to reach slot 1.
                    reader.ReadInt32();
                    break;
                case 1:
                    accommodationRoomSaveData.RoomType = reader.ReadInt32();
                    break;
                case 2:
                    accommodationRoomSaveData.XPos = reader.ReadInt32();
                    break;
                case 3:
                    accommodationRoomSaveData.YPos = reader.ReadInt32();
                    break;
                case 4:
                    // Target is the only boolean slot; the other four are 32-bit integers.
                    accommodationRoomSaveData.Target = reader.ReadBoolean();
                    break;
                default:
                    // Skipping one value for an unknown index keeps the reader aligned.
                    reader.Skip();
                    break;
            }
        }

        private bool IsStorageType(Type storageType)
        {
            return storageType == typeof(AccommodationRoomSaveData);
        }

        private bool CanFormat(Type type)
        {
            return type == typeof(AccommodationRoomSaveData) || this.IsStorageType(type);
        }

        private object ReadObject(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
        {
            return this.ReadInstance(ref reader);
        }

        private Result DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            // A nil token is consumed and the caller's instance is left as it was.
            if (reader.TryReadNil())
            {
                return Result.Success;
            }
            AccommodationRoomSaveData accommodationRoomSaveData = this.ReadInstance(ref reader);
            instance = accommodationRoomSaveData;
            return Result.Success;
        }

        private void SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            // A null instance is written as nil. An object of another type makes this cast throw.
            AccommodationRoomSaveData accommodationRoomSaveData = (AccommodationRoomSaveData)instance;
            if (accommodationRoomSaveData == null)
            {
                writer.WriteNil();
                return;
            }
            // The header, then the count 5, then slots 0 to 4 in the order ReadMember expects
            // them.
            AotVersionInfo.Write(this._versionInfo, ref writer);
            writer.Write(5);
            writer.Write(0);
            writer.Write(accommodationRoomSaveData.RoomType);
            writer.Write(accommodationRoomSaveData.XPos);
            writer.Write(accommodationRoomSaveData.YPos);
            writer.Write(accommodationRoomSaveData.Target);
        }

        public void Serialise(AccommodationRoomSaveData instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            AccommodationRoomSaveData accommodationRoomSaveData = instance;
            if (accommodationRoomSaveData == null)
            {
                writer.WriteNil();
                return;
            }
            // The same layout as SerialiseObject; the two must change together.
            AotVersionInfo.Write(this._versionInfo, ref writer);
            writer.Write(5);
            writer.Write(0);
            writer.Write(accommodationRoomSaveData.RoomType);
            writer.Write(accommodationRoomSaveData.XPos);
            writer.Write(accommodationRoomSaveData.YPos);
            writer.Write(accommodationRoomSaveData.Target);
        }

        public Result Deserialise(ref AccommodationRoomSaveData instance, ref MessagePackReader reader, Serialiser serialiser)
        {
            if (reader.TryReadNil())
            {
                return Result.Success;
            }
            // The caller's reference is replaced by the newly read object.
            instance = this.ReadInstance(ref reader);
            return Result.Success;
        }

        static JALTETOR_AccommodationRoomSaveDataAotFormatter()
        {
            // Two key spellings per slot, ten keys in all, each pair resolving to the same index.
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
            JALTETOR_AccommodationRoomSaveDataAotFormatter.memberDeserialiseLookup = dictionary;
        }

        private readonly AotVersionInfo _versionInfo;

        private static readonly Dictionary<string, int> memberDeserialiseLookup;
    }
}
