/*
 * Converts ECActionCommonInfoSaveData, whose one member Locations is a dictionary from int to
 * ECActionCommonInfo.SaveData, to and from MessagePack for the Serialiser. Serialise writes a
 * two-element outer array with the version, an optional flag and the dictionary, then has the
 * shared _versionInfo append extended fields. Deserialise checks that outer array, passes the
 * header to _versionInfo, reads name-keyed entries and builds the result through the one-argument
 * constructor.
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
    public class JALTETOR_ECActionCommonInfoSaveDataAotFormatter : ITypedFormatter<ECActionCommonInfoSaveData>
    {
        bool IObjectFormatter.RequestCycleSupport(Type type) => false;
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => true;

        /// <summary>
        /// Holds member 0, Locations, the index Serialise passes to IsOptional.
        /// </summary>
        private readonly AotVersionInfo _versionInfo;

        public JALTETOR_ECActionCommonInfoSaveDataAotFormatter()
        {
            _versionInfo = new AotVersionInfo();
            _versionInfo.AddMember("Locations", new[] { 0, 0, 0 });
        }
        
        private static readonly Dictionary<string, int> memberDeserialiseLookup = new Dictionary<string, int>
        {
            { "Locations", 0 },
        };

        /// <summary>
        /// Casts the boxed object; a value of any other type throws InvalidCastException.
        /// </summary>
        void IObjectFormatter.SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
            => Serialise((ECActionCommonInfoSaveData) instance, ref writer, serialiser);

        Result IObjectFormatter.DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            return Deserialise(ref Unsafe.OptionalUnbox<ECActionCommonInfoSaveData>(ref instance), ref reader, serialiser);
        }

        /// <summary>
        /// Always throws; instances come only from Deserialise through the constructor.
        /// </summary>
        object IObjectFormatter.CreateInstance(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
            => throw new System.NotSupportedException("ECActionCommonInfoSaveData cannot be deserialised polymorphically because it does not have a parameterless constructor.");

        bool CanHandleSubtypes(Type storageType) => true;
        bool CanHandle(Type type) => true;

        ECActionCommonInfoSaveData ActivateObject(ref MessagePackReader reader)
            => default;

        public void Serialise(ECActionCommonInfoSaveData instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            // Must stay 2 to pass the outer-length check in Deserialise.
            writer.WriteArrayHeader(2);
            writer.WriteArrayHeader(1);
            writer.Write(_versionInfo.Version);
            writer.Write(_versionInfo.IsOptional(0));
            serialiser.Serialise(instance.Locations, ref writer);
            _versionInfo.WriteExtendedFields(ref writer, serialiser);
        }

        public Result Deserialise(ref ECActionCommonInfoSaveData instance, ref MessagePackReader reader, Serialiser serialiser)
        {
            // A wrong outer length throws instead of returning Mismatch.
            if (reader.ReadArrayHeader() != 2) throw new System.Exception("Invalid serialised data");
            _versionInfo.ReadHeader(ref reader);
            // Stays null if no Locations entry is read.
            Dictionary<int, ECActionCommonInfo.SaveData> __Locations = default;
            int count = reader.ReadArrayHeader();
            for (int i = 0; i < count; ++i)
            {
                // An unknown name maps to 1, hits no case and has its value skipped; a failed
                // Locations read returns Mismatch without assigning instance.
                switch (memberDeserialiseLookup.TryGetValue(reader.ReadString(), out int memberIndex) ? memberIndex : 1)
                {
                    case 0:
                        if(!serialiser.TryDeserialise(ref __Locations, ref reader))
                            return Result.Mismatch;
                        continue;
                }
                reader.Skip();
            }

            instance = new ECActionCommonInfoSaveData(__Locations);
            return Result.Success;
        }
    }
}
