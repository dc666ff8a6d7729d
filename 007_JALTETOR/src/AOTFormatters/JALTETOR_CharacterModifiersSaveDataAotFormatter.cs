/*
 * Converts a record whose only member is an array of modifier records to and from a one-entry
 * MessagePack map under the key "modifiers". Serialise writes the array length and then hands each
 * element to a new modifier formatter, which writes it as its own two-entry map. Reading looks for
 * the "modifiers" key, allocates an array of the announced length, and fills it by calling the
 * modifier formatter's Deserialise once per slot on the shared reader. Unknown keys are skipped.
 * The IObjectFormatter members cast between object and this type before forwarding.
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
    /// AOT Formatter for CharacterModifiersSaveData
    /// </summary>
    public class JALTETOR_CharacterModifiersSaveDataAotFormatter : ITypedFormatter<global::JALTETOR.CharacterModifiersSaveData>
    {
        void IObjectFormatter.SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser) => Serialise((global::JALTETOR.CharacterModifiersSaveData)instance, ref writer, serialiser);
        CalviZa.Result IObjectFormatter.DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser)
        {
        	// A null or mismatched instance becomes default, so modifiers stays null unless the
        	// map supplies it.
        	var typedInstance = instance is global::JALTETOR.CharacterModifiersSaveData typed ? typed : default;
        	var result = Deserialise(ref typedInstance, ref reader, serialiser);
        	instance = typedInstance;
        	return result;
        }
        /// <summary>
        /// Returns the default record, with modifiers null, and reads nothing.
        /// </summary>
        object IObjectFormatter.CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => default(global::JALTETOR.CharacterModifiersSaveData);
        bool IObjectFormatter.RequestCycleSupport(Type type) => false;
        /// <summary>
        /// Returns true whatever type is passed. The modifier formatter nested inside returns
        /// false.
        /// </summary>
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => true;

        private readonly AotVersionInfo _versionInfo;
        private void SerialiseObject(object instance, System.Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            Serialise( (global::JALTETOR.CharacterModifiersSaveData)instance, ref writer, serialiser);
        }

        private Result DeserialiseObject(ref object instance, System.Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            // Throws on the cast if instance is not exactly this type.
            var instanceT = (global::JALTETOR.CharacterModifiersSaveData)instance;
            var result = Deserialise(ref instanceT, ref reader, serialiser);
            instance = instanceT;
            return result;
        }

        private object CreateObject(System.Type storageType, Serialiser serialiser, ref MessagePackReader reader)
        {
            // Reads the whole map, modifiers array included, before returning.
            var result = DeserialiseNew(ref reader);
            return result;
        }

        private bool CanSerialise(System.Type storageType)
        {
            return storageType == typeof(global::JALTETOR.CharacterModifiersSaveData);
        }

        private bool CanSerialiseType(System.Type type)
        {
            return type == typeof(global::JALTETOR.CharacterModifiersSaveData);
        }

        /// <summary>
        /// The single key "modifiers" is case 0, and every other key falls to -1.
        /// </summary>
        private static readonly Dictionary<string, int> memberDeserialiseLookup = new Dictionary<string, int> {
            {"modifiers", 0},
        };

        private global::JALTETOR.CharacterModifiersSaveData DeserialiseNew(ref MessagePackReader reader)
        {
            //A new instance is created as there is no constructor overload to set the members
            global::JALTETOR.CharacterModifiersSaveData outInstance = default;
            // If no map header is read, the record returns with modifiers still null.
            if (!reader.TryReadMapHeader(out int count))
            {
                return outInstance;
            }
            for (var memberCount = 0; memberCount < count; memberCount++)
            {
                var readString = reader.ReadString();
                // The key "modifiers" yields 0, and the value after it is expected to be an array
                // of maps.
                switch (memberDeserialiseLookup.TryGetValue(readString, out int memberLookup) ? memberLookup : -1)
                {
                    case 0:
                    //Deserialise CharacterAttributeModifierSaveData using method: modifierFormatter.Deserialise(ref CharacterAttributeModifierSaveData instance, ref MessagePack.MessagePackReader reader, CalviZa.Serialiser serialiser)
                    if (reader.TryReadArrayHeader(out int __charModSDAOSO_arraylength))
                    {
                        // One element formatter serves the whole array.
                        var modifierFormatter = new JALTETOR_CharacterAttributeModifierSaveDataAotFormatter();
                        // Sized from the header, so a header of 2 gives two slots, filled at
                        // indices 0 and 1 in stream order.
                        outInstance.modifiers = new global::JALTETOR.CharacterAttributeModifierSaveData[__charModSDAOSO_arraylength];
                        for (var __charModSDAOSO_Index = 0; __charModSDAOSO_Index < __charModSDAOSO_arraylength; __charModSDAOSO_Index++)
                        {
                            // Each element begins at default, so a missing "name" or "value" in
                            // its map leaves null or 0 rather than a neighbour's value.
                            global::JALTETOR.CharacterAttributeModifierSaveData modifier = default;
                            // Passes null as the serialiser, which the modifier Deserialise does
                            // not read. Its Result is ignored, and the reader has already advanced
                            // past the element's map.
                            modifierFormatter.Deserialise(ref modifier, ref reader, null);
                            outInstance.modifiers[__charModSDAOSO_Index] = modifier;
                        }
                    }
                    break;
                    default:
                    // Skips the value of any key other than "modifiers", whatever its shape.
                    reader.Skip();
                    break;
                }
            }
            

            return outInstance;
        }

        public void Serialise(global::JALTETOR.CharacterModifiersSaveData instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            // Exactly one pair follows, the modifiers array.
            writer.WriteMapHeader(1);
            //modifierFormatter.Serialise(CharacterAttributeModifierSaveData instance, ref MessagePack.MessagePackWriter writer, CalviZa.Serialiser serialiser)
            writer.Write("modifiers");
            var modifierFormatter = new JALTETOR_CharacterAttributeModifierSaveDataAotFormatter();
            // Writes the element count first. Three modifiers, for example, produce an array
            // header of 3 followed by three two-entry maps.
            writer.WriteArrayHeader(instance.modifiers.Length);
            foreach (var item in instance.modifiers)
            {
               // Each element is written through the modifier formatter with the serialiser this
               // call received.
               modifierFormatter.Serialise(item, ref writer, serialiser);
            }
        }

        public Result Deserialise(ref global::JALTETOR.CharacterModifiersSaveData instance, ref MessagePackReader reader, Serialiser serialiser)
        {
            // Deserialise updates the instance it is given, so modifiers keeps its old array when
            // the map omits the key.
            if (!reader.TryReadMapHeader(out int count))
            {
                // Returns 0 and leaves the instance unchanged when no map header can be read.
                return new Result(0);
            }
            for (var memberCount = 0; memberCount < count; memberCount++)
            {
                var readString = reader.ReadString();
                switch (memberDeserialiseLookup.TryGetValue(readString, out int memberLookup) ? memberLookup : -1)
                {
                    case 0:
                    //Deserialise CharacterAttributeModifierSaveData using method: modifierFormatter.Deserialise(ref CharacterAttributeModifierSaveData instance, ref MessagePack.MessagePackReader reader, CalviZa.Serialiser serialiser)
                    if (reader.TryReadArrayHeader(out int __charModSDAOSO_arraylength))
                    {
                        var modifierFormatter = new JALTETOR_CharacterAttributeModifierSaveDataAotFormatter();
                        // Any existing modifiers array is replaced by a new one of the announced
                        // length rather than filled in place.
                        instance.modifiers = new global::JALTETOR.CharacterAttributeModifierSaveData[__charModSDAOSO_arraylength];
                        for (var __charModSDAOSO_Index = 0; __charModSDAOSO_Index < __charModSDAOSO_arraylength; __charModSDAOSO_Index++)
                        {
                            global::JALTETOR.CharacterAttributeModifierSaveData modifier = default;
                            // Here the received serialiser is passed to each element, whereas
                            // DeserialiseNew passes null.
                            modifierFormatter.Deserialise(ref modifier, ref reader, serialiser);
                            instance.modifiers[__charModSDAOSO_Index] = modifier;
                        }
                    }
                    break;
                    default:
                    reader.Skip();
                    break;
                }
            }
            
            // The returned count is cumulative for the reader and includes every nested modifier
            // map read above.
            return new Result(reader.Consumed);
        }
    }

}
