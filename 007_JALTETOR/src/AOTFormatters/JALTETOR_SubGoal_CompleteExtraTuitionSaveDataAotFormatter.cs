/*
 * Converts SubGoal_CompleteExtraTuitionSaveData to and from a MessagePack map whose keys are
 * member names. Calls arriving through IObjectFormatter go to private wrappers that cast the
 * object and then call the typed Serialise or Deserialise. Serialise writes five pairs in a fixed
 * order, led by an int marker from _versionInfo. Deserialise accepts keys in any order and picks
 * each field through memberDeserialiseLookup, which the static constructor fills after checking
 * that AotTypes holds five types.
 */
using System;
using System.Collections.Generic;
using CalviZa;
using CalviZa.Aot;
using MessagePack;
using JALTETOR;

namespace JALTETOR.AOTFormatters
{
	// Token: 0x02001F8E RID: 8078
	public partial class JALTETOR_SubGoal_CompleteExtraTuitionSaveDataAotFormatter : ITypedFormatter<SubGoal_CompleteExtraTuitionSaveData>, ITypedFormatter, IObjectFormatter
	{
		/// <summary>
		/// These explicit interface members just forward to the private methods.
		/// </summary>
		void IObjectFormatter.SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser) => SerialiseObject(instance, instanceType, ref writer, serialiser);
		CalviZa.Result IObjectFormatter.DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser) => DeserialiseObject(ref instance, instanceType, ref reader, serialiser);
		object IObjectFormatter.CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => default(SubGoal_CompleteExtraTuitionSaveData);
		bool IObjectFormatter.RequestCycleSupport(Type type) => false;
		/// <summary>
		/// False because Serialise writes a map header first, not an array.
		/// </summary>
		bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => false;

		// Token: 0x04009734 RID: 38708
		private readonly AotVersionInfo _versionInfo;

		// Token: 0x04009735 RID: 38709
		private static readonly Dictionary<string, int> memberDeserialiseLookup;

		// Token: 0x0600A3F9 RID: 41977
		private void SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
		{
			// The direct cast throws InvalidCastException for any other type, before anything is
			// written.
			this.Serialise((SubGoal_CompleteExtraTuitionSaveData)instance, ref writer, serialiser);
		}

		// Token: 0x0600A3FA RID: 41978
		private Result DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
		{
			// A mismatched object becomes null through as, and fields are set through this
			// reference, so a non-null instance is needed whenever the data contains a field key.
			SubGoal_CompleteExtraTuitionSaveData typedInstance = instance as SubGoal_CompleteExtraTuitionSaveData;
			Result result = this.Deserialise(ref typedInstance, ref reader, serialiser);
			// PartialData is accepted along with Success, so both replace the caller's object;
			// Failure does not.
			bool flag = result != Result.Failure;
			if (flag)
			{
				instance = typedInstance;
			}
			return result;
		}

		// Token: 0x0600A3FB RID: 41979
		private object CreateObject(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
		{
			return this.CreateInstance(storageType, serialiser, ref reader);
		}

		// Token: 0x0600A3FC RID: 41980
		private bool CanSerialiseType(Type storageType)
		{
			return this.CanSerialise(storageType);
		}

		// Token: 0x0600A3FD RID: 41981
		private bool CanDeserialiseType(Type type)
		{
			return this.CanDeserialise(type);
		}

		// Token: 0x0600A3FE RID: 41982
		private SubGoal_CompleteExtraTuitionSaveData DeserialiseValue(ref MessagePackReader reader)
		{
			return this.Deserialise(ref reader);
		}

		// Token: 0x0600A3FF RID: 41983
		public void Serialise(SubGoal_CompleteExtraTuitionSaveData instance, ref MessagePackWriter writer, Serialiser serialiser)
		{
			// Five pairs must follow this header; adding a member means raising the count and
			// extending the lookup and the Deserialise switch to match.
			writer.WriteMapHeader(5);
			writer.WriteString("SaveDataClassName");
			// The marker int comes from _versionInfo, not the instance, and is discarded on
			// reading.
			writer.WriteInt32(this._versionInfo.SaveDataClassNameConstant);
			writer.WriteString("GoalStatus");
			serialiser.Serialise(instance.GoalStatus, ref writer, null, 0);
			writer.WriteString("GoalType");
			serialiser.Serialise(instance.GoalType, ref writer, null, 0);
			writer.WriteString("_extraTuitionToComplete");
			serialiser.Serialise(instance._extraTuitionToComplete, ref writer, null, 0);
			writer.WriteString("_extraTuitionState");
			// Unlike the other members, this state call passes a string and a number through to
			// the serialiser unchanged.
			serialiser.Serialise(instance._extraTuitionState, ref writer, "8;朿。", 28671);
		}

		// Token: 0x0600A400 RID: 41984
		public Result Deserialise(ref SubGoal_CompleteExtraTuitionSaveData instance, ref MessagePackReader reader, Serialiser serialiser)
		{
			// Only zero is tested: an empty map returns PartialData with fields untouched, and the
			// entries read afterwards are counted by TryReadNextMapKey, not this header.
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
					// Each pass reads one key and exactly one value, through a typed read or Skip,
					// keeping the reader aligned.
					string text = reader.ReadString();
					int num;
					bool flag2 = !JALTETOR_SubGoal_CompleteExtraTuitionSaveDataAotFormatter.memberDeserialiseLookup.TryGetValue(text, out num);
					if (!flag2)
					{
						// The cases are the lookup's indices. A key missing from the data leaves
						// its field as it was; a repeated key is read again and the later value
						// remains.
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
							serialiser.Deserialise<string>(out instance._extraTuitionToComplete, ref reader);
							break;
						case 4:
							serialiser.Deserialise<GameState_ExtraTuition>(out instance._extraTuitionState, ref reader);
							break;
						}
					}
					else
					{
						// An unknown key has its value skipped, so extra members do not break
						// loading; keys _extraTuitionState, Extra, GoalStatus fill index 4, skip
						// one value, then fill index 1.
						reader.Skip();
					}
				}
				while (reader.TryReadNextMapKey());
				// Success comes once no next key is found.
				result = Result.Success;
			}
			return result;
		}

		// Token: 0x0600A402 RID: 41986
		static JALTETOR_SubGoal_CompleteExtraTuitionSaveDataAotFormatter()
		{
			// The static constructor runs once before first use; five matches the number of
			// entries Serialise writes.
			bool flag = JALTETOR_SubGoal_CompleteExtraTuitionSaveDataAotFormatter.AotTypes.Count != 5;
			if (flag)
			{
				Logging.AotLogError("Number of types expected for aot format JALTETOR_SubGoal_CompleteExtraTuitionSaveDataAotFormatter does not match. Expecting: 5 - have: " + JALTETOR_SubGoal_CompleteExtraTuitionSaveDataAotFormatter.AotTypes.Count.ToCString<int>());
				// The mismatch is only logged: each registered type's full name follows as a
				// warning and setup continues.
				Array.ForEach<Type>(JALTETOR_SubGoal_CompleteExtraTuitionSaveDataAotFormatter.AotTypes.ToArray(), delegate(Type type)
				{
					Logging.AotLogWarning("JALTETOR_SubGoal_CompleteExtraTuitionSaveDataAotFormatter Registered: " + type.FullName);
				});
			}
			// Each key must be the exact, case-sensitive string Serialise writes; capacity five
			// fits the five entries.
			JALTETOR_SubGoal_CompleteExtraTuitionSaveDataAotFormatter.memberDeserialiseLookup = new Dictionary<string, int>(5)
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
					"_extraTuitionToComplete",
					3
				},
				{
					"_extraTuitionState",
					4
				}
			};
		}
	}
}
