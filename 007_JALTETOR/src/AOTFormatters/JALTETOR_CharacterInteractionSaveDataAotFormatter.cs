/*
 * Converts a record of one Boolean and eight Int32 members to and from a nine-entry MessagePack
 * map keyed by member name. Serialise writes the pairs in a fixed order, starting with
 * interactionComplete. Both read paths accept the pairs in any order, assign each recognised key
 * through a switch on its memberDeserialiseLookup index, and skip the values of unrecognised keys.
 * DeserialiseNew produces a new record, Deserialise updates the one it is given, and the
 * IObjectFormatter members cast between object and this type before forwarding.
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
    /// AOT Formatter for CharacterInteractionSaveData
    /// </summary>
    public class JALTETOR_CharacterInteractionSaveDataAotFormatter : ITypedFormatter<global::JALTETOR.CharacterInteractionSaveData>
    {
        void IObjectFormatter.SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser) => Serialise((global::JALTETOR.CharacterInteractionSaveData)instance, ref writer, serialiser);
        CalviZa.Result IObjectFormatter.DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser)
        {
        	// When the pattern does not match, including when instance is null, reading starts
        	// from default: false and zeros.
        	var typedInstance = instance is global::JALTETOR.CharacterInteractionSaveData typed ? typed : default;
        	var result = Deserialise(ref typedInstance, ref reader, serialiser);
        	instance = typedInstance;
        	return result;
        }
        /// <summary>
        /// No bytes are read here. The record comes back with interactionComplete false and all
        /// counters at 0.
        /// </summary>
        object IObjectFormatter.CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => default(global::JALTETOR.CharacterInteractionSaveData);
        bool IObjectFormatter.RequestCycleSupport(Type type) => false;
        /// <summary>
        /// Returns false whatever type argument is passed.
        /// </summary>
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => false;

        private readonly AotVersionInfo _versionInfo;
        private void SerialiseObject(object instance, System.Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            Serialise( (global::JALTETOR.CharacterInteractionSaveData)instance, ref writer, serialiser);
        }

        private Result DeserialiseObject(ref object instance, System.Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            // The direct cast throws for any other type.
            var instanceT = (global::JALTETOR.CharacterInteractionSaveData)instance;
            var result = Deserialise(ref instanceT, ref reader, serialiser);
            instance = instanceT;
            return result;
        }

        private object CreateObject(System.Type storageType, Serialiser serialiser, ref MessagePackReader reader)
        {
            // Reads a complete map from the reader before returning.
            var result = DeserialiseNew(ref reader);
            return result;
        }

        private bool CanSerialise(System.Type storageType)
        {
            // Plain Type equality, so only this exact type returns true.
            return storageType == typeof(global::JALTETOR.CharacterInteractionSaveData);
        }

        private bool CanSerialiseType(System.Type type)
        {
            return type == typeof(global::JALTETOR.CharacterInteractionSaveData);
        }

        /// <summary>
        /// The nine keys map to cases 0 to 8. A key added to Serialise but not here would be
        /// skipped on every read.
        /// </summary>
        private static readonly Dictionary<string, int> memberDeserialiseLookup = new Dictionary<string, int> {
            {"interactionComplete", 0},
            {"personality", 1},
            {"betrayal", 2},
            {"truth", 3},
            {"loyalty", 4},
            {"fighter", 5},
            {"money", 6},
            {"gambler", 7},
            {"trouble", 8},
        };

        private global::JALTETOR.CharacterInteractionSaveData DeserialiseNew(ref MessagePackReader reader)
        {
            //A new instance is created as there is no constructor overload to set the members
            global::JALTETOR.CharacterInteractionSaveData outInstance = default;
            // A failed header read returns the record with all nine members at default.
            if (!reader.TryReadMapHeader(out int count))
            {
                return outInstance;
            }
            for (var memberCount = 0; memberCount < count; memberCount++)
            {
                var readString = reader.ReadString();
                // For example, "money" yields 6 and the next token is read with ReadInt32. "Money"
                // differs in case, is not found, yields -1 and is skipped.
                switch (memberDeserialiseLookup.TryGetValue(readString, out int memberLookup) ? memberLookup : -1)
                {
                    // Case 0 is the only Boolean member, read with ReadBoolean to match the
                    // Boolean overload used by Serialise.
                    case 0:
                    //Deserialise Boolean using method: reader.ReadBoolean()
                    outInstance.interactionComplete = reader.ReadBoolean();
                    break;
                    // Cases 1 to 8 all read Int32 values in the same way.
                    case 1:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    outInstance.personality = reader.ReadInt32();
                    break;
                    case 2:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    outInstance.betrayal = reader.ReadInt32();
                    break;
                    case 3:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    outInstance.truth = reader.ReadInt32();
                    break;
                    case 4:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    outInstance.loyalty = reader.ReadInt32();
                    break;
                    case 5:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    outInstance.fighter = reader.ReadInt32();
                    break;
                    case 6:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    outInstance.money = reader.ReadInt32();
                    break;
                    case 7:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    outInstance.gambler = reader.ReadInt32();
                    break;
                    case 8:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    outInstance.trouble = reader.ReadInt32();
                    break;
                    default:
                    // Skipping the whole value keeps the loop aligned, so the next ReadString sees
                    // a key.
                    reader.Skip();
                    break;
                }
            }
            

            return outInstance;
        }

        public void Serialise(global::JALTETOR.CharacterInteractionSaveData instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            // Nine pairs follow. This count must always match the number of key/value pairs
            // written below.
            writer.WriteMapHeader(9);
            //Serialise Boolean using method: writer.Write(System.Boolean value)
            writer.Write("interactionComplete");
            // The Boolean overload writes MessagePack true or false, which ReadBoolean reads back.
            writer.Write(instance.interactionComplete);
            //Serialise Int32 using method: writer.Write(System.Int32 value)
            writer.Write("personality");
            // The remaining eight members use the Int32 overload in lookup index order.
            writer.Write(instance.personality);
            //Serialise Int32 using method: writer.Write(System.Int32 value)
            writer.Write("betrayal");
            writer.Write(instance.betrayal);
            //Serialise Int32 using method: writer.Write(System.Int32 value)
            writer.Write("truth");
            writer.Write(instance.truth);
            //Serialise Int32 using method: writer.Write(System.Int32 value)
            writer.Write("loyalty");
            writer.Write(instance.loyalty);
            //Serialise Int32 using method: writer.Write(System.Int32 value)
            writer.Write("fighter");
            writer.Write(instance.fighter);
            //Serialise Int32 using method: writer.Write(System.Int32 value)
            writer.Write("money");
            writer.Write(instance.money);
            //Serialise Int32 using method: writer.Write(System.Int32 value)
            writer.Write("gambler");
            writer.Write(instance.gambler);
            //Serialise Int32 using method: writer.Write(System.Int32 value)
            writer.Write("trouble");
            writer.Write(instance.trouble);
        }

        public Result Deserialise(ref global::JALTETOR.CharacterInteractionSaveData instance, ref MessagePackReader reader, Serialiser serialiser)
        {
            if (!reader.TryReadMapHeader(out int count))
            {
                // Returns 0 and leaves the passed record unchanged when no map header can be read.
                return new Result(0);
            }
            for (var memberCount = 0; memberCount < count; memberCount++)
            {
                // Keys are read as strings and looked up in the shared static table, which is only
                // ever read, never modified.
                var readString = reader.ReadString();
                switch (memberDeserialiseLookup.TryGetValue(readString, out int memberLookup) ? memberLookup : -1)
                {
                    case 0:
                    //Deserialise Boolean using method: reader.ReadBoolean()
                    instance.interactionComplete = reader.ReadBoolean();
                    break;
                    case 1:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    instance.personality = reader.ReadInt32();
                    break;
                    case 2:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    instance.betrayal = reader.ReadInt32();
                    break;
                    case 3:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    instance.truth = reader.ReadInt32();
                    break;
                    case 4:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    instance.loyalty = reader.ReadInt32();
                    break;
                    case 5:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    instance.fighter = reader.ReadInt32();
                    break;
                    case 6:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    instance.money = reader.ReadInt32();
                    break;
                    case 7:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    instance.gambler = reader.ReadInt32();
                    break;
                    case 8:
                    //Deserialise Int32 using method: reader.ReadInt32()
                    instance.trouble = reader.ReadInt32();
                    break;
                    default:
                    // Unknown keys lose their values here; the instance keeps its earlier value
                    // for any member the map omits.
                    reader.Skip();
                    break;
                }
            }
            
            // Reports the reader's cumulative consumed count.
            return new Result(reader.Consumed);
        }
    }

}
