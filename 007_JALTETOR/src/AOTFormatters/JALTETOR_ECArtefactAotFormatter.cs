/*
 * Converts ECArtefact, which holds two lists of ECArtefact.Artefact named CollectedArtefacts and
 * InstalledInCampusRadio, to and from MessagePack for the Serialiser. Serialise writes a
 * two-element outer array with the version, an optional flag before each list and the lists, then
 * lets the shared _versionInfo append extended fields. Deserialise checks the outer array, passes
 * the header to _versionInfo, reads name-keyed entries in any order and builds the result through
 * the two-argument constructor.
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
    public class JALTETOR_ECArtefactAotFormatter : ITypedFormatter<ECArtefact>
    {
        bool IObjectFormatter.RequestCycleSupport(Type type) => false;
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => true;

        /// <summary>
        /// Members are registered in the order 0 and 1 that Serialise later passes to IsOptional.
        /// </summary>
        private readonly AotVersionInfo _versionInfo;

        public JALTETOR_ECArtefactAotFormatter()
        {
            _versionInfo = new AotVersionInfo();
            _versionInfo.AddMember("CollectedArtefacts", new[] { 0, 0, 0 });
            _versionInfo.AddMember("InstalledInCampusRadio", new[] { 0, 0, 0 });
        }
        
        /// <summary>
        /// Names not listed here fall back to index 2, which matches no case in Deserialise.
        /// </summary>
        private static readonly Dictionary<string, int> memberDeserialiseLookup = new Dictionary<string, int>
        {
            { "CollectedArtefacts", 0 },
            { "InstalledInCampusRadio", 1 },
        };

        void IObjectFormatter.SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
            => Serialise((ECArtefact) instance, ref writer, serialiser);

        Result IObjectFormatter.DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            return Deserialise(ref Unsafe.OptionalUnbox<ECArtefact>(ref instance), ref reader, serialiser);
        }

        /// <summary>
        /// Always throws, so an instance can only be built by Deserialise.
        /// </summary>
        object IObjectFormatter.CreateInstance(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
            => throw new System.NotSupportedException("ECArtefact cannot be deserialised polymorphically because it does not have a parameterless constructor.");

        bool CanHandleSubtypes(Type storageType) => true;
        bool CanHandle(Type type) => true;

        ECArtefact ActivateObject(ref MessagePackReader reader)
            => default;

        public void Serialise(ECArtefact instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            // Kept at 2 because Deserialise throws on any other outer length.
            writer.WriteArrayHeader(2);
            writer.WriteArrayHeader(3);
            writer.Write(_versionInfo.Version);
            writer.Write(_versionInfo.IsOptional(0));
            serialiser.Serialise(instance.CollectedArtefacts, ref writer);
            writer.Write(_versionInfo.IsOptional(1));
            serialiser.Serialise(instance.InstalledInCampusRadio, ref writer);
            _versionInfo.WriteExtendedFields(ref writer, serialiser);
        }

        public Result Deserialise(ref ECArtefact instance, ref MessagePackReader reader, Serialiser serialiser)
        {
            // A wrong outer length throws rather than returning Mismatch.
            if (reader.ReadArrayHeader() != 2) throw new System.Exception("Invalid serialised data");
            _versionInfo.ReadHeader(ref reader);
            // Either list stays null when its entry is absent and is passed to the constructor as
            // null.
            List<ECArtefact.Artefact> __CollectedArtefacts = default;
            List<ECArtefact.Artefact> __InstalledInCampusRadio = default;
            int count = reader.ReadArrayHeader();
            for (int i = 0; i < count; ++i)
            {
                // An unknown name maps to 2 and reaches reader.Skip; for example, entries
                // CollectedArtefacts and Extra fill __CollectedArtefacts, skip Extra and leave
                // __InstalledInCampusRadio null.
                switch (memberDeserialiseLookup.TryGetValue(reader.ReadString(), out int memberIndex) ? memberIndex : 2)
                {
                    case 0:
                        // A failed read returns Mismatch at once and leaves instance unassigned.
                        if(!serialiser.TryDeserialise(ref __CollectedArtefacts, ref reader))
                            return Result.Mismatch;
                        continue;
                    case 1:
                        if(!serialiser.TryDeserialise(ref __InstalledInCampusRadio, ref reader))
                            return Result.Mismatch;
                        continue;
                }
                reader.Skip();
            }

            instance = new ECArtefact(__CollectedArtefacts, __InstalledInCampusRadio);
            return Result.Success;
        }
    }
}
