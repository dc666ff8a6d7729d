/*
 * Converts SubGoal_CompleteChallengesSaveData to and from a MessagePack map whose keys are member
 * names. IObjectFormatter calls pass through private wrappers that cast the object and call the
 * typed Serialise or Deserialise. Serialise writes five pairs in a fixed order, starting with an
 * int marker from _versionInfo. Deserialise reads keys in any order and maps each to a field
 * through memberDeserialiseLookup, which the static constructor fills after comparing the AotTypes
 * count with five.
 */
using System;
using System.Collections.Generic;
using CalviZa;
using CalviZa.Aot;
using MessagePack;
using JALTETOR;

namespace JALTETOR.AOTFormatters
{
	// Token: 0x02001F8C RID: 8076
	public partial class JALTETOR_SubGoal_CompleteChallengesSaveDataAotFormatter : ITypedFormatter<SubGoal_CompleteChallengesSaveData>, ITypedFormatter, IObjectFormatter
	{
		/// <summary>
		/// These explicit interface members forward to the private methods; no conversion happens
		/// here.
		/// </summary>
		void IObjectFormatter.SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser) => SerialiseObject(instance, instanceType, ref writer, serialiser);
		CalviZa.Result IObjectFormatter.DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser) => DeserialiseObject(ref instance, instanceType, ref reader, serialiser);
		object IObjectFormatter.CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => default(SubGoal_CompleteChallengesSaveData);
		bool IObjectFormatter.RequestCycleSupport(Type type) => false;
		/// <summary>
		/// False because the outermost value Serialise writes is a map.
		/// </summary>
		bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => false;

		// Token: 0x04009730 RID: 38704
		private readonly AotVersionInfo _versionInfo;

		// Token: 0x04009731 RID: 38705
		private static readonly Dictionary<string, int> memberDeserialiseLookup;

		// Token: 0x0600A3E5 RID: 41957
		private void SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
		{
			// A direct cast, so an object of any other type throws InvalidCastException before
			// writing starts.
			this.Serialise((SubGoal_CompleteChallengesSaveData)instance, ref writer, serialiser);
		}

		// Token: 0x0600A3E6 RID: 41958
		private Result DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
		{
			// The as cast gives null for a mismatched object, and fields are set through this
			// reference, so a non-null instance is needed whenever a field key is present.
			SubGoal_CompleteChallengesSaveData typedInstance = instance as SubGoal_CompleteChallengesSaveData;
			Result result = this.Deserialise(ref typedInstance, ref reader, serialiser);
			// PartialData counts as usable along with Success, so either result replaces the
			// caller's object; Failure does not.
			bool flag = result != Result.Failure;
			if (flag)
			{
				instance = typedInstance;
			}
			return result;
		}

		// Token: 0x0600A3E7 RID: 41959
		private object CreateObject(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
		{
			return this.CreateInstance(storageType, serialiser, ref reader);
		}

		// Token: 0x0600A3E8 RID: 41960
		private bool CanSerialiseType(Type storageType)
		{
			return this.CanSerialise(storageType);
		}

		// Token: 0x0600A3E9 RID: 41961
		private bool CanDeserialiseType(Type type)
		{
			return this.CanDeserialise(type);
		}

		// Token: 0x0600A3EA RID: 41962
		private SubGoal_CompleteChallengesSaveData DeserialiseValue(ref MessagePackReader reader)
		{
			return this.Deserialise(ref reader);
		}

		// Token: 0x0600A3EB RID: 41963
		public void Serialise(SubGoal_CompleteChallengesSaveData instance, ref MessagePackWriter writer, Serialiser serialiser)
		{
			// The five here must equal the pairs that follow; changing the members means updating
			// this count, the lookup and the Deserialise switch together.
			writer.WriteMapHeader(5);
			writer.WriteString("SaveDataClassName");
			// The marker is an int from _versionInfo, not instance data; Deserialise reads and
			// drops it.
			writer.WriteInt32(this._versionInfo.SaveDataClassNameConstant);
			writer.WriteString("GoalStatus");
			serialiser.Serialise(instance.GoalStatus, ref writer, null, 0);
			writer.WriteString("GoalType");
			serialiser.Serialise(instance.GoalType, ref writer, null, 0);
			writer.WriteString("_completedChallenges");
			// The list goes through the generic overload with its type given explicitly, unlike
			// the four-argument calls for the other members.
			serialiser.Serialise<List<string>>(instance._completedChallenges, ref writer);
			writer.WriteString("_challengeToComplete");
			serialiser.Serialise(instance._challengeToComplete, ref writer, null, 0);
		}

		// Token: 0x0600A3EC RID: 41964
		public Result Deserialise(ref SubGoal_CompleteChallengesSaveData instance, ref MessagePackReader reader, Serialiser serialiser)
		{
			// Only zero entries are detected here, giving PartialData with no field changed; after
			// that, TryReadNextMapKey decides how many entries are read.
			bool flag = reader.ReadMapHeader() == 0;
			Result result;
			if (flag)
			{
				result = Result.PartialData;
			}
			else
			{
				do
				{
					// Each pass consumes one key and exactly one value, by a typed read or Skip,
					// so the reader stays aligned on keys.
					string text = reader.ReadString();
					int num;
					bool flag2 = !JALTETOR_SubGoal_CompleteChallengesSaveDataAotFormatter.memberDeserialiseLookup.TryGetValue(text, out num);
					if (!flag2)
					{
						// Each case number is an index from memberDeserialiseLookup. Fields whose
						// keys are absent keep their prior values, and a duplicate key is simply
						// read again so the later value stays.
						switch (num)
						{
						case 0:
							// The class-marker key carries an int constant, which is read and not
							// stored in any field.
							reader.ReadInt32();
							break;
						case 1:
							serialiser.Deserialise<GoalStatus>(out instance.GoalStatus, ref reader);
							break;
						case 2:
							serialiser.Deserialise<GoalType>(out instance.GoalType, ref reader);
							break;
						case 3:
							serialiser.Deserialise<List<string>>(out instance._completedChallenges, ref reader);
							break;
						case 4:
							serialiser.Deserialise<string>(out instance._challengeToComplete, ref reader);
							break;
						}
					}
					else
					{
						// Unknown keys have their value skipped; for keys _challengeToComplete,
						// Extra, GoalType the passes fill index 4, skip one value, then fill index
						// 2.
						reader.Skip();
					}
				}
				while (reader.TryReadNextMapKey());
				// Success follows once no next key is found.
				result = Result.Success;
			}
			return result;
		}

		// Token: 0x0600A3EE RID: 41966
		static JALTETOR_SubGoal_CompleteChallengesSaveDataAotFormatter()
		{
			// The static constructor runs once before first use; five equals the number of entries
			// Serialise writes.
			bool flag = JALTETOR_SubGoal_CompleteChallengesSaveDataAotFormatter.AotTypes.Count != 5;
			if (flag)
			{
				Logging.AotLogError("Number of types expected for aot format JALTETOR_SubGoal_CompleteChallengesSaveDataAotFormatter does not match. Expecting: 5 - have: " + JALTETOR_SubGoal_CompleteChallengesSaveDataAotFormatter.AotTypes.Count.ToCString<int>());
				// The mismatch is only logged: after the error, each registered type's full name
				// becomes a warning and setup carries on.
				Array.ForEach<Type>(JALTETOR_SubGoal_CompleteChallengesSaveDataAotFormatter.AotTypes.ToArray(), delegate(Type type)
				{
					Logging.AotLogWarning("JALTETOR_SubGoal_CompleteChallengesSaveDataAotFormatter Registered: " + type.FullName);
				});
			}
			// Each key must be the exact, case-sensitive string Serialise writes; each value is
			// the switch case it selects.
			JALTETOR_SubGoal_CompleteChallengesSaveDataAotFormatter.memberDeserialiseLookup = new Dictionary<string, int>(5)
			{
				{
					"SaveDataClassName",
					0
				},
				{
					"GoalStatus",
					1
				},
				{
					"GoalType",
					2
				},
				{
					"_completedChallenges",
					3
				},
				{
					"_challengeToComplete",
					4
				}
			};
		}
	}
}
