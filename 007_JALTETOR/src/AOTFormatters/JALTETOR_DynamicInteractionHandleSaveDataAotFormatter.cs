/*
 * Converts DynamicInteractionHandleSaveData to and from MessagePack for the Serialiser, covering
 * its two integer lists HandledInteractions and LockedDoors. Serialise writes a two-element outer
 * array holding the version, an optional flag before each list and the lists themselves, then lets
 * the shared _versionInfo append extended fields. Deserialise checks the outer array, hands the
 * header to the same _versionInfo, reads name-keyed entries in any order and builds the result
 * through the two-argument constructor.
 */
using System;
using System.Collections.Generic;
using CalviZa;
using CalviZa.Aot;
using MessagePack;
using MessagePack.Formatters;
using UnityEngine;

namespace JALTETOR.AOTFormatters
{
    public class JALTETOR_DynamicInteractionHandleSaveDataAotFormatter : ITypedFormatter<DynamicInteractionHandleSaveData>
    {
        bool IObjectFormatter.RequestCycleSupport(Type type) => false;
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => true;

        /// <summary>
        /// Registration order sets the indices 0 and 1 that Serialise passes to IsOptional.
        /// </summary>
        private readonly AotVersionInfo _versionInfo;

        public JALTETOR_DynamicInteractionHandleSaveDataAotFormatter()
        {
            _versionInfo = new AotVersionInfo();
            _versionInfo.AddMember("HandledInteractions", new[] { 0, 0, 0 });
            _versionInfo.AddMember("LockedDoors", new[] { 0, 0, 0 });
        }
        
        /// <summary>
        /// Maps stored member names to switch cases; the fallback index 2 is one past the last
        /// entry and matches no case.
        /// </summary>
        private static readonly Dictionary<string, int> memberDeserialiseLookup = new Dictionary<string, int>
        {
            { "HandledInteractions", 0 },
            { "LockedDoors", 1 },
        };

        void IObjectFormatter.SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
            => Serialise((DynamicInteractionHandleSaveData) instance, ref writer, serialiser);

        Result IObjectFormatter.DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            // OptionalUnbox exposes the boxed value by reference so Deserialise can assign the
            // finished instance.
            return Deserialise(ref Unsafe.OptionalUnbox<DynamicInteractionHandleSaveData>(ref instance), ref reader, serialiser);
        }

        /// <summary>
        /// Always throws, so an instance can only come from Deserialise.
        /// </summary>
        object IObjectFormatter.CreateInstance(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
            => throw new System.NotSupportedException("DynamicInteractionHandleSaveData cannot be deserialised polymorphically because it does not have a parameterless constructor.");

        bool CanHandleSubtypes(Type storageType) => true;
        bool CanHandle(Type type) => true;

        DynamicInteractionHandleSaveData ActivateObject(ref MessagePackReader reader)
            => default;

        public void Serialise(DynamicInteractionHandleSaveData instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            // Deserialise rejects any outer length other than 2, so this count must stay in step
            // with it.
            writer.WriteArrayHeader(2);
            writer.WriteArrayHeader(3);
            writer.Write(_versionInfo.Version);
            writer.Write(_versionInfo.IsOptional(0));
            serialiser.Serialise(instance.HandledInteractions, ref writer);
            writer.Write(_versionInfo.IsOptional(1));
            serialiser.Serialise(instance.LockedDoors, ref writer);
            _versionInfo.WriteExtendedFields(ref writer, serialiser);
        }

        public Result Deserialise(ref DynamicInteractionHandleSaveData instance, ref MessagePackReader reader, Serialiser serialiser)
        {
            // A wrong outer length throws instead of returning Mismatch.
            if (reader.ReadArrayHeader() != 2) throw new System.Exception("Invalid serialised data");
            _versionInfo.ReadHeader(ref reader);
            // A member absent from the data stays null and reaches the constructor as null.
            List<int> __HandledInteractions = default;
            List<int> __LockedDoors = default;
            int count = reader.ReadArrayHeader();
            for (int i = 0; i < count; ++i)
            {
                // An unknown name maps to 2 and falls through to reader.Skip, which discards its
                // value; for example, entries LockedDoors and Extra fill __LockedDoors, skip Extra
                // and leave __HandledInteractions null.
                switch (memberDeserialiseLookup.TryGetValue(reader.ReadString(), out int memberIndex) ? memberIndex : 2)
                {
                    case 0:
                        // A failed member read returns Mismatch at once, leaving instance
                        // unassigned.
                        if(!serialiser.TryDeserialise(ref __HandledInteractions, ref reader))
                            return Result.Mismatch;
                        continue;
                    case 1:
                        if(!serialiser.TryDeserialise(ref __LockedDoors, ref reader))
                            return Result.Mismatch;
                        continue;
                }
                reader.Skip();
            }

            instance = new DynamicInteractionHandleSaveData(__HandledInteractions, __LockedDoors);
            return Result.Success;
        }
    }
}
