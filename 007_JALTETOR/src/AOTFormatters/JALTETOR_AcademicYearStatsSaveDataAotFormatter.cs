/*
 * Reads and writes AcademicYearStatsSaveData as MessagePack using 51 numbered slots. Writing emits
 * a version header, the count 51 and then the values for slots 0 to 50 in order. Slots 0 and 10
 * are always written as 0. Reading takes either that positional form or a map keyed by "mN" or
 * "mNversion". Both forms funnel through ReadMember, whose case numbers are the slot numbers. The
 * Read call in each case fixes the encoded kind of each member: float, boolean or 32-bit integer.
 * A layout change has to be made in ReadMember, SerialiseObject, Serialise and the key table
 * together.
 */
using System;
using System.Collections.Generic;
using CalviZa;
using CalviZa.Aot;
using MessagePack;
using JALTETOR.AOTFormatters;

namespace JALTETOR.AOTFormatters
{
    /// <summary>
    /// The explicit IObjectFormatter members below forward to private methods with matching names,
    /// so the untyped path reaches the same reading and writing logic as the typed one.
    /// </summary>
    public class JALTETOR_AcademicYearStatsSaveDataAotFormatter : ITypedFormatter<AcademicYearStatsSaveData>, ITypedFormatter, IObjectFormatter
    {
        void IObjectFormatter.SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser) => SerialiseObject(instance, instanceType, ref writer, serialiser);
        CalviZa.Result IObjectFormatter.DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser) => DeserialiseObject(ref instance, instanceType, ref reader, serialiser);
        object IObjectFormatter.CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => ReadObject(instanceType, serialiser, ref reader);
        /// <summary>
        /// These two members answer false whatever type is passed in.
        /// </summary>
        bool IObjectFormatter.RequestCycleSupport(Type type) => false;
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => false;

        private AcademicYearStatsSaveData ReadInstance(ref MessagePackReader reader)
        {
            // The object is built before anything is read, so members absent from the stream keep
            // the values the parameterless constructor gives them.
            AcademicYearStatsSaveData academicYearStatsSaveData = new AcademicYearStatsSaveData();
            // A map token selects key-based reading. Any other token is read as the positional
            // form, which begins with the version header.
            if (reader.NextMessagePackType == MessagePackType.Map)
            {
                int count = reader.ReadMapHeader();
                for (int i = 0; i < count; i++)
                {
                    int index;
                    // Example: key "m12version" resolves to 12, so the value that follows is read
                    // with ReadBoolean into ShowMaintenanceTasks. A key such as "m51" is not in
                    // the table and falls to the else branch.
                    if (JALTETOR_AcademicYearStatsSaveDataAotFormatter.memberDeserialiseLookup.TryGetValue(reader.ReadString(), out index))
                    {
                        this.ReadMember(academicYearStatsSaveData, index, ref reader);
                    }
                    else
                    {
                        // Skipping the value of an unrecognised key keeps the next ReadString call
                        // positioned on a key rather than on a value.
                        reader.Skip();
                    }
                }
            }
            else
            {
                // Only the positional form carries the version header; the map form goes straight
                // to its key and value pairs.
                AotVersionInfo.Read(this._versionInfo, ref reader);
                // Example: data written with a count of 45 fills slots 0 to 44 and leaves
                // PresentationAwardsCounter through SportsCounter at their defaults. A count of 53
                // sends slots 51 and 52 to the default case, which skips them.
                int num = reader.ReadInt32();
                for (int i = 0; i < num; i++)
                {
                    this.ReadMember(academicYearStatsSaveData, i, ref reader);
                }
            }
            return academicYearStatsSaveData;
        }

        private void ReadMember(AcademicYearStatsSaveData academicYearStatsSaveData, int index, ref MessagePackReader reader)
        {
            // Each case reads the kind of value that the serialiser writes for the same slot, so
            // changing a member's type means changing both the read here and the write order
            // below.
            switch (index)
            {
                case 0:
                    // Slot 0 holds an integer that is read and discarded. The read still has to
                    // happen so that slot 1 starts at the right position.
                    reader.ReadInt32();
                    break;
                case 1:
                    // CurrentYear is the only integer before the run of float slots from 2 to 9.
                    academicYearStatsSaveData.CurrentYear = reader.ReadInt32();
                    break;
                case 2:
                    // Slots 2 to 6 hold the five CurrentSpent budget amounts, each read as a
                    // single-precision float.
                    academicYearStatsSaveData.CurrentSpentSpanishLessonBudget = reader.ReadSingle();
                    break;
                case 3:
                    academicYearStatsSaveData.CurrentSpentPHSCurriculumBudget = reader.ReadSingle();
                    break;
                case 4:
                    academicYearStatsSaveData.CurrentSpentOfficeSuppliesBudget = reader.ReadSingle();
                    break;
                case 5:
                    academicYearStatsSaveData.CurrentSpentOfficeMaintenanceBudget = reader.ReadSingle();
                    break;
                case 6:
                    academicYearStatsSaveData.CurrentSpentTopSecretBudget = reader.ReadSingle();
                    break;
                case 7:
                    // Slots 7 to 9, the two bonus amounts and StudentDassScore, are also floats.
                    academicYearStatsSaveData.AccreditationBonusAmount = reader.ReadSingle();
                    break;
                case 8:
                    academicYearStatsSaveData.OfficeBonusAmount = reader.ReadSingle();
                    break;
                case 9:
                    academicYearStatsSaveData.StudentDassScore = reader.ReadSingle();
                    break;
                case 10:
                    // Slot 10 is, like slot 0, an integer read only to move past it; both
                    // serialise methods put 0 there.
                    reader.ReadInt32();
                    break;
                case 11:
                    // CustomDay is a float even though it sits between the discarded integer slot
                    // and the boolean run.
                    academicYearStatsSaveData.CustomDay = reader.ReadSingle();
                    break;
                case 12:
                    // Slots 12 to 15 are booleans read with ReadBoolean.
                    academicYearStatsSaveData.ShowMaintenanceTasks = reader.ReadBoolean();
                    break;
                case 13:
                    academicYearStatsSaveData.AnimateBudgetBar = reader.ReadBoolean();
                    break;
                case 14:
                    academicYearStatsSaveData.Fabricate = reader.ReadBoolean();
                    break;
                case 15:
                    academicYearStatsSaveData.Down = reader.ReadBoolean();
                    break;
                case 16:
                    // Slots 16 to 33 are a run of integer counters, one per case, in the same
                    // order the serialisers write them.
                    academicYearStatsSaveData.AnimatedPawsCounter = reader.ReadInt32();
                    break;
                case 17:
                    academicYearStatsSaveData.TippingCounter = reader.ReadInt32();
                    break;
                case 18:
                    academicYearStatsSaveData.XFilesCounter = reader.ReadInt32();
                    break;
                case 19:
                    academicYearStatsSaveData.SpookyCounter = reader.ReadInt32();
                    break;
                case 20:
                    academicYearStatsSaveData.CyborgCounter = reader.ReadInt32();
                    break;
                case 21:
                    academicYearStatsSaveData.CyberneticChihuahuaCounter = reader.ReadInt32();
                    break;
                case 22:
                    academicYearStatsSaveData.ParroBELLENOCounter = reader.ReadInt32();
                    break;
                case 23:
                    academicYearStatsSaveData.OnePunchHumanCounter = reader.ReadInt32();
                    break;
                case 24:
                    academicYearStatsSaveData.AdventurerCounter = reader.ReadInt32();
                    break;
                case 25:
                    academicYearStatsSaveData.JuggernautCounter = reader.ReadInt32();
                    break;
                case 26:
                    academicYearStatsSaveData.RockstarCounter = reader.ReadInt32();
                    break;
                case 27:
                    academicYearStatsSaveData.DiscoSlothCounter = reader.ReadInt32();
                    break;
                case 28:
                    academicYearStatsSaveData.EngineerCounter = reader.ReadInt32();
                    break;
                case 29:
                    academicYearStatsSaveData.MageCounter = reader.ReadInt32();
                    break;
                case 30:
                    academicYearStatsSaveData.SuperheroChihuahuaCounter = reader.ReadInt32();
                    break;
                case 31:
                    academicYearStatsSaveData.FirestarterCounter = reader.ReadInt32();
                    break;
                case 32:
                    academicYearStatsSaveData.UnflippableCounter = reader.ReadInt32();
                    break;
                case 33:
                    academicYearStatsSaveData.UnperturbableCounter = reader.ReadInt32();
                    break;
                case 34:
                    // Slots 34 to 42 form three groups of three counters. Within each group the
                    // order is Large, Small, Medium, not size order, and the serialisers use the
                    // same order.
                    academicYearStatsSaveData.GoldLargeCounter = reader.ReadInt32();
                    break;
                case 35:
                    academicYearStatsSaveData.GoldSmallCounter = reader.ReadInt32();
                    break;
                case 36:
                    academicYearStatsSaveData.GoldMediumCounter = reader.ReadInt32();
                    break;
                case 37:
                    academicYearStatsSaveData.SilverLargeCounter = reader.ReadInt32();
                    break;
                case 38:
                    academicYearStatsSaveData.SilverSmallCounter = reader.ReadInt32();
                    break;
                case 39:
                    academicYearStatsSaveData.SilverMediumCounter = reader.ReadInt32();
                    break;
                case 40:
                    academicYearStatsSaveData.BronzeLargeCounter = reader.ReadInt32();
                    break;
                case 41:
                    academicYearStatsSaveData.BronzeSmallCounter = reader.ReadInt32();
                    break;
                case 42:
                    academicYearStatsSaveData.BronzeMediumCounter = reader.ReadInt32();
                    break;
                case 43:
                    academicYearStatsSaveData.OutputCounter = reader.ReadInt32();
                    break;
                case 44:
                    // Slot 44 is the only boolean inside the integer run from 43 to 50. An edit
                    // that renumbers these slots must keep ReadBoolean paired with NoOverWrite.
                    academicYearStatsSaveData.NoOverWrite = reader.ReadBoolean();
                    break;
                case 45:
                    // Slots 45 to 50 are the last six integer counters. Slot 50 is the highest
                    // index the writer emits and the highest key in the lookup table.
                    academicYearStatsSaveData.PresentationAwardsCounter = reader.ReadInt32();
                    break;
                case 46:
                    academicYearStatsSaveData.FundraiserCounter = reader.ReadInt32();
                    break;
                case 47:
                    academicYearStatsSaveData.AcademicCounter = reader.ReadInt32();
                    break;
                case 48:
                    academicYearStatsSaveData.ActivityCounter = reader.ReadInt32();
                    break;
                case 49:
                    academicYearStatsSaveData.CommunityCounter = reader.ReadInt32();
                    break;
                case 50:
                    academicYearStatsSaveData.SportsCounter = reader.ReadInt32();
                    break;
                default:
                    // Indices past 50, which come only from a larger positional count, skip one
                    // value each.
                    reader.Skip();
                    break;
            }
        }

        private bool IsStorageType(Type storageType)
        {
            // IsStorageType and CanFormat both compare for exact equality, so a subclass of
            // AcademicYearStatsSaveData does not match.
            return storageType == typeof(AcademicYearStatsSaveData);
        }

        private bool CanFormat(Type type)
        {
            return type == typeof(AcademicYearStatsSaveData) || this.IsStorageType(type);
        }

        private object ReadObject(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
        {
            // CreateInstance builds and fills a new object in one step and ignores the storage
            // type and serialiser arguments.
            return this.ReadInstance(ref reader);
        }

        private Result DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            // A nil token is consumed and the caller's reference keeps whatever it held, with
            // Success still returned.
            if (reader.TryReadNil())
            {
                return Result.Success;
            }
            AcademicYearStatsSaveData academicYearStatsSaveData = this.ReadInstance(ref reader);
            // The ref argument is replaced by the new object, not filled in place.
            instance = academicYearStatsSaveData;
            return Result.Success;
        }

        private void SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            // The cast throws InvalidCastException for a non-null object of another type; a null
            // passes the cast and is written as nil.
            AcademicYearStatsSaveData academicYearStatsSaveData = (AcademicYearStatsSaveData)instance;
            if (academicYearStatsSaveData == null)
            {
                writer.WriteNil();
                return;
            }
            // The version header comes first because ReadInstance reads it before the count on the
            // positional path.
            AotVersionInfo.Write(this._versionInfo, ref writer);
            // 51 is the number of values that follow, slots 0 to 50. It has to change whenever a
            // write is added or removed, or positional reads shift.
            writer.Write(51);
            // This constant fills slot 0, which ReadMember reads and discards.
            writer.Write(0);
            writer.Write(academicYearStatsSaveData.CurrentYear);
            // The static type of each member picks the Write overload and so the MessagePack type
            // stored. These eight float values pair with ReadSingle in cases 2 to 9.
            writer.Write(academicYearStatsSaveData.CurrentSpentSpanishLessonBudget);
            writer.Write(academicYearStatsSaveData.CurrentSpentPHSCurriculumBudget);
            writer.Write(academicYearStatsSaveData.CurrentSpentOfficeSuppliesBudget);
            writer.Write(academicYearStatsSaveData.CurrentSpentOfficeMaintenanceBudget);
            writer.Write(academicYearStatsSaveData.CurrentSpentTopSecretBudget);
            writer.Write(academicYearStatsSaveData.AccreditationBonusAmount);
            writer.Write(academicYearStatsSaveData.OfficeBonusAmount);
            writer.Write(academicYearStatsSaveData.StudentDassScore);
            // This constant fills slot 10, read and discarded by case 10.
            writer.Write(0);
            writer.Write(academicYearStatsSaveData.CustomDay);
            // Slots 12 to 15, booleans matching ReadBoolean in cases 12 to 15.
            writer.Write(academicYearStatsSaveData.ShowMaintenanceTasks);
            writer.Write(academicYearStatsSaveData.AnimateBudgetBar);
            writer.Write(academicYearStatsSaveData.Fabricate);
            writer.Write(academicYearStatsSaveData.Down);
            writer.Write(academicYearStatsSaveData.AnimatedPawsCounter);
            writer.Write(academicYearStatsSaveData.TippingCounter);
            writer.Write(academicYearStatsSaveData.XFilesCounter);
            writer.Write(academicYearStatsSaveData.SpookyCounter);
            writer.Write(academicYearStatsSaveData.CyborgCounter);
            writer.Write(academicYearStatsSaveData.CyberneticChihuahuaCounter);
            writer.Write(academicYearStatsSaveData.ParroBELLENOCounter);
            writer.Write(academicYearStatsSaveData.OnePunchHumanCounter);
            writer.Write(academicYearStatsSaveData.AdventurerCounter);
            writer.Write(academicYearStatsSaveData.JuggernautCounter);
            writer.Write(academicYearStatsSaveData.RockstarCounter);
            writer.Write(academicYearStatsSaveData.DiscoSlothCounter);
            writer.Write(academicYearStatsSaveData.EngineerCounter);
            writer.Write(academicYearStatsSaveData.MageCounter);
            writer.Write(academicYearStatsSaveData.SuperheroChihuahuaCounter);
            writer.Write(academicYearStatsSaveData.FirestarterCounter);
            writer.Write(academicYearStatsSaveData.UnflippableCounter);
            writer.Write(academicYearStatsSaveData.UnperturbableCounter);
            // Medal counters follow the same Large, Small, Medium order as cases 34 to 42.
            writer.Write(academicYearStatsSaveData.GoldLargeCounter);
            writer.Write(academicYearStatsSaveData.GoldSmallCounter);
            writer.Write(academicYearStatsSaveData.GoldMediumCounter);
            writer.Write(academicYearStatsSaveData.SilverLargeCounter);
            writer.Write(academicYearStatsSaveData.SilverSmallCounter);
            writer.Write(academicYearStatsSaveData.SilverMediumCounter);
            writer.Write(academicYearStatsSaveData.BronzeLargeCounter);
            writer.Write(academicYearStatsSaveData.BronzeSmallCounter);
            writer.Write(academicYearStatsSaveData.BronzeMediumCounter);
            writer.Write(academicYearStatsSaveData.OutputCounter);
            // Slot 44, the boolean among the trailing counters.
            writer.Write(academicYearStatsSaveData.NoOverWrite);
            writer.Write(academicYearStatsSaveData.PresentationAwardsCounter);
            writer.Write(academicYearStatsSaveData.FundraiserCounter);
            writer.Write(academicYearStatsSaveData.AcademicCounter);
            writer.Write(academicYearStatsSaveData.ActivityCounter);
            writer.Write(academicYearStatsSaveData.CommunityCounter);
            // SportsCounter is slot 50, the last of the 51 values announced above.
            writer.Write(academicYearStatsSaveData.SportsCounter);
        }

        /// <summary>
        /// This typed entry point produces the same layout as SerialiseObject, and the two write
        /// lists must be kept identical.
        /// </summary>
        public void Serialise(AcademicYearStatsSaveData instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            AcademicYearStatsSaveData academicYearStatsSaveData = instance;
            if (academicYearStatsSaveData == null)
            {
                writer.WriteNil();
                return;
            }
            AotVersionInfo.Write(this._versionInfo, ref writer);
            writer.Write(51);
            writer.Write(0);
            writer.Write(academicYearStatsSaveData.CurrentYear);
            writer.Write(academicYearStatsSaveData.CurrentSpentSpanishLessonBudget);
            writer.Write(academicYearStatsSaveData.CurrentSpentPHSCurriculumBudget);
            writer.Write(academicYearStatsSaveData.CurrentSpentOfficeSuppliesBudget);
            writer.Write(academicYearStatsSaveData.CurrentSpentOfficeMaintenanceBudget);
            writer.Write(academicYearStatsSaveData.CurrentSpentTopSecretBudget);
            writer.Write(academicYearStatsSaveData.AccreditationBonusAmount);
            writer.Write(academicYearStatsSaveData.OfficeBonusAmount);
            writer.Write(academicYearStatsSaveData.StudentDassScore);
            writer.Write(0);
            writer.Write(academicYearStatsSaveData.CustomDay);
            writer.Write(academicYearStatsSaveData.ShowMaintenanceTasks);
            writer.Write(academicYearStatsSaveData.AnimateBudgetBar);
            writer.Write(academicYearStatsSaveData.Fabricate);
            writer.Write(academicYearStatsSaveData.Down);
            writer.Write(academicYearStatsSaveData.AnimatedPawsCounter);
            writer.Write(academicYearStatsSaveData.TippingCounter);
            writer.Write(academicYearStatsSaveData.XFilesCounter);
            writer.Write(academicYearStatsSaveData.SpookyCounter);
            writer.Write(academicYearStatsSaveData.CyborgCounter);
            writer.Write(academicYearStatsSaveData.CyberneticChihuahuaCounter);
            writer.Write(academicYearStatsSaveData.ParroBELLENOCounter);
            writer.Write(academicYearStatsSaveData.OnePunchHumanCounter);
            writer.Write(academicYearStatsSaveData.AdventurerCounter);
            writer.Write(academicYearStatsSaveData.JuggernautCounter);
            writer.Write(academicYearStatsSaveData.RockstarCounter);
            writer.Write(academicYearStatsSaveData.DiscoSlothCounter);
            writer.Write(academicYearStatsSaveData.EngineerCounter);
            writer.Write(academicYearStatsSaveData.MageCounter);
            writer.Write(academicYearStatsSaveData.SuperheroChihuahuaCounter);
            writer.Write(academicYearStatsSaveData.FirestarterCounter);
            writer.Write(academicYearStatsSaveData.UnflippableCounter);
            writer.Write(academicYearStatsSaveData.UnperturbableCounter);
            writer.Write(academicYearStatsSaveData.GoldLargeCounter);
            writer.Write(academicYearStatsSaveData.GoldSmallCounter);
            writer.Write(academicYearStatsSaveData.GoldMediumCounter);
            writer.Write(academicYearStatsSaveData.SilverLargeCounter);
            writer.Write(academicYearStatsSaveData.SilverSmallCounter);
            writer.Write(academicYearStatsSaveData.SilverMediumCounter);
            writer.Write(academicYearStatsSaveData.BronzeLargeCounter);
            writer.Write(academicYearStatsSaveData.BronzeSmallCounter);
            writer.Write(academicYearStatsSaveData.BronzeMediumCounter);
            writer.Write(academicYearStatsSaveData.OutputCounter);
            writer.Write(academicYearStatsSaveData.NoOverWrite);
            writer.Write(academicYearStatsSaveData.PresentationAwardsCounter);
            writer.Write(academicYearStatsSaveData.FundraiserCounter);
            writer.Write(academicYearStatsSaveData.AcademicCounter);
            writer.Write(academicYearStatsSaveData.ActivityCounter);
            writer.Write(academicYearStatsSaveData.CommunityCounter);
            writer.Write(academicYearStatsSaveData.SportsCounter);
        }

        public Result Deserialise(ref AcademicYearStatsSaveData instance, ref MessagePackReader reader, Serialiser serialiser)
        {
            if (reader.TryReadNil())
            {
                return Result.Success;
            }
            // The caller's instance is replaced by a freshly read object.
            instance = this.ReadInstance(ref reader);
            return Result.Success;
        }

        static JALTETOR_AcademicYearStatsSaveDataAotFormatter()
        {
            // The table holds 102 keys, two for each slot from 0 to 50. Any key outside it is
            // skipped by ReadInstance.
            Dictionary<string, int> dictionary = new Dictionary<string, int>(232);
            // Example: "m7" and "m7version" both give 7, which ReadMember routes to
            // AccreditationBonusAmount.
            dictionary.Add("m0version", 0);
            dictionary.Add("m0", 0);
            dictionary.Add("m1version", 1);
            dictionary.Add("m1", 1);
            dictionary.Add("m2version", 2);
            dictionary.Add("m2", 2);
            dictionary.Add("m3version", 3);
            dictionary.Add("m3", 3);
            dictionary.Add("m4version", 4);
            dictionary.Add("m4", 4);
            dictionary.Add("m5version", 5);
            dictionary.Add("m5", 5);
            dictionary.Add("m6version", 6);
            dictionary.Add("m6", 6);
            dictionary.Add("m7version", 7);
            dictionary.Add("m7", 7);
            dictionary.Add("m8version", 8);
            dictionary.Add("m8", 8);
            dictionary.Add("m9version", 9);
            dictionary.Add("m9", 9);
            dictionary.Add("m10version", 10);
            dictionary.Add("m10", 10);
            dictionary.Add("m11version", 11);
            dictionary.Add("m11", 11);
            dictionary.Add("m12version", 12);
            dictionary.Add("m12", 12);
            dictionary.Add("m13version", 13);
            dictionary.Add("m13", 13);
            dictionary.Add("m14version", 14);
            dictionary.Add("m14", 14);
            dictionary.Add("m15version", 15);
            dictionary.Add("m15", 15);
            dictionary.Add("m16version", 16);
            dictionary.Add("m16", 16);
            dictionary.Add("m17version", 17);
            dictionary.Add("m17", 17);
            dictionary.Add("m18version", 18);
            dictionary.Add("m18", 18);
            dictionary.Add("m19version", 19);
            dictionary.Add("m19", 19);
            dictionary.Add("m20version", 20);
            dictionary.Add("m20", 20);
            dictionary.Add("m21version", 21);
            dictionary.Add("m21", 21);
            dictionary.Add("m22version", 22);
            dictionary.Add("m22", 22);
            dictionary.Add("m23version", 23);
            dictionary.Add("m23", 23);
            dictionary.Add("m24version", 24);
            dictionary.Add("m24", 24);
            dictionary.Add("m25version", 25);
            dictionary.Add("m25", 25);
            dictionary.Add("m26version", 26);
            dictionary.Add("m26", 26);
            dictionary.Add("m27version", 27);
            dictionary.Add("m27", 27);
            dictionary.Add("m28version", 28);
            dictionary.Add("m28", 28);
            dictionary.Add("m29version", 29);
            dictionary.Add("m29", 29);
            dictionary.Add("m30version", 30);
            dictionary.Add("m30", 30);
            dictionary.Add("m31version", 31);
            dictionary.Add("m31", 31);
            dictionary.Add("m32version", 32);
            dictionary.Add("m32", 32);
            dictionary.Add("m33version", 33);
            dictionary.Add("m33", 33);
            dictionary.Add("m34version", 34);
            dictionary.Add("m34", 34);
            dictionary.Add("m35version", 35);
            dictionary.Add("m35", 35);
            dictionary.Add("m36version", 36);
            dictionary.Add("m36", 36);
            dictionary.Add("m37version", 37);
            dictionary.Add("m37", 37);
            dictionary.Add("m38version", 38);
            dictionary.Add("m38", 38);
            dictionary.Add("m39version", 39);
            dictionary.Add("m39", 39);
            dictionary.Add("m40version", 40);
            dictionary.Add("m40", 40);
            dictionary.Add("m41version", 41);
            dictionary.Add("m41", 41);
            dictionary.Add("m42version", 42);
            dictionary.Add("m42", 42);
            dictionary.Add("m43version", 43);
            dictionary.Add("m43", 43);
            dictionary.Add("m44version", 44);
            dictionary.Add("m44", 44);
            dictionary.Add("m45version", 45);
            dictionary.Add("m45", 45);
            dictionary.Add("m46version", 46);
            dictionary.Add("m46", 46);
            dictionary.Add("m47version", 47);
            dictionary.Add("m47", 47);
            dictionary.Add("m48version", 48);
            dictionary.Add("m48", 48);
            dictionary.Add("m49version", 49);
            dictionary.Add("m49", 49);
            dictionary.Add("m50version", 50);
            dictionary.Add("m50", 50);
            JALTETOR_AcademicYearStatsSaveDataAotFormatter.memberDeserialiseLookup = dictionary;
        }

        /// <summary>
        /// This is handed to AotVersionInfo.Write and Read as the header of the positional form on
        /// both sides.
        /// </summary>
        private readonly AotVersionInfo _versionInfo;

        /// <summary>
        /// It is filled once by the static constructor and only read afterwards.
        /// </summary>
        private static readonly Dictionary<string, int> memberDeserialiseLookup;
    }
}
