/*
 * Reads and writes a status effect record, a string name and a Single timeRemaining, as a
 * two-entry MessagePack map keyed by member name. Reading loops over however many pairs the map
 * header announces, sets members whose keys are in memberDeserialiseLookup and skips the rest. The
 * attributes formatter in this document creates one of these for its statusEffects array and calls
 * Serialise and Deserialise once per element. When it builds a new instance it passes null for the
 * serialiser argument, which no method here reads.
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
    /// AOT Formatter for CharacterAttributeStatusEffectSaveData
    /// </summary>
    public class JALTETOR_CharacterAttributeStatusEffectSaveDataAotFormatter : ITypedFormatter<global::JALTETOR.CharacterAttributeStatusEffectSaveData>
    {
        void IObjectFormatter.SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser) => Serialise((global::JALTETOR.CharacterAttributeStatusEffectSaveData)instance, ref writer, serialiser);
        CalviZa.Result IObjectFormatter.DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser)
        {
        	// The pattern match is false for null or any other type, and then reading starts from
        	// default. In that case members absent from the map end as a null name and a
        	// timeRemaining of 0.
        	var typedInstance = instance is global::JALTETOR.CharacterAttributeStatusEffectSaveData typed ? typed : default;
        	var result = Deserialise(ref typedInstance, ref reader, serialiser);
        	instance = typedInstance;
        	return result;
        }
        /// <summary>
        /// Ignores both the type argument and the reader, so no bytes are consumed here.
        /// </summary>
        object IObjectFormatter.CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => default(global::JALTETOR.CharacterAttributeStatusEffectSaveData);
        /// <summary>
        /// Returns false whatever type is passed.
        /// </summary>
        bool IObjectFormatter.RequestCycleSupport(Type type) => false;
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => false;

        private readonly AotVersionInfo _versionInfo;
        private void SerialiseObject(object instance, System.Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            Serialise( (global::JALTETOR.CharacterAttributeStatusEffectSaveData)instance, ref writer, serialiser);
        }

        private Result DeserialiseObject(ref object instance, System.Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            // The direct cast throws when instance is not this type. Callers must therefore pass a
            // matching object, unlike the explicit DeserialiseObject above, which falls back to
            // default.
            var instanceT = (global::JALTETOR.CharacterAttributeStatusEffectSaveData)instance;
            var result = Deserialise(ref instanceT, ref reader, serialiser);
            instance = instanceT;
            return result;
        }

        private object CreateObject(System.Type storageType, Serialiser serialiser, ref MessagePackReader reader)
        {
            // Unlike the explicit CreateInstance, this consumes the whole map from the reader and
            // returns a filled instance.
            var result = DeserialiseNew(ref reader);
            return result;
        }

        private bool CanSerialise(System.Type storageType)
        {
            return storageType == typeof(global::JALTETOR.CharacterAttributeStatusEffectSaveData);
        }

        private bool CanSerialiseType(System.Type type)
        {
            return type == typeof(global::JALTETOR.CharacterAttributeStatusEffectSaveData);
        }

        /// <summary>
        /// Keys must match the strings Serialise writes exactly. Renaming a key on only one side
        /// makes its value skipped on read, and the member stays at its prior value.
        /// </summary>
        private static readonly Dictionary<string, int> memberDeserialiseLookup = new Dictionary<string, int> {
            {"name", 0},
            {"timeRemaining", 1},
        };

        private global::JALTETOR.CharacterAttributeStatusEffectSaveData DeserialiseNew(ref MessagePackReader reader)
        {
            //A new instance is created as there is no constructor overload to set the members
            global::JALTETOR.CharacterAttributeStatusEffectSaveData outInstance = default;
            // A false result leaves the reader where it was and returns the default record.
            if (!reader.TryReadMapHeader(out int count))
            {
                return outInstance;
            }
            for (var memberCount = 0; memberCount < count; memberCount++)
            {
                var readString = reader.ReadString();
                // For example, "timeRemaining" yields 1, which reads a Single. Any other key
                // yields -1.
                switch (memberDeserialiseLookup.TryGetValue(readString, out int memberLookup) ? memberLookup : -1)
                {
                    case 0:
                    //Deserialise String using method: reader.ReadString()
                    outInstance.name = reader.ReadString();
                    break;
                    // The read comes after the key has already been consumed, so the reader sits
                    // on the value token.
                    case 1:
                    //Deserialise Single using method: reader.ReadSingle()
                    outInstance.timeRemaining = reader.ReadSingle();
                    break;
                    default:
                    // Discards the value of an unknown key so the loop stays aligned on key/value
                    // pairs.
                    reader.Skip();
                    break;
                }
            }
            

            return outInstance;
        }

        public void Serialise(global::JALTETOR.CharacterAttributeStatusEffectSaveData instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            // Must stay equal to the two pairs written below, or a reader would take too few or
            // too many tokens as members of this map.
            writer.WriteMapHeader(2);
            //Serialise String using method: writer.Write(System.String value)
            writer.Write("name");
            writer.Write(instance.name);
            //Serialise Single using method: writer.Write(System.Single value)
            writer.Write("timeRemaining");
            // Selects the Single overload, so the value is written in MessagePack's 32-bit float
            // form.
            writer.Write(instance.timeRemaining);
        }

        public Result Deserialise(ref global::JALTETOR.CharacterAttributeStatusEffectSaveData instance, ref MessagePackReader reader, Serialiser serialiser)
        {
            if (!reader.TryReadMapHeader(out int count))
            {
                // Returns a result of 0 when no map header is read, and the passed instance keeps
                // all its members.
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
                    //Deserialise Single using method: reader.ReadSingle()
                    instance.timeRemaining = reader.ReadSingle();
                    break;
                    default:
                    reader.Skip();
                    break;
                }
            }
            
            // Reports the reader's total consumed count rather than only the bytes of this map.
            return new Result(reader.Consumed);
        }
    }

}
