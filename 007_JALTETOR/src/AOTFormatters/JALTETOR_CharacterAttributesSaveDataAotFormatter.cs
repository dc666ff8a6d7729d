/*
 * Converts the character attribute record to and from a twelve-entry MessagePack map. The record
 * holds six Int32 members, five Single members and a statusEffects array. Scalars are written and
 * read directly. The array is written as a MessagePack array whose elements are each handed to a
 * new status effect formatter, so every element appears as its own two-entry map nested inside
 * this one. Reading accepts the pairs in any order and skips unknown keys. A statusEffects entry
 * replaces the whole array, sized from its header, and fills it element by element in stream
 * order. DeserialiseNew builds a fresh record; Deserialise writes into the one it is given, so
 * members missing from the stream keep their earlier values there.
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
    /// AOT Formatter for CharacterAttributesSaveData
    /// </summary>
    public class JALTETOR_CharacterAttributesSaveDataAotFormatter : ITypedFormatter<global::JALTETOR.CharacterAttributesSaveData>
    {
        void IObjectFormatter.SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser) => Serialise((global::JALTETOR.CharacterAttributesSaveData)instance, ref writer, serialiser);
        CalviZa.Result IObjectFormatter.DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser)
        {
        	// A null or mismatched instance turns into default. For an array member, default means
        	// statusEffects stays null unless the map supplies it.
        	var typedInstance = instance is global::JALTETOR.CharacterAttributesSaveData typed ? typed : default;
        	var result = Deserialise(ref typedInstance, ref reader, serialiser);
        	instance = typedInstance;
        	return result;
        }
        /// <summary>
        /// Ignores the reader and returns the default record without reading any members.
        /// </summary>
        object IObjectFormatter.CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => default(global::JALTETOR.CharacterAttributesSaveData);
        bool IObjectFormatter.RequestCycleSupport(Type type) => false;
        /// <summary>
        /// Returns true whatever type is passed, whereas the status effect formatter it nests
        /// returns false.
        /// </summary>
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => true;

        private readonly AotVersionInfo _versionInfo;
        private void SerialiseObject(object instance, System.Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            Serialise( (global::JALTETOR.CharacterAttributesSaveData)instance, ref writer, serialiser);
        }

        private Result DeserialiseObject(ref object instance, System.Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            // Requires instance to be exactly this type, or the cast throws.
            var instanceT = (global::JALTETOR.CharacterAttributesSaveData)instance;
            var result = Deserialise(ref instanceT, ref reader, serialiser);
            instance = instanceT;
            return result;
        }

        private object CreateObject(System.Type storageType, Serialiser serialiser, ref MessagePackReader reader)
        {
            // Reads the whole map now, including the statusEffects array, through DeserialiseNew.
            var result = DeserialiseNew(ref reader);
            return result;
        }

        private bool CanSerialise(System.Type storageType)
        {
            return storageType == typeof(global::JALTETOR.CharacterAttributesSaveData);
        }

        private bool CanSerialiseType(System.Type type)
        {
            return type == typeof(global::JALTETOR.CharacterAttributesSaveData);
        }

        /// <summary>
        /// The indices 0 to 11 choose switch cases and follow the order Serialise writes. The wire
        /// order itself does not matter on read, since keys are looked up one by one.
        /// </summary>
        private static readonly Dictionary<string, int> memberDeserialiseLookup = new Dictionary<string, int> {
            {"health", 0},
            {"stamina", 1},
            {"energy", 2},
            {"maxHealth", 3},
            {"maxStamina", 4},
            {"maxEnergy", 5},
            {"healthRegen", 6},
            {"staminaRegen", 7},
            {"energyRegen", 8},
            {"staminaActivation", 9},
            {"energyActivation", 10},
            {"statusEffects", 11},
        };

        private global::JALTETOR.CharacterAttributesSaveData DeserialiseNew(ref MessagePackReader reader)
        {
            //A new instance is created as there is no constructor overload to set the members
            global::JALTETOR.CharacterAttributesSaveData outInstance = default;
            // With no map header, every member stays at default, and statusEffects stays null.
            if (!reader.TryReadMapHeader(out int count))
            {
                return outInstance;
            }
            for (var memberCount = 0; memberCount < count; memberCount++)
            {
                var readString = reader.ReadString();
                // For example, "maxEnergy" yields 5 and "statusEffects" yields 11. A key from an
                // older or newer layout that is missing from the lookup yields -1 and is skipped.
                switch (memberDeserialiseLookup.TryGetValue(readString, out int memberLookup) ? memberLookup : -1)
                {
                    // Cases 0 to 5 read Int32 members; the writer emits them with the Int32
                    // overload.
                    case 0:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    outInstance.health = reader.ReadInt32();
                    break;
                    case 1:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    outInstance.stamina = reader.ReadInt32();
                    break;
                    case 2:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    outInstance.energy = reader.ReadInt32();
                    break;
                    case 3:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    outInstance.maxHealth = reader.ReadInt32();
                    break;
                    case 4:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    outInstance.maxStamina = reader.ReadInt32();
                    break;
                    case 5:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    outInstance.maxEnergy = reader.ReadInt32();
                    break;
                    // Cases 6 to 10 read Single members, which Serialise writes as 32-bit floats.
                    case 6:
                    //Deserialise Single using method: reader.ReadSingle()
                    outInstance.healthRegen = reader.ReadSingle();
                    break;
                    case 7:
                    //Deserialise Single using method: reader.ReadSingle()
                    outInstance.staminaRegen = reader.ReadSingle();
                    break;
                    case 8:
                    //Deserialise Single using method: reader.ReadSingle()
                    outInstance.energyRegen = reader.ReadSingle();
                    break;
                    case 9:
                    //Deserialise Single using method: reader.ReadSingle()
                    outInstance.staminaActivation = reader.ReadSingle();
                    break;
                    case 10:
                    //Deserialise Single using method: reader.ReadSingle()
                    outInstance.energyActivation = reader.ReadSingle();
                    break;
                    // If no array header is read, statusEffects keeps its current value, which
                    // here is default, and no element is read.
                    case 11:
                    //Deserialise CharacterAttributeStatusEffectSaveData using method: statusEffectFormatter.Deserialise(ref CharacterAttributeStatusEffectSaveData instance, ref MessagePack.MessagePackReader reader, CalviZa.Serialiser serialiser)
                    if (reader.TryReadArrayHeader(out int __charAttSDAOSO_arraylength))
                    {
                        // One element formatter is created per array and reused for every element.
                        // It is created only once the array header has been read.
                        var statusEffectFormatter = new JALTETOR_CharacterAttributeStatusEffectSaveDataAotFormatter();
                        // The array is sized from the header count. A header of 3, for example,
                        // gives three slots filled at indices 0, 1 and 2 in stream order.
                        outInstance.statusEffects = new global::JALTETOR.CharacterAttributeStatusEffectSaveData[__charAttSDAOSO_arraylength];
                        for (var __charAttSDAOSO_Index = 0; __charAttSDAOSO_Index < __charAttSDAOSO_arraylength; __charAttSDAOSO_Index++)
                        {
                            // Each element starts from default, so a member missing from one
                            // element's map stays zero or null instead of carrying over a
                            // neighbour's value.
                            global::JALTETOR.CharacterAttributeStatusEffectSaveData statusEffect = default;
                            // Passes null as the serialiser; the status effect Deserialise does
                            // not read it. Its Result is discarded, and the shared reader has
                            // already advanced past the element.
                            statusEffectFormatter.Deserialise(ref statusEffect, ref reader, null);
                            outInstance.statusEffects[__charAttSDAOSO_Index] = statusEffect;
                        }
                    }
                    break;
                    default:
                    reader.Skip();
                    break;
                }
            }
            

            return outInstance;
        }

        public void Serialise(global::JALTETOR.CharacterAttributesSaveData instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            // Twelve equals the eleven scalar pairs plus the statusEffects pair. Changing the set
            // of members means changing this number, the writes, the lookup and both switches
            // together.
            writer.WriteMapHeader(12);
            //Serialise Int32 using method: writer.Write(System.Int32 value)
            writer.Write("health");
            writer.Write(instance.health);
            //Serialise Int32 using method: writer.Write(System.Int32 value)
            writer.Write("stamina");
            writer.Write(instance.stamina);
            //Serialise Int32 using method: writer.Write(System.Int32 value)
            writer.Write("energy");
            writer.Write(instance.energy);
            //Serialise Int32 using method: writer.Write(System.Int32 value)
            writer.Write("maxHealth");
            writer.Write(instance.maxHealth);
            //Serialise Int32 using method: writer.Write(System.Int32 value)
            writer.Write("maxStamina");
            writer.Write(instance.maxStamina);
            //Serialise Int32 using method: writer.Write(System.Int32 value)
            writer.Write("maxEnergy");
            writer.Write(instance.maxEnergy);
            //Serialise Single using method: writer.Write(System.Single value)
            writer.Write("healthRegen");
            writer.Write(instance.healthRegen);
            //Serialise Single using method: writer.Write(System.Single value)
            writer.Write("staminaRegen");
            writer.Write(instance.staminaRegen);
            //Serialise Single using method: writer.Write(System.Single value)
            writer.Write("energyRegen");
            writer.Write(instance.energyRegen);
            //Serialise Single using method: writer.Write(System.Single value)
            writer.Write("staminaActivation");
            writer.Write(instance.staminaActivation);
            //Serialise Single using method: writer.Write(System.Single value)
            writer.Write("energyActivation");
            writer.Write(instance.energyActivation);
            //statusEffectFormatter.Serialise(CharacterAttributeStatusEffectSaveData instance, ref MessagePack.MessagePackWriter writer, CalviZa.Serialiser serialiser)
            writer.Write("statusEffects");
            // A new element formatter is created for every call.
            var statusEffectFormatter = new JALTETOR_CharacterAttributeStatusEffectSaveDataAotFormatter();
            // The array length goes first, then each element as a two-entry map. Two effects, for
            // example, produce an array header of 2 followed by two maps holding "name" and
            // "timeRemaining".
            writer.WriteArrayHeader(instance.statusEffects.Length);
            foreach (var item in instance.statusEffects)
            {
               // The serialiser received by this call is handed on to each element.
               statusEffectFormatter.Serialise(item, ref writer, serialiser);
            }
        }

        public Result Deserialise(ref global::JALTETOR.CharacterAttributesSaveData instance, ref MessagePackReader reader, Serialiser serialiser)
        {
            // Deserialise fills the caller's instance in place. Members absent from the map keep
            // the values the instance already had.
            if (!reader.TryReadMapHeader(out int count))
            {
                // Returns 0 with the instance untouched when no map header can be read.
                return new Result(0);
            }
            for (var memberCount = 0; memberCount < count; memberCount++)
            {
                var readString = reader.ReadString();
                // Dispatch uses the same lookup and case numbers as DeserialiseNew, so both
                // switches must be kept identical.
                switch (memberDeserialiseLookup.TryGetValue(readString, out int memberLookup) ? memberLookup : -1)
                {
                    case 0:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    instance.health = reader.ReadInt32();
                    break;
                    case 1:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    instance.stamina = reader.ReadInt32();
                    break;
                    case 2:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    instance.energy = reader.ReadInt32();
                    break;
                    case 3:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    instance.maxHealth = reader.ReadInt32();
                    break;
                    case 4:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    instance.maxStamina = reader.ReadInt32();
                    break;
                    case 5:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    instance.maxEnergy = reader.ReadInt32();
                    break;
                    case 6:
                    //Deserialise Single using method: reader.ReadSingle()
                    instance.healthRegen = reader.ReadSingle();
                    break;
                    case 7:
                    //Deserialise Single using method: reader.ReadSingle()
                    instance.staminaRegen = reader.ReadSingle();
                    break;
                    case 8:
                    //Deserialise Single using method: reader.ReadSingle()
                    instance.energyRegen = reader.ReadSingle();
                    break;
                    case 9:
                    //Deserialise Single using method: reader.ReadSingle()
                    instance.staminaActivation = reader.ReadSingle();
                    break;
                    case 10:
                    //Deserialise Single using method: reader.ReadSingle()
                    instance.energyActivation = reader.ReadSingle();
                    break;
                    case 11:
                    //Deserialise CharacterAttributeStatusEffectSaveData using method: statusEffectFormatter.Deserialise(ref CharacterAttributeStatusEffectSaveData instance, ref MessagePack.MessagePackReader reader, CalviZa.Serialiser serialiser)
                    if (reader.TryReadArrayHeader(out int __charAttSDAOSO_arraylength))
                    {
                        var statusEffectFormatter = new JALTETOR_CharacterAttributeStatusEffectSaveDataAotFormatter();
                        // A new array replaces any existing one, so the earlier array's length and
                        // contents play no part in the result.
                        instance.statusEffects = new global::JALTETOR.CharacterAttributeStatusEffectSaveData[__charAttSDAOSO_arraylength];
                        for (var __charAttSDAOSO_Index = 0; __charAttSDAOSO_Index < __charAttSDAOSO_arraylength; __charAttSDAOSO_Index++)
                        {
                            global::JALTETOR.CharacterAttributeStatusEffectSaveData statusEffect = default;
                            // Here the received serialiser is passed on to each element, whereas
                            // DeserialiseNew passes null.
                            statusEffectFormatter.Deserialise(ref statusEffect, ref reader, serialiser);
                            instance.statusEffects[__charAttSDAOSO_Index] = statusEffect;
                        }
                    }
                    break;
                    default:
                    // Consumes the value of an unknown key, whether scalar or nested, so the next
                    // ReadString lands on a key.
                    reader.Skip();
                    break;
                }
            }
            
            // The cumulative consumed count of the reader includes the nested status effect maps
            // read above.
            return new Result(reader.Consumed);
        }
    }

}
