/*
 * Reads and writes a two-member record, a Boolean didLeaveCampus and an Int32 leftChapter, as a
 * MessagePack map keyed by member name. Serialise always writes both pairs, Boolean first.
 * Deserialise and DeserialiseNew read as many pairs as the header announces, in any order, and
 * skip any key they do not recognise. The IObjectFormatter members cast the boxed instance and
 * forward to these typed methods.
 */
using System;
using System.Collections.Generic;
using MessagePack;
using MessagePack.Internal;
using CalviZa;
using CalviZa.Aot;
using UnityEngine;

namespace JALTETOR.AOTFormatters
{
    /// <summary>
    /// AOT Formatter for CharacterLeavingCampusSaveData
    /// </summary>
    public class JALTETOR_CharacterLeavingCampusSaveDataAotFormatter : ITypedFormatter<global::JALTETOR.CharacterLeavingCampusSaveData>
    {
        void IObjectFormatter.SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser) => Serialise((global::JALTETOR.CharacterLeavingCampusSaveData)instance, ref writer, serialiser);
        CalviZa.Result IObjectFormatter.DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser)
        {
        	// If instance is null or another type, reading starts from default, giving false and 0
        	// for members missing from the map.
        	var typedInstance = instance is global::JALTETOR.CharacterLeavingCampusSaveData typed ? typed : default;
        	var result = Deserialise(ref typedInstance, ref reader, serialiser);
        	instance = typedInstance;
        	return result;
        }
        /// <summary>
        /// Returns default without consuming anything from the reader.
        /// </summary>
        object IObjectFormatter.CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => default(global::JALTETOR.CharacterLeavingCampusSaveData);
        bool IObjectFormatter.RequestCycleSupport(Type type) => false;
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => false;

        private readonly AotVersionInfo _versionInfo;
        private void SerialiseObject(object instance, System.Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            // The cast throws for a different type; there is no fallback here.
            Serialise( (global::JALTETOR.CharacterLeavingCampusSaveData)instance, ref writer, serialiser);
        }

        private Result DeserialiseObject(ref object instance, System.Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            // Unlike the explicit DeserialiseObject, a mismatched instance is not replaced by
            // default, and the cast fails instead.
            var instanceT = (global::JALTETOR.CharacterLeavingCampusSaveData)instance;
            var result = Deserialise(ref instanceT, ref reader, serialiser);
            instance = instanceT;
            return result;
        }

        private object CreateObject(System.Type storageType, Serialiser serialiser, ref MessagePackReader reader)
        {
            // Consumes the full map from the reader and returns a freshly filled record.
            var result = DeserialiseNew(ref reader);
            return result;
        }

        private bool CanSerialise(System.Type storageType)
        {
            return storageType == typeof(global::JALTETOR.CharacterLeavingCampusSaveData);
        }

        private bool CanSerialiseType(System.Type type)
        {
            return type == typeof(global::JALTETOR.CharacterLeavingCampusSaveData);
        }

        /// <summary>
        /// Two keys map to cases 0 and 1. The switch numbers, not the order of entries on the wire,
        /// tie a key to its member.
        /// </summary>
        private static readonly Dictionary<string, int> memberDeserialiseLookup = new Dictionary<string, int> {
            {"didLeaveCampus", 0},
            {"leftChapter", 1},
        };

        private global::JALTETOR.CharacterLeavingCampusSaveData DeserialiseNew(ref MessagePackReader reader)
        {
            //A new instance is created as there is no constructor overload to set the members
            global::JALTETOR.CharacterLeavingCampusSaveData outInstance = default;
            // When no map header is read, the record returned has didLeaveCampus false and
            // leftChapter 0.
            if (!reader.TryReadMapHeader(out int count))
            {
                return outInstance;
            }
            for (var memberCount = 0; memberCount < count; memberCount++)
            {
                var readString = reader.ReadString();
                // Trace: the map {"leftChapter": 4, "didLeaveCampus": true} reads key 1 first,
                // setting leftChapter to 4, then key 0, setting didLeaveCampus to true. Reversed
                // order still fills both members.
                switch (memberDeserialiseLookup.TryGetValue(readString, out int memberLookup) ? memberLookup : -1)
                {
                    case 0:
                    //Deserialise Boolean using method: reader.ReadBoolean()
                    outInstance.didLeaveCampus = reader.ReadBoolean();
                    break;
                    case 1:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    outInstance.leftChapter = reader.ReadInt32();
                    break;
                    default:
                    // Consumes the value of an unknown key so the next pass reads a key.
                    reader.Skip();
                    break;
                }
            }
            

            return outInstance;
        }

        public void Serialise(global::JALTETOR.CharacterLeavingCampusSaveData instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            // Both pairs are always written, so a reader that receives this map sees both keys.
            writer.WriteMapHeader(2);
            //Serialise Boolean using method: writer.Write(System.Boolean value)
            writer.Write("didLeaveCampus");
            // Written with the Boolean overload so ReadBoolean accepts it on the way back.
            writer.Write(instance.didLeaveCampus);
            //Serialise Int32 using method: writer.Write(System.Int32 value)
            writer.Write("leftChapter");
            // leftChapter goes out through the Int32 overload, matching ReadInt32 on read.
            writer.Write(instance.leftChapter);
        }

        public Result Deserialise(ref global::JALTETOR.CharacterLeavingCampusSaveData instance, ref MessagePackReader reader, Serialiser serialiser)
        {
            if (!reader.TryReadMapHeader(out int count))
            {
                // Returns 0 and leaves the given record unchanged when the header read fails.
                return new Result(0);
            }
            for (var memberCount = 0; memberCount < count; memberCount++)
            {
                var readString = reader.ReadString();
                // The same lookup and case numbers as DeserialiseNew, so changes must be made in
                // both switches.
                switch (memberDeserialiseLookup.TryGetValue(readString, out int memberLookup) ? memberLookup : -1)
                {
                    case 0:
                    //Deserialise Boolean using method: reader.ReadBoolean()
                    instance.didLeaveCampus = reader.ReadBoolean();
                    break;
                    case 1:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    instance.leftChapter = reader.ReadInt32();
                    break;
                    default:
                    // An unknown pair is dropped, and members it did not name keep their existing
                    // values.
                    reader.Skip();
                    break;
                }
            }
            
            // The consumed count spans everything the reader has read so far, not just this map.
            return new Result(reader.Consumed);
        }
    }

}
