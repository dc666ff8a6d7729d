/*
 * Reads and writes a one-member record, an Int32 called value, as a MessagePack map with the
 * single key "value". Serialise always emits exactly that one pair. Deserialise and DeserialiseNew
 * walk whatever pairs the header announces, assign value when the key matches and skip all other
 * pairs. The IObjectFormatter members cast between object and this type and forward to the typed
 * methods.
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
    /// AOT Formatter for CharacterAttributeValueSaveData
    /// </summary>
    public class JALTETOR_CharacterAttributeValueSaveDataAotFormatter : ITypedFormatter<global::JALTETOR.CharacterAttributeValueSaveData>
    {
        void IObjectFormatter.SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser) => Serialise((global::JALTETOR.CharacterAttributeValueSaveData)instance, ref writer, serialiser);
        CalviZa.Result IObjectFormatter.DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser)
        {
        	// A null or mismatched instance becomes default, so value starts at 0 when the map
        	// lacks the key.
        	var typedInstance = instance is global::JALTETOR.CharacterAttributeValueSaveData typed ? typed : default;
        	var result = Deserialise(ref typedInstance, ref reader, serialiser);
        	instance = typedInstance;
        	return result;
        }
        /// <summary>
        /// The default instance is returned without reading. Filling it is left to a
        /// DeserialiseObject call on the same reader.
        /// </summary>
        object IObjectFormatter.CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => default(global::JALTETOR.CharacterAttributeValueSaveData);
        bool IObjectFormatter.RequestCycleSupport(Type type) => false;
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => false;

        private readonly AotVersionInfo _versionInfo;
        private void SerialiseObject(object instance, System.Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            Serialise( (global::JALTETOR.CharacterAttributeValueSaveData)instance, ref writer, serialiser);
        }

        private Result DeserialiseObject(ref object instance, System.Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            // The cast throws for a mismatched type, unlike the pattern-matching version above.
            var instanceT = (global::JALTETOR.CharacterAttributeValueSaveData)instance;
            var result = Deserialise(ref instanceT, ref reader, serialiser);
            instance = instanceT;
            return result;
        }

        private object CreateObject(System.Type storageType, Serialiser serialiser, ref MessagePackReader reader)
        {
            var result = DeserialiseNew(ref reader);
            return result;
        }

        private bool CanSerialise(System.Type storageType)
        {
            return storageType == typeof(global::JALTETOR.CharacterAttributeValueSaveData);
        }

        private bool CanSerialiseType(System.Type type)
        {
            return type == typeof(global::JALTETOR.CharacterAttributeValueSaveData);
        }

        /// <summary>
        /// Only "value" is known. Every other key maps to -1 through the TryGetValue fallback in
        /// the switch.
        /// </summary>
        private static readonly Dictionary<string, int> memberDeserialiseLookup = new Dictionary<string, int> {
            {"value", 0},
        };

        private global::JALTETOR.CharacterAttributeValueSaveData DeserialiseNew(ref MessagePackReader reader)
        {
            //A new instance is created as there is no constructor overload to set the members
            global::JALTETOR.CharacterAttributeValueSaveData outInstance = default;
            // If no map header can be read, the record stays at its default, with value 0.
            if (!reader.TryReadMapHeader(out int count))
            {
                return outInstance;
            }
            for (var memberCount = 0; memberCount < count; memberCount++)
            {
                var readString = reader.ReadString();
                // Trace: the map {"value": 7, "old": "x"} has count 2. The first key gives 0 and
                // value becomes 7; the second gives -1 and its string is skipped. The result holds
                // value 7.
                switch (memberDeserialiseLookup.TryGetValue(readString, out int memberLookup) ? memberLookup : -1)
                {
                    case 0:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    outInstance.value = reader.ReadInt32();
                    break;
                    default:
                    // Skipping keeps key and value tokens paired, so a later "value" key is still
                    // recognised.
                    reader.Skip();
                    break;
                }
            }
            

            return outInstance;
        }

        public void Serialise(global::JALTETOR.CharacterAttributeValueSaveData instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            // One pair follows. This count and the writes below change together.
            writer.WriteMapHeader(1);
            //Serialise Int32 using method: writer.Write(System.Int32 value)
            writer.Write("value");
            // Int32 uses the Int32 overload, so a value read back through ReadInt32 returns
            // unchanged.
            writer.Write(instance.value);
        }

        public Result Deserialise(ref global::JALTETOR.CharacterAttributeValueSaveData instance, ref MessagePackReader reader, Serialiser serialiser)
        {
            if (!reader.TryReadMapHeader(out int count))
            {
                // Returns 0 to signal that nothing was read, and instance is unchanged.
                return new Result(0);
            }
            for (var memberCount = 0; memberCount < count; memberCount++)
            {
                // Each iteration reads the key first, then dispatches on it so the matching reader
                // call takes the value.
                var readString = reader.ReadString();
                switch (memberDeserialiseLookup.TryGetValue(readString, out int memberLookup) ? memberLookup : -1)
                {
                    case 0:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    instance.value = reader.ReadInt32();
                    break;
                    default:
                    reader.Skip();
                    break;
                }
            }
            
            // reader.Consumed is the reader's cumulative count, not the size of this map alone.
            return new Result(reader.Consumed);
        }
    }

}
