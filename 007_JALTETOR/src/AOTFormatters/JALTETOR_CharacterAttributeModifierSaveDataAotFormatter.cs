/*
 * Converts a record holding a string name and an Int32 value to and from a MessagePack map keyed
 * by member name. Serialise writes a two-entry map with "name" first and "value" second.
 * Deserialise and DeserialiseNew accept any number of pairs in any order: each key is routed
 * through memberDeserialiseLookup, and the value under an unrecognised key is skipped. The
 * explicit IObjectFormatter members cast the boxed instance and forward to the typed methods. The
 * modifiers formatter in this document creates one of these per call and uses it to handle each
 * array element.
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
    /// AOT Formatter for CharacterAttributeModifierSaveData
    /// </summary>
    public class JALTETOR_CharacterAttributeModifierSaveDataAotFormatter : ITypedFormatter<global::JALTETOR.CharacterAttributeModifierSaveData>
    {
        void IObjectFormatter.SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser) => Serialise((global::JALTETOR.CharacterAttributeModifierSaveData)instance, ref writer, serialiser);
        CalviZa.Result IObjectFormatter.DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser)
        {
        	// Anything that is not this type, null included, is replaced by default. The typed
        	// Deserialise then starts from zeroed members, and any member missing from the stream
        	// keeps that zero or null value.
        	var typedInstance = instance is global::JALTETOR.CharacterAttributeModifierSaveData typed ? typed : default;
        	var result = Deserialise(ref typedInstance, ref reader, serialiser);
        	// Deserialise filled the local typedInstance, so this assignment is the only way the
        	// read members reach the caller's object.
        	instance = typedInstance;
        	return result;
        }
        /// <summary>
        /// Consumes nothing from the reader and ignores instanceType. The private CreateObject, by
        /// contrast, reads a whole map through DeserialiseNew.
        /// </summary>
        object IObjectFormatter.CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => default(global::JALTETOR.CharacterAttributeModifierSaveData);
        bool IObjectFormatter.RequestCycleSupport(Type type) => false;
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => false;

        private readonly AotVersionInfo _versionInfo;
        private void SerialiseObject(object instance, System.Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            Serialise( (global::JALTETOR.CharacterAttributeModifierSaveData)instance, ref writer, serialiser);
        }

        private Result DeserialiseObject(ref object instance, System.Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            var instanceT = (global::JALTETOR.CharacterAttributeModifierSaveData)instance;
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
            // Uses plain Type equality, so only this exact type passes.
            return storageType == typeof(global::JALTETOR.CharacterAttributeModifierSaveData);
        }

        private bool CanSerialiseType(System.Type type)
        {
            return type == typeof(global::JALTETOR.CharacterAttributeModifierSaveData);
        }

        /// <summary>
        /// Maps each wire key to the switch case that reads its value. The default string comparer
        /// is ordinal and case-sensitive, so "Value" is not found, yields -1 and has its value
        /// skipped.
        /// </summary>
        private static readonly Dictionary<string, int> memberDeserialiseLookup = new Dictionary<string, int> {
            {"name", 0},
            {"value", 1},
        };

        private global::JALTETOR.CharacterAttributeModifierSaveData DeserialiseNew(ref MessagePackReader reader)
        {
            //A new instance is created as there is no constructor overload to set the members
            global::JALTETOR.CharacterAttributeModifierSaveData outInstance = default;
            // When TryReadMapHeader returns false, nothing is consumed and a default instance
            // comes back with a null name and a value of 0.
            if (!reader.TryReadMapHeader(out int count))
            {
                return outInstance;
            }
            for (var memberCount = 0; memberCount < count; memberCount++)
            {
                var readString = reader.ReadString();
                // For example, the key "value" yields 1, so the next token is read as an Int32. A
                // duplicate key simply overwrites the member again, and the last occurrence wins.
                switch (memberDeserialiseLookup.TryGetValue(readString, out int memberLookup) ? memberLookup : -1)
                {
                    case 0:
                    //Deserialise String using method: reader.ReadString()
                    outInstance.name = reader.ReadString();
                    break;
                    case 1:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    outInstance.value = reader.ReadInt32();
                    break;
                    default:
                    // Skip consumes the entire value after an unrecognised key, including any
                    // nested map or array. This leaves the reader on the next key; without it,
                    // that value would be read as a key.
                    reader.Skip();
                    break;
                }
            }
            

            return outInstance;
        }

        public void Serialise(global::JALTETOR.CharacterAttributeModifierSaveData instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            // The header count must equal the number of pairs written below. Adding a member means
            // raising 2, writing its pair here, and adding its key to memberDeserialiseLookup.
            writer.WriteMapHeader(2);
            //Serialise String using method: writer.Write(System.String value)
            writer.Write("name");
            // A null name is written as nil, and ReadString returns null for nil, so null survives
            // a round trip.
            writer.Write(instance.name);
            //Serialise Int32 using method: writer.Write(System.Int32 value)
            writer.Write("value");
            writer.Write(instance.value);
        }

        public Result Deserialise(ref global::JALTETOR.CharacterAttributeModifierSaveData instance, ref MessagePackReader reader, Serialiser serialiser)
        {
            if (!reader.TryReadMapHeader(out int count))
            {
                // Returns a result of 0 when no map header could be read, and the instance is left
                // untouched.
                return new Result(0);
            }
            for (var memberCount = 0; memberCount < count; memberCount++)
            {
                var readString = reader.ReadString();
                switch (memberDeserialiseLookup.TryGetValue(readString, out int memberLookup) ? memberLookup : -1)
                {
                    case 0:
                    //Deserialise String using method: reader.ReadString()
                    instance.name = reader.ReadString();
                    break;
                    case 1:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    instance.value = reader.ReadInt32();
                    break;
                    default:
                    reader.Skip();
                    break;
                }
            }
            
            // reader.Consumed counts from the start of the reader's sequence. When this runs for a
            // nested element, the figure therefore includes bytes read before this object.
            return new Result(reader.Consumed);
        }
    }

}
